/*
 * Wraps the native ETNE calls that start, stop and query a custom application on an accept port of
 * an EtbBus. Each call passes the bus handle to the native function and hands the returned code to
 * checkError, which turns any non-zero result into an EtneException. The static version queries
 * return the native values without a check.
 */
using ch.norlavik.edi.etb.v40;



namespace ch.norlavik.edi.etne.v40
{
    public class Etne
    {
        internal static void checkError(int err) 
        {
            if(err != 0) 
            {
                System.Diagnostics.StackFrame frame = new System.Diagnostics.StackFrame(1, true);
                EtneCIface.lib_add_error_trace( frame.GetMethod().Module.ToString() + '[' + frame.GetMethod().ReflectedType.ToString() + ']', 0, frame.GetMethod().ToString(), null);
				throw new EtneException(err);
            }
        }
        #region Constructor
	
		/*
		 * CONSTRUCTOR Etne
		 */
		public Etne()
		{
		}

        #endregion
        
        #region ETNE METHODS

        /*
         * ETNE_START_CUSTOM
         */
        public void    startCustom( EtbBus etb, int accept_port, string name)
        {
            checkError(EtneCIface.etne_start_custom(etb.getHandle(), accept_port, name));
        }

        /*
         * ETNE_STOP_CUSTOM
         */
        public void    stopCustom( EtbBus etb, int accept_port)
        {
            checkError(EtneCIface.etne_stop_custom(etb.getHandle(), accept_port));
        }

        /*
         * ETNE_IS_CUSTOM_CONNECTED 
         */
        public bool isCustomConnected( EtbBus etb, int accept_port)
        {
            // Starts false and is overwritten by the native call; it is returned only when that
            // call reports zero.
            bool connected = false;
            checkError(EtneCIface.etne_is_custom_connected(etb.getHandle(), accept_port, ref connected));
            return connected;
        }
        #endregion

        
        #region Static methods
        /*
         * ETNE_GET_EDI_VERSION()
         */
        public static uint  getEdiVersion()
        {
            return EtneCIface.etne_get_edi_version();
        }

        /*
         * ETNE_GET_VERSION()
         */
        public static uint getVersion()
        {
            return EtneCIface.etne_get_version();
        }

        /*
        * ETNE_GET_BUILD_TIME()
        */
        public static uint getBuildTime()
        {
            return EtneCIface.etne_get_build_time();
        }
        #endregion
    }
}
