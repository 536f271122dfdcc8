namespace Applets
{
    /// <summary>
    /// Settings of the falling weight deflectometer that the FWD program sends.
    /// </summary>
    public class FwdParameters
    {
        /// <summary>The weight locks work by themselves (no passive locks)</summary>
        public bool AutoLocks = false;
    }
}
