using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Parsing;

public static partial class Parser
{
    /// <summary>
    /// "-" or "+".
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> signChar => ParserDefinitions.SignChar;

    /// <summary>
    /// An optionally signed Int32; text out of its range fails.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<int>> pint => ParserDefinitions.Integer;

    /// <summary>
    /// An optionally signed number with an optional fraction and exponent, e.g. "-1.5e3".
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<double>> pfloat => ParserDefinitions.Float;

    /// <summary>
    /// One letter.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>> letter => ParserDefinitions.Letter;

    /// <summary>
    /// A line separator, or the end of the input.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> lineEnd => ParserDefinitions.LineEnd;

    /// <summary>
    /// At least one whitespace or comment item.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> spaces1 => ParserDefinitions.Spaces1;

    /// <summary>
    /// A name between double quotes, with the spaces after it.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> quotedToken => ParserDefinitions.QuotedToken;

    /// <summary>
    /// "#" and hex digits (given back as "#digits"), or else a run of letters and digits.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> stringLiteral => ParserDefinitions.StringLiteral;

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>> pbool => ParserDefinitions.BooleanValue;

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>> pchar(char c)
    {
        return new CharParser(c);
    }

    /// <summary>
    /// The value of p, kept only where pred holds for it.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> such_that<a>(FSharpFunc<a, bool> pred, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p)
    {
        return new SatisfyingParser<a>(pred, p);
    }

    /// <summary>
    /// An operand followed by (operator, operand) pairs, folded from the left: "1+1*2" gives
    /// (1 + 1) * 2.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> chainl1<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> operand, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<a, FSharpFunc<a, a>>>> op)
    {
        return op_BarGreaterGreater<Tuple<a, FSharpList<Tuple<FSharpFunc<a, FSharpFunc<a, a>>, a>>>, a>(op_DotGreaterGreaterDot<a, FSharpList<Tuple<FSharpFunc<a, FSharpFunc<a, a>>, a>>>(operand, many<Tuple<FSharpFunc<a, FSharpFunc<a, a>>, a>>(op_DotGreaterGreaterDot<FSharpFunc<a, FSharpFunc<a, a>>, a>(op, operand))), FoldSteps<a>.Instance);
    }

    /// <summary>
    /// A parser of a char list turned into one of the string those chars spell.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> charsToString(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<char>>> p)
    {
        return op_BarGreaterGreater<FSharpList<string>, string>(op_BarGreaterGreater<FSharpList<char>, FSharpList<string>>(p, new MapCharsToStrings(CharToString.Instance)), JoinStrings.Instance);
    }

    /// <summary>
    /// Items of p until delim, which is read too.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> skipUntil<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim)
    {
        return new SkipUntilParser<a>(p, delim);
    }

    /// <summary>
    /// An identifier that is not one of keywords; a keyword fails with "Keyword found".
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> nonKeyword(FSharpList<string> keywords)
    {
        return op_GreaterGreaterEquals<string, string>(Identifier, new NonKeywordParser(keywords));
    }

    /// <summary>
    /// The keyword s, not followed by a word character when it ends in one.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> keywordToken(string s)
    {
        return new KeywordMatcher(s);
    }

    /// <summary>
    /// p between the keywords l and r, keeping p's value.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> betweenKeywords<a>(string l, string r, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p)
    {
        return new SequenceParser<a>(new KeywordMatcherL(l), new KeywordMatcherR(r)).Invoke(p);
    }

    /// <summary>
    /// A bracketed list "[a; b; c]": "[]" is empty and a trailing ";" is allowed.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> list<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p)
    {
        return bracketedList<a>(p, SemicolonParser.Instance);
    }

