namespace Applets
{
    /// <summary>
    /// Shows the range image of the last road section, left and right sensor (PELTATIALcms.BitmapRangeLeft and Right).
    /// </summary>
    public class PELTATIARangeImage : PELTATIASectionImage
    {
        public PELTATIARangeImage()
            : base("PELTATIARangeImage", "Range Image", () => PELTATIALcms.BitmapRangeLeft, () => PELTATIALcms.BitmapRangeRight)
        {
        }
    }
}
