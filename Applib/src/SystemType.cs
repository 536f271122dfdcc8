/*
 * System kinds numbered from Undefined as 0; Pave aliases Fwd, so both compare equal.
 */
namespace Applets
{
	public enum SystemType
	{
		Undefined,
		AppletsOnly,
		Fwd,
		Lwd,
		Rsp,
		Survey,
		Rpt,
		Mfv,
		Ttt,
		Pft,
		Rft,
		Standard,
		Profiler,
		IronCAP,
		ASG4300,
		Ablecore,
		GroundPenetratingRadar,
		Manual,
		Roughness,
		CircCal,
		CctvManhole,
		CctvPipe,
		Lrcs,
		Garmin,
		LisaGarlarel,
		Mark,
		Trac,
		Spot,
		Pave = Fwd
	}

}
