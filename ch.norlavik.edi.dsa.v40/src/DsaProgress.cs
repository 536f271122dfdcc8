/*
 * Callback contract for progress reports, each a comment string plus an untyped user object.
 */
namespace ch.norlavik.edi.dsa.v40
{
	public interface DsaProgress
	{
		void progress(string comment, object user);
	}
}
