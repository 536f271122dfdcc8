// Stand-in for HALCON's HalconDotNet.HTupleType: the type of a tuple's elements.
namespace HalconDotNet
{
    public enum HTupleType
    {
        EMPTY,
        INTEGER,
        LONG,
        DOUBLE,
        STRING,
        MIXED,
        HANDLE
    }
}
