using System.Runtime.InteropServices;

namespace cv
{
    /// <summary>A point of floats: x, y.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jt { }

    /// <summary>A size of floats: width, height.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ju { }

    // Four doubles.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct jv { }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct tp { }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct ts { }

    /// <summary>A size of ints: width, height.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jw { }

    /// <summary>A point of ints: x, y.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct kh { }

    /// <summary>A rectangle of ints: x, y, width, height.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct jx { }

    /// <summary>A handle: +0 owner (a detail.PtrOwner), +4 object.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jz { }

    /// <summary>Four ints.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct rn { }

    /// <summary>24 doubles.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 192)]
    internal struct Moments { }

    namespace detail
    {
        /// <summary>+0 reference count, +4 the owned object's block.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct PtrOwner { }
    }
}