    /// <summary>
    /// A bracketed list with commas, "[a, b, c]".
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> commaList<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p)
    {
        return bracketedList<a>(p, CommaParser.Instance);
    }

    /// <summary>
    /// A bracketed list, or one item alone as a one-item list.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> listOrSingle<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p)
    {
        return op_LessBarGreater<FSharpList<a>>(list<a>(p), op_BarGreaterGreater<a, FSharpList<a>>(p, SingletonListFunc<a>.Instance));
    }

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> bracketedList<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> separator)
    {
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> sep = op_DotGreaterGreater<string, string>(separator, spaces);
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> close = CloseBracketParser.Instance;
        // SepByParser stops before "]" or a trailing separator and "]"; they are read here.
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> items = op_GreaterGreaterEquals<a, FSharpList<a>>(op_DotGreaterGreater<a, string>(p, spaces), new SepByParser<a, string, string>(p, close, sep));
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> body = op_LessBarGreater<FSharpList<a>>(op_GreaterGreaterPercent<string, FSharpList<a>>(close, FSharpList<a>.Empty), op_DotGreaterGreater<FSharpList<a>, string>(items, op_LessBarGreater<string>(close, op_GreaterGreaterDot<string, string>(sep, close))));
        return op_GreaterGreaterDot<string, FSharpList<a>>(op_DotGreaterGreater<string, string>(OpenBracketParser.Instance, spaces), body);
    }

    /// <summary>
    /// A record "{ key = value; ... }": each field is a keyword whose value parser gives an
    /// update, and the updates are applied in order to empty.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> record<a>(a empty, FSharpList<Tuple<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<a, a>>>>> fields)
    {
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<a, a>>> field = op_DotGreaterGreater<FSharpFunc<a, a>, string>(new WrappedParser<a>(choice<FSharpFunc<a, a>>(ListModule.Map(SpacedKeywordChain<a>.Instance, fields))), spaces);
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<FSharpFunc<a, a>>>> body = sepBy<FSharpFunc<a, a>, string>(field, op_DotGreaterGreater<string, string>(SemicolonParser2.Instance, spaces));
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<FSharpFunc<a, a>>>> braced = op_DotGreaterGreater<FSharpList<FSharpFunc<a, a>>, string>(op_GreaterGreaterDot<string, FSharpList<FSharpFunc<a, a>>>(op_DotGreaterGreater<string, string>(OpenBraceParser.Instance, spaces), body), CloseBraceParser.Instance);
        return op_BarGreaterGreater<FSharpList<FSharpFunc<a, a>>, a>(braced, new FunctionListFolder<a>(empty, ApplyFunction<a>.Instance));
    }

    /// <summary>
    /// Runs p on text from start_pos: Success(value, rest, position), or Failure(message,
    /// "row r, column c", "message at row r, column c").
    /// </summary>
    public static ParserResult<a> run<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, string text)
    {
        string message;
        Tuple<int, int> position;
        switch (p.Invoke(new Tuple<string, Tuple<int, int>>(text, start_pos)))
        {
            case Result<a>.OkEmpty okEmpty:
                return ParserResult<a>.NewSuccess(okEmpty.item1, okEmpty.item2.Item1, okEmpty.item2.Item2);
            case Result<a>.OkConsumed okConsumed:
                return ParserResult<a>.NewSuccess(okConsumed.item1, okConsumed.item2.Item1, okConsumed.item2.Item2);
            case Result<a>.FailEmpty failEmpty:
                message = failEmpty.item1;
                position = failEmpty.item2;
                break;
            case var failed:
                message = ((Result<a>.FailConsumed)failed).item1;
                position = ((Result<a>.FailConsumed)failed).item2;
                break;
        }
        int row = position.Item1;
        int column = position.Item2;
        FSharpFunc<int, FSharpFunc<int, string>> where = new IntFormatterCurry(ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string>("row %d, column %d")));
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> whole = new StringIntFormatter(ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string>("%s at row %d, column %d")));
        return ParserResult<a>.NewFailure(message, where.Invoke(row).Invoke(column), whole.Invoke(message).Invoke(row).Invoke(column));
    }

    /// <summary>
    /// Splits text into its "directive ..." chunks and gives the first error p finds in each, with
    /// its absolute one-based row and the chunk's text; blank chunks are skipped.
    /// </summary>
    public static FSharpList<error> from_string_errors<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, string text)
    {
        string[] parts = text.Split(new string[] { "directive " }, StringSplitOptions.None);
        int[] new_line_counts = ArrayModule.Map(NewlineCounter.Instance, parts);
        string[] chunks = ArrayModule.Map(DirectivePrefixer.Instance, parts);
        for (int i = 0; i < parts.Length; i++)
        {
            if (StringModule.Filter(WhitespaceFilter.Instance, parts[i]).Length == 0)
            {
                chunks[i] = "";
            }
        }
        FSharpOption<error>[] found = ArrayModule.MapIndexed(new ErrorLocator<a>(p, new_line_counts), chunks);
        return ListModule.Choose(IdentityOption.Instance, ListModule.OfArray(found));
    }
}
