/*
 * Feeds malformed or edge-case input to the Module1 helpers. Each bad pattern is expected to
 * return -1 and leave its error readable through ckl, and a failed overflow-checked add to leave
 * its target untouched. Mismatched iterators and offsets past the end are expected to throw, and a
 * zero reserve to give a string's block back. Patterns run through Module1Tests.Parse, and
 * instructions are read back with its Type and Operand.
 */
using System;
using Xunit;

/// <summary>The error paths that the Module1 helpers rest on.</summary>
public unsafe class ErrorPathTests
{
    /// <summary>
    /// In the first four rows the input ends before the closing ')', '}' or ']'; an empty class
    /// gives EMPTY_RANGE even after '^'; a trailing backslash or a '!' with no element after it is
    /// unexpected.
    /// </summary>
    [Theory]
    [InlineData("ParseGroup", "ab", (int)ATL.REParseError.REPARSE_ERROR_PAREN_EXPECTED)]
    [InlineData("ParseGroup", "", (int)ATL.REParseError.REPARSE_ERROR_PAREN_EXPECTED)]
    [InlineData("ParseBoundedRepeat", "ab", (int)ATL.REParseError.REPARSE_ERROR_BRACE_EXPECTED)]
    [InlineData("ParseCharacterClass", "ab", (int)ATL.REParseError.REPARSE_ERROR_BRACKET_EXPECTED)]
    [InlineData("ParseCharacterClass", "]", (int)ATL.REParseError.REPARSE_ERROR_EMPTY_RANGE)]
    [InlineData("ParseCharacterClass", "^]", (int)ATL.REParseError.REPARSE_ERROR_EMPTY_RANGE)]
    [InlineData("ParseGroup", "a\\", (int)ATL.REParseError.REPARSE_ERROR_UNEXPECTED)]
    [InlineData("ParseGroup", "!", (int)ATL.REParseError.REPARSE_ERROR_UNEXPECTED)]
    [InlineData("ParseGroup", "!)", (int)ATL.REParseError.REPARSE_ERROR_UNEXPECTED)]
    public void MistakesReturnMinusOneAndRecordTheirError(string parser, string pattern, int error)
    {
        ATL.jj jj = default;
        bool empty;
        Assert.Equal(-1, Module1Tests.Parse(parser, pattern, &jj, &empty, out _));
        Assert.Equal(error, (int)Module1.ckl(&jj));
    }

    [Theory]
    [InlineData(")", 0, 2)]
    [InlineData("}", 2, 5)]
    public void EmptyGroupsCompileToANopBody(string pattern, uint call, int body)
    {
        ATL.jj jj = default;
        bool empty;
        Assert.Equal(0, Module1Tests.Parse(pattern == ")" ? "ParseGroup" : "ParseBoundedRepeat", pattern, &jj, &empty, out int taken));
        Assert.Equal(1, taken);
        Assert.True(empty);
        // An empty group still compiles a call: ParseGroup's RE_CALL at 0 targets 2 and the
        // repeat's at 2 targets 5, and that target holds RE_NOP.
        Assert.Equal(body, Module1Tests.Operand(&jj, call));
        Assert.Equal((int)ATL.jj.REInstructionType.RE_NOP, Module1Tests.Type(&jj, (uint)body));
    }

    /// <summary>
    /// A '{}' inside a group keeps it empty; the symbol 'a' makes it non-empty.
    /// </summary>
    [Theory]
    [InlineData("{})", true)]
    [InlineData("{}a)", false)]
    public void AGroupIsEmptyOnlyWhileEveryElementIs(string pattern, bool expected)
    {
        ATL.jj jj = default;
        bool empty;
        Assert.Equal(0, Module1Tests.Parse("ParseGroup", pattern, &jj, &empty, out _));
        Assert.Equal(expected, empty);
    }

    [Fact]
    public void ClassItemsTakeEscapesAndATrailingDashIsPlain()
    {
        ATL.jj jj = default;
        bool empty;
        // In C# this is \t-za-] with a literal backslash, 7 characters; it compiles to 3 items:
        // tab to z, a to a, and a plain '-'.
        Assert.Equal(0, Module1Tests.Parse("ParseCharacterClass", "\\t-za-]", &jj, &empty, out int taken));
        Assert.Equal(7, taken);
        Assert.Equal(3, Module1Tests.Operand(&jj, 0));
        for (uint i = 1; i <= 3; i++)
        {
            // "\tzaa--" lists each item's low and high character in turn, so item i reads
            // positions 2i - 2 and 2i - 1.
            Assert.Equal("\tzaa--"[(int)i * 2 - 2], (char)Module1Tests.Type(&jj, i));
            Assert.Equal("\tzaa--"[(int)i * 2 - 1], (char)Module1Tests.Operand(&jj, i));
        }
    }

    [Fact]
    public void OverflowLeavesTheResultAsItWas()
    {
        uint sum = 5;
        Assert.Equal(unchecked((int)0x80070216), Module1.TryAddUInt32Result(&sum, uint.MaxValue, 1u));
        Assert.Equal(5u, sum);
        int isum = 5;
        Assert.Equal(unchecked((int)0x80070216), Module1.TryAddInt32(&isum, 2147483600, 100));
        Assert.Equal(5, isum);
    }

    [Fact]
    public void IteratorsOfTwoContainersAreNotCompared()
    {
        int* left = stackalloc int[3] { 100, 0, 1000 };
        // The addresses are equal but the containers are 100 and 200, so comparing them throws.
        int* right = stackalloc int[3] { 200, 0, 1000 };
        Assert.Throws<InvalidOperationException>(() => Module1.IsNotEqualOq((std.oq*)left, (std.oq*)right));
    }

    [Fact]
    public void AnOffsetPastTheEndThrows()
    {
        std.ia s, t;
        Module1Tests.MakeIa(&s, "abc");
        Module1Tests.MakeIa(&t, "xyz");
        // The addresses are taken outside the lambda, since C# forbids taking the address of a
        // local that a lambda captures.
        std.ia* d = &s, right = &t;
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.AssignRangeIa(d, 4u, right));
        Assert.Equal("abc", Module1Tests.IaText(&s));
    }

    [Fact]
    public void ReservingZeroGivesTheBlockBack()
    {
        std.ia s;
        Module1Tests.MakeIa(&s, "abcde");
        int block = *(int*)((long)&s + 4);
        Module1.coe(&s, 0u);
        Module1.ReserveIa(&s, 0u);
        Assert.Equal((0, 0u), (*(int*)((long)&s + 4), Module1.GetIaSize(&s)));
        // Once given back, the 6-byte block of "abcde" is the last freed one that fits, so the
        // heap hands it out again.
        Assert.Equal(block, (int)Module1.AllocateBytes(6u, null));
    }
}
