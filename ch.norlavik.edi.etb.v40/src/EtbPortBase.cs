namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// A port known by its native handle, with the bus it was opened on.
    /// </summary>
    public class EtbPortBase : EtbPort
    {
        private nuint handle;
        private EtbBus bus;

        public EtbPortBase(EtbBus bus, nuint handle)
        {
            this.bus = bus;
            this.handle = handle;
        }

        public nuint getHandle()
        {
            return handle;
        }

        public EtbBus getBus()
        {
            return bus;
        }
    }
}
