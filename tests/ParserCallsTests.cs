/*
 * Exercises the parser combinators through Run, which returns a Result<T>, and run, which returns
 * a ParserResult<T>. Helper methods from ParsingTests build the expected results from a value, the
 * rest of the input and a row and column, so each assertion states what was read, what remains and
 * where parsing stopped. Row and column here count from 0, except in the chunk errors of the last
 * test.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Parser;
using static ParsingTests;

public class ParserCallsTests
{
    /// <summary>
    /// Wraps a C# delegate as an F# function value, so lambdas can be passed where combinators take
    /// FSharpFunc; curried operators are built by nesting F.
    /// </summary>
    static FSharpFunc<T, U> F<T, U>(Func<T, U> f) => FSharpFunc<T, U>.FromConverter(new Converter<T, U>(f));

    [Fact]
    public void NumbersSignsLettersAndLineEnds()
    {
        Assert.Equal(OkConsumed("+", "1", 0, 1), Run(signChar, "+1"));
        Assert.Equal(OkConsumed(-42, "x", 0, 3), Run(pint, "-42x"));
        // Eleven digits exceed int, so pint fails after consuming all of them, at column 11 rather
        // than at the start.
        var tooLarge = Run(pint, "99999999999");
        Assert.True(tooLarge.IsFailConsumed);
        Assert.Equal(Tuple.Create(0, 11), ((Result<int>.FailConsumed)tooLarge).Item2);
        // Nothing is consumed, so the failure is empty and at (0, 0).
        Assert.Equal(FailEmpty<int>("an integer", 0, 0), Run(pint, "x"));
        Assert.Equal(OkConsumed(-1500.0, "", 0, 6), Run(pfloat, "-1.5e3"));
        // A float has to start with a digit here.
        Assert.Equal(FailEmpty<double>("a float", 0, 0), Run(pfloat, ".5"));
        Assert.Equal(OkConsumed('a', "1", 0, 1), Run(letter, "a1"));
        Assert.Equal(FailEmpty<char>("a letter", 0, 0), Run(letter, "1"));
        // "\r\n" counts as one line end: the position moves to row 1, column 0.
        Assert.Equal(OkConsumed<Unit>(null, "x", 1, 0), Run(lineEnd, "\r\nx"));
        // At end of input lineEnd succeeds without consuming and keeps the given start position
        // (0, 2).
        Assert.Equal(OkEmpty<Unit>(null, "", 0, 2), Run(lineEnd, "", 0, 2));
        Assert.Equal(OkEmpty("", "x", 0, 2), Run(spaces1, "  x"));
    }

    [Fact]
    public void TokensAndLiterals()
    {
        // The quotes are dropped from the value and the following space is consumed, so the
        // position is 6.
        Assert.Equal(OkConsumed("abc", "x", 0, 6), Run(quotedToken, "\"abc\" x"));
        Assert.Equal(OkConsumed("#1aF", "", 0, 4), Run(stringLiteral, "#1aF"));
        Assert.Equal(OkConsumed("Red", " x", 0, 3), Run(stringLiteral, "Red x"));
        // Capitalised "False" is accepted and the trailing space is consumed, up to column 6.
        Assert.Equal(OkConsumed(false, "", 0, 6), Run(pbool, "False "));
        Assert.Equal(OkConsumed('x', "y", 0, 1), Run(pchar('x'), "xy"));
        Assert.Equal(FailEmpty<char>("x", 0, 0), Run(pchar('x'), "y"));
        // A word that only begins with a keyword is accepted; the exact keyword fails after
        // consuming it, at column 2.
        Assert.Equal(OkConsumed("iffy", "", 0, 4), Run(nonKeyword(List("if", "then")), "iffy"));
        Assert.Equal(FailConsumed<string>("Keyword found", 0, 2), Run(nonKeyword(List("if", "then")), "if"));
        Assert.Equal(OkConsumed("if", "(", 0, 2), Run(keywordToken("if"), "if("));
        // The keyword must not run on into letters: "iffy" fails empty, while "if(" succeeds.
        Assert.Equal(FailEmpty<string>("'if'", 0, 0), Run(keywordToken("if"), "iffy"));
        Assert.Equal(OkConsumed(12, "", 0, 4), Run(betweenKeywords("(", ")", pint), "(12)"));
        // A missing closing bracket fails after the content, at column 3.
        Assert.Equal(FailConsumed<int>("')'", 0, 3), Run(betweenKeywords("(", ")", pint), "(12"));
    }

    [Fact]
    public void SuchThatKeepsOnlyWhatThePredicateAccepts()
    {
        // Rejecting a value read from input gives FailConsumed; rejecting one from preturn, which
        // reads nothing, gives FailEmpty.
        var even = such_that(F<int, bool>(n => n % 2 == 0), pint);
        Assert.Equal(OkConsumed(12, "", 0, 2), Run(even, "12"));
        Assert.Equal(FailConsumed<int>("a value satisfying a predicate", 0, 0), Run(even, "13"));
        var emptyOdd = such_that(F<int, bool>(n => n % 2 == 0), preturn(3));
        Assert.Equal(FailEmpty<int>("a value satisfying a predicate", 0, 0), Run(emptyOdd, "x"));
    }

    [Fact]
    public void ChainFoldsFromTheLeft()
    {
        var plus = op_GreaterGreaterPercent(pstring("+"), F<int, FSharpFunc<int, int>>(x => F<int, int>(y => x + y)));
        var times = op_GreaterGreaterPercent(pstring("*"), F<int, FSharpFunc<int, int>>(x => F<int, int>(y => x * y)));
        var minus = op_GreaterGreaterPercent(pstring("-"), F<int, FSharpFunc<int, int>>(x => F<int, int>(y => x - y)));
        var op = choice(List(plus, times, minus));
        // Operators fold left with no precedence: "1+1*2" is (1 + 1) * 2 = 4, not 3.
        Assert.Equal(OkConsumed(4, "", 0, 5), Run(chainl1(pint, op), "1+1*2"));
        Assert.Equal(OkConsumed(7, "", 0, 4), Run(chainl1(pint, op), "10-3"));
        // A lone operand is returned as it is.
        Assert.Equal(OkConsumed(5, "", 0, 1), Run(chainl1(pint, op), "5"));
    }

    [Fact]
    public void CharsBecomeAStringAndSkipUntilReadsTheDelimiter()
    {
        Assert.Equal(OkConsumed("abc", "1", 0, 3), Run(charsToString(many(letter)), "abc1"));
        // The items before the delimiter are returned and the delimiter is consumed too, so the
        // position is 3 and "c" remains.
        Assert.Equal(OkConsumed(List('a', 'b'), "c", 0, 3), Run(skipUntil(letter, skipString(";")), "ab;c"));
        // An item failing before the delimiter gives that item's message at its column, 2.
        Assert.Equal(FailConsumed<FSharpList<char>>("a letter", 0, 2), Run(skipUntil(letter, skipString(";")), "ab1"));
        // An item that succeeds without moving ends the items, and the missing delimiter is the failure.
        Assert.Equal(FailConsumed<FSharpList<FSharpOption<char>>>("';'", 0, 2), Run(skipUntil(opt(letter), skipString(";")), "ab1"));
    }

    [Fact]
    public void BracketedLists()
    {
        // A trailing semicolon before the closing bracket is allowed.
        Assert.Equal(OkConsumed(List(1, 2), "", 0, 7), Run(list(pint), "[1; 2;]"));
        // Spaces around items and separators are skipped; position 12 is past the whole text.
        Assert.Equal(OkConsumed(List(1, 2, 3), "", 0, 12), Run(list(pint), "[ 1 ; 2; 3 ]"));
        Assert.Equal(OkConsumed(List<int>(), "", 0, 2), Run(list(pint), "[]"));
        // Items without a separator fail with the separator's message at column 3.
        Assert.Equal(FailConsumed<FSharpList<int>>("';'", 0, 3), Run(list(pint), "[1 2]"));
        Assert.Equal(OkConsumed(List(1, 2), "", 0, 6), Run(commaList(pint), "[1, 2]"));
        // A bare value becomes a one-item list.
        Assert.Equal(OkConsumed(List(3), "", 0, 1), Run(listOrSingle(pint), "3"));
        Assert.Equal(OkConsumed(List(3, 4), "", 0, 6), Run(listOrSingle(pint), "[3; 4]"));
    }

    [Fact]
    public void RecordFieldsFoldInTheirOrder()
    {
        // Each field pairs its name with a parser that yields an update function; x replaces the
        // first part of the tuple and y the second.
        var x = Tuple.Create("x", op_BarGreaterGreater(pint, F<int, FSharpFunc<Tuple<int, int>, Tuple<int, int>>>(v => F<Tuple<int, int>, Tuple<int, int>>(r => Tuple.Create(v, r.Item2)))));
        var y = Tuple.Create("y", op_BarGreaterGreater(pint, F<int, FSharpFunc<Tuple<int, int>, Tuple<int, int>>>(v => F<Tuple<int, int>, Tuple<int, int>>(r => Tuple.Create(r.Item1, v)))));
        var point = record(Tuple.Create(0, 0), List(x, y));
        Assert.Equal(Tuple.Create(1, 2), ((Result<Tuple<int, int>>.OkConsumed)Run(point, "{ x = 1; y = 2 }")).Item1);
        // Fields may come in any order and need no spaces.
        Assert.Equal(Tuple.Create(1, 2), ((Result<Tuple<int, int>>.OkConsumed)Run(point, "{y=2;x=1}")).Item1);
        // A repeated field applies each update in turn, so the last one wins, and the unset x
        // keeps its default 0.
        Assert.Equal(Tuple.Create(0, 5), ((Result<Tuple<int, int>>.OkConsumed)Run(point, "{ y = 3; y = 5 }")).Item1);
        Assert.Equal(Tuple.Create(0, 0), ((Result<Tuple<int, int>>.OkConsumed)Run(point, "{}")).Item1);
        // An unknown field name fails after consuming input.
        Assert.True(Run(point, "{ z = 1 }").IsFailConsumed);
    }

    [Fact]
    public void RunGivesSuccessOrFailure()
    {
        Assert.Equal(ParserResult<int>.NewSuccess(12, " x", Tuple.Create(0, 2)), run(pint, "12 x"));
        // Failure holds the message, the position text and both joined; column 1 is just past "a".
        var failure = (ParserResult<int>.Failure)run(op_GreaterGreaterDot(pstring("a"), pint), "ab");
        Assert.Equal("an integer", failure.Item1);
        Assert.Equal("row 0, column 1", failure.Item2);
        Assert.Equal("an integer at row 0, column 1", failure.Item3);
    }

    [Fact]
    public void ErrorsOfEachDirectiveChunkHaveAbsoluteRows()
    {
        var directive = op_DotGreaterGreater(op_GreaterGreaterDot(pstring("directive "), Identifier), spaces);
        string text = "\ndirective a\n\ndirective b c\ndirective 1\n";
        // Only failing chunks are listed, each with a row counted from 1 over all lines including
        // blank ones, a column counted from 0 and the chunk's text: "directive 1" is the fifth
        // line, with "1" at offset 10.
        Assert.Equal(List(new error(4, 12, "directive b c\n"), new error(5, 10, "directive 1\n")), from_string_errors(directive, text));
        Assert.Equal(List<error>(), from_string_errors(directive, "directive a\ndirective b\n"));
        // The leading "abc" line yields no error here, and "directive 1" on the third line is
        // reported as row 3.
        Assert.Equal(List(new error(3, 10, "directive 1\n")), from_string_errors(directive, "abc\ndirective x\ndirective 1\n"));
    }
}
