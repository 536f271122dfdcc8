using DraleTra;
using System.Linq;

namespace Applets
{
    /// <summary>RSP_INDICES_DATA contains the speed encoder count and the most recent IRI and RUtICE values received from an RSP_INDICES_MACRO.</summary>
    public class RspIndicesData : State
    {
        /// <summary>Left hand side IRI</summary>
        public NumericIRI IriLeft = new NumericIRI(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center IRI</summary>
        public NumericIRI IriCenter = new NumericIRI(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right hand side IRI</summary>
        public NumericIRI IriRight = new NumericIRI(0, double.MinValue, double.MaxValue, "");

        /// <summary>Left RUtICE value</summary>
        public NumericBase RideNumberLeft = new NumericBase(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center RUtICE value</summary>
        public NumericBase RideNumberCenter = new NumericBase(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right RUtICE value</summary>
        public NumericBase RideNumberRight = new NumericBase(0, double.MinValue, double.MaxValue, "");

        /// <summary>Rutting Left tire path</summary>
        public NumericMilliMeter RuttingLeft = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Full wheel path</summary>
        public NumericMilliMeter RuttingFull = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Rutting Right tire path</summary>
        public NumericMilliMeter RuttingRight = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Left Mean Profile Depth. Positive = peak.</summary>
        public NumericMilliMeter MpdLeft = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center Mean Profile Depth. Positive = peak.</summary>
        public NumericMilliMeter MpdCenter = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right Mean Profile Depth. Positive = peak.</summary>
        public NumericMilliMeter MpdRight = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Left Rms of low-pass adjusted profile values</summary>
        public NumericMilliMeter RmsLeft = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center Rms of low-pass adjusted profile values</summary>
        public NumericMilliMeter RmsCenter = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right Rms of low-pass adjusted profile values</summary>
        public NumericMilliMeter RmsRight = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Left Faulting of joints</summary>
        public NumericMilliMeter FaultingLeft = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Center Faulting of joints</summary>
        public NumericMilliMeter FaultingCenter = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");

        /// <summary>Right Faulting of joints.</summary>
        public NumericMilliMeter FaultingRight = new NumericMilliMeter(0, double.MinValue, double.MaxValue, "");
    }
}
