// Calls each group of Module1 helpers once, printing its input and result.
// The first argument is the pattern to compile: the text after an opening '(', with its closing ')'.
using System;

unsafe
{
    // The default pattern mixes a symbol, a braced repeat, a negated class with an escaped ']' and
    // a '!' element.
    string pattern = args.Length > 0 ? args[0] : "a{b[^x-z\\]]}!c)";
    ATL.jj jj = default;
    ATL.jj* d = &jj;
    bool empty;
    fixed (char* p = pattern)
    {
        // ParseGroup moves pp past what it consumes, so pp - p is the count taken.
        char* pp = p;
        Console.WriteLine($"ParseGroup(\"{pattern}\") = {Module1.ParseGroup(d, &pp, &empty)}, took {pp - p} chars");
    }
    // The instruction store starts 4 bytes into jj.
    ATL.tk* store = (ATL.tk*)((long)d + 4);
    // items counts range items still to print; each holds a low and a high character in place of
    // type and operand.
    for (uint i = 0, items = 0; i < Module1.GetTkSize(store); i++)
    {
        int type = *(int*)Module1.ckp(d, i), operand = *(int*)((long)Module1.ckp(d, i) + 4);
        var name = (ATL.jj.REInstructionType)type;
        if (items > 0)
        {
            Console.WriteLine($"{i,3} item '{(char)type}'-'{(char)operand}'");
            items--;
        }
        else
        {
            Console.WriteLine($"{i,3} {name} {(name == ATL.jj.REInstructionType.RE_SYMBOL ? (char.IsControl((char)operand) ? $"0x{operand:X2}" : $"'{(char)operand}'") : operand)}");
            // A range's operand is its item count: for the default pattern, RE_NOTRANGE 2 precedes
            // x-z and ]-].
            items = name == ATL.jj.REInstructionType.RE_RANGE || name == ATL.jj.REInstructionType.RE_NOTRANGE ? (uint)operand : 0;
        }
    }
    if (Module1.ckl(d) != ATL.REParseError.REPARSE_ERROR_OK)
    {
        Console.WriteLine($"error {Module1.ckl(d)}");
    }

    // Read before the reset, which leaves no instructions and a block of 0.
    uint size = Module1.GetTkSize(store);
    Module1.ResetTkCapacity(store);
    Console.WriteLine($"ResetTkCapacity: store of {size} -> {Module1.GetTkSize(store)}, block {*(int*)store}");

    ATL.mk mk = default;
    *(int*)&mk = (int)Module1.AllocateBytes(16u, null);
    Module1.ReleaseMkContents(&mk);
    Console.WriteLine($"ReleaseMkContents: block -> {*(int*)&mk}");

    string tooMany;
    // 22369622 Moments of 192 bytes need 4294967424 bytes, past uint.MaxValue, so this call is
    // expected to throw.
    try { Module1.AllocateMoments(22369622u, null); tooMany = "a block"; }
    catch (OutOfMemoryException) { tooMany = "OutOfMemoryException"; }
    Console.WriteLine($"AllocateMoments(3) = 0x{(long)Module1.AllocateMoments(3u, null):X}, AllocateInts(0) = {(long)Module1.AllocateInts(0u, null)}, AllocateMoments(22369622): {tooMany}");

    float* floats = Module1.AllocateFloats(3u, null);
    // Set so the zero fill shows.
    floats[1] = 5f;
    Module1.UninitFillFloats(floats, 3u, null);
    int source = 42, target = 0;
    Module1.InsertCopyInt(null, &target, &source);
    Console.WriteLine($"InsertCopyInt(42) -> {target}; UninitFillFloats(3) -> {floats[0]} {floats[1]} {floats[2]}");

    uint sum = 7;
    // 0xFFFFFFF0 + 0x20 needs 33 bits, so the add returns 0x80070216 and sum keeps 7.
    int hr = Module1.TryAddUInt32(&sum, 0xFFFFFFF0u, 0x20u);
    Console.WriteLine($"TryAddUInt32(0xFFFFFFF0, 0x20) = 0x{hr:X8}, result {sum}; AlignUp(13, 8) = {Module1.AlignUp(13, 8u)}");

    fixed (char* category = "example")
    {
        // Records mask 1 << 19 under "example".
        Module1.SetCategoryBit19(null, category);
    }
    Console.WriteLine($"SetCategoryBit19(\"example\") -> mask {Module1.TraceCategories["example"]}");

    int* rect = stackalloc int[4] { 10, 20, 30, 40 };
    int* corner = stackalloc int[2];
    // Bottom-right is (10 + 30, 20 + 40) = (40, 60).
    Module1.GetRectBottomRight((cv.jx*)rect, (cv.kh*)corner);
    Console.WriteLine($"GetRectBottomRight(10, 20, 30, 40) = ({corner[0]}, {corner[1]})");

    int* owner = Module1.AllocateInts(2u, null);
    owner[0] = 1;
    owner[1] = (int)Module1.AllocateBytes(32u, null);
    // The handle stores owner and object as 32-bit ints, which fit because the heap lies below 2
    // GB.
    int* handle = stackalloc int[2] { (int)owner, owner[1] };
    int* copy = stackalloc int[2];
    Module1.CopyHandleWithRef((cv.jz*)copy, (cv.jz*)handle);
    // Read between copy and release: 2 while both handles share the owner.
    int shared = owner[0];
    Module1.ReleaseHandle((cv.jz*)copy);
    Console.WriteLine($"CopyHandleWithRef: count {shared}; ReleaseHandle: count {owner[0]}");

    int* left = stackalloc int[3] { 1, 0, 1016 };
    int* right = stackalloc int[3] { 1, 0, 1000 };
    // Both iterators belong to container 1 and lie 16 bytes apart, which CountStepsOd counts as 8
    // steps.
    Console.WriteLine($"CountStepsOd(1016, 1000) = {Module1.CountStepsOd((std.od*)left, (std.od*)right)}, IsNotEqualOi = {Module1.IsNotEqualOi((std.oi*)left, (std.oi*)right)}");

    std.ia text = default, tail = default;
    sbyte* world = Module1.AllocateBytes(6u, null);
    " world"u8.CopyTo(new Span<byte>(world, 6));
    *(int*)((long)&tail + 4) = (int)world;
    *(int*)((long)&tail + 20) = 6;
    // Assigning tail at offset 0 of the empty text yields " world".
    Module1.AssignRangeIa(&text, 0u, &tail);
    Console.WriteLine($"AssignRangeIa(\"\", 0, \" world\") = \"{new string((sbyte*)*(int*)((long)&text + 4))}\", capacity {Module1.GetIaSize(&text)}");

    // The 24 bytes between first and end are three 8-byte points.
    int* contour = stackalloc int[4] { 0, 4096, 4096 + 24, 4096 + 24 };
    Console.WriteLine($"GetNySize(24 bytes of points) = {Module1.GetNySize((std.ny*)contour)}, IsNyEmpty = {Module1.IsNyEmpty((std.ny*)contour)}");

    var iterator = new ListIterator();
    Console.WriteLine($"GetIteratorContainer = {Module1.GetIteratorContainer(iterator)}");
}

/// <summary>An iterator as the caller hands it in: it belongs to the list named here.</summary>
internal sealed class ListIterator : Microsoft.VisualC.StlClr.Generic.IInputIterator<int>
{
    public object container() => "list of int";
}
