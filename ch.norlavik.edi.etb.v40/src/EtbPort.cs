namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// A communication port on a bus.
    /// </summary>
    public interface EtbPort
    {
        nuint getHandle();
    }
}
