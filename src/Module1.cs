/*
 * Compiles a small pattern language into a growable array of 8-byte instructions (type at +0,
 * operand at +4) held in the parser state, by recursive descent. ckq reads a sequence and cua
 * reads one element, passing control on '(', '{', '[' or '!' to the Parse* methods and turning
 * other characters into symbols. Each parser emits its slots through cko and patches forward
 * targets by index once a body is known, because growing the array may move it. Failures return -1
 * and record a code in the state's error field through cpm. The rest are raw-memory helpers:
 * overflow-checked additions, allocators bounded so count times size fits 32 bits, string and
 * vector element construction and destruction, point/size/rectangle/vector initializers, a
 * reference-counted handle, and a lock-guarded table of trace-category bits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Called with the pointer just past '{'. Emits PUSH_GROUP g, GROUP_START g, CALL, POP_GROUP g,
    /// RETURN, then the body, then GROUP_END g, where g is the group counter at +20. Example with
    /// an empty buffer and g = 0, for '{a}': slots 0 to 4 hold the five header instructions, SYMBOL
    /// 'a' lands at 5, CALL's operand becomes 5, GROUP_END 0 sits at 6, and the counter ends at 1.
    /// Returns the PUSH_GROUP index, or -1 on failure.
    /// </summary>
    internal static unsafe int ParseBoundedRepeat(ATL.jj* d, char** ppszRE, bool* bEmpty)
    {
        int result;

        // cko zeroed the operand; the group number is written into it next, through the slot's
        // index.
        int val3 = cko(d, ATL.jj.REInstructionType.RE_PUSH_GROUP);
        if (val3 < 0)
        {
            result = -1;
        }
        else
        {
            *(int*)((long)ckp(d, (uint)val3) + 4) = *(int*)((long)d + 20);
            // GROUP_START gets the same number, and the counter is then bumped so that a '{'
            // nested in the body takes the next number.
            int val4 = cko(d, ATL.jj.REInstructionType.RE_GROUP_START);
            if (val4 < 0)
            {
                result = -1;
            }
            else
            {
                *(int*)((long)ckp(d, (uint)val4) + 4) = *(int*)((long)d + 20);
                *(int*)((long)d + 20) = *(int*)((long)d + 20) + 1;
                int val8;
                int val7 = cko(d, ATL.jj.REInstructionType.RE_CALL);
                if (val7 < 0)
                {
                    result = -1;
                }
                else
                {
                    // POP_GROUP copies the number back out of PUSH_GROUP through its index, since
                    // the block may have moved since that slot was written.
                    val8 = cko(d, ATL.jj.REInstructionType.RE_POP_GROUP);
                    if (val8 < 0)
                    {
                        result = -1;
                    }
                    else
                    {
                        *(int*)((long)ckp(d, (uint)val8) + 4) = *(int*)((long)ckp(d, (uint)val3) + 4);
                        if (cko(d, ATL.jj.REInstructionType.RE_RETURN) < 0)
                        {
                            result = -1;
                        }
                        else
                        {
                            // Parses the body up to '}', ')' or the end, leaving that terminator
                            // unread; bEmpty reports whether every body element was empty.
                            int num = ckq(d, ppszRE, bEmpty);
                            if (num < 0)
                            {
                                // A -1 from ckq is a failure only when the error field is set;
                                // with no error it means the body had no elements.
                                if (ckl(d) != ATL.REParseError.REPARSE_ERROR_OK)
                                {
                                    result = -1;
                                    return result;
                                }
                                // An empty body must sit right before '}'; reaching ')' or the end
                                // here is reported as a missing brace. The brace is only peeked
                                // here and is consumed below.
                                if (ctz(d, ppszRE, '}') == 0)
                                {
                                    cpm(d, ATL.REParseError.REPARSE_ERROR_BRACE_EXPECTED);
                                    result = -1;
                                    return result;
                                }
                                // An empty body still needs a CALL target, so a NOP is emitted and
                                // its index stands in for the body's first slot.
                                num = cko(d, ATL.jj.REInstructionType.RE_NOP);
                                if (num < 0)
                                {
                                    result = -1;
                                    return result;
                                }
                            }
                            *(int*)((long)ckp(d, (uint)val7) + 4) = num;
                            // Consumes the closing brace. A body stopped by ')' or the end fails
                            // here: '{a)' parses 'a', stops at ')' and gets BRACE_EXPECTED.
                            if (csn(d, ppszRE, '}') == 0)
                            {
                                cpm(d, ATL.REParseError.REPARSE_ERROR_BRACE_EXPECTED);
                                result = -1;
                            }
                            else
                            {
                                // GROUP_END takes its number from GROUP_START rather than from the
                                // counter, so it still matches after nested blocks have bumped the
                                // counter.
                                int val9 = cko(d, ATL.jj.REInstructionType.RE_GROUP_END);
                                if (val9 < 0)
                                {
                                    result = -1;
                                }
                                else
                                {
                                    *(int*)((long)ckp(d, (uint)val9) + 4) = *(int*)((long)ckp(d, (uint)val4) + 4);
                                    result = val3;
                                }
                            }
                        }
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Called just past '('. Emits CALL and RETURN, then the body, patches CALL's operand to the
    /// body's first slot (or a NOP for '()'), and consumes ')'. Example with an empty buffer,
    /// '(ab)': 0 CALL 2, 1 RETURN, 2 SYMBOL 'a', 3 SYMBOL 'b'; the result is 0. Unlike '{...}', no
    /// group numbers are involved.
    /// </summary>
    internal static unsafe int ParseGroup(ATL.jj* d, char** ppszRE, bool* bEmpty)
    {
        int result;

        int val3 = cko(d, ATL.jj.REInstructionType.RE_CALL);
        if (val3 < 0)
        {
            result = -1;
        }
        else if (cko(d, ATL.jj.REInstructionType.RE_RETURN) < 0)
        {
            result = -1;
        }
        else
        {
            int num = ckq(d, ppszRE, bEmpty);
            if (num < 0)
            {
                if (ckl(d) != ATL.REParseError.REPARSE_ERROR_OK)
                {
                    result = -1;
                    return result;
                }
                // With no body elements the next char must be ')'; a '(' at the very end of the
                // pattern fails here.
                if (ctz(d, ppszRE, ')') == 0)
                {
                    cpm(d, ATL.REParseError.REPARSE_ERROR_PAREN_EXPECTED);
                    result = -1;
                    return result;
                }
                num = cko(d, ATL.jj.REInstructionType.RE_NOP);
                if (num < 0)
                {
                    result = -1;
                    return result;
                }
            }
            *(int*)((long)ckp(d, (uint)val3) + 4) = num;
            if (csn(d, ppszRE, ')') == 0)
            {
                cpm(d, ATL.REParseError.REPARSE_ERROR_PAREN_EXPECTED);
                result = -1;
            }
            else
            {
                result = val3;
            }
        }
        return result;
    }
    /// <summary>
    /// Called just past '['. bEmpty is cleared before any check, so a class is never treated as
    /// empty. A leading '^' selects the negated header, cuz emits the header and its items, and the
    /// closing ']' is required. Returns the header's index.
    /// </summary>
    internal static unsafe int ParseCharacterClass(ATL.jj* d, char** ppszRE, bool* bEmpty)
    {
        *bEmpty = false;
        int result;
        // '[]' is rejected; its ']' has already been consumed when the error is returned.
        if (csn(d, ppszRE, ']') != 0)
        {
            cpm(d, ATL.REParseError.REPARSE_ERROR_EMPTY_RANGE);
            result = -1;
        }
        else
        {
            int num = 0;
            // Only a '^' right after '[' negates; a '^' anywhere later is an ordinary item.
            if (csn(d, ppszRE, '^') != 0)
            {
                num = 1;
            }
            if (csn(d, ppszRE, ']') != 0)
            {
                cpm(d, ATL.REParseError.REPARSE_ERROR_EMPTY_RANGE);
                result = -1;
            }
            else
            {
                int num2 = cuz(d, ppszRE, num);
                if (num2 < 0)
                {
                    // cuz fails only when reserving a slot fails, which has already set
                    // OUTOFMEMORY.
                    result = num2;
                }
                else if (csn(d, ppszRE, ']') == 0)
                {
                    // cuz stops at ']' or at the end of the pattern; the end lands here as
                    // BRACKET_EXPECTED.
                    cpm(d, ATL.REParseError.REPARSE_ERROR_BRACKET_EXPECTED);
                    result = -1;
                }
                else
                {
                    result = num2;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Called just past '!'. Layout for '!a' with an empty buffer and the counter at +24 at 0: 0
    /// STORE_CHARPOS 0, 1 STORE_STACKPOS 1, 2 CALL 6, 3 GET_CHARPOS 0, 4 GET_STACKPOS 1, 5 JMP 10,
    /// 6 SYMBOL 'a', 7 GET_CHARPOS 0, 8 GET_STACKPOS 1, 9 RETURN. The JMP skips past the called
    /// element. Returns the STORE_CHARPOS index.
    /// </summary>
    internal static unsafe int ParseAlternation(ATL.jj* d, char** ppszRE, bool* bEmpty)
    {
        int result;
        // EmitInstruction gives STORE_CHARPOS save slot s and STORE_STACKPOS slot s+1, bumping the
        // counter at +24 twice.
        int val = EmitInstruction(d, ATL.jj.REInstructionType.RE_STORE_CHARPOS);
        int val9 = EmitInstruction(d, ATL.jj.REInstructionType.RE_STORE_STACKPOS);
        int val8 = cko(d, ATL.jj.REInstructionType.RE_CALL);
        if (val8 < 0)
        {
            result = -1;
        }
        else
        {
            // Each GET names the same save slot as its STORE, copied through the STORE's index.
            int val7 = cko(d, ATL.jj.REInstructionType.RE_GET_CHARPOS);
            if (val7 < 0)
            {
                result = -1;
            }
            else
            {
                *(int*)((long)ckp(d, (uint)val7) + 4) = *(int*)((long)ckp(d, (uint)val) + 4);
                int val6 = cko(d, ATL.jj.REInstructionType.RE_GET_STACKPOS);
                if (val6 < 0)
                {
                    result = -1;
                }
                else
                {
                    *(int*)((long)ckp(d, (uint)val6) + 4) = *(int*)((long)ckp(d, (uint)val9) + 4);
                    // The JMP target is not known until the element and its trailer exist, so it
                    // is patched at the end.
                    int val5 = cko(d, ATL.jj.REInstructionType.RE_JMP);
                    if (val5 < 0)
                    {
                        result = -1;
                    }
                    else
                    {
                        // Exactly one element follows '!', parsed by cua, so in '!ab' only 'a' is
                        // covered and 'b' is left for the caller. The element's bEmpty result is
                        // passed straight through.
                        int num = cua(d, ppszRE, bEmpty);
                        if (num < 0)
                        {
                            result = num;
                        }
                        else
                        {
                            *(int*)((long)ckp(d, (uint)val8) + 4) = num;
                            // The same GET pair is emitted a second time after the element, ahead
                            // of RETURN.
                            int val4 = cko(d, ATL.jj.REInstructionType.RE_GET_CHARPOS);
                            if (val4 < 0)
                            {
                                result = -1;
                            }
                            else
                            {
                                *(int*)((long)ckp(d, (uint)val4) + 4) = *(int*)((long)ckp(d, (uint)val) + 4);
                                int val3 = cko(d, ATL.jj.REInstructionType.RE_GET_STACKPOS);
                                if (val3 < 0)
                                {
                                    result = -1;
                                }
                                else
                                {
                                    *(int*)((long)ckp(d, (uint)val3) + 4) = *(int*)((long)ckp(d, (uint)val9) + 4);
                                    // The JMP is patched to the slot just past this RETURN, which
                                    // is where the next emitted instruction will go.
                                    int val2 = cko(d, ATL.jj.REInstructionType.RE_RETURN);
                                    if (val2 < 0)
                                    {
                                        result = -1;
                                    }
                                    else
                                    {
                                        *(int*)((long)ckp(d, (uint)val5) + 4) = val2 + 1;
                                        result = val;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Element-count limits, each equal to 4294967295 divided by an element size and rounded down.
    /// This one and MaxCountForPj use size 4: 4294967295 / 4 = 1073741823, the bound AllocateFloats
    /// and AllocateInts also check.
    /// </summary>
    internal static unsafe uint MaxCountForPb(std.pb* d)
    {
        uint result = 1073741823u;
        return result;
    }
    internal static unsafe uint MaxCountForPj(std.pj* d)
    {
        uint result = 1073741823u;
        return result;
    }
    /// <summary>
    /// 268435455 is 4294967295 / 16, the bound AllocateRectF uses for its 16-byte elements.
    /// </summary>
    internal static unsafe uint MaxCountForPp(std.pp* d)
    {
        uint result = 268435455u;
        return result;
    }
    /// <summary>
    /// 22369621 is 4294967295 / 192 rounded down, the bound AllocateMoments uses.
    /// </summary>
    internal static unsafe uint MaxCountForQa(std.qa* d)
    {
        uint result = 22369621u;
        return result;
    }
    /// <summary>
    /// 536870911 is 4294967295 / 8, as in AllocatePointF and AllocateProxies.
    /// </summary>
    internal static unsafe uint MaxCountForQg(std.qg* d)
    {
        uint result = 536870911u;
        return result;
    }
    /// <summary>
    /// Size 1: the whole 32-bit range, as in AllocateBytes.
    /// </summary>
    internal static unsafe uint MaxCountForOf(std.of* d)
    {
        uint result = 4294967295u;
        return result;
    }
    /// <summary>
    /// 2147483647 is 4294967295 / 2, the bound AllocateChars uses.
    /// </summary>
    internal static unsafe uint MaxCountForOm(std.om* d)
    {
        uint result = 2147483647u;
        return result;
    }
    /// <summary>
    /// Like cko, but also writes the save-slot counter at +24 into the operand and bumps it, so
    /// each call gets a distinct slot number. On failure the negative cko result is returned and
    /// the counter is left unchanged.
    /// </summary>
    internal static unsafe int EmitInstruction(ATL.jj* d, ATL.jj.REInstructionType type)
    {
        int val = cko(d, type);
        int result;
        if (val < 0)
        {
            result = val;
        }
        else
        {
            *(int*)((long)ckp(d, (uint)val) + 4) = *(int*)((long)d + 24);
            *(int*)((long)d + 24) = *(int*)((long)d + 24) + 1;
            result = val;
        }
        return result;
    }
    /// <summary>
    /// Iterator distance: cvf throws if the two belong to different containers. The byte positions
    /// at +8 are subtracted and shifted right by one, giving 2-byte units. The shift keeps the
    /// sign, so positions 10 and 4 give 3, and 4 and 10 give -3.
    /// </summary>
    internal static unsafe int CountStepsOd(std.od* d, std.od* _Right)
    {
        cvf(d, _Right);
        int result = *(int*)((long)d + 8) - *(int*)((long)_Right + 8) >> 1;
        return result;
    }
    /// <summary>
    /// Same container check, but the byte difference is returned unscaled.
    /// </summary>
    internal static unsafe int CountStepsKj(std.kj* d, std.kj* _Right)
    {
        cvg(d, _Right);
        int result = *(int*)((long)d + 8) - *(int*)((long)_Right + 8);
        return result;
    }
    /// <summary>
    /// Appends nNumInstructions slots whose contents the caller must write, and returns the old
    /// count, which is the index of the first new slot. With 5 slots in use, reserving 1 returns 5
    /// and leaves 6. On failure the error becomes OUTOFMEMORY and the count is unchanged. cwt may
    /// move the block, so any INSTRUCTION pointer taken earlier must be fetched again with ckp;
    /// this is why callers keep indices.
    /// </summary>
    internal static unsafe int ReserveInstructions(ATL.jj* d, int nNumInstructions)
    {
        uint num = GetTkSize((ATL.tk*)((long)d + 4));
        int result;
        if (!cwt((ATL.tk*)((long)d + 4), num + (uint)nNumInstructions, -1))
        {
            cpm(d, ATL.REParseError.REPARSE_ERROR_OUTOFMEMORY);
            result = -1;
        }
        else
        {
            result = (int)num;
        }
        return result;
    }
    /// <summary>
    /// Only 't' (code 116) is translated, to a tab. Every other escaped character stands for
    /// itself, so '\n' gives 'n' and '\(' a literal '('.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U2)]
    internal static unsafe char TranslateEscapeChar(ATL.jj* d, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        char result;
        if ((int)ch == 116)
        {
            result = '\t';
        }
        else
        {
            result = ch;
        }
        return result;
    }
    /// <summary>
    /// Overflow is detected without forming the sum: it overflows exactly when tRight exceeds the
    /// room left above tLeft. With tLeft 4294967290 and tRight 10 the room is 5, so
    /// HRESULT_FROM_WIN32(534), a negative value, is returned and *ptResult is left untouched. On
    /// success the sum is stored and 0 is returned.
    /// </summary>
    internal static unsafe int TryAddUInt32(uint* ptResult, uint tLeft, uint tRight)
    {
        int result;

        if (uint.MaxValue - tLeft < tRight)
        {
            result = HRESULT_FROM_WIN32(534u);
        }
        else
        {
            *ptResult = (uint)(tLeft + tRight);
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Each SetCategoryBitN records the given name with the value 1 &lt;&lt; N in TraceCategories
    /// (here 1 &lt;&lt; 19 = 524288) and returns d unchanged; d itself is neither read nor written.
    /// </summary>
    internal static unsafe ATL.sc* SetCategoryBit19(ATL.sc* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 524288u);
        return d;
    }
    internal static unsafe ATL.lo* SetCategoryBit0(ATL.lo* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 1u);
        return d;
    }
    internal static unsafe ATL.lr* SetCategoryBit1(ATL.lr* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 2u);
        return d;
    }
    internal static unsafe ATL.se* SetCategoryBit2(ATL.se* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 4u);
        return d;
    }
    internal static unsafe ATL.lt* SetCategoryBit3(ATL.lt* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 8u);
        return d;
    }
    internal static unsafe ATL.sg* SetCategoryBit4(ATL.sg* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 16u);
        return d;
    }
    internal static unsafe ATL.lv* SetCategoryBit5(ATL.lv* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 32u);
        return d;
    }
    internal static unsafe ATL.si* SetCategoryBit6(ATL.si* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 64u);
        return d;
    }
    internal static unsafe ATL.sk* SetCategoryBit7(ATL.sk* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 128u);
        return d;
    }
    internal static unsafe ATL.sm* SetCategoryBit8(ATL.sm* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 256u);
        return d;
    }
    internal static unsafe ATL.so* SetCategoryBit9(ATL.so* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 512u);
        return d;
    }
    internal static unsafe ATL.sq* SetCategoryBit10(ATL.sq* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 1024u);
        return d;
    }
    internal static unsafe ATL.lx* SetCategoryBit11(ATL.lx* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 2048u);
        return d;
    }
    internal static unsafe ATL.ss* SetCategoryBit12(ATL.ss* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 4096u);
        return d;
    }
    internal static unsafe ATL.lz* SetCategoryBit13(ATL.lz* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 8192u);
        return d;
    }
    internal static unsafe ATL.mb* SetCategoryBit14(ATL.mb* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 16384u);
        return d;
    }
    internal static unsafe ATL.su* SetCategoryBit15(ATL.su* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 32768u);
        return d;
    }
    internal static unsafe ATL.sw* SetCategoryBit16(ATL.sw* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 65536u);
        return d;
    }
    internal static unsafe ATL.md* SetCategoryBit17(ATL.md* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 131072u);
        return d;
    }
    internal static unsafe ATL.sy* SetCategoryBit18(ATL.sy* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 262144u);
        return d;
    }
    /// <summary>
    /// Bits 20 to 22 follow the same pattern. Registering a name again replaces its earlier value,
    /// so the last call for a name wins.
    /// </summary>
    internal static unsafe ATL.tb* SetCategoryBit20(ATL.tb* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 1048576u);
        return d;
    }
    internal static unsafe ATL.td* SetCategoryBit21(ATL.td* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 2097152u);
        return d;
    }
    internal static unsafe ATL.tg* SetCategoryBit22(ATL.tg* d, char* pszCategoryName)
    {
        bvh(pszCategoryName, 4194304u);
        return d;
    }
    /// <summary>
    /// Same test and results as TryAddUInt32.
    /// </summary>
    internal static unsafe int TryAddUInt32Result(uint* ptResult, uint tLeft, uint tRight)
    {
        int result;

        if (uint.MaxValue - tLeft < tRight)
        {
            result = HRESULT_FROM_WIN32(534u);
        }
        else
        {
            *ptResult = (uint)(tLeft + tRight);
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// cfe frees the block whose pointer sits at +0 of d and then zeroes that pointer.
    /// </summary>
    internal static unsafe void ReleaseMkContents(ATL.mk* d)
    {
        cfe(d);
    }
    /// <summary>
    /// Zeroes the four 32-bit fields at +0 to +12. Nothing is freed, so a live block must be given
    /// back with FreeTjBuffer first.
    /// </summary>
    internal static unsafe ATL.tj* ClearTjFields(ATL.tj* d)
    {
        *(int*)d = 0;
        *(int*)((long)d + 4) = 0;
        *(int*)((long)d + 8) = 0;
        *(int*)((long)d + 12) = 0;
        return d;
    }
    internal static unsafe uint GetTjSize(ATL.tj* d)
    {
        uint result = (uint)(*(int*)((long)d + 4));
        return result;
    }
    /// <summary>
    /// The block is freed only when the pointer at +0 is set, after the per-element hook dau. The
    /// fields keep their values, so ClearTjFields must follow before the object is reused.
    /// </summary>
    internal static unsafe void FreeTjBuffer(ATL.tj* d)
    {
        if (*(int*)d != 0)
        {
            dau(*(int*)d, (uint)(*(int*)((long)d + 4)));
            free((void*)*(int*)d);
        }
    }
    /// <summary>
    /// Empties the instruction buffer's header: block pointer at +0, count at +4, capacity at +8,
    /// and the field at +12. cwt calls it right after FreeTkBuffer.
    /// </summary>
    internal static unsafe ATL.tk* ClearTkFields(ATL.tk* d)
    {
        *(int*)d = 0;
        *(int*)((long)d + 4) = 0;
        *(int*)((long)d + 8) = 0;
        *(int*)((long)d + 12) = 0;
        return d;
    }
    /// <summary>
    /// Slots in use, read from +4; ReserveInstructions takes it as the index of the next slot.
    /// </summary>
    internal static unsafe uint GetTkSize(ATL.tk* d)
    {
        uint result = (uint)(*(int*)((long)d + 4));
        return result;
    }
    /// <summary>
    /// cwt with size 0 frees the block and zeroes the header.
    /// </summary>
    internal static unsafe void ResetTkCapacity(ATL.tk* d)
    {
        cwt(d, 0u, -1);
    }
    /// <summary>
    /// Frees the block only when one is held, and leaves the header as it is. In cwt the header is
    /// cleared or overwritten right after each call.
    /// </summary>
    internal static unsafe void FreeTkBuffer(ATL.tk* d)
    {
        if (*(int*)d != 0)
        {
            day(*(int*)d, (uint)(*(int*)((long)d + 4)));
            free((void*)*(int*)d);
        }
    }
    /// <summary>
    /// The same room test for signed values: with tLeft 2147483600 and tRight 100 the room is 47,
    /// so the error is returned and *ptResult is left untouched.
    /// </summary>
    internal static unsafe int TryAddInt32(int* ptResult, int tLeft, int tRight)
    {
        int result;

        if (2147483647 - tLeft < tRight)
        {
            result = HRESULT_FROM_WIN32(534u);
        }
        else
        {
            *ptResult = tLeft + tRight;
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work. With
    /// n = 13 and nAlign = 8, (13 + 7) &amp; ~7 = 16; an already aligned 16 stays 16. '+' binds
    /// tighter than '&amp;', so the mask applies to the sum.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        int result = n + ((int)nAlign - 1) & ~((int)nAlign - 1);
        return result;
    }
    /// <summary>
    /// True only when the string's text (pointer at +4, length at +20) and the null-terminated
    /// _Right have the same length and the same chars. dag compares ordinally, so case matters.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsCString(std.io* _Left, char* _Right)
    {
        int num;
        if (dag(_Left, _Right) == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        bool result = num != 0;
        return result;
    }
    /// <summary>
    /// dba copies four doubles from v into d.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cv.tp* AssignVector(cv.tp* d, cv.tp* v)
    {
        dba((cv.ts*)d, (double*)v);
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cv.jt* CopyPointF(cv.jt* d, cv.jt* pt)
    {
        *(float*)d = *(float*)pt;
        *(float*)((long)d + 4) = *(float*)((long)pt + 4);
        return d;
    }
    internal static unsafe cv.jt* InitPointF(cv.jt* d, float _x, float _y)
    {
        *(float*)d = _x;
        *(float*)((long)d + 4) = _y;
        return d;
    }
    internal static unsafe cv.jt* InitPointFZero(cv.jt* d)
    {
        *(float*)d = 0f;
        *(float*)((long)d + 4) = 0f;
        return d;
    }
    internal static unsafe cv.jt* AssignPointF(cv.jt* d, cv.jt* pt)
    {
        *(float*)d = *(float*)pt;
        *(float*)((long)d + 4) = *(float*)((long)pt + 4);
        cv.jt* result = d;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cv.ju* CopySizeF(cv.ju* d, cv.ju* sz)
    {
        *(float*)d = *(float*)sz;
        *(float*)((long)d + 4) = *(float*)((long)sz + 4);
        return d;
    }
    /// <summary>
    /// cxa zeroes all four doubles first and then v0 goes in the first place, giving (v0, 0, 0, 0);
    /// the later zero writes repeat what cxa already did.
    /// </summary>
    internal static unsafe cv.jv* InitVector4Scalar(cv.jv* d, double v0)
    {
        cxa((cv.tp*)d);
        *(double*)(unchecked((ulong)0 * 8u + (ulong)d)) = v0;
        *(double*)(unchecked((ulong)3 * 8u + (ulong)d)) = 0.0;
        *(double*)(unchecked((ulong)2 * 8u + (ulong)d)) = 0.0;
        *(double*)(unchecked((ulong)8 + (ulong)d)) = 0.0;
        return d;
    }
    /// <summary>
    /// The 32 bytes are zeroed, then the four values are written at offsets 0, 8, 16 and 24.
    /// </summary>
    internal static unsafe cv.jv* InitVector4(cv.jv* d, double v0, double v1, double v2, double v3)
    {
        cxa((cv.tp*)d);
        *(double*)(unchecked((ulong)0 * 8u + (ulong)d)) = v0;
        *(double*)(unchecked((ulong)8 + (ulong)d)) = v1;
        *(double*)(unchecked((ulong)2 * 8u + (ulong)d)) = v2;
        *(double*)(unchecked((ulong)3 * 8u + (ulong)d)) = v3;
        return d;
    }
    /// <summary>
    /// Repeats v0 in all four places: 1.5 gives (1.5, 1.5, 1.5, 1.5).
    /// </summary>
    internal static unsafe cv.jv* FillVector4(cv.jv* d, double v0)
    {
        InitVector4(d, v0, v0, v0, v0);
        cv.jv* result = d;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cv.jw* CopySizeI(cv.jw* d, cv.jw* sz)
    {
        *(int*)d = *(int*)sz;
        *(int*)((long)d + 4) = *(int*)((long)sz + 4);
        return d;
    }
    internal static unsafe cv.jw* InitSizeI(cv.jw* d, int _width, int _height)
    {
        *(int*)d = _width;
        *(int*)((long)d + 4) = _height;
        return d;
    }
    internal static unsafe cv.jw* ZeroSizeI(cv.jw* d)
    {
        *(int*)d = 0;
        *(int*)((long)d + 4) = 0;
        return d;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cv.kh* CopyPointI(cv.kh* d, cv.kh* pt)
    {
        *(int*)d = *(int*)pt;
        *(int*)((long)d + 4) = *(int*)((long)pt + 4);
        return d;
    }
    internal static unsafe cv.kh* InitPointI(cv.kh* d, int _x, int _y)
    {
        *(int*)d = _x;
        *(int*)((long)d + 4) = _y;
        return d;
    }
    internal static unsafe cv.kh* ZeroPointI(cv.kh* d)
    {
        *(int*)d = 0;
        *(int*)((long)d + 4) = 0;
        return d;
    }
    /// <summary>
    /// Copies the four 32-bit fields as ints, bit for bit; AssignRectF does the same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cv.jx* CopyRectF(cv.jx* d, cv.jx* r)
    {
        *(int*)d = *(int*)r;
        *(int*)((long)d + 4) = *(int*)((long)r + 4);
        *(int*)((long)d + 8) = *(int*)((long)r + 8);
        *(int*)((long)d + 12) = *(int*)((long)r + 12);
        return d;
    }
    internal static unsafe cv.jx* AssignRectF(cv.jx* d, cv.jx* r)
    {
        *(int*)d = *(int*)r;
        *(int*)((long)d + 4) = *(int*)((long)r + 4);
        *(int*)((long)d + 8) = *(int*)((long)r + 8);
        *(int*)((long)d + 12) = *(int*)((long)r + 12);
        cv.jx* result = d;
        return result;
    }
    /// <summary>
    /// Writes the fields at +0 and +4 into e and returns e.
    /// </summary>
    internal static unsafe cv.kh* GetRectTopLeft(cv.jx* d, cv.kh* e)
    {
        InitPointI(e, *(int*)d, *(int*)((long)d + 4));
        cv.kh* result = e;
        return result;
    }
    /// <summary>
    /// Adds the field at +8 to the one at +0, and +12 to +4: a rectangle (10, 20, 30, 40) gives
    /// (40, 60). The sums are plain int additions.
    /// </summary>
    internal static unsafe cv.kh* GetRectBottomRight(cv.jx* d, cv.kh* e)
    {
        InitPointI(e, *(int*)d + *(int*)((long)d + 8), *(int*)((long)d + 4) + *(int*)((long)d + 12));
        cv.kh* result = e;
        return result;
    }
    /// <summary>
    /// Copies both fields of o. When the first one (the owner) is set, its count at +0 is raised
    /// atomically, so d and o each hold a reference and each must later go through ReleaseHandle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cv.jz* CopyHandleWithRef(cv.jz* d, cv.jz* o)
    {
        *(int*)d = *(int*)o;
        *(int*)((long)d + 4) = *(int*)((long)o + 4);
        if (*(int*)d != 0)
        {
            AddReference((cv.detail.PtrOwner*)*(int*)d);
        }
        return d;
    }
    /// <summary>
    /// dbb drops d's reference and leaves both of d's fields zero.
    /// </summary>
    internal static unsafe void ReleaseHandle(cv.jz* d)
    {
        dbb(d);
    }
    /// <summary>
    /// ceg returns 0 only when both byte strings have the same length and bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualIa(std.ia* _Left, std.ia* _Right)
    {
        int num;
        if (ceg(_Left, _Right) == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        bool result = num != 0;
        return result;
    }
    internal static unsafe std.ia* IdentityIa(std.ia* _Arg)
    {
        std.ia* result = _Arg;
        return result;
    }
    /// <summary>
    /// dbh throws for iterators of different containers. Otherwise this is true when their
    /// positions at +8 differ; IsNotEqualOq reaches the same test through dbi.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualOi(std.oi* _Left, std.oi* _Right)
    {
        int num;
        if (!dbh(_Left, _Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        bool result = num != 0;
        return result;
    }
    internal static unsafe std.io* IdentityIo(std.io* _Arg)
    {
        std.io* result = _Arg;
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualOq(std.oq* _Left, std.oq* _Right)
    {
        int num;
        if (!dbi(_Left, _Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        bool result = num != 0;
        return result;
    }
    internal static unsafe std.io* IdentityIoPtr(std.io* _Val)
    {
        std.io* result = _Val;
        return result;
    }
    internal static unsafe std.io* IdentityIoValue(std.io* _Val)
    {
        std.io* result = _Val;
        return result;
    }
    /// <summary>
    /// dbk builds at _Ptr a separate copy of e's text in a new block, so each string owns its own
    /// block; d is not used.
    /// </summary>
    internal static unsafe void InsertCopyIo(std.ox* d, std.io* _Ptr, std.io* e)
    {
        dbk((std.ov*)d, _Ptr, dbj(e));
    }
    /// <summary>
    /// dbm moves e into _Ptr: _Ptr takes e's block and e is left empty, so exactly one of them owns
    /// the block.
    /// </summary>
    internal static unsafe void InsertMoveIo(std.ox* d, std.io* _Ptr, std.io* e)
    {
        dbm((std.ov*)d, _Ptr, dbl(e));
    }
    internal static unsafe int* IdentityInt(int* _Val)
    {
        int* result = _Val;
        return result;
    }
    /// <summary>
    /// Copying and moving an int are the same single store, through dbo here and dbq below.
    /// </summary>
    internal static unsafe void InsertCopyInt(std.pd* d, int* _Ptr, int* e)
    {
        dbo((std.pb*)d, _Ptr, dbn(e));
    }
    internal static unsafe void InsertMoveInt(std.pd* d, int* _Ptr, int* e)
    {
        dbq((std.pb*)d, _Ptr, dbp(e));
    }
    /// <summary>
    /// dbt zeroes _Count floats starting at _First; the tag and the null hint from dbr play no part
    /// in the result.
    /// </summary>
    internal static unsafe void UninitFillFloats(float* _First, uint _Count, std.pl* _Al)
    {
        std._Scalar_ptr_iterator_tag _Scalar = dbs(_First, _First);
        dbt(_First, _Count, _Al, dbr(_First), _Scalar);
    }
    /// <summary>
    /// Zeroes _Count elements of 16 bytes each.
    /// </summary>
    internal static unsafe void UninitFillRectF(cv.jx* _First, uint _Count, std.pr* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dbv(_First, _First);
        dbw(_First, _Count, _Al, dbu(_First), _Nonscalar);
    }
    /// <summary>
    /// Zeroes _Count elements of 192 bytes each.
    /// </summary>
    internal static unsafe void UninitFillMoments(cv.Moments* _First, uint _Count, std.qc* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dby(_First, _First);
        dbz(_First, _Count, _Al, dbx(_First), _Nonscalar);
    }
    /// <summary>
    /// dcc sets each of the _Count points to (0, 0), one element at a time.
    /// </summary>
    internal static unsafe void UninitFillPointF(cv.jt* _First, uint _Count, std.qi* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dcb(_First, _First);
        dcc(_First, _Count, _Al, dca(_First), _Nonscalar);
    }
    /// <summary>
    /// Stores the pointer *e at _Ptr; only the pointer value is copied, not what it points to. The
    /// char version below does the same.
    /// </summary>
    internal static unsafe void InsertCopyBytePtrs(std.oi* d, sbyte** _Ptr, sbyte** e)
    {
        dcf((std.of*)d, _Ptr, dce(e));
    }
    /// <summary>
    /// A new pointer element is set to null.
    /// </summary>
    internal static unsafe void InsertBytePtr(std.oi* d, sbyte** _Ptr)
    {
        dcg((std.of*)d, _Ptr);
    }
    internal static unsafe sbyte* IdentityBytePtr(sbyte* _Val)
    {
        sbyte* result = _Val;
        return result;
    }
    internal static unsafe sbyte* AllocateBytes(uint _Count, sbyte* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            if (4294967295u < _Count || (result = @new(_Count)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        sbyte* result3 = (sbyte*)result2;
        return result3;
    }
    internal static unsafe void InsertCopyCharPtrs(std.oq* d, char** _Ptr, char** e)
    {
        dcj((std.om*)d, _Ptr, dci(e));
    }
    internal static unsafe void InsertCharPtr(std.oq* d, char** _Ptr)
    {
        dck((std.om*)d, _Ptr);
    }
    internal static unsafe char* IdentityCharPtr(char* _Val)
    {
        char* result = _Val;
        return result;
    }
    /// <summary>
    /// czc frees each string's block in [_First, _Last) and empties it; nothing is copied.
    /// </summary>
    internal static unsafe void CopyRangeIo(std.io* _First, std.io* _Last, std.ox* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dcl(_First, _Last);
        czc(_First, _Last, _Al, _Nonscalar);
    }
    /// <summary>
    /// czd does nothing for ints, so this call has no effect. The same holds for the RectF, float,
    /// Rn, Moments and PointF ranges below, whose destroy helpers are empty too.
    /// </summary>
    internal static unsafe void CopyRangeInt(int* _First, int* _Last, std.pd* _Al)
    {
        std._Scalar_ptr_iterator_tag _Scalar = dcm(_First, _Last);
        czd(_First, _Last, _Al, _Scalar);
    }
    internal static unsafe void CopyRangeRectF(cv.jx* _First, cv.jx* _Last, std.pr* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dbv(_First, _Last);
        cze(_First, _Last, _Al, _Nonscalar);
    }
    /// <summary>
    /// Returns whatever container() on the iterator gives, as an object.
    /// </summary>
    internal static object GetIteratorContainer(Microsoft.VisualC.StlClr.Generic.IInputIterator<int> _Next)
    {
        object value = _Next.container();
        return value;
    }
    /// <summary>
    /// czg frees each element's block at +4 and zeroes the fields at +4, +8 and +12.
    /// </summary>
    internal static unsafe void CopyRangeNy(std.ny* _First, std.ny* _Last, std.rj* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dcn(_First, _Last);
        czg(_First, _Last, _Al, _Nonscalar);
    }
    /// <summary>
    /// Does nothing; both arguments are ignored.
    /// </summary>
    internal static unsafe void InitProxyNoop(std.ru* d, std._Container_proxy* _Ptr)
    {
    }
    /// <summary>
    /// Copies the whole proxy struct from e into _Ptr; InsertProxy instead zeroes the proxy's two
    /// 32-bit fields.
    /// </summary>
    internal static unsafe void InsertCopyProxy(std.rv* d, std._Container_proxy* _Ptr, std._Container_proxy* e)
    {
        dcq((std.ru*)d, _Ptr, dco(e));
    }
    internal static unsafe void InsertProxy(std.rv* d, std._Container_proxy* _Ptr)
    {
        dcr((std.ru*)d, _Ptr);
    }
    internal static unsafe void CopyRangeFloats(float* _First, float* _Last, std.pl* _Al)
    {
        std._Scalar_ptr_iterator_tag _Scalar = dbs(_First, _Last);
        czn(_First, _Last, _Al, _Scalar);
    }
    internal static unsafe void CopyRangeRn(cv.rn* _First, cv.rn* _Last, std.ro* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dct(_First, _Last);
        czo(_First, _Last, _Al, _Nonscalar);
    }
    internal static unsafe void CopyRangeMoments(cv.Moments* _First, cv.Moments* _Last, std.qc* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dby(_First, _Last);
        czp(_First, _Last, _Al, _Nonscalar);
    }
    internal static unsafe void CopyRangePointF(cv.jt* _First, cv.jt* _Last, std.qi* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar = dcb(_First, _Last);
        czq(_First, _Last, _Al, _Nonscalar);
    }
    internal static unsafe float* AllocateFloats(uint _Count, float* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // The bound is tested first, so @new never sees a wrapped size: 1073741823 * 4 =
            // 4294967292 still fits in 32 bits, and one element more would not.
            if (1073741823u < _Count || (result = @new(_Count * 4u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        float* result3 = (float*)result2;
        return result3;
    }
    internal static unsafe cv.jx* AllocateRectF(uint _Count, cv.jx* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // 268435455 * 16 = 4294967280, the largest 16-byte total that fits.
            if (268435455u < _Count || (result = @new(_Count * 16u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        cv.jx* result3 = (cv.jx*)result2;
        return result3;
    }
    internal static unsafe cv.Moments* AllocateMoments(uint _Count, cv.Moments* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // 22369621 * 192 = 4294967232; 22369622 elements would need 4294967424, past the
            // 32-bit range.
            if (22369621u < _Count || (result = @new(_Count * 192u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        cv.Moments* result3 = (cv.Moments*)result2;
        return result3;
    }
    internal static unsafe cv.jt* AllocatePointF(uint _Count, cv.jt* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // 536870911 * 8 = 4294967288, the largest 8-byte total that fits.
            if (536870911u < _Count || (result = @new(_Count * 8u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        cv.jt* result3 = (cv.jt*)result2;
        return result3;
    }
    internal static unsafe std._Container_proxy* AllocateProxies(uint _Count, std._Container_proxy* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // Same 8-byte bound as AllocatePointF.
            if (536870911u < _Count || (result = @new(_Count * 8u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        std._Container_proxy* result3 = (std._Container_proxy*)result2;
        return result3;
    }
    internal static unsafe std.io* AllocateIoElements(uint _Count, std.io* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // 153391689 * 28 = 4294967292, so each element takes 28 bytes, room for the fields up
            // to +24 that dbk writes.
            if (153391689u < _Count || (result = @new(_Count * 28u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        std.io* result3 = (std.io*)result2;
        return result3;
    }
    internal static unsafe int* AllocateInts(uint _Count, int* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // Same 4-byte bound as AllocateFloats.
            if (1073741823u < _Count || (result = @new(_Count * 4u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        int* result3 = (int*)result2;
        return result3;
    }
    internal static unsafe char* AllocateChars(uint _Count, char* __unnamed001)
    {
        void* result2;
        if (_Count == 0u)
        {
            result2 = null;
        }
        else
        {
            void* result = null;
            // 2147483647 * 2 = 4294967294 for 2-byte chars.
            if (2147483647u < _Count || (result = @new(_Count * 2u)) == null)
            {
                ThrowBadAlloc();
            }
            result2 = result;
        }
        char* result3 = (char*)result2;
        return result3;
    }
    /// <summary>
    /// dac, given _Roff 0 and an unlimited count, inserts all of _Right at offset _Off of d.
    /// Nothing in d is replaced: d 'abc', _Right 'XY' and _Off 1 give 'aXYbc'.
    /// </summary>
    internal static unsafe std.ia* AssignRangeIa(std.ia* d, uint _Off, std.ia* _Right)
    {
        std.ia* result = dac(d, _Off, _Right, 0u, 4294967295u);
        return result;
    }
    /// <summary>
    /// Returns the field at +24, the one cof sets to the new capacity; the length is kept at +20.
    /// </summary>
    internal static unsafe uint GetIaSize(std.ia* d)
    {
        uint result = (uint)(*(int*)((long)d + 24));
        return result;
    }
    /// <summary>
    /// Resizes the block to exactly _Newcap when that is at least the length at +20 and differs
    /// from the capacity at +24, so it can trim as well as grow. The length is saved and written
    /// back by coe, which adds the ending 0 that cof does not copy. With length 3, capacity 15 and
    /// _Newcap 5, a 6-byte block gets the 3 bytes and a 0 at index 3. With _Newcap 0, cof returns
    /// false and coe is skipped.
    /// </summary>
    internal static unsafe void ReserveIa(std.ia* d, uint _Newcap)
    {
        if ((uint)(*(int*)((long)d + 20)) <= _Newcap && *(int*)((long)d + 24) != (int)_Newcap)
        {
            uint val = (uint)(*(int*)((long)d + 20));
            if (cof(d, _Newcap, true))
            {
                coe(d, val);
            }
        }
    }
    /// <summary>
    /// Element count from the begin (+4) and end (+8) pointers, with 8-byte elements: begin 1000
    /// and end 1024 give 3.
    /// </summary>
    internal static unsafe uint GetNySize(std.ny* d)
    {
        uint result = (uint)(*(int*)((long)d + 8) - *(int*)((long)d + 4) >> 3);
        return result;
    }
    /// <summary>
    /// Empty exactly when the begin and end pointers are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNyEmpty(std.ny* d)
    {
        int num;
        if (*(int*)((long)d + 4) == *(int*)((long)d + 8))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        bool result = num != 0;
        return result;
    }

    /// <summary>
    /// Category names mapped to their bit values, shared by every SetCategoryBit call; bvh writes
    /// to it only while holding a lock on it.
    /// </summary>
    internal static readonly Dictionary<string, uint> TraceCategories = new Dictionary<string, uint>();

    /// <summary>
    /// Slot nIndex is at the block pointer (+4 of the state) plus 8 bytes per slot. nIndex must be
    /// below the count, and the address goes stale once a reserve moves the block.
    /// </summary>
    internal static unsafe ATL.jj.INSTRUCTION* ckp(ATL.jj* d, uint nIndex)
    {
        ATL.jj.INSTRUCTION* result = (ATL.jj.INSTRUCTION*)(*(int*)((long)d + 4) + nIndex * 8u);
        return result;
    }
    /// <summary>
    /// Reserves one slot, writes its type and zeroes its operand. Returns the slot's index, or -1
    /// with OUTOFMEMORY set. Callers fill in or patch operands later, through that index.
    /// </summary>
    internal static unsafe int cko(ATL.jj* d, ATL.jj.REInstructionType type)
    {
        int result = ReserveInstructions(d, 1);
        if (result >= 0)
        {
            *(int*)ckp(d, (uint)result) = (int)type;
            *(int*)((long)ckp(d, (uint)result) + 4) = 0;
        }
        return result;
    }
    /// <summary>
    /// The error code at +28. ckq's callers compare it with REPARSE_ERROR_OK to tell a failure from
    /// an empty body.
    /// </summary>
    internal static unsafe ATL.REParseError ckl(ATL.jj* d)
    {
        ATL.REParseError result = (ATL.REParseError)(*(int*)((long)d + 28));
        return result;
    }
    /// <summary>
    /// Stores e at +28, replacing any earlier code.
    /// </summary>
    internal static unsafe void cpm(ATL.jj* d, ATL.REParseError e)
    {
        *(int*)((long)d + 28) = (int)e;
    }
    /// <summary>
    /// Peeks: 1 when the current char is ch. The pointer does not move.
    /// </summary>
    internal static unsafe int ctz(ATL.jj* d, char** ppszRE, char ch)
    {
        int result = (**ppszRE == ch) ? 1 : 0;
        return result;
    }
    /// <summary>
    /// Consumes ch and returns 1 when it is next; otherwise the pointer stays and 0 is returned.
    /// </summary>
    internal static unsafe int csn(ATL.jj* d, char** ppszRE, char ch)
    {
        int result = ctz(d, ppszRE, ch);
        if (result != 0)
        {
            *ppszRE = *ppszRE + 1;
        }
        return result;
    }
    /// <summary>
    /// A sequence of elements up to the end of the pattern, ')' or '}', none of which is taken.
    /// Returns the first element's index, or -1 when there was none (no error) or one failed.
    /// </summary>
    internal static unsafe int ckq(ATL.jj* d, char** ppszRE, bool* bEmpty)
    {
        *bEmpty = true;
        // Each element returns the index of its own first slot, and elements are emitted back to
        // back, so the first element's index is where the whole sequence starts. It stays -1 until
        // then.
        int result = -1;
        // The terminator is left unread for the caller, which checks for its own closing char.
        while (**ppszRE != '\0' && **ppszRE != ')' && **ppszRE != '}')
        {
            // Each element reports its own emptiness, and a single non-empty one makes the
            // sequence non-empty: in '()a', the empty '()' is outweighed by 'a'.
            bool flag = true;
            int num = cua(d, ppszRE, &flag);
            if (num < 0)
            {
                result = -1;
                return result;
            }
            if (result < 0)
            {
                result = num;
            }
            if (!flag)
            {
                *bEmpty = false;
            }
        }
        return result;
    }
    /// <summary>
    /// One element: a group, a repeat, a class, a '!' block, an escaped or a plain character.
    /// </summary>
    internal static unsafe int cua(ATL.jj* d, char** ppszRE, bool* bEmpty)
    {
        int result;
        char c = **ppszRE;
        // None of these can start an element: the end of the pattern, a closing ')' or '}', or a
        // backslash as the last char. '!' followed by ')' fails here.
        if (c == '\0' || c == ')' || c == '}' || (c == '\\' && *(*ppszRE + 1) == '\0'))
        {
            cpm(d, ATL.REParseError.REPARSE_ERROR_UNEXPECTED);
            result = -1;
            return result;
        }
        *ppszRE = *ppszRE + 1;
        // The opening char has been consumed, so each Parse method starts just after it.
        switch (c)
        {
            case '(':
                result = ParseGroup(d, ppszRE, bEmpty);
                break;
            case '{':
                result = ParseBoundedRepeat(d, ppszRE, bEmpty);
                break;
            case '[':
                result = ParseCharacterClass(d, ppszRE, bEmpty);
                break;
            case '!':
                result = ParseAlternation(d, ppszRE, bEmpty);
                break;
            default:
                // A backslash takes the next char through TranslateEscapeChar, so '\{' is a
                // literal '{'. Any other char, including ']', '^' and '-', is a literal as it
                // stands.
                if (c == '\\')
                {
                    c = TranslateEscapeChar(d, **ppszRE);
                    *ppszRE = *ppszRE + 1;
                }
                *bEmpty = false;
                // The symbol's char goes in the operand. A failed reserve leaves its negative
                // index as the result.
                result = cko(d, ATL.jj.REInstructionType.RE_SYMBOL);
                if (result >= 0)
                {
                    *(int*)((long)ckp(d, (uint)result) + 4) = c;
                }
                break;
        }
        return result;
    }
    /// <summary>
    /// A class's items, each one INSTRUCTION slot after the RE_RANGE (RE_NOTRANGE when bNot is 1)
    /// holding its first character at +0 and its last at +4. The RE_RANGE operand counts them.
    /// </summary>
    internal static unsafe int cuz(ATL.jj* d, char** ppszRE, int bNot)
    {
        // Items are appended straight after this header, so nothing else may be emitted until the
        // loop ends.
        int result = cko(d, (bNot == 1) ? ATL.jj.REInstructionType.RE_NOTRANGE : ATL.jj.REInstructionType.RE_RANGE);
        if (result < 0)
        {
            return result;
        }
        while (**ppszRE != '\0' && **ppszRE != ']')
        {
            char first = **ppszRE;
            *ppszRE = *ppszRE + 1;
            // A backslash escapes the next char; a backslash right before the end stays a plain
            // backslash item.
            if (first == '\\' && **ppszRE != '\0')
            {
                first = TranslateEscapeChar(d, **ppszRE);
                *ppszRE = *ppszRE + 1;
            }
            char last = first;
            // '-' forms a range only when followed by a char other than ']' or the end. '[a-c]'
            // gives one item from a to c, while '[a-]' gives the items a and '-'.
            if (**ppszRE == '-' && *(*ppszRE + 1) != ']' && *(*ppszRE + 1) != '\0')
            {
                last = *(*ppszRE + 1);
                *ppszRE = *ppszRE + 2;
                if (last == '\\' && **ppszRE != '\0')
                {
                    last = TranslateEscapeChar(d, **ppszRE);
                    *ppszRE = *ppszRE + 1;
                }
            }
            // The item slot holds two chars instead of a type and an operand. Reserving may move
            // the block, so the header is reached again through its index.
            int num = ReserveInstructions(d, 1);
            if (num < 0)
            {
                result = -1;
                return result;
            }
            *(int*)ckp(d, (uint)num) = first;
            *(int*)((long)ckp(d, (uint)num) + 4) = last;
            *(int*)((long)ckp(d, (uint)result) + 4) = *(int*)((long)ckp(d, (uint)result) + 4) + 1;
        }
        return result;
    }
    /// <summary>
    /// Sets the count. 0 gives the block back and zeroes the fields; growing past the capacity moves
    /// the instructions to a block at least twice as large, or returns false when none could be had.
    /// </summary>
    internal static unsafe bool cwt(ATL.tk* d, uint nNewSize, int nGrowBy)
    {
        bool result = true;
        if (nNewSize == 0u)
        {
            FreeTkBuffer(d);
            ClearTkFields(d);
            return result;
        }
        // Growth doubles the capacity, but never below nNewSize: capacity 4 growing to 5 becomes
        // 8, while capacity 0 growing to 1 becomes 1. Capacities over 536870911 are refused so
        // that capacity times 8 fits 32 bits.
        uint num = (uint)(*(int*)((long)d + 8));
        if (nNewSize > num)
        {
            num *= 2u;
            if (num < nNewSize)
            {
                num = nNewSize;
            }
            void* block = (num > 536870911u) ? null : @new(num * 8u);
            if (block == null)
            {
                result = false;
                return result;
            }
            // Only the slots in use (count times 8 bytes) are copied into the new block. The old
            // block is then freed, and the header fields are replaced right after.
            if (*(int*)d != 0)
            {
                Buffer.MemoryCopy((void*)*(int*)d, block, num * 8u, (uint)(*(int*)((long)d + 4)) * 8u);
                FreeTkBuffer(d);
            }
            *(int*)d = (int)block;
            *(int*)((long)d + 8) = (int)num;
        }
        *(int*)((long)d + 4) = (int)nNewSize;
        return result;
    }
    /// <summary>
    /// Per-element hooks called before a buffer is freed; both do nothing.
    /// </summary>
    internal static unsafe void day(int pElements, uint nElements)
    {
    }
    internal static unsafe void dau(int pElements, uint nElements)
    {
    }
    /// <summary>
    /// The pointer is zeroed so that d no longer refers to the freed block.
    /// </summary>
    internal static unsafe void cfe(ATL.mk* d)
    {
        free((void*)*(int*)d);
        *(int*)d = 0;
    }
    /// <summary>
    /// 0 maps to 0. Any other code keeps its low 16 bits under 0x80070000: 534 (0x216) gives
    /// 0x80070216, a negative int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        int result = (x == 0u) ? 0 : (int)((x & 0xFFFFu) | 0x80070000u);
        return result;
    }
    /// <summary>
    /// Copies the null-terminated name into a managed string and stores nCategory under it; a
    /// repeated name overwrites the old value. The lock serializes writers to the shared table.
    /// </summary>
    internal static unsafe void bvh(char* pszCategoryName, uint nCategory)
    {
        lock (TraceCategories)
        {
            TraceCategories[new string(pszCategoryName)] = nCategory;
        }
    }
    /// <summary>
    /// Zeroes 32 bytes, the four doubles of a vector.
    /// </summary>
    internal static unsafe void cxa(cv.tp* d)
    {
        Unsafe.InitBlockUnaligned(d, 0, 32u);
    }
    /// <summary>
    /// Copies v[0] to v[3] into the four doubles of d; v must hold at least four.
    /// </summary>
    internal static unsafe void dba(cv.ts* d, double* v)
    {
        for (int i = 0; i < 4; i++)
        {
            *(double*)((long)d + i * 8) = v[i];
        }
    }
    /// <summary>
    /// Raises the count at the owner's +0 atomically, so copies made on different threads are all
    /// counted.
    /// </summary>
    internal static unsafe void AddReference(cv.detail.PtrOwner* d)
    {
        Interlocked.Increment(ref *(int*)d);
    }
    /// <summary>
    /// The last release of an owner gives back the owned block and the owner itself.
    /// </summary>
    internal static unsafe void dbb(cv.jz* d)
    {
        // The owned block (owner +4) is freed before the owner itself. The handle is cleared
        // whether or not this was the last reference.
        int num = *(int*)d;
        if (num != 0 && Interlocked.Decrement(ref *(int*)num) == 0)
        {
            free((void*)*(int*)((long)num + 4));
            free((void*)num);
        }
        *(int*)d = 0;
        *(int*)((long)d + 4) = 0;
    }
    /// <summary>
    /// Two iterators match only when their first fields are equal; that field is the container the
    /// error message refers to.
    /// </summary>
    internal static unsafe void cvf(std.od* d, std.od* _Right)
    {
        if (*(int*)d != *(int*)_Right)
        {
            throw new InvalidOperationException("iterators of different containers");
        }
    }
    internal static unsafe void cvg(std.kj* d, std.kj* _Right)
    {
        cvf((std.od*)d, (std.od*)_Right);
    }
    /// <summary>
    /// Compares positions at +8, after checking that the iterators share a container.
    /// </summary>
    internal static unsafe bool dbh(std.oi* _Left, std.oi* _Right)
    {
        cvf((std.od*)_Left, (std.od*)_Right);
        bool result = *(int*)((long)_Left + 8) == *(int*)((long)_Right + 8);
        return result;
    }
    internal static unsafe bool dbi(std.oq* _Left, std.oq* _Right)
    {
        bool result = dbh((std.oi*)_Left, (std.oi*)_Right);
        return result;
    }
    /// <summary>
    /// Compares the string's text (pointer at +4, length of +20 chars) ordinally with the
    /// null-terminated _Right. The result is 0 when they are equal; otherwise its sign comes from
    /// the first differing char or, failing that, from the lengths.
    /// </summary>
    internal static unsafe int dag(std.io* _Left, char* _Right)
    {
        ReadOnlySpan<char> span = new ReadOnlySpan<char>((void*)*(int*)((long)_Left + 4), *(int*)((long)_Left + 20));
        int result = span.SequenceCompareTo(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(_Right));
        return result;
    }
    /// <summary>
    /// The same comparison over bytes, for two counted strings.
    /// </summary>
    internal static unsafe int ceg(std.ia* _Left, std.ia* _Right)
    {
        ReadOnlySpan<byte> span = new ReadOnlySpan<byte>((void*)*(int*)((long)_Left + 4), *(int*)((long)_Left + 20));
        int result = span.SequenceCompareTo(new ReadOnlySpan<byte>((void*)*(int*)((long)_Right + 4), *(int*)((long)_Right + 20)));
        return result;
    }
    /// <summary>
    /// Moves the text to a block of exactly _Newcap chars plus the ending 0 when _Newcap is over
    /// the capacity, or under it and _Trim is set. A capacity of 0 holds no block.
    /// </summary>
    internal static unsafe bool cof(std.ia* d, uint _Newcap, bool _Trim)
    {
        // The capacity at +24 decides, and a request equal to it does nothing. Up to min(length,
        // _Newcap) bytes are copied, so trimming below the length cuts the text: length 3,
        // capacity 10, _Newcap 2 with _Trim keeps 2 bytes.
        uint num = (uint)(*(int*)((long)d + 24));
        if (_Newcap > num || (_Newcap < num && _Trim))
        {
            sbyte* block = AllocateBytes((_Newcap == 0u) ? 0u : (_Newcap + 1u), null);
            uint num2 = Math.Min((uint)(*(int*)((long)d + 20)), _Newcap);
            Buffer.MemoryCopy((void*)*(int*)((long)d + 4), block, _Newcap, num2);
            free((void*)*(int*)((long)d + 4));
            *(int*)((long)d + 4) = (int)block;
            *(int*)((long)d + 20) = (int)num2;
            *(int*)((long)d + 24) = (int)_Newcap;
        }
        // True whenever _Newcap is positive, whether or not the block moved.
        bool result = _Newcap > 0u;
        return result;
    }
    /// <summary>
    /// Sets the length and writes the ending 0 at that index. The block needs room for _Newsize + 1
    /// bytes, as cof provides.
    /// </summary>
    internal static unsafe void coe(std.ia* d, uint _Newsize)
    {
        *(int*)((long)d + 20) = (int)_Newsize;
        if (*(int*)((long)d + 4) != 0)
        {
            *(sbyte*)(*(int*)((long)d + 4) + _Newsize) = 0;
        }
    }
    /// <summary>
    /// Inserts up to _Count chars of _Right from _Roff into d before _Off.
    /// </summary>
    internal static unsafe std.ia* dac(std.ia* d, uint _Off, std.ia* _Right, uint _Roff, uint _Count)
    {
        uint num = (uint)(*(int*)((long)d + 20));
        uint num2 = (uint)(*(int*)((long)_Right + 20));
        // An offset past either string's length throws, naming the bad argument; an offset equal
        // to the length appends.
        if (_Off > num || _Roff > num2)
        {
            throw new ArgumentOutOfRangeException(_Off > num ? "_Off" : "_Roff");
        }
        uint num3 = Math.Min(num2 - _Roff, _Count);
        if (num3 != 0u)
        {
            // The source bytes are copied out first. _Right may be d itself, and both the possible
            // move in cof and the tail shift below would change them.
            byte[] array = new ReadOnlySpan<byte>((void*)(*(int*)((long)_Right + 4) + _Roff), (int)num3).ToArray();
            // Grows to exactly the new length; cof keeps the old text.
            if (num + num3 > (uint)(*(int*)((long)d + 24)))
            {
                cof(d, num + num3, false);
            }
            byte* ptr = (byte*)*(int*)((long)d + 4);
            // Moves the tail after _Off right by num3 bytes; Buffer.MemoryCopy copies overlapping
            // regions correctly.
            Buffer.MemoryCopy(ptr + _Off, ptr + _Off + num3, num - _Off, num - _Off);
            array.CopyTo(new Span<byte>(ptr + _Off, (int)num3));
            // Sets the new length and writes its ending 0.
            coe(d, num + num3);
        }
        std.ia* result = d;
        return result;
    }
    /// <summary>
    /// Copy-constructs a string at _Ptr. A new block of length + 1 chars gets e's chars and a 0,
    /// and _Ptr's length and capacity both equal the length: 'abc' yields length 3, capacity 3 and
    /// a 4-char block. Only the fields at +0, +4, +20 and +24 are written.
    /// </summary>
    internal static unsafe void dbk(std.ov* d, std.io* _Ptr, std.io* e)
    {
        uint num = (uint)(*(int*)((long)e + 20));
        char* block = AllocateChars(num + 1u, null);
        Buffer.MemoryCopy((void*)*(int*)((long)e + 4), block, num * 2u, num * 2u);
        block[num] = '\0';
        *(int*)_Ptr = 0;
        *(int*)((long)_Ptr + 4) = (int)block;
        *(int*)((long)_Ptr + 20) = (int)num;
        *(int*)((long)_Ptr + 24) = (int)num;
    }
    /// <summary>
    /// Copies the whole struct, then clears e's pointer, length and capacity so the block has a
    /// single owner.
    /// </summary>
    internal static unsafe void dbm(std.ov* d, std.io* _Ptr, std.io* e)
    {
        *_Ptr = *e;
        *(int*)((long)e + 4) = 0;
        *(int*)((long)e + 20) = 0;
        *(int*)((long)e + 24) = 0;
    }
    /// <summary>
    /// These pass their argument back unchanged; the Insert methods use them to get the copy or
    /// move source.
    /// </summary>
    internal static unsafe std.io* dbj(std.io* e)
    {
        std.io* result = e;
        return result;
    }
    internal static unsafe std.io* dbl(std.io* e)
    {
        std.io* result = e;
        return result;
    }
    internal static unsafe int* dbn(int* e)
    {
        int* result = e;
        return result;
    }
    internal static unsafe int* dbp(int* e)
    {
        int* result = e;
        return result;
    }
    internal static unsafe sbyte** dce(sbyte** e)
    {
        sbyte** result = e;
        return result;
    }
    internal static unsafe char** dci(char** e)
    {
        char** result = e;
        return result;
    }
    internal static unsafe std._Container_proxy* dco(std._Container_proxy* e)
    {
        std._Container_proxy* result = e;
        return result;
    }
    /// <summary>
    /// Copying or moving an int is the same single store.
    /// </summary>
    internal static unsafe void dbo(std.pb* d, int* _Ptr, int* e)
    {
        *_Ptr = *e;
    }
    internal static unsafe void dbq(std.pb* d, int* _Ptr, int* e)
    {
        *_Ptr = *e;
    }
    internal static unsafe void dcf(std.of* d, sbyte** _Ptr, sbyte** e)
    {
        *_Ptr = *e;
    }
    internal static unsafe void dcj(std.om* d, char** _Ptr, char** e)
    {
        *_Ptr = *e;
    }
    internal static unsafe void dcq(std.ru* d, std._Container_proxy* _Ptr, std._Container_proxy* e)
    {
        *_Ptr = *e;
    }
    /// <summary>
    /// A new pointer element starts out null.
    /// </summary>
    internal static unsafe void dcg(std.of* d, sbyte** _Ptr)
    {
        *_Ptr = null;
    }
    internal static unsafe void dck(std.om* d, char** _Ptr)
    {
        *_Ptr = null;
    }
    /// <summary>
    /// A new proxy starts with both fields zero.
    /// </summary>
    internal static unsafe void dcr(std.ru* d, std._Container_proxy* _Ptr)
    {
        *(int*)_Ptr = 0;
        *(int*)((long)_Ptr + 4) = 0;
    }
    /// <summary>
    /// The tag values carry no data.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag dbs(float* _First, float* _Last)
    {
        std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe std._Scalar_ptr_iterator_tag dcm(int* _First, int* _Last)
    {
        std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag dbv(cv.jx* _First, cv.jx* _Last)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag dby(cv.Moments* _First, cv.Moments* _Last)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag dcb(cv.jt* _First, cv.jt* _Last)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag dcl(std.io* _First, std.io* _Last)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag dcn(std.ny* _First, std.ny* _Last)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag dct(cv.rn* _First, cv.rn* _Last)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    /// <summary>
    /// The hint pointers are null.
    /// </summary>
    internal static unsafe float* dbr(float* _First)
    {
        float* result = null;
        return result;
    }
    internal static unsafe cv.jx* dbu(cv.jx* _First)
    {
        cv.jx* result = null;
        return result;
    }
    internal static unsafe cv.Moments* dbx(cv.Moments* _First)
    {
        cv.Moments* result = null;
        return result;
    }
    internal static unsafe cv.jt* dca(cv.jt* _First)
    {
        cv.jt* result = null;
        return result;
    }
    /// <summary>
    /// Zero fill of _Count floats, 4 bytes each.
    /// </summary>
    internal static unsafe void dbt(float* _First, uint _Count, std.pl* _Al, float* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        Unsafe.InitBlockUnaligned(_First, 0, _Count * 4u);
    }
    /// <summary>
    /// Zero fill of _Count elements, 16 bytes each.
    /// </summary>
    internal static unsafe void dbw(cv.jx* _First, uint _Count, std.pr* _Al, cv.jx* __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        Unsafe.InitBlockUnaligned(_First, 0, _Count * 16u);
    }
    /// <summary>
    /// Zero fill of _Count elements, 192 bytes each.
    /// </summary>
    internal static unsafe void dbz(cv.Moments* _First, uint _Count, std.qc* _Al, cv.Moments* __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        Unsafe.InitBlockUnaligned(_First, 0, _Count * 192u);
    }
    /// <summary>
    /// Each point is set to (0, 0) through InitPointFZero, one element at a time.
    /// </summary>
    internal static unsafe void dcc(cv.jt* _First, uint _Count, std.qi* _Al, cv.jt* __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (uint i = 0u; i < _Count; i++)
        {
            InitPointFZero(_First + i);
        }
    }
    /// <summary>
    /// Destroys the strings in [_First, _Last): each gives its block back and is left empty.
    /// </summary>
    internal static unsafe void czc(std.io* _First, std.io* _Last, std.ox* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (std.io* ptr = _First; ptr != _Last; ptr++)
        {
            // The fields are cleared after the free so the element no longer refers to the freed
            // block.
            free((void*)*(int*)((long)ptr + 4));
            *(int*)((long)ptr + 4) = 0;
            *(int*)((long)ptr + 20) = 0;
            *(int*)((long)ptr + 24) = 0;
        }
    }
    /// <summary>
    /// Destroys the contours in [_First, _Last): each gives its block back and is left empty.
    /// </summary>
    internal static unsafe void czg(std.ny* _First, std.ny* _Last, std.rj* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (std.ny* ptr = _First; ptr != _Last; ptr++)
        {
            free((void*)*(int*)((long)ptr + 4));
            *(int*)((long)ptr + 4) = 0;
            *(int*)((long)ptr + 8) = 0;
            *(int*)((long)ptr + 12) = 0;
        }
    }
    /// <summary>
    /// Destroying ranges of these element types takes no action.
    /// </summary>
    internal static unsafe void czd(int* _First, int* _Last, std.pd* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }
    internal static unsafe void cze(cv.jx* _First, cv.jx* _Last, std.pr* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }
    internal static unsafe void czn(float* _First, float* _Last, std.pl* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }
    internal static unsafe void czo(cv.rn* _First, cv.rn* _Last, std.ro* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }
    internal static unsafe void czp(cv.Moments* _First, cv.Moments* _Last, std.qc* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }
    internal static unsafe void czq(cv.jt* _First, cv.jt* _Last, std.qi* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }
}
