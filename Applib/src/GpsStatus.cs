/*
 * Three GPS navigation qualities; NoNavigation is zero and so the default.
 */
namespace Applets
{
	public enum GpsStatus
	{
		NoNavigation,
		StandardNavigation,
		DifferentialNavigation,
	}
}
