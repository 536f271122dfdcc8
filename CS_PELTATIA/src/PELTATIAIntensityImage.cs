namespace Applets
{
    /// <summary>
    /// Shows the intensity image of the last road section, left and right sensor (PELTATIALcms.BitmapIntensityLeft and Right).
    /// </summary>
    public class PELTATIAIntensityImage : PELTATIASectionImage
    {
        public PELTATIAIntensityImage()
            : base("PELTATIAIntensityImage", "Intensity Image", () => PELTATIALcms.BitmapIntensityLeft, () => PELTATIALcms.BitmapIntensityRight)
        {
        }
    }
}
