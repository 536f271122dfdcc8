/*
 * Declares the recording lifecycle calls (prepare, arm, start, stop), a stop request and query
 * pair, and an error count with text.
 */
namespace DrsClientLib
{
	public interface IRecord
	{
		void PrepareRecording(PrepareInfo prepareInfo);
		void ArmRecording(ArmInfo armInfo);
		void StartRecording(StartInfo startInfo);
		void StopRecording(StopInfo stopInfo);
	}

	public interface IRequestStop
	{
		bool RequestStop();
		bool IsStopped();
	}

	public interface IValidation
	{
		int GetErrorCount();
		string GetErrorText();
	}
}
