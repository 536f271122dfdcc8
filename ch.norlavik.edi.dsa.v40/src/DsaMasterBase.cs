/*
 * Declares the operations a master device offers on top of DsaDeviceBase: downloading a sequence,
 * register data or a compiled sequence file, and starting or stopping a customer software module
 * (CSM) and its functions on numbered threads. The CSM and CSMF operations come in overloads that
 * take a timeout in ms, no timeout, or a Dsa.Handler, with or without an object parameter. The
 * sequence operations have timeout and no-timeout forms only.
 */
using System;

namespace ch.norlavik.edi.dsa.v40
{
	public interface DsaMasterBase : DsaDeviceBase
	{
		#region  Sequence
		void startDownloadSequence(int timeout);
		void startDownloadSequence();
		/// <summary>
		/// The start and end indexes give a register range of the given typ, with sidx as a
		/// separate index.
		/// </summary>
		void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx, int timeout);
		void startDownloadRegister(int typ, int start_idx, int end_idx, int sidx);
		/// <summary>
		/// One overload per element type, so arrays are passed without conversion by the caller.
		/// </summary>
		void downloadData(byte[] datas, int timeout);
		void downloadData(int[] datas, int timeout);
		void downloadData(uint[] datas, int timeout);
		void downloadData(long[] datas, int timeout);
		void downloadData(ulong[] datas, int timeout);
		void downloadData(float[] datas, int timeout);
		void downloadData(double[] datas, int timeout);
		void downloadCompiledSequence(String fileName);
		void setSequenceVersion(String fileName);
		#endregion  Sequence

		#region CSM

		/// <summary>
		/// starts CSM and custom
		/// </summary>
		/// <param name="csmNb">Customer Software Module Number</param>
		/// <param name="fctIdx">Initial command</param>
		/// <param name="threadNb">Thread number</param>
		/// <param name="timeout">Timeout in ms</param>
		void startCustomerSoftwareModule(uint csmNb, int fctIdx, uint threadNb, int timeout);
		void startCustomerSoftwareModule(uint csmNb, int fctIdx, uint threadNb);
		/// <summary>
		/// starts CSM and init function
		/// </summary>
		void startCustomerSoftwareModule(uint csmNb, int timeout);
		void startCustomerSoftwareModule(uint csmNb);

		/// <summary>
		/// Handler overloads take no timeout parameter.
		/// </summary>
		void startCustomerSoftwareModule(uint csmNb, int fctIdx, uint threadNb, 
			Dsa.Handler handler, object param);
		void startCustomerSoftwareModule(uint csmNb, Dsa.Handler handler, object param);
		void startCustomerSoftwareModule(uint csmNb,  Dsa.Handler handler);
		
		/// <summary>
		/// stops CSM
		/// </summary>
		/// <param name="timeout">in ms</param>
		void stopCustomerSoftwareModule(int timeout);
		void stopCustomerSoftwareModule();
		void stopCustomerSoftwareModule( Dsa.Handler handler, object param);
		void stopCustomerSoftwareModule( Dsa.Handler handler);
		#endregion CSM

		#region CSMF
		/// <summary>
		/// Unlike the CSM start overloads, here fctIdx is unsigned.
		/// </summary>
		void startCustomerSoftwareModuleFunction(uint fctIdx, uint threadNb, int timeout);
		void startCustomerSoftwareModuleFunction(uint fctIdx, uint threadNb);
		void startCustomerSoftwareModuleFunction( uint fctIdx, uint threadNb, Dsa.Handler handler, object param);
		void startCustomerSoftwareModuleFunction(uint fctIdx, uint threadNb, Dsa.Handler handler);

		/// <summary>
		/// Stopping a function names only the thread, not the function index.
		/// </summary>
		void stopCustomerSoftwareModuleFunction(uint threadNb, int timeout);
		void stopCustomerSoftwareModuleFunction(uint threadNb);
		void stopCustomerSoftwareModuleFunction(uint threadNb, Dsa.Handler handler, object param);
		void stopCustomerSoftwareModuleFunction(uint threadNb, Dsa.Handler handler);
		#endregion CSMF




	}
}
