/*
 * Implements parser combinators over a state made of the remaining text and a position pair. Each
 * parser is an FSharpFunc from that state to a Result. A Result either succeeds or fails, and in
 * both cases it records whether input was consumed. Most methods build a parser by composing
 * others through op_GreaterGreaterEquals (bind), with map, pairing and keep-one-side forms layered
 * on it, while alternatives, repetition and lookahead are handed to helper parser classes.
 * skipCharsTillString, MatchKeywordBoundary and manyTillRev work on the text directly and keep the
 * consumed-or-empty distinction.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Parsing;

public static partial class Parser
{
    /// <summary>
    /// Looks for str within the first maxCount characters of s, or all of s if it is shorter, and
    /// returns the text before it. p is the position of s and is advanced by move over whatever
    /// text is passed.
    /// </summary>
    public static Result<string> skipCharsTillString(string str, bool skipString, int maxCount, string s, Tuple<int, int> p)
    {
        // Caps the search window: for example, s of length 10 and maxCount 4 give maxIndex 4.
        int maxIndex =
            s.Length < maxCount ? s.Length
            : maxCount;
        try
        {
            // IndexOf with a count only reports a match lying wholly inside the window and returns
            // -1 otherwise. The Substring(0, -1) calls below then throw, which is how the
            // not-found case reaches the catch.
            int i = s.IndexOf(str, 0, maxIndex);
            Tuple<string, string, string> parts = skipString
                ? new Tuple<string, string, string>(s.Substring(0, i), s.Substring(0, i + str.Length), s.Substring(i + str.Length))
                : new Tuple<string, string, string>(s.Substring(0, i), s.Substring(0, i), s.Substring(i));
            string before = parts.Item1;
            string skipped = parts.Item2;
            string rest = parts.Item3;
            // Consumed or empty is judged by the text the position moves past, so a marker found
            // at index 0 and skipped with skipString counts as consumed.
            if (skipped.Length > 0) return Result<string>.NewOkConsumed(before, new Tuple<string, Tuple<int, int>>(rest, move(skipped, p)));
            // Reached when the text passed is empty: either the marker sits at index 0 with
            // skipString false, or str is empty.
            return Result<string>.NewOkEmpty(before, new Tuple<string, Tuple<int, int>>(rest, move(skipped, p)));
        }
        catch (Exception)
        {
            // On a miss the whole window counts as read: s "abcdef" with maxCount 3 fails consumed
            // with rest "def" and the position moved over "abc".
            string skipped = s.Substring(0, maxIndex);
            return Result<string>.NewFailConsumed(s.Substring(maxIndex), move(skipped, p));
        }
    }

    /// <summary>
    /// Sequencing primitive: f maps p's value to the next parser. Map, constant, positioned map,
    /// then-continue and pairing below are all built on this.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>> op_GreaterGreaterEquals<T, TResult>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p, FSharpFunc<T, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>>> f)
    {
        return new BindParser<T, TResult>(p, f);
    }

    /// <summary>
    /// Builds a parser from the single value x; ApplyPrefix uses it as its second alternative.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> preturn<T>(T x)
    {
        return new PureParser<T>(x);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>> op_BarGreaterGreater<T, TResult>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<T, TResult> m)
    {
        // Map expressed as a bind: m is wrapped in a MapContinuation and used as the continuation,
        // so no separate parser class is needed to change T into TResult.
        return op_GreaterGreaterEquals<T, TResult>(f, new MapContinuation<T, TResult>(m));
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>> op_GreaterGreaterPercent<T, TResult>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, TResult x)
    {
        // Replaces whatever f produces with the fixed x by mapping through a constant function; x
        // is fixed when this is called.
        return op_BarGreaterGreater<T, TResult>(f, new ConstantFunction<T, TResult>(x));
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>> op_BarTwiddleGreater<T, TResult>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p, FSharpFunc<Tuple<int, int>, FSharpFunc<T, TResult>> m)
    {
        // Like the map above, but m is curried over a position pair first, so the mapping can take
        // a position as well as the value.
        return op_GreaterGreaterEquals<T, TResult>(p, new PositionedMap<T, TResult>(m));
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> skipNewline
    {
        get { return ParserDefinitions.SkipNewline; }
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> pstring(string str)
    {
        // Only wraps str in a StringParser; the matching happens there.
        return new StringParser(str);
    }

    /// <summary>
    /// Checks what follows a keyword. It never compares s with str and reads s from index
    /// str.Length on, so the caller must already know that s starts with str. On success the
    /// position moves str.Length columns.
    /// </summary>
    internal static Result<string> MatchKeywordBoundary(string str, string s, Tuple<int, int> p, Unit unitVar)
    {
        // The keyword is the whole remaining input, so there is no next character to check.
        if (s.Length == str.Length)
        {
            return Result<string>.NewOkConsumed(str, new Tuple<string, Tuple<int, int>>(s.Substring(str.Length), add_cols(str.Length, p)));
        }
        // The boundary check applies only when the keyword ends in a digit, letter or underscore.
        // For str "if", s "iffy" fails empty with the message 'if', while s "if (" succeeds and
        // leaves " (".
        char chr = str[str.Length - 1];
        if (char.IsDigit(chr) || char.IsLetter(chr) || chr == '_')
        {
            char nc = s[str.Length];
            if (char.IsDigit(nc) || char.IsLetter(nc) || nc == '_')
            {
                return mk_failEmpty<string>(p, string.Format("'{0}'", str));
            }
            return Result<string>.NewOkConsumed(str, new Tuple<string, Tuple<int, int>>(s.Substring(str.Length), add_cols(str.Length, p)));
        }
        // A keyword ending in a symbol such as "+" succeeds whatever follows, so "++" matches "+"
        // here.
        return Result<string>.NewOkConsumed(str, new Tuple<string, Tuple<int, int>>(s.Substring(str.Length), add_cols(str.Length, p)));
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> skipString(string str)
    {
        // Matches as pstring does, with the matched text swapped for Unit by IgnoreStringFunction.
        return op_BarGreaterGreater<string, Unit>(pstring(str), IgnoreStringFunction.Instance);
    }

    internal static FSharpFunc<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>> keyword
    {
        get { return ParserDefinitions.Keyword; }
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpOption<T>>> opt<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f)
    {
        return new OptionalParser<T>(f);
    }

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>> op_GreaterGreaterGreaterGreater<T, TResult>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>> m)
    {
        // The result type is m's, so f's value is not part of the output; f is only sequenced
        // before m.
        return op_GreaterGreaterEquals<T, TResult>(f, new ThenContinuation<T, TResult>(m));
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Tuple<T1, T2>>> op_DotGreaterGreaterDot<T1, T2>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T1>> f1, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T2>> f2)
    {
        // f2 is wrapped in PairWithParser as the continuation of f1, giving Tuple<T1, T2>; the two
        // keep-one-side forms below reuse this pair and then project.
        return op_GreaterGreaterEquals<T1, Tuple<T1, T2>>(f1, new PairWithParser<T1, T2>(f2));
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T1>> op_DotGreaterGreater<T1, T2>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T1>> f1, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T2>> f2)
    {
        // Both f1 and f2 must succeed, and only Item1 of the pair is kept.
        return op_BarGreaterGreater<Tuple<T1, T2>, T1>(op_DotGreaterGreaterDot<T1, T2>(f1, f2), FirstItemSelector<T1, T2>.Instance);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T2>> op_GreaterGreaterDot<T1, T2>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T1>> f1, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T2>> f2)
    {
        // Both f1 and f2 must succeed, and only Item2 of the pair is kept.
        return op_BarGreaterGreater<Tuple<T1, T2>, T2>(op_DotGreaterGreaterDot<T1, T2>(f1, f2), SecondItemSelector<T1, T2>.Instance);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> op_LessBarGreater<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f1, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f2)
    {
        return new AlternativeParser<T>(f1, f2);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> linebreak
    {
        get { return ParserDefinitions.LineBreak; }
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> restOfLine(bool skipNewline)
    {
        // The line ends at the first character IsNotLineBreak rejects; the characters taken before
        // it form the string result.
        FSharpFunc<char, bool> f = IsNotLineBreak.Instance;
        if (skipNewline)
        {
            // With skipNewline, a break must follow (or end of input, for a last line without one)
            // and is read, but its Unit value is dropped so the string excludes it.
            return op_DotGreaterGreater<string, Unit>(manySatisfy(f), op_LessBarGreater<Unit>(linebreak, eof));
        }
        // Without skipNewline, the break is left in the input for the next parser.
        return manySatisfy(f);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> failParser<T>(string msg)
    {
        return new FailParser<T>(msg);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> pTry<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p)
    {
        return new AttemptParser<T>(p);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> lookAhead(string s)
    {
        return new LookAheadStringParser(s);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> plookAhead<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p)
    {
        return new LookAheadParser<T>(p);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> plookAheadWith<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p)
    {
        return new LookAheadWithParser<T>(p);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TResult>> pipe3<T1, T2, T3, TResult>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T1>> f1, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T2>> f2, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T3>> f3, FSharpFunc<T1, FSharpFunc<T2, FSharpFunc<T3, TResult>>> m)
    {
        // Nests the pairs as ((a, b), c); Pipe3Mapper unpacks that shape and applies the curried
        // m, so m receives the three values in parsing order.
        return op_BarGreaterGreater<Tuple<Tuple<T1, T2>, T3>, TResult>(
            op_DotGreaterGreaterDot<Tuple<T1, T2>, T3>(op_DotGreaterGreaterDot<T1, T2>(f1, f2), f3),
            new Pipe3Mapper<T1, T2, T3, TResult>(m));
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> ApplyPrefix<T>(FSharpFunc<T, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>>> f, T value)
    {
        // f.Invoke(value) runs here, when ApplyPrefix is called, not when the parser runs. The
        // first alternative continues from its result with a PrefixApplier holding f; the second,
        // listed after it, returns value unchanged.
        FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> alternatives = choice<T>(
            FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>>>.Cons(
                op_GreaterGreaterEquals<T, T>(f.Invoke(value), new PrefixApplier<T>(f)),
                FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>>>.Cons(
                    preturn<T>(value),
                    FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>>>.Empty)));
        return new PrefixParser<T>(alternatives);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> many<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f)
    {
        return new ManyParser<T>(f);
    }

    /// <summary>
    /// Runs pEnd before each item, so the end marker wins over an item that could also match it.
    /// Items are pushed at the head, so acc ends up in reverse order of parsing. The method returns
    /// on the first end match or the first failure; an item that leaves the state where it was
    /// ends it with the end's failure.
    /// </summary>
    internal static Result<FSharpList<T>> manyTillRev<T, TEnd>(FSharpList<T> acc, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TEnd>> pEnd, string state_0, Tuple<int, int> state_1)
    {
        // Becomes true once any item has consumed input; it decides whether a later end match or
        // failure is reported as consumed.
        bool consumed = false;
        while (true)
        {
            // The state is held as state_0 and state_1 so the loop can advance by reassigning
            // them.
            Tuple<string, Tuple<int, int>> state = new Tuple<string, Tuple<int, int>>(state_0, state_1);
            Result<TEnd> endResult = pEnd.Invoke(state);
            // An end match that consumed nothing still ends the loop; the result counts as
            // consumed when the end match or an item read before it consumed input.
            if (endResult is Result<TEnd>.OkEmpty endEmpty)
                return consumed ? Result<FSharpList<T>>.NewOkConsumed(acc, endEmpty.Item2) : Result<FSharpList<T>>.NewOkEmpty(acc, endEmpty.Item2);
            if (endResult is Result<TEnd>.OkConsumed endConsumed)
                return Result<FSharpList<T>>.NewOkConsumed(acc, endConsumed.Item2);
            // A consumed end failure stops the loop without trying an item.
            if (endResult is Result<TEnd>.FailConsumed endFailed)
                return Result<FSharpList<T>>.NewFailConsumed(endFailed.Item1, endFailed.Item2);

            // Reached only when the end failed without consuming, so the item is tried on that
            // same state.
            Result<T> itemResult = f.Invoke(state);
            T item;
            Tuple<string, Tuple<int, int>> next;
            // An item that succeeds without consuming but returns a different state is kept, and
            // consumed is left as it was.
            if (itemResult is Result<T>.OkEmpty itemEmpty)
            {
                item = itemEmpty.Item1;
                next = itemEmpty.Item2;
                // The same state would be read again forever, and the end has already failed on it.
                if (next.Equals(state))
                {
                    // The other three end outcomes returned above, so this is the end's empty
                    // failure; its message and state are what get reported.
                    Result<TEnd>.FailEmpty endFailEmpty = (Result<TEnd>.FailEmpty)endResult;
                    return consumed ? Result<FSharpList<T>>.NewFailConsumed(endFailEmpty.Item1, endFailEmpty.Item2) : Result<FSharpList<T>>.NewFailEmpty(endFailEmpty.Item1, endFailEmpty.Item2);
                }
            }
            else if (itemResult is Result<T>.OkConsumed itemConsumed)
            {
                item = itemConsumed.Item1;
                next = itemConsumed.Item2;
                consumed = true;
            }
            else if (itemResult is Result<T>.FailEmpty itemFailEmpty)
            {
                // After items that consumed input, the failure is consumed too, so an enclosing
                // alternative does not backtrack over them.
                return consumed ? Result<FSharpList<T>>.NewFailConsumed(itemFailEmpty.Item1, itemFailEmpty.Item2) : Result<FSharpList<T>>.NewFailEmpty(itemFailEmpty.Item1, itemFailEmpty.Item2);
            }
            else
            {
                Result<T>.FailConsumed itemFailed = (Result<T>.FailConsumed)itemResult;
                return Result<FSharpList<T>>.NewFailConsumed(itemFailed.Item1, itemFailed.Item2);
            }

            // Pushes at the head: items a, b, c read in that order give acc [c; b; a].
            acc = FSharpList<T>.Cons(item, acc);
            state_0 = next.Item1;
            state_1 = next.Item2;
        }
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> manyTill<T, TEnd>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TEnd>> e)
    {
        // The loop starts from an empty accumulator; the list ManyTillParser returns is then
        // passed through ManyTillFinisher by a bind.
        FSharpList<T> acc = FSharpList<T>.Empty;
        return op_GreaterGreaterEquals<FSharpList<T>, FSharpList<T>>(new ManyTillParser<T, TEnd>(f, e, acc), ManyTillFinisher<T>.Instance);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> many1<T>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f)
    {
        // One f is required before many f; ConsHeadTail joins the first value onto the list of the
        // rest.
        return op_BarGreaterGreater<Tuple<T, FSharpList<T>>, FSharpList<T>>(op_DotGreaterGreaterDot<T, FSharpList<T>>(f, many<T>(f)), ConsHeadTail<T>.Instance);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> sepBy1<T, TSep>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSep>> sep)
    {
        // The first item stands alone and every later one must follow sep, whose value
        // op_GreaterGreaterDot drops; SepByOneMapper combines the first item with the list.
        return op_BarGreaterGreater<Tuple<T, FSharpList<T>>, FSharpList<T>>(
            op_DotGreaterGreaterDot<T, FSharpList<T>>(f, many<T>(op_GreaterGreaterDot<TSep, T>(sep, f))),
            SepByOneMapper<T>.Instance);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> sepBy2<T, TSep>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSep>> sep)
    {
        // many1 here means a separator and a second item are required, so a single item with no
        // separator does not match.
        return op_BarGreaterGreater<Tuple<T, FSharpList<T>>, FSharpList<T>>(
            op_DotGreaterGreaterDot<T, FSharpList<T>>(f, many1<T>(op_GreaterGreaterDot<TSep, T>(sep, f))),
            SepByTwoMapper<T>.Instance);
    }

    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> sepBy<T, TSep>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSep>> sep)
    {
        // Wrapping sepBy1 in opt makes the list optional, and OptionToListDefault turns the option
        // into the list result.
        return op_BarGreaterGreater<FSharpOption<FSharpList<T>>, FSharpList<T>>(opt<FSharpList<T>>(sepBy1<T, TSep>(f, sep)), OptionToListDefault<T>.Instance);
    }

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> sepEndBy1Try<T, TSep>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSep>> sep)
    {
        // Each separator-item pair is wrapped in pTry before many, and the final opt(sep) reads a
        // separator after the last pair; its value is dropped, so only the list is kept.
        return op_DotGreaterGreater<FSharpList<T>, FSharpOption<TSep>>(
            op_BarGreaterGreater<Tuple<T, FSharpList<T>>, FSharpList<T>>(
                op_DotGreaterGreaterDot<T, FSharpList<T>>(f, many<T>(pTry<T>(op_GreaterGreaterDot<TSep, T>(sep, f)))),
                SepEndByMapper<T>.Instance),
            opt<TSep>(sep));
    }

    internal static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> sepEndByTry<T, TSep>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> f, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSep>> sep)
    {
        // Same shape as sepBy but over the trailing-separator form, with OptionalListFallback
        // turning the option into the list.
        return op_BarGreaterGreater<FSharpOption<FSharpList<T>>, FSharpList<T>>(opt<FSharpList<T>>(sepEndBy1Try<T, TSep>(f, sep)), OptionalListFallback<T>.Instance);
    }
}
