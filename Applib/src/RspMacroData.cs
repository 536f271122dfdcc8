using System.Linq;

namespace Applets
{
    /// <summary>RSP_MACRO_DATA contains the speed encoder count and the most recent macro texture value received from an RSP_MACRO_MACRO</summary>
    /// This structure contains the macro texture values for both left and right macro.
    public class RspMacroData : State
    {
        /// <summary>Macro values of left side</summary>
        public NumericMilliMeter[] MacroLeft = Util.InitializeArray<NumericMilliMeter>(99);
        /// <summary>Macro values of right side</summary>
        public NumericMilliMeter[] MacroRight = Util.InitializeArray<NumericMilliMeter>(99);
    }
}
