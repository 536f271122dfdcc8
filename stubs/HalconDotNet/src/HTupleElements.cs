// Stand-in for HALCON's HalconDotNet.HTupleElements: one element of a tuple, as read by its indexer.
namespace HalconDotNet
{
    public class HTupleElements
    {
        readonly HTuple element;

        internal HTupleElements(HTuple element)
        {
            this.element = element;
        }

        public static implicit operator HTuple(HTupleElements e) { return new HTuple(e.element); }
        public static explicit operator string(HTupleElements e) { return e.S; }

        public string S { get { return element.S; } }
        public double D { get { return element.D; } }
        public int I { get { return element.I; } }
    }
}
