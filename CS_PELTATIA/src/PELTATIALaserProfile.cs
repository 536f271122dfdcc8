namespace Applets
{
    /// <summary>
    /// Shows the laser line seen by each sensor in its region of interest (PELTATIALcms.BitmapROILeft and Right).
    /// </summary>
    public class PELTATIALaserProfile : PELTATIASectionImage
    {
        public PELTATIALaserProfile()
            : base("PELTATIALaserProfile", "Laser Profile", () => PELTATIALcms.BitmapROILeft, () => PELTATIALcms.BitmapROIRight)
        {
        }
    }
}
