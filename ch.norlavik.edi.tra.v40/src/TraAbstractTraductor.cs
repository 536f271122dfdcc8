using System;
using System.Text;
using ch.norlavik.edi.etb.v40;

namespace ch.norlavik.edi.tra.v40
    {
    /// <summary>
    /// Translation traductors provide the basic functionality for a communication
    /// entity (EtbPort) to encode and decode EDI formated data for register
    /// streams and commands.
    /// <para>See classes below for more details.</para>
    /// <para>This one is totally abstract.</para>
    /// </summary>
    abstract public class TraAbstractTraductor
        {
        /// <summary>
        /// The native handle to the corresponding traductor object,
        /// that must be nulled at destruction.
        /// </summary>
        protected UIntPtr handle;
        /// <summary>
        /// A tool to pin the iso converter and line reader callbacks.
        /// </summary>
        internal TraPin traPin;
        /// <summary>
        /// Kept only to hand back through getEtbPort; it is null for traductors built from product
        /// and version codes.
        /// </summary>
        private EtbPort port;
        /// <summary>
        /// Holding the converter here keeps a managed reference that etcomGetIsoConverter can
        /// return; the callback the native side uses is held separately by traPin.
        /// </summary>
        private EtbIsoConverter etbIsoConverter;

        /// <summary>
        /// Creates a new traductor attached to the given port.
        /// </summary>
        /// <param name="port">The port to attach to</param>
        /// <param name="flags">Flags to pass in</param>
        protected TraAbstractTraductor(EtbPort port, uint flags)
            {
            // port may be null for the open-loop constructors; the bus is looked up only when a
            // port is given.
            this.port = port;
            // The cast to EtbPortBase throws InvalidCastException when a port of another EtbPort
            // implementation is given.
            traPin = new TraPin(this, port == null ? null : ((EtbPortBase)port).getBus());
            }
        
        /// <summary>
        /// The finalizer is the only place the native handle is released; there is no Dispose, so
        /// release happens only when the GC finalizes this object.
        /// </summary>
        ~TraAbstractTraductor()
            {
            GC.Collect();
            System.Threading.Thread.Sleep(10);
            // The handle is passed by reference so the native side can reset it after destruction,
            // as the field comment requires.
            TraCIface.tra_destroy(ref handle);
            }

        /// <summary>
        /// Traductor read function for stream progress.
        /// </summary>
        /// <returns>the current progress ratio</returns>
        /// <exception cref="TraException">on failure</exception>
        public double getProgress()
            {
            double r = 0;
            // The progress ratio comes from the native traductor; r stays 0 only if the call
            // fails, and then an exception is thrown instead.
            Tra.checkError(TraCIface.tra_get_progress(handle, ref r));
            return r;
            }

        /// <summary>
        /// Traductor write function for stream progress.
        /// </summary>
        /// <param name="val">a ratio to set as new progress</param>
        /// <exception cref="TraException">on failure</exception>
        public void setProgress(double val)
            {
            Tra.checkError(TraCIface.tra_set_progress(handle, val));
            }

        /// <summary>
        /// Read the iso converter in use
        /// </summary>
        public EtbIsoConverter etcomGetIsoConverter()
            {
            return etbIsoConverter;
            }

        /// <summary>
        /// Set the iso converter to use, or null to remove it
        /// </summary>
        public void etcomSetIsoConverter(EtbIsoConverter isoConverter)
            {
            this.etbIsoConverter = isoConverter;
            // Passing null only drops the pinned callback here; no native call is made, so the
            // native side is not told the converter was removed.
            if (isoConverter == null)
                {
                traPin.unPinEtbIsoConverter();
                }
            else
                {
                // The converter is pinned before its callback is handed to native code so the
                // delegate is not collected while the native side may still call it; k identifies
                // the pinned slot.
                int k = traPin.pin(isoConverter, null);
                // The native side receives the pinned delegate and its slot index, which it
                // presumably passes back so the callback can find the converter.
                Tra.checkError(TraCIface.tra_etcom_set_iso_converter(handle, traPin.localEtbIsoConverter, k));
                }              
            }

        /// <summary>
        /// Changes the translation flags of the traductor. These flags
        /// must be a combination of the FLAG_* constants from Tra,
        /// that can be combined by bit or or.
        /// </summary>
        /// <param name="flags">The new flag set for the traductor</param>
        /// <exception cref="TraException">on failure</exception>
        public void setFlags(uint flags)
            {
            // Flags are the FLAG_* values from Tra, which are int constants; callers must cast
            // their bitwise or to uint.
            Tra.checkError(TraCIface.tra_set_flags(handle, flags));
            }

        /// <summary>
        /// Reads the current translation of the traductor.
        /// </summary>
        /// <returns>The flags read back from the current traductor</returns>
        public uint getFlags()
            {
            return TraCIface.tra_get_flags(handle);
            }

        /// <summary>
        /// Reads the EtbPort given at connect time, if it whas specified.
        /// </summary>
        /// <returns>The EtbPort given at connect time</returns>
        public EtbPort getEtbPort()
            {
            return port;
            }

        /// <summary>
        /// Read the last drive product at the specified axis.
        /// </summary>
        /// <param name="axis">the traductor axis</param>
        /// <returns>the last drive product at the specified axis or -1 if not yet read</returns>
        public int getDrvProduct(int axis)
            {
            // The result is -1 when no drive product has been read for the axis yet.
            return TraCIface.tra_get_drv_product(handle, axis);
            }

        /// <summary>
        /// Read the last extension product at the specified axis.
        /// </summary>
        /// <param name="axis">the traductor axis</param>
        /// <returns>the last extension product at the specified axis or -1 if not yet read</returns>
        public int getExtProduct(int axis)
            {
            return TraCIface.tra_get_ext_product(handle, axis);
            }

        /// <summary>
        /// Read the last drive version at the specified axis.
        /// </summary>
        /// <param name="axis">the traductor axis</param>
        /// <returns>the last drive version at the specified axis or -1 if not yet read</returns>
        public uint getDrvVersion(int axis)
            {
            // The -1 that marks an unread version shows up here as 0xFFFFFFFF because the return
            // type is uint.
            return TraCIface.tra_get_drv_version(handle, axis);
            }

        /// <summary>
        /// Read the last extension version at the specified axis.
        /// </summary>
        /// <param name="axis">the traductor axis</param>
        /// <returns>the last extension version at the specified axis or -1 if not yet read</returns>
        public uint getExtVersion(int axis)
            {
            return TraCIface.tra_get_ext_version(handle, axis);
            }


        /// <summary>
        /// Translate upload RQS record into an ascii buffer string.
        ///
        /// The tx (transmit) and rx (receive) parameters must
        /// be norlavik bus record objects.
        /// </summary>
        /// <param name="tx">pointer to a transmit buffer record</param>
        /// <param name="rx">pointer to a receive buffer record</param>
        /// <param name="mask">the axis mask used to build the command</param>
        /// <param name="max">the maximum number of characters to return (including terminating zero)</param>
        /// <returns>the buffer as a newly created string</returns>
        /// <exception cref="TraException">on failure.</exception>
        public string etcomTranslateRqsToAscii(EtbEtcom tx, EtbEtcom rx, ulong mask, int max)
            {
            // max fixes both the starting and the maximum capacity, so the native writer cannot
            // cause the builder to grow; max counts the terminating zero.
            StringBuilder str = new StringBuilder(max, max);
            Tra.checkError(TraCIface.tra_etcom_translate_rqs_to_ascii_ex(handle, tx, rx, mask, str, max));
            return str.ToString();
            }

        /// <summary>
        /// Translate upload CMD record into an ascii buffer string.
        ///
        /// The tx parameter must be an norlavik bus record object.
        /// </summary>
        /// <param name="tx">pointer to a buffer record</param>
        /// <param name="mask">the axis mask to use in building the command</param>
        /// <param name="max">the maximum number of characters to return (including terminating
        /// zero)</param>
        /// <returns>the buffer as a newly created string</returns>
        /// <exception cref="TraException">on failure.</exception>
        public string etcomTranslateCmdToAscii(EtbEtcom tx, ulong mask, int max)
            {
            // Same sizing rule as the RQS translation: max includes the terminating zero and caps
            // the text returned.
            StringBuilder str = new StringBuilder(max, max);
            Tra.checkError(TraCIface.tra_etcom_translate_cmd_to_ascii_ex(handle, tx, mask, str, max));
            return str.ToString();
            }

        /// <summary>
        /// Translate an ascii character buffer into download RQS and CMD
        /// parts.
        /// </summary>
        /// <param name="mask">the axis mask used to encode the buffer</param>
        /// <param name="buffer">the string buffer to convert into a record</param>
        /// <returns>the resulting etcom record</returns>
        /// <exception cref="TraException">on failure.</exception>
        public EtbEtcom etcomTranslateCmdFromAscii(ulong mask, String buffer)
            {
            // The record header is built for 255, and the same 255 is passed as the record size
            // below so the native side stays within it.
            EtbEtcom rec = new EtbEtcom(EtbEtcom.buildHeader(255, 0, 0));
            int rsize = 0;
            // rsize receives the size the native side would need but is not checked; only the
            // return code decides success.
            Tra.checkError(TraCIface.tra_etcom_translate_cmd_from_ascii_ex(handle, rec, 255, ref rsize, mask, buffer));
            return rec;
            }

        /// <summary>
        /// Provide a preference axis preference mask for register upload usage or when
        /// tranlating etcom requests or commands to ascii at upload time.
        /// <para>
        /// This will not change the axis mask available with etcomGetAxisMask()
        /// or etcomSetAxisMask(). This one is global to the traductor.
        /// </para>
        /// </summary>
        /// <param name="mask">the mask that hold the preferred axis to use at upload time
        /// (bitfield, 0 is traductor default)</param>
        /// <exception cref="TraException">on failure</exception>
        public void etcomSetPreferenceAxisMask(ulong mask)
            {
            // A mask of 0 restores the traductor default; this preference is separate from the
            // per-send axis mask.
            Tra.checkError(TraCIface.tra_etcom_set_preference_axis_mask(handle, mask));
            }

        /// <summary>
        /// Provide the actual preference axis preference mask set for register upload
        /// usage or when tranlating etcom requests or commands to ascii at upload time.
        /// <para>
        /// This will not change the axis mask available with etcomGetAxisMask()
        /// or etcomSetAxisMask(). This one is global to the traductor.
        /// </para>
        /// </summary>
        /// <returns>the actual mask that hold the preferred axis to use at upload time
        /// (bitfield, 0 is traductor default)</returns>
        public ulong getEtcomPreferenceAxisMask()
            {
            return TraCIface.tra_etcom_get_preference_axis_mask(handle);
            }
        }
    }
