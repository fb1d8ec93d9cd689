using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// A narrow string: +4 block of 1-byte chars ending in a 0 (0 while nothing is allocated),
    /// +20 length, +24 capacity (the ending 0 not counted).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct ia
    {
    }

    /// <summary>A wide string, laid out as ia with 2-byte chars.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct io
    {
    }

    /// <summary>A contour of 8-byte points: +4 first element, +8 end of elements, +12 end of block.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ny
    {
    }

    // Iterators: +0 the container they belong to, +8 the element's address.
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct od { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct oi { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct oq { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Container_proxy
    {
    }

    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Nonscalar_ptr_iterator_tag { }

    // Allocators.
    internal struct pb { }
    internal struct pj { }
    internal struct pp { }
    internal struct qa { }
    internal struct qg { }
    internal struct of { }
    internal struct om { }
    internal struct ov { }
    internal struct ox { }
    internal struct pd { }
    internal struct pl { }
    internal struct pr { }
    internal struct qc { }
    internal struct qi { }
    internal struct rj { }
    internal struct ru { }
    internal struct rv { }
    internal struct ro { }
}
