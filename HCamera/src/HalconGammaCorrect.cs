/*
 * Gamma-corrects a Halcon image through a 256-entry lookup table that is rebuilt only when gamma
 * differs from the cached value, then disposes the input image.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using HalconDotNet;
using SyvoVio;

namespace Applets
{
    public class HalconGammaCorrect
    {
        private HTuple hv_GammaLUT = null;
        public HObject GammaCorrect(HObject himage, HTuple hv_Gamma)
        {
            HObject hImage = null;
            HOperatorSet.GenEmptyObj(out hImage);
            HTuple hv_idx = null;
            // Below 0.01 the input is returned unchanged and not disposed.
            if ((int)(new HTuple(hv_Gamma.TupleLess(0.01))) != 0)
            {
                return himage;
            }

            // curGamma starts at -1, so the first call always builds the table.
            if (hv_Gamma.D!=curGamma)
            {
                hv_GammaLUT = new HTuple();
                for (hv_idx = 0; (int)hv_idx <= 255; hv_idx = (int)hv_idx + 1)
                {
                    // For example, gamma 2 at index 64 gives 255*(64/255)^0.5 ≈ 127.75, rounded to
                    // 128.
                    hv_GammaLUT = hv_GammaLUT.TupleConcat(
                        ((255d * ((hv_idx / 255d).TuplePow(
                        (1d / hv_Gamma))))).TupleRound());
                }
                curGamma = hv_Gamma.D;
            }
            HOperatorSet.LutTrans(himage, out hImage, hv_GammaLUT);
            // The caller's image is disposed, so only the returned image is usable afterwards.
            himage.Dispose();
            return (hImage);

        }
        double curGamma = -1;
    }
}
