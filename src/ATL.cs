using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// The compiled pattern: +4 the instruction store (an ATL.tk), +20 next group number, +24 next
    /// memory slot, +28 the last parse error.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct jj
    {
        internal enum REInstructionType
        {
            RE_NOP,
            RE_SYMBOL,
            RE_RANGE,
            RE_NOTRANGE,
            RE_CALL,
            RE_RETURN,
            RE_JMP,
            RE_PUSH_GROUP,
            RE_POP_GROUP,
            RE_GROUP_START,
            RE_GROUP_END,
            RE_STORE_CHARPOS,
            RE_GET_CHARPOS,
            RE_STORE_STACKPOS,
            RE_GET_STACKPOS
        }

        /// <summary>+0 type, +4 operand.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct INSTRUCTION
        {
        }
    }

    internal enum REParseError
    {
        REPARSE_ERROR_OK = 0,
        REPARSE_ERROR_OUTOFMEMORY,
        REPARSE_ERROR_BRACE_EXPECTED,
        REPARSE_ERROR_PAREN_EXPECTED,
        REPARSE_ERROR_BRACKET_EXPECTED,
        REPARSE_ERROR_UNEXPECTED,
        REPARSE_ERROR_EMPTY_RANGE
    }

    /// <summary>An array of INSTRUCTIONs: +0 block, +4 count, +8 capacity, +12 grow-by.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct tk
    {
    }

    /// <summary>An array laid out as tk, whose elements hold nothing to release.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct tj
    {
    }

    /// <summary>+0 one block that it owns.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct mk
    {
    }

    // Trace categories.
    internal struct sc { }
    internal struct lo { }
    internal struct lr { }
    internal struct se { }
    internal struct lt { }
    internal struct sg { }
    internal struct lv { }
    internal struct si { }
    internal struct sk { }
    internal struct sm { }
    internal struct so { }
    internal struct sq { }
    internal struct lx { }
    internal struct ss { }
    internal struct lz { }
    internal struct mb { }
    internal struct su { }
    internal struct sw { }
    internal struct md { }
    internal struct sy { }
    internal struct tb { }
    internal struct td { }
    internal struct tg { }
}
