namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// A bus opened by the native etb library, known by its handle.
    /// </summary>
    public class EtbBus
    {
        private nuint handle;

        public EtbBus(nuint handle)
        {
            this.handle = handle;
        }

        internal static void checkError(int err)
        {
            // Zero means success. Any other code is traced and then thrown.
            if (err != 0)
            {
                // Frame 1 is the method that called checkError, so the trace names that caller.
                System.Diagnostics.StackFrame frame = new System.Diagnostics.StackFrame(1, true);
                EtbCIface.lib_add_error_trace(frame.GetMethod().Module.ToString() + '[' + frame.GetMethod().ReflectedType.ToString() + ']', 0, frame.GetMethod().ToString(), null);
                throw new EtbException(err);
            }
        }

        public nuint getHandle()
        {
            return handle;
        }

        /*
         * ETB_ETCOM_GET_DRV_INFO
         */
        public EtbDrvInfo etcomGetDrvInfo(int axis)
        {
            EtbDrvInfo info = new EtbDrvInfo();
            // A nonzero result throws, so info is returned only after a successful call.
            checkError(EtbCIface.etb_etcom_get_drv_info(handle, axis, info));
            return info;
        }
    }
}
