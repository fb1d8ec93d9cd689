/*
 * Drives each group of Module1 helpers over memory built by hand, writing and reading fields at
 * the byte offsets in the ATL, cv and std layout comments, with pointers held in 32-bit ints.
 * Parse runs one of the three pattern parsers over a pinned string and reports how far it
 * advanced; Type and Operand read compiled instructions back. MakeIa builds narrow strings from
 * the Module1 heap and IaText reads them. Many tests free a block and then expect the next request
 * of that size to return it, which relies on the heap reusing the last freed block that fits and
 * on tests running one at a time.
 */
using System;
using System.Reflection;
using Xunit;

// The reuse checks below look at which block the heap hands out next, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Tests of each group of Module1 helpers.</summary>
public unsafe class Module1Tests
{
    internal static int Type(ATL.jj* d, uint i) => *(int*)Module1.ckp(d, i);

    internal static int Operand(ATL.jj* d, uint i) => *(int*)((long)Module1.ckp(d, i) + 4);

    /// <summary>A narrow string laid out as std.ia, its block from the heap.</summary>
    internal static void MakeIa(std.ia* s, string text)
    {
        // One extra byte holds the ending 0; capacity below is set to the length, as the ending 0
        // is not counted.
        sbyte* block = Module1.AllocateBytes((uint)text.Length + 1u, null);
        for (int i = 0; i < text.Length; i++)
        {
            block[i] = (sbyte)text[i];
        }
        block[text.Length] = 0;
        *(int*)((long)s + 4) = (int)block;
        *(int*)((long)s + 20) = text.Length;
        *(int*)((long)s + 24) = text.Length;
    }

    internal static string IaText(std.ia* s) => new string((sbyte*)*(int*)((long)s + 4));

    /// <summary>Compiles pattern with the named parser; taken is how many characters it took.</summary>
    internal static int Parse(string parser, string pattern, ATL.jj* d, bool* empty, out int taken)
    {
        fixed (char* p = pattern)
        {
            char* pp = p;
            // Any parser name other than the first two selects ParseCharacterClass.
            int result = parser switch
            {
                "ParseGroup" => Module1.ParseGroup(d, &pp, empty),
                "ParseBoundedRepeat" => Module1.ParseBoundedRepeat(d, &pp, empty),
                _ => Module1.ParseCharacterClass(d, &pp, empty),
            };
            taken = (int)(pp - p);
            return result;
        }
    }

    [Fact]
    public void CompilesGroupRepeatClassAndBang()
    {
        ATL.jj jj = default;
        ATL.jj* d = &jj;
        bool empty;
        Assert.Equal(0, Parse("ParseGroup", "a{b[^x-z\\]]}!c)", d, &empty, out int taken));
        Assert.Equal(15, taken);
        var t = typeof(ATL.jj.REInstructionType);
        (string, int)[] expected =
        {
            ("RE_CALL", 2), ("RE_RETURN", 0), ("RE_SYMBOL", 'a'),
            ("RE_PUSH_GROUP", 0), ("RE_GROUP_START", 0), ("RE_CALL", 8), ("RE_POP_GROUP", 0), ("RE_RETURN", 0),
            ("RE_SYMBOL", 'b'), ("RE_NOTRANGE", 2), (null, 0), (null, 0), ("RE_GROUP_END", 0),
            ("RE_STORE_CHARPOS", 0), ("RE_STORE_STACKPOS", 1), ("RE_CALL", 19), ("RE_GET_CHARPOS", 0),
            ("RE_GET_STACKPOS", 1), ("RE_JMP", 23), ("RE_SYMBOL", 'c'), ("RE_GET_CHARPOS", 0),
            ("RE_GET_STACKPOS", 1), ("RE_RETURN", 0),
        };
        // Instruction 0 calls the group body at 2 and 1 returns; the repeat at 3-7 calls its body
        // at 8, which runs to RE_GROUP_END at 12; the '!' at 13-22 stores positions with operands
        // 0 and 1, calls 'c' at 19, restores them and jumps to 23, the end.
        Assert.Equal((uint)expected.Length, Module1.GetTkSize((ATL.tk*)((long)d + 4)));
        for (uint i = 0; i < expected.Length; i++)
        {
            // Null rows are the two range items, whose ints are characters, checked below.
            if (expected[i].Item1 != null)
            {
                Assert.Equal((expected[i].Item1, expected[i].Item2), (Enum.GetName(t, Type(d, i)), Operand(d, i)));
            }
        }
        // Items of the negated class: x to z, and the escaped ']' as a one-character range.
        Assert.Equal(('x', 'z'), ((char)Type(d, 10), (char)Operand(d, 10)));
        Assert.Equal((']', ']'), ((char)Type(d, 11), (char)Operand(d, 11)));
        Assert.Equal(ATL.REParseError.REPARSE_ERROR_OK, Module1.ckl(d));
        Assert.False(empty);
        Assert.Equal('\t', Module1.TranslateEscapeChar(d, 't'));
    }

