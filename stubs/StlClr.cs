// Stand-in for the STL/CLR iterator interface of Microsoft.VisualC.STLCLR, which no package serves
// for net10.0. Only the member that the code calls is here; the caller hands in the iterator.
namespace Microsoft.VisualC.StlClr.Generic
{
    public interface IInputIterator<TValue>
    {
        object container();
    }
}
