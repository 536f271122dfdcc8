using System;

namespace ch.norlavik.edi.dsa.v40 {
	/// <summary>
	/// .NET wrapper for entry functions of the DsaDrive module
	/// </summary>
	public partial class DsaDrive: DsaDriveBase {

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint externalIOGetDigitalInputState(int inputIdx,bool fast ) {
			// The native call writes the result through the ref argument. Starting at 0 means the
			// caller gets 0 if the native side leaves the value untouched.
			uint state = 0;
			// The timeout passed is -2, which the inline comment names Dsa.DefaultTimeout. Every
			// overload without a timeout repeats this literal, so changing the default means
			// editing each call.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_digital_input_state_s(handle,inputIdx,ref state,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return state;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint externalIOGetMaskedDigitalInputState(int firstinputIdx,int numberBits,bool fast ,int timeout) {
			// The result is a single uint, holding numberBits inputs starting at firstinputIdx.
			uint value = 0;
			// Errors come back as a status code, and Dsa.checkError is the only place that status
			// is examined. The value read is returned after that check.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_input_state_s(handle,firstinputIdx,numberBits,ref value,fast,timeout));
			return value;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint externalIOGetMaskedDigitalInputState(int firstinputIdx,int numberBits,bool fast ) {
			uint value = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_masked_digital_input_state_s(handle,firstinputIdx,numberBits,ref value,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return value;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint externalIOGetAnalogInputRawDataState(int inputIdx,bool fast,int timeout) {
			// The raw value comes back as a uint, while the converted variant below returns a
			// float for the same input index.
			uint dataState = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_raw_data_state_s(handle,inputIdx,ref dataState,fast,timeout));
			return dataState;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint externalIOGetAnalogInputRawDataState(int inputIdx,bool fast ) {
			uint dataState = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_raw_data_state_s(handle,inputIdx,ref dataState,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return dataState;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public float externalIOGetAnalogInputConvertedDataState(int inputIdx,bool fast,int timeout) {
			// The native call fills a float here, not a double. Widening this local without
			// changing the native signature would break the ref binding.
			float dataState = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_converted_data_state_s(handle,inputIdx,ref dataState,fast,timeout));
			return dataState;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public float externalIOGetAnalogInputConvertedDataState(int inputIdx,bool fast ) {
			float dataState = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_analog_input_converted_data_state_s(handle,inputIdx,ref dataState,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return dataState;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint externalIOGetModbusRegister(int registerAddress,int wordCount,int wordNumber,int timeout) {
			// registerAddress, wordCount and wordNumber are passed through as given. One uint word
			// comes back per call.
			uint wordValue = 0;
			// There is no fast flag here, unlike the digital and analog I/O reads. The timeout is
			// the last argument, as in the other blocking calls.
			Dsa.checkError(DsaCIface.dsa_externalIO_get_modbus_register_s(handle,registerAddress,wordCount,wordNumber,ref wordValue,timeout));
			return wordValue;
		}

		/**
		 * \ingroup	 Externalio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint externalIOGetModbusRegister(int registerAddress,int wordCount,int wordNumber) {
			uint wordValue = 0;
			Dsa.checkError(DsaCIface.dsa_externalIO_get_modbus_register_s(handle,registerAddress,wordCount,wordNumber,ref wordValue,-2 /*Dsa.DefaultTimeout*/ ));
			return wordValue;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetDigitalOutput(int outputIdx,bool fast,int timeout) {
			// The digital output state is read back as a uint for one output index. The fast flag
			// is passed through as given.
			uint state = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_output_s(handle,outputIdx,ref state,fast,timeout));
			return state;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetDigitalOutput(int outputIdx,bool fast ) {
			uint state = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_output_s(handle,outputIdx,ref state,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return state;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetMaskedDigitalOutput(int firstOutputIdx,int numberBits,bool fast,int timeout) {
			// The masked output read mirrors the masked input read: a first index plus a bit
			// count, returned packed into one uint.
			uint state = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_output_s(handle,firstOutputIdx,numberBits,ref state,fast,timeout));
			return state;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetMaskedDigitalOutput(int firstOutputIdx,int numberBits,bool fast ) {
			uint state = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_output_s(handle,firstOutputIdx,numberBits,ref state,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return state;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetDigitalInputState(int inputIdx,bool fast,int timeout) {
			// The local digital input read has the same shape as the external one. Only the native
			// entry point differs.
			uint state = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_input_state_s(handle,inputIdx,ref state,fast,timeout));
			return state;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetDigitalInputState(int inputIdx,bool fast ) {
			uint state = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_digital_input_state_s(handle,inputIdx,ref state,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return state;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetMaskedDigitalInputState(int firstinputIdx,int numberBits,bool fast,int timeout) {
			// Local masked input: numberBits inputs from firstinputIdx, packed into one uint.
			uint value = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_input_state_s(handle,firstinputIdx,numberBits,ref value,fast,timeout));
			return value;
		}

		/**
		 * \ingroup	 Localio
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint localIOGetMaskedDigitalInputState(int firstinputIdx,int numberBits,bool fast ) {
			uint value = 0;
			Dsa.checkError(DsaCIface.dsa_localIO_get_masked_digital_input_state_s(handle,firstinputIdx,numberBits,ref value,fast,-2 /*Dsa.DefaultTimeout*/ ));
			return value;
		}

		/**
		 * \ingroup	 Memory
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint getParametersVersion(int what,int timeout) {
			// what selects which version is read. It is passed through unchecked, and the result
			// is a uint.
			uint version = 0;
			Dsa.checkError(DsaCIface.dsa_get_parameters_version_s(handle,what,ref version,timeout));
			return version;
		}

		/**
		 * \ingroup	 Memory
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public uint getParametersVersion(int what) {
			uint version = 0;
			Dsa.checkError(DsaCIface.dsa_get_parameters_version_s(handle,what,ref version,-2 /*Dsa.DefaultTimeout*/ ));
			return version;
		}

		/**
		 * \ingroup	 Memory
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getParametersVersion(int what,Dsa.IntHandler handler,object param) {
		  // The handler and its user object are registered with dsaPin first, and the integer it
		  // returns is the only link the native layer gets back to them. The native call must come
		  // after pin, because the callback may fire as soon as the request is queued and it needs
		  // that integer to find the handler.
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_parameters_version_a(handle,what,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Memory
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getParametersVersion(int what,Dsa.IntHandler handler) {
		  // Unlike the other parameterless-object overloads, this one pins with a null object
		  // directly instead of delegating to the three-argument form. Both paths end in the same
		  // pin call, so a change to the pinning rules has to be made in both places.
		  int usrdata =dsaPin.pin(handler,null);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_parameters_version_a(handle,what,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Sequencer
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getSequenceCodeUsage(long timeout) {
			// The timeout parameter is a long for the three sequence usage reads, while everywhere
			// else it is an int. Callers passing a long elsewhere will not compile.
			double codeUsage = 0;
			// The usage value comes back as a double through the ref argument.
			Dsa.checkError(DsaCIface.dsa_get_sequence_code_usage_s(handle,ref codeUsage,timeout));
			return codeUsage;
		}

		/**
		 * \ingroup	 Sequencer
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getSequenceCodeUsage() {
			double codeUsage = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_code_usage_s(handle,ref codeUsage,-2 /*Dsa.DefaultTimeout*/ ));
			return codeUsage;
		}

		/**
		 * \ingroup	 Sequencer
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getSequenceSourceUsage(long timeout) {
			double sourceUsage = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_source_usage_s(handle,ref sourceUsage,timeout));
			return sourceUsage;
		}

		/**
		 * \ingroup	 Sequencer
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getSequenceSourceUsage() {
			double sourceUsage = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_source_usage_s(handle,ref sourceUsage,-2 /*Dsa.DefaultTimeout*/ ));
			return sourceUsage;
		}

		/**
		 * \ingroup	 Sequencer
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getSequenceDataUsage(long timeout) {
			double dataUsage = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_data_usage_s(handle,ref dataUsage,timeout));
			return dataUsage;
		}

		/**
		 * \ingroup	 Sequencer
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getSequenceDataUsage() {
			double dataUsage = 0;
			Dsa.checkError(DsaCIface.dsa_get_sequence_data_usage_s(handle,ref dataUsage,-2 /*Dsa.DefaultTimeout*/ ));
			return dataUsage;
		}

		/**
		 * \ingroup	 ScaleMapping
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void scaleMappingDownload(string fileName,uint mode) {
			// fileName and mode are passed straight to the native download; no path checks are
			// made on this side. Activation is a separate call, scaleMappingActivate.
			Dsa.checkError(DsaCIface.dsa_scale_mapping_download(handle,fileName,mode));

		}

		/**
		 * \ingroup	 ScaleMapping
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void scaleMappingActivate(uint mode) {
			// mode is passed unchanged as a uint.
			Dsa.checkError(DsaCIface.dsa_scale_mapping_activate(handle,mode));

		}

		/**
		 * \ingroup	 ScaleMapping
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void scaleMappingDeactivate() {
			// Deactivation takes no arguments beyond the drive handle.
			Dsa.checkError(DsaCIface.dsa_scale_mapping_deactivate(handle));

		}

		/**
		 * \ingroup	 ScaleMapping
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public bool scaleMappingIsActivated() {
			// 0 != 0 evaluates to false, so the flag starts cleared before the native call writes
			// it.
			bool activated = 0 != 0;
			// Unlike the parameter getters, this call takes no timeout argument.
			Dsa.checkError(DsaCIface.dsa_scale_mapping_get_activation(handle,ref activated));
			return activated;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLProportionalGain(int kind, int timeout) {
			double param = 0;
			// In the blocking CL calls the ref result comes before kind, while the asynchronous
			// form below passes only kind. Keep this argument order when adding similar wrappers.
			Dsa.checkError(DsaCIface.dsa_get_cl_proportional_gain_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLProportionalGain(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_proportional_gain_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLProportionalGain() {
			double param = 0;
			// The kind is fixed at 0 and the timeout at -2. This is the same pair every
			// argument-free getter in this file uses.
			Dsa.checkError(DsaCIface.dsa_get_cl_proportional_gain_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLProportionalGain(int kind,Dsa.DoubleHandler handler,object param) {
		  // Same order as every asynchronous getter: pin the handler, then pass the returned
		  // integer and the shared localDsaDoubleHandler to the native call. The native side never
		  // sees the handler itself, only the integer.
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_proportional_gain_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLProportionalGain(int kind,Dsa.DoubleHandler handler) {
		  // The convenience overload forwards null as the user object, so the handler always
		  // receives null for it.
		  getCLProportionalGain(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLProportionalGain(Dsa.DoubleHandler handler) {
		  // The default kind is 0, the same value the blocking overloads without a kind use. Both
		  // forms therefore read the same variant of the parameter.
		  getCLProportionalGain(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLIntegratorGain(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_integrator_gain_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLIntegratorGain(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_integrator_gain_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLIntegratorGain() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_integrator_gain_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLIntegratorGain(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_integrator_gain_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLIntegratorGain(int kind,Dsa.DoubleHandler handler) {
		  getCLIntegratorGain(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLIntegratorGain(Dsa.DoubleHandler handler) {
		  getCLIntegratorGain(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLDemandValue(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_demand_value_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLDemandValue(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_demand_value_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLDemandValue() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_demand_value_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLDemandValue(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_demand_value_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLDemandValue(int kind,Dsa.DoubleHandler handler) {
		  getCLDemandValue(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLDemandValue(Dsa.DoubleHandler handler) {
		  getCLDemandValue(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLActualValue(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_actual_value_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLActualValue(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_actual_value_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLActualValue() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_actual_value_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLActualValue(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_actual_value_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLActualValue(int kind,Dsa.DoubleHandler handler) {
		  getCLActualValue(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLActualValue(Dsa.DoubleHandler handler) {
		  getCLActualValue(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase1(int kind, int timeout) {
			// The lkt phase 1, 2 and 3 getters are identical apart from the native entry point.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_1_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase1(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_1_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase1() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_1_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase1(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_1_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase1(int kind,Dsa.DoubleHandler handler) {
		  getCLLktPhase1(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase1(Dsa.DoubleHandler handler) {
		  getCLLktPhase1(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase2(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_2_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase2(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_2_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase2() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_2_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase2(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_2_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase2(int kind,Dsa.DoubleHandler handler) {
		  getCLLktPhase2(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase2(Dsa.DoubleHandler handler) {
		  getCLLktPhase2(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLCurrentLimit(int kind, int timeout) {
			// The current limit uses the same ref-then-kind argument order as the gains.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_current_limit_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLCurrentLimit(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_current_limit_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLCurrentLimit() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_current_limit_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLCurrentLimit(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_current_limit_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLCurrentLimit(int kind,Dsa.DoubleHandler handler) {
		  getCLCurrentLimit(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLCurrentLimit(Dsa.DoubleHandler handler) {
		  getCLCurrentLimit(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase3(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_3_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase3(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_3_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLLktPhase3() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_3_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase3(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_lkt_phase_3_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase3(int kind,Dsa.DoubleHandler handler) {
		  getCLLktPhase3(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLLktPhase3(Dsa.DoubleHandler handler) {
		  getCLLktPhase3(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLI2tCurrentLimit(int kind, int timeout) {
			// The i2t current limit and the i2t time limit are separate reads. Each one takes kind
			// and timeout in the same order.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_i2t_current_limit_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLI2tCurrentLimit(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_i2t_current_limit_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLI2tCurrentLimit() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_i2t_current_limit_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLI2tCurrentLimit(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_i2t_current_limit_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLI2tCurrentLimit(int kind,Dsa.DoubleHandler handler) {
		  getCLI2tCurrentLimit(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLI2tCurrentLimit(Dsa.DoubleHandler handler) {
		  getCLI2tCurrentLimit(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLI2tTimeLimit(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_i2t_time_limit_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLI2tTimeLimit(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_i2t_time_limit_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCLI2tTimeLimit() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_cl_i2t_time_limit_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLI2tTimeLimit(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_cl_i2t_time_limit_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLI2tTimeLimit(int kind,Dsa.DoubleHandler handler) {
		  getCLI2tTimeLimit(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCLI2tTimeLimit(Dsa.DoubleHandler handler) {
		  getCLI2tTimeLimit(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getBrakeDeceleration(int kind, int timeout) {
			// The brake deceleration is read like the CL parameters: the ref double comes first,
			// then kind, then the timeout.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_brake_deceleration_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getBrakeDeceleration(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_brake_deceleration_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getBrakeDeceleration() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_brake_deceleration_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getBrakeDeceleration(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_brake_deceleration_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getBrakeDeceleration(int kind,Dsa.DoubleHandler handler) {
		  getBrakeDeceleration(kind,handler,null);
		}

		/**
		 * \ingroup	 ClParameters
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getBrakeDeceleration(Dsa.DoubleHandler handler) {
		  getBrakeDeceleration(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionCtrlError(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionCtrlError(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionCtrlError() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionCtrlError(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionCtrlError(int kind,Dsa.DoubleHandler handler) {
		  getPositionCtrlError(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionCtrlError(Dsa.DoubleHandler handler) {
		  getPositionCtrlError(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionCtrlErrorEx(int sidx,int kind, int timeout) {
			double param = 0;
			// sidx comes before the ref result in the Ex calls. It is the extra selector that
			// separates them from the plain getPositionCtrlError.
			Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_ex_s(handle,sidx,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionCtrlErrorEx(int sidx,int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_ex_s(handle,sidx,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionCtrlErrorEx(int sidx) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_ex_s(handle,sidx,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionCtrlErrorEx(int sidx,int kind,Dsa.DoubleHandler handler,object param) {
		  // The Ex asynchronous call passes sidx ahead of kind and pins exactly like the others.
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_position_ctrl_error_ex_a(handle,sidx,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionCtrlErrorEx(int sidx,int kind,Dsa.DoubleHandler handler) {
		  getPositionCtrlErrorEx(sidx,kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionCtrlErrorEx(int sidx,Dsa.DoubleHandler handler) {
		  // The default kind 0 is supplied while sidx stays required, so there is no Ex overload
		  // without an index.
		  getPositionCtrlErrorEx(sidx,0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Gear
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCameValue(int kind, int timeout) {
			// The value is read through the same kind and timeout pattern as the CL parameters.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_came_value_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Gear
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCameValue(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_came_value_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Gear
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getCameValue() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_came_value_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Gear
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCameValue(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_came_value_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 Gear
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCameValue(int kind,Dsa.DoubleHandler handler) {
		  getCameValue(kind,handler,null);
		}

		/**
		 * \ingroup	 Gear
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCameValue(Dsa.DoubleHandler handler) {
		  getCameValue(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionMaxError(int kind, int timeout) {
			// The maximum position error is read as a double with the default kind 0 when kind is
			// omitted.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_max_error_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionMaxError(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_max_error_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionMaxError() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_max_error_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionMaxError(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_position_max_error_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionMaxError(int kind,Dsa.DoubleHandler handler) {
		  getPositionMaxError(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionMaxError(Dsa.DoubleHandler handler) {
		  getPositionMaxError(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getSwitchLimitMode(int kind, int timeout) {
			// The mode values are int here, and the asynchronous form uses IntHandler, not
			// DoubleHandler. A mismatched handler type would not match the native callback.
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_switch_limit_mode_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getSwitchLimitMode(int kind) {
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_switch_limit_mode_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getSwitchLimitMode() {
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_switch_limit_mode_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getSwitchLimitMode(int kind,Dsa.IntHandler handler,object param) {
		  // This getter returns an int, so it pins with localDsaIntHandler rather than the double
		  // one.
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_switch_limit_mode_a(handle,kind,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getSwitchLimitMode(int kind,Dsa.IntHandler handler) {
		  getSwitchLimitMode(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getSwitchLimitMode(Dsa.IntHandler handler) {
		  getSwitchLimitMode(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getEnableInputMode(int kind, int timeout) {
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_enable_input_mode_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getEnableInputMode(int kind) {
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_enable_input_mode_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getEnableInputMode() {
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_enable_input_mode_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getEnableInputMode(int kind,Dsa.IntHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_enable_input_mode_a(handle,kind,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getEnableInputMode(int kind,Dsa.IntHandler handler) {
		  getEnableInputMode(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getEnableInputMode(Dsa.IntHandler handler) {
		  getEnableInputMode(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionWindowTime(int kind, int timeout) {
			// The window time and the window value are separate native calls, each returning a
			// double.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_window_time_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionWindowTime(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_window_time_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionWindowTime() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_window_time_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionWindowTime(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_position_window_time_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionWindowTime(int kind,Dsa.DoubleHandler handler) {
		  getPositionWindowTime(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionWindowTime(Dsa.DoubleHandler handler) {
		  getPositionWindowTime(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionWindow(int kind, int timeout) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_window_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionWindow(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_window_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getPositionWindow() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_position_window_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionWindow(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_position_window_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionWindow(int kind,Dsa.DoubleHandler handler) {
		  getPositionWindow(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getPositionWindow(Dsa.DoubleHandler handler) {
		  getPositionWindow(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getFollowingErrorWindow(int kind, int timeout) {
			// The following error window follows the same three-overload blocking pattern.
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_following_error_window_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getFollowingErrorWindow(int kind) {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_following_error_window_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public double getFollowingErrorWindow() {
			double param = 0;
			Dsa.checkError(DsaCIface.dsa_get_following_error_window_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getFollowingErrorWindow(int kind,Dsa.DoubleHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_following_error_window_a(handle,kind,dsaPin.localDsaDoubleHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getFollowingErrorWindow(int kind,Dsa.DoubleHandler handler) {
		  getFollowingErrorWindow(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getFollowingErrorWindow(Dsa.DoubleHandler handler) {
		  getFollowingErrorWindow(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getDriveControlMode(int kind, int timeout) {
			// The control mode is an int, so its asynchronous sibling uses IntHandler.
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_drive_control_mode_s(handle,ref param,kind,timeout));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getDriveControlMode(int kind) {
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_drive_control_mode_s(handle,ref param,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getDriveControlMode() {
			int param = 0;
			Dsa.checkError(DsaCIface.dsa_get_drive_control_mode_s(handle,ref param,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return param;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getDriveControlMode(int kind,Dsa.IntHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_drive_control_mode_a(handle,kind,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getDriveControlMode(int kind,Dsa.IntHandler handler) {
		  getDriveControlMode(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getDriveControlMode(Dsa.IntHandler handler) {
		  getDriveControlMode(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceType(int kind, int timeout) {
			// The result variable is named type, but it is bound by ref exactly like param in the
			// other getters.
			int type = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_s(handle,ref type,kind,timeout));
			return type;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceType(int kind) {
			int type = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_s(handle,ref type,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return type;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceType() {
			int type = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_s(handle,ref type,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return type;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceType(int kind,Dsa.IntHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_a(handle,kind,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceType(int kind,Dsa.IntHandler handler) {
		  getCtrlSourceType(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceType(Dsa.IntHandler handler) {
		  getCtrlSourceType(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceTypeEx(int sidx,int kind, int timeout) {
			// sidx precedes the ref result, as in getPositionCtrlErrorEx.
			int type = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_ex_s(handle,sidx,ref type,kind,timeout));
			return type;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceTypeEx(int sidx,int kind) {
			int type = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_ex_s(handle,sidx,ref type,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return type;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceTypeEx(int sidx) {
			int type = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_ex_s(handle,sidx,ref type,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return type;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceTypeEx(int sidx,int kind,Dsa.IntHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_ctrl_source_type_ex_a(handle,sidx,kind,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceTypeEx(int sidx,int kind,Dsa.IntHandler handler) {
		  getCtrlSourceTypeEx(sidx,kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceTypeEx(int sidx,Dsa.IntHandler handler) {
		  getCtrlSourceTypeEx(sidx,0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceIndex(int kind, int timeout) {
			// The index is returned as an int through ref. No range is checked on this side.
			int index = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_s(handle,ref index,kind,timeout));
			return index;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceIndex(int kind) {
			int index = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_s(handle,ref index,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return index;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceIndex() {
			int index = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_s(handle,ref index,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return index;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceIndex(int kind,Dsa.IntHandler handler,object param) {
		  int usrdata =dsaPin.pin(handler,param);
		  /* do_not_remove_marker */
		  Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_a(handle,kind,dsaPin.localDsaIntHandler,usrdata));
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceIndex(int kind,Dsa.IntHandler handler) {
		  getCtrlSourceIndex(kind,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public void getCtrlSourceIndex(Dsa.IntHandler handler) {
		  getCtrlSourceIndex(0 /* kind */,handler,null);
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceIndexEx(int sidx,int kind, int timeout) {
			// The Ex form adds sidx ahead of the result, matching the other Ex wrappers.
			int index = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_ex_s(handle,sidx,ref index,kind,timeout));
			return index;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceIndexEx(int sidx,int kind) {
			int index = 0;
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_ex_s(handle,sidx,ref index,kind,-2 /*Dsa.DefaultTimeout*/ ));
			return index;
		}

		/**
		 * \ingroup	 Errorhandling
		 *  \platform Pci Pcc programs need admin privileges
		 *  \platform Dri Pcc programs need admin privileges
		 *  \platform ECI Pcc programs need admin privileges
		 */
		public int getCtrlSourceIndexEx(int sidx) {
			int index = 0;
			// The default kind 0 and the timeout -2 are supplied, and only sidx comes from the
			// caller.
			Dsa.checkError(DsaCIface.dsa_get_ctrl_source_index_ex_s(handle,sidx,ref index,0 /* kind */,-2 /*Dsa.DefaultTimeout*/ ));
			return index;
		}
	}
}