    [Fact]
    public void ResetsAndFreesTheInstructionStore()
    {
        ATL.jj jj = default;
        ATL.jj* d = &jj;
        ATL.tk* store = (ATL.tk*)((long)d + 4);
        // Three 8-byte instructions take a 24-byte block, which after the reset is expected to be
        // the one handed out for the next 24-byte request.
        Module1.ReserveInstructions(d, 3);
        int block = *(int*)store;
        Module1.ResetTkCapacity(store);
        Assert.Equal(0u, Module1.GetTkSize(store));
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { *(int*)store, *(int*)((long)store + 4), *(int*)((long)store + 8), *(int*)((long)store + 12) });
        Assert.Equal(block, (int)Module1.AllocateBytes(24u, null));

        Module1.EmitInstruction(d, ATL.jj.REInstructionType.RE_NOP);
        block = *(int*)store;
        // The block is read before the free and the clear; afterwards the field reads 0, and the
        // next 8-byte request, one instruction, gets the block back.
        Module1.FreeTkBuffer(store);
        Module1.ClearTkFields(store);
        Assert.Equal(0u, Module1.GetTkSize(store));
        Assert.Equal(0, *(int*)store);
        Assert.Equal(block, (int)Module1.AllocateBytes(8u, null));
    }

    [Fact]
    public void ReleasesHeldBuffers()
    {
        ATL.tj tj = default;
        int* ints = Module1.AllocateInts(4u, null);
        *(int*)&tj = (int)ints;
        *(int*)((long)&tj + 4) = 4;
        Assert.Equal(4u, Module1.GetTjSize(&tj));
        Module1.FreeTjBuffer(&tj);
        Module1.ClearTjFields(&tj);
        Assert.Equal(0u, Module1.GetTjSize(&tj));
        Assert.Equal((long)ints, (long)Module1.AllocateInts(4u, null));
        Module1.FreeTjBuffer(&tj);

        ATL.mk mk = default;
        Module1.ReleaseMkContents(&mk);
        Assert.Equal(0, *(int*)&mk);
        sbyte* owned = Module1.AllocateBytes(16u, null);
        *(int*)&mk = (int)owned;
        Module1.ReleaseMkContents(&mk);
        Assert.Equal(0, *(int*)&mk);
        Assert.Equal((long)owned, (long)Module1.AllocateBytes(16u, null));
    }

    [Fact]
    public void AllocatesWithEachTypesLimit()
    {
        cv.Moments* moments = Module1.AllocateMoments(3u, null);
        Assert.InRange((long)moments, 1L, 0x7FFFFFFFL);
        ((double*)moments)[3 * 24 - 1] = 1.5;
        // Index 3 * 24 - 1 = 71 is the last of 72 doubles, so all 576 bytes are writable.
        Assert.Equal(1.5, ((double*)moments)[3 * 24 - 1]);
        Assert.True(Module1.AllocateInts(0u, null) == null);
        // 22369621 × 192 = 4294967232 fits in a uint; one more Moments, 4294967424 bytes, does
        // not.
        Assert.Equal(22369621u, Module1.MaxCountForQa(null));
        Assert.Throws<OutOfMemoryException>(() => Module1.AllocateMoments(22369622u, null));
        // uint.MaxValue bytes is expected to throw rather than return null.
        Assert.Throws<OutOfMemoryException>(() => Module1.AllocateBytes(4294967295u, null));
    }

    [Fact]
    public void ConstructsFillsAndDestroysElements()
    {
        int a = 7, b = 0;
        Module1.InsertCopyInt(null, &b, Module1.IdentityInt(&a));
        Assert.Equal(7, b);
        sbyte* bytePtr = (sbyte*)&a;
        sbyte* byteCopy;
        Module1.InsertCopyBytePtrs(null, &byteCopy, &bytePtr);
        Assert.True(byteCopy == bytePtr);
        Module1.InsertBytePtr(null, &byteCopy);
        Assert.True(byteCopy == null);
        // The proxy packs 3 in the low half and 5 in the high half, so the copy is checked in
        // both.
        long proxy = 0x0000000500000003L, proxyCopy = 0;
        Module1.InsertCopyProxy(null, (std._Container_proxy*)&proxyCopy, (std._Container_proxy*)&proxy);
        Assert.Equal(proxy, proxyCopy);
        Module1.InsertProxy(null, (std._Container_proxy*)&proxyCopy);
        Assert.Equal(0L, proxyCopy);

        std.io* strings = Module1.AllocateIoElements(3u, null);
        char* text = Module1.AllocateChars(3u, null);
        text[0] = 'h'; text[1] = 'i'; text[2] = '\0';
        *(int*)((long)strings + 4) = (int)text;
        *(int*)((long)strings + 20) = 2;
        // String 0 holds "hi" with length 2; the copy into 1 gets its own block, while the move
        // into 2 takes text and leaves 0 in string 0.
        Module1.InsertCopyIo(null, strings + 1, strings);
        Module1.InsertMoveIo(null, strings + 2, strings);
        Assert.True(Module1.EqualsCString(strings + 1, text) && Module1.EqualsCString(strings + 2, text));
        Assert.NotEqual((int)text, *(int*)((long)(strings + 1) + 4));
        Assert.Equal(0, *(int*)((long)strings + 4));
        // Elements 1 and 2 are destroyed up to strings + 3; their blocks go back, and text, now
        // owned by element 2, is the next 3-char block handed out.
        Module1.CopyRangeIo(strings + 1, strings + 3, null);
        Assert.Equal(0, *(int*)((long)(strings + 1) + 4) | *(int*)((long)(strings + 2) + 20));
        Assert.Equal((long)text, (long)Module1.AllocateChars(3u, null));

        cv.Moments* moments = Module1.AllocateMoments(2u, null);
        // Two Moments are 384 bytes or 48 doubles; filling them with 0xFF makes the zero fill
        // visible.
        new Span<byte>(moments, 384).Fill(0xFF);
        Module1.UninitFillMoments(moments, 2u, null);
        Assert.All(new Span<double>(moments, 48).ToArray(), v => Assert.Equal(0.0, v));
        float* floats = Module1.AllocateFloats(12u, null);
        new Span<float>(floats, 12).Fill(1f);
        Module1.UninitFillFloats(floats, 4u, null);
        // Two 16-byte rectangles at floats + 4 cover floats 4 to 11, so with the first 4 all 12
        // end at 0.
        Module1.UninitFillRectF((cv.jx*)(floats + 4), 2u, null);
        Assert.Equal(new float[12], new Span<float>(floats, 12).ToArray());
        cv.jt* points = Module1.AllocatePointF(2u, null);
        // Point 1 is set to (1, 2) so that the fill over both points shows.
        Module1.InitPointF(points + 1, 1f, 2f);
        Module1.UninitFillPointF(points, 2u, null);
        Assert.Equal(new float[4], new Span<float>(points, 4).ToArray());

        std.ny contour = default;
        cv.jt* block = Module1.AllocatePointF(4u, null);
        *(int*)((long)&contour + 4) = (int)block;
        *(int*)((long)&contour + 8) = (int)(block + 2);
        // First at block and end at block + 2 give two 8-byte points; the range is this one
        // contour, which is left empty with its 4-point block next in line.
        Module1.CopyRangeNy(&contour, &contour + 1, null);
        Assert.True(Module1.IsNyEmpty(&contour));
        Assert.Equal((long)block, (long)Module1.AllocatePointF(4u, null));
    }

    [Fact]
    public void AddsWithOverflowCheckAndAligns()
    {
        uint sum = 9;
        Assert.Equal(0, Module1.TryAddUInt32(&sum, 40u, 2u));
        Assert.Equal(42u, sum);
        Assert.Equal(unchecked((int)0x80070216), Module1.TryAddUInt32(&sum, 0xFFFFFFF0u, 0x20u));
        Assert.Equal(42u, sum);
        Assert.Equal(0, Module1.TryAddUInt32Result(&sum, 1u, 2u));
        int isum = 0;
        // 2147483600 + 47 is exactly int.MaxValue, so no overflow is reported.
        Assert.Equal(0, Module1.TryAddInt32(&isum, 2147483600, 47));
        Assert.Equal(int.MaxValue, isum);
        Assert.Equal(16, Module1.AlignUp(13, 8u));
        Assert.Equal(16, Module1.AlignUp(16, 8u));
    }

    [Fact]
    public void RegistersTraceCategories()
    {
        for (int n = 0; n <= 22; n++)
        {
            // SetCategoryBit0 to SetCategoryBit22 are found by name; each first parameter is a
            // pointer type, so null is boxed as that type for Invoke.
            MethodInfo method = typeof(Module1).GetMethod("SetCategoryBit" + n, BindingFlags.Static | BindingFlags.NonPublic);
            fixed (char* name = "category" + n)
            {
                object d = Pointer.Box(null, method.GetParameters()[0].ParameterType);
                method.Invoke(null, new[] { d, Pointer.Box(name, typeof(char*)) });
            }
            // Method n is expected to record mask 1 << n under its name.
            Assert.Equal(1u << n, Module1.TraceCategories["category" + n]);
        }
    }

    [Fact]
    public void MakesCopiesAndMeasuresGeometry()
    {
        double* v = stackalloc double[4] { 9, 9, 9, 9 };
        Module1.InitVector4Scalar((cv.jv*)v, 2.5);
        Assert.Equal(new[] { 2.5, 0, 0, 0 }, new Span<double>(v, 4).ToArray());
        double* w = stackalloc double[4];
        Module1.FillVector4((cv.jv*)w, 3.0);
        Module1.AssignVector((cv.tp*)v, (cv.tp*)w);
        Assert.Equal(new[] { 3.0, 3, 3, 3 }, new Span<double>(v, 4).ToArray());

        int* rect = stackalloc int[4] { 10, 20, 30, 40 };
        int* copy = stackalloc int[4];
        Module1.AssignRectF((cv.jx*)copy, (cv.jx*)rect);
        long topLeft, bottomRight;
        Module1.GetRectTopLeft((cv.jx*)copy, (cv.kh*)&topLeft);
        Module1.GetRectBottomRight((cv.jx*)copy, (cv.kh*)&bottomRight);
        Assert.Equal((10, 20), (((int*)&topLeft)[0], ((int*)&topLeft)[1]));
        // Bottom-right is top-left plus size: (10 + 30, 20 + 40).
        Assert.Equal((40, 60), (((int*)&bottomRight)[0], ((int*)&bottomRight)[1]));

        long size;
        Module1.InitSizeI((cv.jw*)&size, 3, 4);
        // InitPointF's result must point at the filled point for topLeft to read (1.5, -2).
        Module1.CopyPointF((cv.jt*)&topLeft, Module1.InitPointF((cv.jt*)&bottomRight, 1.5f, -2f));
        Assert.Equal((1.5f, -2f), (((float*)&topLeft)[0], ((float*)&topLeft)[1]));
        Module1.ZeroSizeI((cv.jw*)&size);
        Assert.Equal(0L, size);
    }

    [Fact]
    public void SharesAndReleasesAHandle()
    {
        int* owner = Module1.AllocateInts(2u, null);
        sbyte* obj = Module1.AllocateBytes(32u, null);
        owner[0] = 1;
        owner[1] = (int)obj;
        // The handle packs owner in the low 32 bits (+0) and the object in the high 32 bits (+4),
        // as on a little-endian machine.
        long first = (uint)(int)owner | ((long)(int)obj << 32), second = 0;
        Module1.CopyHandleWithRef((cv.jz*)&second, (cv.jz*)&first);
        Assert.Equal(2, owner[0]);
        Assert.Equal(first, second);
        Module1.ReleaseHandle((cv.jz*)&second);
        Assert.Equal(1, owner[0]);
        Assert.Equal(0L, second);
        // Releasing the last handle gives both blocks back; the next 8-byte request gets owner
        // rather than the 32-byte object only if the object was freed first, since the heap scans
        // from the block freed last.
        Module1.ReleaseHandle((cv.jz*)&first);
        Assert.Equal(0L, first);
        Assert.Equal((long)owner, (long)Module1.AllocateInts(2u, null));
        Assert.Equal((long)obj, (long)Module1.AllocateBytes(32u, null));
    }

    [Fact]
    public void CountsAndComparesIterators()
    {
        // Both iterators belong to container 100 and lie 16 bytes apart: od counts 8 steps and kj
        // 16, so their elements take 2 and 1 bytes.
        int* left = stackalloc int[3] { 100, 0, 1016 };
        int* right = stackalloc int[3] { 100, 0, 1000 };
        Assert.Equal(8, Module1.CountStepsOd((std.od*)left, (std.od*)right));
        Assert.Equal(16, Module1.CountStepsKj((std.kj*)left, (std.kj*)right));
        Assert.True(Module1.IsNotEqualOi((std.oi*)left, (std.oi*)right));
        right[2] = 1016;
        Assert.False(Module1.IsNotEqualOq((std.oq*)left, (std.oq*)right));
        right[0] = 200;
        Assert.Throws<InvalidOperationException>(() => Module1.CountStepsOd((std.od*)left, (std.od*)right));
    }

    [Fact]
    public void ComparesInsertsAndReservesStrings()
    {
        std.ia s, t;
        MakeIa(&s, "held");
        MakeIa(&t, "xxwoyy");
        Assert.False(Module1.IsEqualIa(&s, &t));
        // With these arguments, t's two characters from offset 2, "wo", are inserted at offset 2
        // of "held".
        Module1.dac(&s, 2u, &t, 2u, 2u);
        Assert.Equal("hewold", IaText(&s));
        // Offset 6 is the end of "hewold", so all of t is appended.
        Module1.AssignRangeIa(&s, 6u, &t);
        Assert.Equal("hewoldxxwoyy", IaText(&s));
        Module1.ReserveIa(&s, 40u);
        Assert.Equal(40u, Module1.GetIaSize(&s));
        Assert.Equal("hewoldxxwoyy", IaText(&s));
        MakeIa(&t, "hewoldxxwoyy");
        Assert.True(Module1.IsEqualIa(&s, &t));
    }

    [Fact]
    public void MeasuresAContour()
    {
        // First element 4096, end 4120, block end 4160: 24 bytes of 8-byte points make 3.
        int* contour = stackalloc int[4] { 0, 4096, 4096 + 24, 4096 + 64 };
        Assert.Equal(3u, Module1.GetNySize((std.ny*)contour));
        Assert.False(Module1.IsNyEmpty((std.ny*)contour));
        contour[2] = contour[1];
        Assert.True(Module1.IsNyEmpty((std.ny*)contour));
    }

    private sealed class ListIterator : Microsoft.VisualC.StlClr.Generic.IInputIterator<int>
    {
        /// <summary>
        /// A fresh object per iterator lets Assert.Same show that GetIteratorContainer returns
        /// exactly what container() gives.
        /// </summary>
        internal readonly object Owner = new object();

        public object container() => Owner;
    }

    [Fact]
    public void GivesTheIteratorsContainer()
    {
        var iterator = new ListIterator();
        Assert.Same(iterator.Owner, Module1.GetIteratorContainer(iterator));
    }
}
