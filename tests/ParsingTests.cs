/*
 * Checks a parser-combinator library by running its parsers on a state of unread text plus a (row,
 * column) pair. Each outcome is compared with one of four result kinds: empty or consumed success,
 * or empty or consumed failure. The helpers build that state and the expected results, so every
 * assertion compares whole values, including the text left unread and the final position. The
 * tests cover how combinators pass on or change the consumed mark, repetition with separators,
 * text and position tracking, and tokens such as comments and keywords. They also cover equality,
 * ordering and hashing of the result types.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Parser;

public class ParsingTests
{
    /// <summary>
    /// Rows and columns start at zero by default; the state pairs the unread text with the position
    /// of its first character.
    /// </summary>
    internal static Tuple<string, Tuple<int, int>> At(string text, int row = 0, int column = 0)
    {
        return Tuple.Create(text, Tuple.Create(row, column));
    }

    /// <summary>
    /// Runs a parser once on a fresh state; every parser tested here is such a function from state
    /// to Result.
    /// </summary>
    internal static Result<T> Run<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p, string text, int row = 0, int column = 0)
    {
        return p.Invoke(At(text, row, column));
    }

    /// <summary>
    /// Successes carry the value plus the whole state after parsing, so the expected unread text
    /// and position both take part in equality.
    /// </summary>
    internal static Result<T> OkEmpty<T>(T value, string rest, int row, int column) => Result<T>.NewOkEmpty(value, At(rest, row, column));

    internal static Result<T> OkConsumed<T>(T value, string rest, int row, int column) => Result<T>.NewOkConsumed(value, At(rest, row, column));

    /// <summary>
    /// Failures carry only a message and a position, with no unread text.
    /// </summary>
    internal static Result<T> FailEmpty<T>(string message, int row, int column) => Result<T>.NewFailEmpty(message, Tuple.Create(row, column));

    internal static Result<T> FailConsumed<T>(string message, int row, int column) => Result<T>.NewFailConsumed(message, Tuple.Create(row, column));

    /// <summary>
    /// Builds an F# list so list results can be compared by value with those from many, sepBy and
    /// the like.
    /// </summary>
    internal static FSharpList<T> List<T>(params T[] items) => ListModule.OfArray(items);

    /// <summary>
    /// Shared parsers; ParserBuilderBindsAndReturns relies on a being one fixed instance for its
    /// identity check.
    /// </summary>
    static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> a = pstring("a");
    static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> b = pstring("b");
    static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> comma = pstring(",");

    [Fact]
    public void ComposeRules()
    {
        // Bind: an empty failure after consumed input becomes a consumed failure.
        Assert.Equal(FailConsumed<string>("'b'", 0, 1), Run(op_GreaterGreaterDot(a, b), "ac"));
        // >>. keeps only the right result and the state after both parts: "abc" yields "b" with
        // "c" unread at column 2.
        Assert.Equal(OkConsumed("b", "c", 0, 2), Run(op_GreaterGreaterDot(a, b), "abc"));
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> join3 = FuncConvert.FromFunc<string, string, string, string>((x, y, z) => x + "|" + y + "|" + z);
        // pipe3 runs three parsers in turn and hands their results to the curried join3: "a", "12"
        // and "b" become "a|12|b", ending at column 4.
        Assert.Equal(OkConsumed("a|12|b", "", 0, 4), Run(pipe3(a, digits1, b, join3), "a12b"));
        // When both branches fail without reading, <|> merges their messages with "or" at the
        // start position.
        Assert.Equal(FailEmpty<string>("'a' or 'b'", 0, 0), Run(op_LessBarGreater(a, b), "c"));
        Assert.Equal(OkConsumed("b", "", 0, 1), Run(op_LessBarGreater(a, b), "b"));
        // A consumed failure is not retried by <|>, unless pTry turns it into an empty one.
        var ab = op_GreaterGreaterDot(a, b);
        var ac = pstring("ac");
        Assert.Equal(FailConsumed<string>("'b'", 0, 1), Run(op_LessBarGreater(ab, ac), "ac"));
        // pTry changes only the failure kind; the message and the failure position, column 1, are
        // kept.
        Assert.Equal(FailEmpty<string>("'b'", 0, 1), Run(pTry(ab), "ac"));
        Assert.Equal(OkConsumed("ac", "", 0, 2), Run(op_LessBarGreater(pTry(ab), ac), "ac"));
        // null stands for None here; the failed a reads nothing, so opt succeeds empty.
        Assert.Equal(OkEmpty<FSharpOption<string>>(null, "b", 0, 0), Run(opt(a), "b"));
        Assert.Equal(OkConsumed(FSharpOption<string>.Some("a"), "b", 0, 1), Run(opt(a), "ab"));
        // opt covers only empty failures; a consumed one passes through unchanged.
        Assert.Equal(FailConsumed<FSharpOption<string>>("'b'", 0, 1), Run(opt(ab), "ac"));
        Assert.Equal(FailEmpty<string>("an a", 0, 0), Run(op_LessQmarkGreater(a, "an a"), "b"));
        // <?> replaces the message of consumed failures as well, keeping their position.
        Assert.Equal(FailConsumed<string>("a then b", 0, 1), Run(op_LessQmarkGreater(ab, "a then b"), "ac"));
        // >>% swaps in 7 and keeps the empty mark of preturn.
        Assert.Equal(OkEmpty(7, "x", 0, 0), Run(op_GreaterGreaterPercent(preturn(1), 7), "x"));
        Assert.Equal(FailEmpty<int>("no", 0, 0), Run(failParser<int>("no"), "x"));
    }

    [Fact]
    public void ParserBuilderBindsAndReturns()
    {
        // The bound function's result is empty, yet the whole is consumed because digits1 read
        // "12"; the value doubles the text to "1212".
        var twice = parser.Bind(digits1, FSharpFunc<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>>.FromConverter(d => parser.Return(d + d)));
        Assert.Equal(OkConsumed("1212", "x", 0, 2), Run(twice, "12x"));
        // ReturnFrom hands back the very parser given, not a wrapper.
        Assert.Same(a, parser.ReturnFrom(a));
    }

    [Fact]
    public void RepetitionRules()
    {
        Assert.Equal(OkConsumed(List("a", "a"), "b", 0, 2), Run(many(a), "aab"));
        // No match at all still succeeds, empty, with an empty list.
        Assert.Equal(OkEmpty(List<string>(), "b", 0, 0), Run(many(a), "b"));
        // An item that succeeds without moving ends the repetition instead of repeating forever.
        Assert.Equal(OkConsumed(List(FSharpOption<string>.Some("a")), "b", 0, 1), Run(many(opt(a)), "ab"));
        // A consumed failure inside many fails the whole repetition rather than ending it.
        Assert.Equal(FailConsumed<FSharpList<string>>("'b'", 0, 1), Run(many(op_GreaterGreaterDot(a, b)), "ac"));
        Assert.Equal(OkConsumed(List("a"), "b", 0, 1), Run(many1(a), "ab"));
        // many1 needs one item, so a first empty failure is reported as is.
        Assert.Equal(FailEmpty<FSharpList<string>>("'a'", 0, 0), Run(many1(a), "b"));
        Assert.Equal(OkConsumed(List("1", "2", "3"), "x", 0, 5), Run(sepBy(digits1, comma), "1,2,3x"));
        Assert.Equal(OkEmpty(List<string>(), "x", 0, 0), Run(sepBy(digits1, comma), "x"));
        // After a separator is read, a missing item is a consumed failure at column 4, carrying
        // digits1's "an integer" message.
        Assert.Equal(FailConsumed<FSharpList<string>>("an integer", 0, 4), Run(sepBy(digits1, comma), "1,2,x"));
        Assert.Equal(FailEmpty<FSharpList<string>>("an integer", 0, 0), Run(sepBy1(digits1, comma), "x"));
        // sepBy2 needs at least two items; after "1" is read, the missing separator is a consumed
        // failure at column 1.
        Assert.Equal(FailConsumed<FSharpList<string>>("','", 0, 1), Run(sepBy2(digits1, comma), "1"));
        Assert.Equal(OkConsumed(List("1", "2"), "", 0, 3), Run(sepBy2(digits1, comma), "1,2"));
        // sepEndByTry also reads a trailing separator: "1,2," is read up to column 4, leaving "x".
        Assert.Equal(OkConsumed(List("1", "2"), "x", 0, 4), Run(sepEndByTry(digits1, comma), "1,2,x"));
        Assert.Equal(OkEmpty(List<string>(), "x", 0, 0), Run(sepEndByTry(digits1, comma), "x"));
        // manyTill reads the terminator too, so ";" is consumed and "b" starts at column 3.
        Assert.Equal(OkConsumed(List("a", "a"), "b", 0, 3), Run(manyTill(a, pstring(";")), "aa;b"));
        Assert.Equal(FailEmpty<FSharpList<string>>("'a'", 0, 0), Run(manyTill(a, pstring(";")), "b"));
        // Once an item succeeds without reading, only the terminator is tried, and its failure at
        // column 1 is consumed because "a" was already read.
        Assert.Equal(FailConsumed<FSharpList<FSharpOption<string>>>("';'", 0, 1), Run(manyTill(opt(a), pstring(";")), "ab"));
    }

    [Fact]
    public void TextRules()
    {
        Assert.Equal(OkConsumed("ab", "c", 0, 2), Run(pstring("ab"), "abc"));
        // pstring matches all or nothing: even after a matching 'a', the mismatch fails empty at
        // column 0.
        Assert.Equal(FailEmpty<string>("'ab'", 0, 0), Run(pstring("ab"), "ax"));
        Assert.Equal(OkConsumed("ab", "\ncd", 0, 2), Run(restOfLine(false), "ab\ncd"));
        // With true the line break is read as well, moving to row 1, column 0.
        Assert.Equal(OkConsumed("ab", "cd", 1, 0), Run(restOfLine(true), "ab\ncd"));
        // A last line without a break is accepted.
        Assert.Equal(OkConsumed("ab", "", 0, 2), Run(restOfLine(true), "ab"));
        // Called directly with text and position; the arguments are the target, whether to skip it
        // and a character limit, and here "ab" is returned with ";" read, ending at column 3.
        Assert.Equal(OkConsumed("ab", "c", 0, 3), skipCharsTillString(";", true, 10, "ab;c", Tuple.Create(0, 0)));
        Assert.Equal(OkConsumed("ab", ";c", 0, 2), skipCharsTillString(";", false, 10, "ab;c", Tuple.Create(0, 0)));
        // With a limit of 2 the call fails consumed at column 2, and the message is the unread
        // text.
        Assert.Equal(FailConsumed<string>(";c", 0, 2), skipCharsTillString(";", true, 2, "ab;c", Tuple.Create(0, 0)));
        // With no target found it fails consumed at the end of the input, where the unread text is
        // empty.
        Assert.Equal(FailConsumed<string>("", 0, 3), skipCharsTillString(";", true, 10, "abc", Tuple.Create(0, 0)));
        // "\r\n" is read as one line break and returned as '\n', moving from row 2 to row 3,
        // column 0.
        Assert.Equal(OkConsumed('\n', "x", 3, 0), Run(newline, "\r\nx", 2, 4));
        Assert.Equal(FailEmpty<char>("linebreak", 0, 0), Run(newline, "x"));
        // eof succeeds empty and keeps the given position.
        Assert.Equal(OkEmpty<Unit>(null, "", 0, 3), Run(eof, "", 0, 3));
        Assert.Equal(FailEmpty<Unit>("end of input", 0, 0), Run(eof, "x"));
        Assert.Equal(OkEmpty<Unit>(null, "abc", 0, 0), Run(lookAhead("ab"), "abc"));
        // lookAhead's failure message is the bare text, without quotes.
        Assert.Equal(FailEmpty<Unit>("ab", 0, 0), Run(lookAhead("ab"), "ax"));
        Assert.Equal(OkEmpty<Unit>(null, "abc", 0, 0), Run(plookAhead(pstring("ab")), "abc"));
        // Unlike pTry, plookAhead reports the failure empty at the start position, column 0, not
        // where it happened.
        Assert.Equal(FailEmpty<Unit>("'b'", 0, 0), Run(plookAhead(op_GreaterGreaterDot(a, b)), "ac"));
        // plookAheadWith keeps the parsed value but leaves the state as it was.
        Assert.Equal(OkEmpty("ab", "abc", 0, 0), Run(plookAheadWith(pstring("ab")), "abc"));
        Assert.Equal(FailEmpty<string>("'b'", 0, 0), Run(plookAheadWith(op_GreaterGreaterDot(a, b)), "ac"));
    }

    [Fact]
    public void MoveCountsRowsAndColumns()
    {
        // move adds one column per character: from (2, 5), "ab" gives (2, 7).
        Assert.Equal(Tuple.Create(2, 7), move("ab", Tuple.Create(2, 5)));
        // A line break adds a row and restarts the column count, so "cd" ends at column 2 of row
        // 3.
        Assert.Equal(Tuple.Create(3, 2), move("ab\ncd", Tuple.Create(2, 5)));
        // The \r does not start a row of its own: "a\r\nb\n" adds two rows from row 2 and ends at
        // column 0.
        Assert.Equal(Tuple.Create(4, 0), move("a\r\nb\n", Tuple.Create(2, 5)));
        Assert.Equal(Tuple.Create(2, 5), move("", Tuple.Create(2, 5)));
    }

    [Fact]
    public void PositionsMovePastLineBreaks()
    {
        FSharpFunc<char, bool> digit = FSharpFunc<char, bool>.FromConverter(isDigit);
        Assert.Equal(OkConsumed('1', "2", 3, 8), Run(satisfy(digit), "12", 3, 7));
        Assert.Equal(OkConsumed('\n', "x", 4, 0), Run(satisfy(FSharpFunc<char, bool>.FromConverter(isWhiteSpace)), "\nx", 3, 7));
        // add_row goes to the next row and resets the column to 0.
        Assert.Equal(Tuple.Create(4, 0), add_row.Invoke(Tuple.Create(3, 7)));
        Assert.Equal(OkConsumed("\n", "", 1, 0), Run(pstring("\n"), "\n", 0, 4));
        // pstring updates the position through the line break inside its text, ending at (1, 1).
        Assert.Equal(OkConsumed("a\r\nb", "", 1, 1), Run(pstring("a\r\nb"), "a\r\nb"));
        Assert.Equal(OkConsumed("a\nb", "", 1, 1), Run(manySatisfy(FSharpFunc<char, bool>.FromConverter(c => true)), "a\nb"));
        Assert.Equal(OkConsumed('\n', "x", 4, 0), Run(pchar('\n'), "\nx", 3, 7));
    }

    [Fact]
    public void ConsumedMarksFollowTheInputRead()
    {
        // Skipping the target alone counts as reading, so the empty result is marked consumed.
        Assert.Equal(OkConsumed("", "abc", 0, 1), skipCharsTillString(";", true, 10, ";abc", Tuple.Create(0, 0)));
        // Leaving the target unread with nothing before it is an empty success.
        Assert.Equal(OkEmpty("", ";abc", 0, 0), skipCharsTillString(";", false, 10, ";abc", Tuple.Create(0, 0)));
        var letters = manyTill(satisfy(FSharpFunc<char, bool>.FromConverter(isLetter)), eof);
        // letters reads "ab" and then meets neither end of input nor a letter, so it fails
        // consumed and <|> does not fall back to preturn.
        Assert.Equal(FailConsumed<FSharpList<char>>("1", 0, 2), Run(op_LessBarGreater(letters, preturn(FSharpList<char>.Empty)), "ab1"));
        Assert.Equal(OkConsumed(List('a', 'b'), "", 0, 2), Run(letters, "ab"));
        // On "1" nothing is read, so the failure is empty and <|> returns the fallback empty list.
        Assert.Equal(OkEmpty(List<char>(), "1", 0, 0), Run(op_LessBarGreater(letters, preturn(FSharpList<char>.Empty)), "1"));
        // Spaces1 names its three alternatives in the failure message.
        Assert.Equal(FailEmpty<string>("'//' or '/*' or a white space", 0, 0), Run(Parsing.ParserDefinitions.Spaces1, "x"));
        // A single space moves the column to 1; the value is empty text.
        Assert.Equal(OkEmpty("", "x", 0, 1), Run(Parsing.ParserDefinitions.Spaces1, " x"));
    }

    [Fact]
    public void FloatLeavesAnUnfinishedPartUnread()
    {
        // Float stops before a dot or exponent that has no digits after it, leaving that part
        // unread.
        Assert.Equal(OkConsumed(1.0, ".", 0, 1), Run(Parsing.ParserDefinitions.Float, "1."));
        Assert.Equal(OkConsumed(1.0, "e", 0, 1), Run(Parsing.ParserDefinitions.Float, "1e"));
        // Sign, fraction and exponent together: "-1.5e3" reads all six characters as -1500.
        Assert.Equal(OkConsumed(-1500.0, "", 0, 6), Run(Parsing.ParserDefinitions.Float, "-1.5e3"));
    }

    [Fact]
    public void TokenRules()
    {
        Assert.Equal(OkEmpty("", "x", 1, 19), Run(spaces, "// a\n /* b /* c */ d */ x"));
        Assert.Equal(OkEmpty("", "x", 0, 0), Run(spaces, "x"));
        // A block comment left open fails consumed at the end of the input, column 9.
        Assert.Equal(FailConsumed<string>("'*/' or '/*' or any char", 0, 9), Run(spaces, "/* a /**/"));
        // After its first character an identifier may hold digits, underscores and apostrophes; a
        // leading digit fails empty.
        Assert.Equal(OkConsumed("a1_b'", " c", 0, 5), Run(Identifier, "a1_b' c"));
        Assert.Equal(FailEmpty<string>("an identifier", 0, 0), Run(Identifier, "1a"));
        // BoolParse also reads the whitespace after the word, so "True " ends at column 5 and
        // "false x" at column 6.
        Assert.Equal(OkConsumed(true, "", 0, 5), Run(BoolParse, "True "));
        Assert.Equal(OkConsumed(false, "x", 0, 6), Run(BoolParse, "false x"));
        // A word that runs on, as in "truest", is refused without reading.
        Assert.Equal(FailEmpty<bool>("'true' or 'True' or 'false' or 'False'", 0, 0), Run(BoolParse, "truest"));
        // commentLine stops before the line break, leaving it unread.
        Assert.Equal(OkConsumed<Unit>(null, "\nx", 0, 4), Run(commentLine, "// a\nx"));
        // pstringkw accepts the keyword when a non-letter follows it, and fails empty when a
        // letter follows or the text differs.
        Assert.Equal(OkConsumed("if", "(", 0, 2), pstringkw("if", "if(", Tuple.Create(0, 0)));
        Assert.Equal(FailEmpty<string>("'if'", 0, 0), pstringkw("if", "iffy", Tuple.Create(0, 0)));
        Assert.Equal(FailEmpty<string>("'if'", 0, 0), pstringkw("if", "of", Tuple.Create(0, 0)));
        // from_string_first_error gives None when the parser reads the whole text, else the
        // position where it stopped: (0, 3) for unread " def", (0, 0) when Identifier fails at
        // once.
        Assert.Equal(FSharpOption<Tuple<int, int>>.None, from_string_first_error(Identifier, "abc"));
        Assert.Equal(Tuple.Create(0, 3), from_string_first_error(Identifier, "abc def").Value);
        Assert.Equal(Tuple.Create(0, 0), from_string_first_error(Identifier, "1").Value);
    }

    [Fact]
    public void EqualityOrderingAndHashesAgree()
    {
        var results = new List<Result<int>>
        {
            FailConsumed<int>("a", 0, 0), FailEmpty<int>("b", 0, 0), FailEmpty<int>("a", 0, 1),
            OkConsumed(1, "", 0, 0), OkEmpty(2, "", 0, 0), OkEmpty(1, "z", 0, 0), OkEmpty(1, "", 0, 0),
        };
        // Result sorts by case first: empty success, consumed success, empty failure, consumed
        // failure; within a case by value then unread text, and for failures by message before
        // position.
        results.Sort();
        Assert.Equal(new[] { OkEmpty(1, "", 0, 0), OkEmpty(1, "z", 0, 0), OkEmpty(2, "", 0, 0), OkConsumed(1, "", 0, 0), FailEmpty<int>("a", 0, 1), FailEmpty<int>("b", 0, 0), FailConsumed<int>("a", 0, 0) }, results);
        Assert.Equal(OkEmpty(1, "", 0, 0).GetHashCode(), OkEmpty(1, "", 0, 0).GetHashCode());
        Assert.NotEqual(OkEmpty(1, "", 0, 0), OkConsumed(1, "", 0, 0));
        Assert.NotEqual(FailEmpty<int>("a", 0, 0), FailConsumed<int>("a", 0, 0));
        // The kind takes part in the hash, so failures that differ only in kind hash differently.
        Assert.NotEqual(FailEmpty<int>("a", 0, 0).GetHashCode(), FailConsumed<int>("a", 0, 0).GetHashCode());

        var parsed = new List<ParserResult<int>>
        {
            ParserResult<int>.NewFailure("m", "b", "x"), ParserResult<int>.NewFailure("m", "a", "y"),
            ParserResult<int>.NewSuccess(2, "", Tuple.Create(0, 0)), ParserResult<int>.NewSuccess(1, "r", Tuple.Create(0, 0)),
        };
        // ParserResult puts successes before failures; successes sort by value, failures here by
        // their second field before the third.
        parsed.Sort();
        Assert.Equal(new[] { ParserResult<int>.NewSuccess(1, "r", Tuple.Create(0, 0)), ParserResult<int>.NewSuccess(2, "", Tuple.Create(0, 0)), ParserResult<int>.NewFailure("m", "a", "y"), ParserResult<int>.NewFailure("m", "b", "x") }, parsed);
        Assert.Equal(ParserResult<int>.NewFailure("m", "a", "y").GetHashCode(), ParserResult<int>.NewFailure("m", "a", "y").GetHashCode());
        Assert.NotEqual(ParserResult<int>.NewFailure("m", "a", "y"), ParserResult<int>.NewFailure("m", "a", "z"));
        // The position is part of a success's equality.
        Assert.NotEqual(ParserResult<int>.NewSuccess(1, "", Tuple.Create(0, 0)), ParserResult<int>.NewSuccess(1, "", Tuple.Create(0, 1)));

        var errors = new List<error> { new error(2, 0, "a"), new error(1, 5, "b"), new error(1, 5, "a") };
        // error values sort by their first field, then the second, then the text.
        errors.Sort();
        Assert.Equal(new[] { new error(1, 5, "a"), new error(1, 5, "b"), new error(2, 0, "a") }, errors);
        Assert.Equal(new error(1, 5, "a").GetHashCode(), new error(1, 5, "a").GetHashCode());
        Assert.NotEqual(new error(1, 5, "a"), new error(1, 6, "a"));
    }
}
