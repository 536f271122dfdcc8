using System;

namespace Applets
{
    /// <summary>
    /// Outer representation of Halcon Parameter.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Inner representation is HalconDotNet framegrabber
    /// </para>
    /// <para>
    /// Specializrd:
    /// app, default, camera, color, frame_grabber, exposure, other&amp;..
    /// </para>
    /// </remarks>
    public class HalconParameter
    {
        /// <summary>
        /// source name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// current value.
        /// use the GetFramegrabberParam and SetFramegrabberParam to update
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// halcon value loaded via GetFramegrabberParam
        /// </summary>
        public HalconDotNet.HTupleType HTupleType { get; set; }
        /// <summary>
        /// the value as queried by GetFramegrabberParam
        /// </summary>
        public HalconDotNet.HTuple Data { get; set; }
        /// <summary>
        /// optional
        /// </summary>
        public HalconDotNet.HTuple Desc { get; set; }
        /// <summary>
        /// min and max range
        /// </summary>
        public HalconDotNet.HTuple Range { get; set; }
        /// <summary>
        /// List of allowed values, e.g. Camera listsPIXELFORMAT types.
        /// </summary>
        public HalconDotNet.HTuple Values { get; set; }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="framegrabber"></param>
        /// <param name="name"></param>
        public HalconParameter(HalconDotNet.HFramegrabber framegrabber, string name)
        {
            Name = name;
            // The main value must be readable. Otherwise the constructor throws and GetParameters
            // drops the parameter.
            Data = framegrabber.GetFramegrabberParam(name);
            HTupleType = Data.Type;
            Value = HalconInfo.htupleToString(Data);

            // Companion values are queried by suffix, e.g. "ExposureTime_range". Each is null when
            // the grabber does not provide it.
            Desc = GetParamNoThrow(framegrabber, name + "_description");
            Range = GetParamNoThrow(framegrabber, name + "_range");
            Values = GetParamNoThrow(framegrabber, name + "_values");
        }

        /// <summary>
        /// Get framegrabber parameter but suppress exceptions.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>result tuple or null</returns>
        public static HalconDotNet.HTuple GetParamNoThrow(HalconDotNet.HFramegrabber framegrabber, string name)
        {
            // Any failure yields null rather than an empty tuple, so callers must null-check Desc,
            // Range and Values.
            try
            {
                return framegrabber.GetFramegrabberParam(name);
            }
            catch
            {
                // ignore
            }
            return null;
        }
    }
}
