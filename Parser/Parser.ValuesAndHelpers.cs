using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Parsing;

public static partial class Parser
{
    internal sealed partial class PureParser<a>
    {
        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> s)
        {
            return Result<a>.NewOkEmpty(this.Value, s);
        }
    }

    internal sealed partial class MapContinuation<a, b>
    {
        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> Invoke(a x)
        {
            return preturn<b>(this.Mapper.Invoke(x));
        }
    }

    internal sealed partial class ConstantFunction<a, b>
    {
        public override b Invoke(a _arg1)
        {
            return this.Value;
        }
    }

    internal sealed partial class ThenContinuation<a, b>
    {
        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> Invoke(a _arg1)
        {
            return this.Inner;
        }
    }

    internal sealed partial class PairWithParser<a, b>
    {
        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Tuple<a, b>>> Invoke(a x)
        {
            return op_GreaterGreaterEquals<b, Tuple<a, b>>(this.Second, new PairReturner<a, b>(x));
        }
    }

    /// <summary>
    /// The computation-expression builder over these parsers: let! binds through &gt;&gt;=,
    /// return goes through preturn and return! hands the parser on as it is.
    /// </summary>
    public sealed class ParserBuilder
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> Bind<a, b>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>>> f)
        {
            return op_GreaterGreaterEquals<a, b>(p, f);
        }

        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Return<a>(a x)
        {
            return preturn<a>(x);
        }

        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> ReturnFrom<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p)
        {
            return p;
        }
    }

    public static ParserBuilder parser => ParserDefinitions.Builder;

    /// <summary>
    /// Any run of whitespace, line comments and nested /* */ comments; never consumes in the
    /// result's mark.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> spaces => ParserDefinitions.Spaces;

    /// <summary>
    /// "-" when a minus sign is read, else "".
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> sign => ParserDefinitions.NegativeSign;

    /// <summary>
    /// "-" or "+" when read, else "".
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> opt_sign => ParserDefinitions.OptionalSign;

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> whiteSpace => ParserDefinitions.WhiteSpace;

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> commentLine => ParserDefinitions.LineComment;

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Identifier => ParserDefinitions.Identifier;

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>> BoolParse => ParserDefinitions.BoolLiteral;

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> anyChar => ParserDefinitions.AnyChar;

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>[] lineSeparatorBuffer => ParserDefinitions.LineSeparatorBuffer;

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>[] lineSeparatorParsers => ParserDefinitions.LineSeparatorParsers;

    internal static FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>> lineSeparatorList => ListModule.OfArray(ParserDefinitions.Separators);

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> lineSeparator => ParserDefinitions.LineSeparator;

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> alphanumerics => ParserDefinitions.Alphanumerics;

    /// <summary>
    /// The literal str at the start of s, not followed by a word character when str ends in one.
    /// </summary>
    public static Result<string> pstringkw(string str, string s, Tuple<int, int> pos)
    {
        if (s.StartsWith(str, StringComparison.Ordinal))
        {
            return MatchKeywordBoundary(str, s, pos, null);
        }
        return mk_failEmpty<string>(pos, string.Format("'{0}'", str));
    }

    internal static Result<a> mk_failEmpty<a>(Tuple<int, int> pos, string msg)
    {
        return FailEmptyFunction<a>.Instance.Invoke(new Tuple<string, Tuple<int, int>>(msg, pos));
    }

    internal static Result<a> mk_failConsumed<a>(Tuple<int, int> pos, string msg)
    {
        return FailConsumedFunction<a>.Instance.Invoke(new Tuple<string, Tuple<int, int>>(msg, pos));
    }

    public static Tuple<int, int> add_cols(int n, Tuple<int, int> pos)
    {
        return new Tuple<int, int>(pos.Item1, pos.Item2 + n);
    }

    internal static Result<a> preturnConsumed<a>(a x, string s, Tuple<int, int> pos)
    {
        return Result<a>.NewOkConsumed(x, new Tuple<string, Tuple<int, int>>(s, pos));
    }

    /// <summary>
    /// The parsers tried in order: the first that succeeds or consumes wins.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> choice<a>(FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>> parsers)
    {
        return ListModule.Reduce(ChoiceOperatorInvoker<a>.Instance, parsers);
    }

    internal static Result<Unit> skipChar(FSharpFunc<char, bool> pred, string s, Tuple<int, int> pos)
    {
        if (s.Length > 0 && pred.Invoke(s[0]))
        {
            return preturnConsumed<Unit>(null, s.Substring(1), move(s.Substring(0, 1), pos));
        }
        return mk_failEmpty<Unit>(pos, "a char satisfying a predicate");
    }

    /// <summary>
    /// Parses with p, then converts the text p consumed with m.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> guarded<a, b>(FSharpFunc<string, a> m, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> p)
    {
        return new MapResult<a, b>(m, p);
    }

    /// <summary>
    /// Applies m to the text between input and rest; an exception from m becomes a failure at pos.
    /// </summary>
    internal static Result<a> do_guarded<a>(string input, string rest, Tuple<int, int> pos, FSharpFunc<string, a> m, FSharpFunc<Tuple<a, Tuple<string, Tuple<int, int>>>, Result<a>> ok)
    {
        string text = input.Substring(0, input.Length - rest.Length);
        a value;
        try
        {
            value = m.Invoke(text);
        }
        catch (Exception e)
        {
            return text.Length > 0 ? mk_failConsumed<a>(pos, e.Message) : mk_failEmpty<a>(pos, e.Message);
        }
        return ok.Invoke(new Tuple<a, Tuple<string, Tuple<int, int>>>(value, new Tuple<string, Tuple<int, int>>(rest, pos)));
    }

    internal static Result<a> do_such_that<a>(FSharpFunc<a, bool> pred, a value, string input, string rest, Tuple<int, int> pos, Tuple<int, int> startPos, FSharpFunc<Tuple<a, Tuple<string, Tuple<int, int>>>, Result<a>> ok, FSharpFunc<Tuple<int, int>, FSharpFunc<string, Result<a>>> fail)
    {
        if (pred.Invoke(value))
        {
            return ok.Invoke(new Tuple<a, Tuple<string, Tuple<int, int>>>(value, new Tuple<string, Tuple<int, int>>(rest, pos)));
        }
        return FSharpFunc<Tuple<int, int>, string>.InvokeFast<Result<a>>(fail, startPos, "a value satisfying a predicate");
    }

    /// <summary>
    /// Items of p until delim succeeds; the delimiter itself is left unread.
    /// </summary>
    internal static Result<FSharpList<a>> manyUntil<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim, string s, Tuple<int, int> pos)
    {
        Tuple<string, Tuple<int, int>> state = new Tuple<string, Tuple<int, int>>(s, pos);
        Result<Unit> end = delim.Invoke(state);
        if (end.IsOkEmpty || end.IsOkConsumed)
        {
            return Result<FSharpList<a>>.NewOkEmpty(FSharpList<a>.Empty, state);
        }
        Result<a> item = p.Invoke(state);
        // An item that leaves the state where it was would be read again forever: the items end
        // there, and the caller's delim tells what is missing.
        if (item is Result<a>.OkEmpty itemEmpty && itemEmpty.Item2.Equals(state))
        {
            return Result<FSharpList<a>>.NewOkEmpty(FSharpList<a>.Empty, state);
        }
        return op_GreaterGreaterEquals<a, FSharpList<a>>(new ResultReturner<a>(item), new ListBuilder<a>(p, delim)).Invoke(state);
    }

    /// <summary>
    /// Gives back a result already had, so a bind can go on from it without running its parser again.
    /// </summary>
    internal sealed class ResultReturner<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        public Result<a> Value;

        internal ResultReturner(Result<a> result)
        {
            Value = result;
        }

        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> state)
        {
            return Value;
        }
    }

    /// <summary>
    /// Like manyUntil, but the delimiter is read too.
    /// </summary>
    internal static Result<FSharpList<a>> skipUntil<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim, string s, Tuple<int, int> pos)
    {
        return op_DotGreaterGreater<FSharpList<a>, Unit>(new ManyUntilParser<a>(p, delim), delim).Invoke(new Tuple<string, Tuple<int, int>>(s, pos));
    }

    /// <summary>
    /// A "/* ... */" comment; comments inside it nest, and one left open fails consumed.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> commentMultiline()
    {
        return op_GreaterGreaterGreaterGreater<Unit, Unit>(keyword.Invoke("/*"), NestedCommentParser.Instance.Invoke(0));
    }

    /// <summary>
    /// Inside a comment nested depth levels deep: "*/" closes a level (the comment at depth 0),
    /// "/*" opens one, and any other character is skipped.
    /// </summary>
    internal static Result<Unit> delimOrNesting(int depth, Tuple<string, Tuple<int, int>> state)
    {
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> close = keyword.Invoke("*/");
        if (depth > 0)
        {
            close = op_GreaterGreaterGreaterGreater<Unit, Unit>(close, NestedCommentParser.Instance.Invoke(depth - 1));
        }
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> open = op_GreaterGreaterGreaterGreater<Unit, Unit>(keyword.Invoke("/*"), NestedCommentParser.Instance.Invoke(depth + 1));
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> other = op_GreaterGreaterGreaterGreater<Unit, Unit>(anyChar, NestedCommentParser.Instance.Invoke(depth));
        return op_LessBarGreater<Unit>(op_LessBarGreater<Unit>(close, open), other).Invoke(state);
    }

    public static bool listContains<a>(a x, FSharpList<a> list)
    {
        return ListModule.Contains<a>(x, list);
    }

    /// <summary>
    /// Runs p over the whole text: None when it reads all of it, else Some(row, column) where it
    /// failed or stopped.
    /// </summary>
    public static FSharpOption<Tuple<int, int>> from_string_first_error<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, string text)
    {
        Tuple<string, Tuple<int, int>> state;
        switch (p.Invoke(new Tuple<string, Tuple<int, int>>(text, start_pos)))
        {
            case Result<a>.OkEmpty okEmpty:
                state = okEmpty.item2;
                break;
            case Result<a>.OkConsumed okConsumed:
                state = okConsumed.item2;
                break;
            case Result<a>.FailEmpty failEmpty:
                return FSharpOption<Tuple<int, int>>.Some(failEmpty.item2);
            case var failed:
                return FSharpOption<Tuple<int, int>>.Some(((Result<a>.FailConsumed)failed).item2);
        }
        return state.Item1.Length == 0 ? null : FSharpOption<Tuple<int, int>>.Some(state.Item2);
    }

    /// <summary>
    /// The rows that come before chunk i: the line breaks of the chunks ahead of it.
    /// </summary>
    internal static int GetLineOffset(int[] counts, int i)
    {
        int rows = 0;
        for (int j = 0; j < i; j++)
        {
            rows += counts[j];
        }
        return rows;
    }
}
