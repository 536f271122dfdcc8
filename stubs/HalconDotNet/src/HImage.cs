// Stand-in for HALCON's HalconDotNet.HImage: an iconic object holding an image.
namespace HalconDotNet
{
    public class HImage : HObject
    {
        internal HImage(int width, int height, byte[] pixels) : base(width, height, pixels, null) { }

        public HImage(HObject obj) : base(obj.Image.Width, obj.Image.Height, (byte[])obj.Pixels.Clone(), obj.Runs) { }
    }
}
