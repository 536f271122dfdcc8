namespace Applets
{
    /// <summary>
    /// The units the message hub treats by name; values are indexes of ControlTargets.Elec, the
    /// same as ElecName (Rsp2 is the CP15 processor). None is 0, the value an identity that names
    /// no unit leaves. Iodine is no unit of this system, so no unit's messages match it.
    /// </summary>
    public enum eTarget
    {
        None = 0,
        DPU = 3,
        EPU = 4,
        Rsp2 = 15,
        Iodine = 24
    }
}
