/*
 * Parsers here are F# function objects that take a state made of the input string and a pair of
 * ints and return a Result with four cases: success or failure, each marked as having consumed
 * input or not. Each class captures the parsers or values it needs in public fields, and classes
 * that capture nothing share one static Instance. Choice, attempt and look-ahead decide what to do
 * by switching on these four cases. Repetition builds its list by binding a fresh many<a>(Source)
 * to a closure that puts each parsed item in front of the rest of the list.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class Parser
{
    internal sealed partial class ThenContinuation<a, b> : FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>>>
    {
        /// <summary>
        /// Stores the parser given here in Inner so that it can be used later, after a value of
        /// type a arrives.
        /// </summary>
        internal ThenContinuation(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> inner)
        {
            Inner = inner;
        }
    }

    /// <summary>
    /// Takes the second value of a pair and adds it to a first value captured earlier. The finished
    /// tuple is returned through preturn, and no further input is read.
    /// </summary>
    [Serializable]
    internal sealed class PairReturner<a, b> : FSharpFunc<b, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Tuple<a, b>>>>
    {
        /// <summary>
        /// The first element of every pair this closure builds.
        /// </summary>
        public a Value;

        internal PairReturner(a value)
        {
            Value = value;
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Tuple<a, b>>> Invoke(b second)
        {
            return preturn<Tuple<a, b>>(new Tuple<a, b>(Value, second));
        }
    }

    [Serializable]
    internal sealed partial class PairWithParser<a, b> : FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Tuple<a, b>>>>
    {
        /// <summary>
        /// The parser whose result becomes the second element of the pair.
        /// </summary>
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> Second;

        internal PairWithParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> second)
        {
            Second = second;
        }
    }

    /// <summary>
    /// Returns Item1 of a pair without reading input. It captures nothing, so all uses share
    /// Instance.
    /// </summary>
    [Serializable]
    internal sealed class FirstItemSelector<a, b> : FSharpFunc<Tuple<a, b>, a>
    {
        internal FirstItemSelector()
        {
        }

        public override a Invoke(Tuple<a, b> pair)
        {
            return pair.Item1;
        }

        internal static readonly FirstItemSelector<a, b> Instance = new FirstItemSelector<a, b>();
    }

    /// <summary>
    /// Returns Item2 of a pair without reading input. It captures nothing, so all uses share
    /// Instance.
    /// </summary>
    [Serializable]
    internal sealed class SecondItemSelector<a, b> : FSharpFunc<Tuple<a, b>, b>
    {
        internal SecondItemSelector()
        {
        }

        public override b Invoke(Tuple<a, b> pair)
        {
            return pair.Item2;
        }

        internal static readonly SecondItemSelector<a, b> Instance = new SecondItemSelector<a, b>();
    }

    /// <summary>
    /// Runs First, and tries Second only if First failed without consuming input. If First
    /// succeeded, or failed after consuming input, its result is returned as it is.
    /// </summary>
    [Serializable]
    internal sealed class AlternativeParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> First;
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Second;

        internal AlternativeParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> first, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> second)
        {
            First = first;
            Second = second;
        }

        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> state)
        {
            Result<a> firstResult = First.Invoke(state);
            if (firstResult is Result<a>.FailEmpty firstFailure)
            {
                // Second starts from the same state First was given, so neither branch sees input
                // that the other one read.
                Result<a> secondResult = Second.Invoke(state);
                if (secondResult is Result<a>.FailEmpty secondFailure)
                {
                    // Both failed empty, so the two messages are joined and the position reported
                    // is Second's. For example, "digit" and "letter" become "digit or letter".
                    return Result<a>.NewFailEmpty(string.Concat(firstFailure.item1, " or ", secondFailure.item1), secondFailure.item2);
                }
                // A success from Second, or a failure after consuming input, is returned without
                // being changed.
                return secondResult;
            }
            return firstResult;
        }
    }

    /// <summary>
    /// Throws away the char it is given. F# represents unit as null, so returning null gives a unit
    /// result.
    /// </summary>
    [Serializable]
    internal sealed class IgnoreChar : FSharpFunc<char, Unit>
    {
        internal IgnoreChar()
        {
        }

        public override Unit Invoke(char ignored)
        {
            return null;
        }

        internal static readonly IgnoreChar Instance = new IgnoreChar();
    }

    [Serializable]
    internal sealed class IsNotLineBreak : FSharpFunc<char, bool>
    {
        internal IsNotLineBreak()
        {
        }

        /// <summary>
        /// True for every char except '\n' and '\r'. For example, '\t' gives true and '\r' gives
        /// false.
        /// </summary>
        public override bool Invoke(char c)
        {
            return c != '\n' && c != '\r';
        }

        internal static readonly IsNotLineBreak Instance = new IsNotLineBreak();
    }

    /// <summary>
    /// Fails at once without consuming input. The stored msg is reported at the current position,
    /// and the input string is never read.
    /// </summary>
    [Serializable]
    internal sealed class FailParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        public string msg;

        internal FailParser(string msg)
        {
            this.msg = msg;
        }

        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> state)
        {
            Tuple<int, int> position = state.Item2;
            return Result<a>.NewFailEmpty(msg, position);
        }
    }

    [Serializable]
    internal sealed class AttemptParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Source;

        internal AttemptParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> source)
        {
            Source = source;
        }

        /// <summary>
        /// Turns a failure that consumed input into an empty failure, so an enclosing
        /// AlternativeParser will still try its second branch.
        /// </summary>
        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> st)
        {
            Result<a> result = Source.Invoke(st);
            if (result is Result<a>.FailConsumed failure)
            {
                // The message and the position where the failure happened are both kept. Only the
                // consumed flag changes.
                return Result<a>.NewFailEmpty(failure.item1, failure.item2);
            }
            // Every success, even one that consumed input, is passed on unchanged.
            return result;
        }
    }

    [Serializable]
    internal sealed class LookAheadStringParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>
    {
        public string Text;

        internal LookAheadStringParser(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Checks whether the input begins with Text, without consuming it. An empty Text always
        /// matches, because String.StartsWith returns true for an empty string.
        /// </summary>
        public override Result<Unit> Invoke(Tuple<string, Tuple<int, int>> state)
        {
            string input = state.Item1;
            Tuple<int, int> position = state.Item2;
            if (input.StartsWith(Text))
            {
                // On a match it returns a state with the same string and position. Tuple equality
                // compares the components, so a later check treats this state as unchanged.
                return Result<Unit>.NewOkEmpty(null, new Tuple<string, Tuple<int, int>>(input, position));
            }
            // On no match, Text itself is the failure message, reported at the current position.
            return Result<Unit>.NewFailEmpty(Text, position);
        }
    }

    [Serializable]
    internal sealed class LookAheadParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Source;

        internal LookAheadParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> source)
        {
            Source = source;
        }

        /// <summary>
        /// Runs Source to test whether it would match here. The value and any input Source consumed
        /// are thrown away.
        /// </summary>
        public override Result<Unit> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string input = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            Tuple<string, Tuple<int, int>> state = new Tuple<string, Tuple<int, int>>(input, position);
            Result<a> result = Source.Invoke(state);
            switch (result)
            {
                case Result<a>.FailEmpty failEmpty:
                    // Both kinds of failure come back as empty failures at the starting position.
                    // Source's message is kept, but the position where it failed is not.
                    return Result<Unit>.NewFailEmpty(failEmpty.item1, position);
                case Result<a>.FailConsumed failConsumed:
                    return Result<Unit>.NewFailEmpty(failConsumed.item1, position);
                default:
                    // Any success gives unit and the original state, so the parse continues from
                    // where this parser started.
                    return Result<Unit>.NewOkEmpty(null, state);
            }
        }
    }

    [Serializable]
    internal sealed class LookAheadWithParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Source;

        internal LookAheadWithParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> source)
        {
            Source = source;
        }

        /// <summary>
        /// Like LookAheadParser, but a success keeps Source's value. Whatever input Source read is
        /// still not consumed.
        /// </summary>
        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string input = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            Tuple<string, Tuple<int, int>> state = new Tuple<string, Tuple<int, int>>(input, position);
            Result<a> result = Source.Invoke(state);
            switch (result)
            {
                case Result<a>.OkConsumed okConsumed:
                    // A success that consumed input is changed to an empty success at the original
                    // state.
                    return Result<a>.NewOkEmpty(okConsumed.item1, state);
                case Result<a>.FailEmpty failEmpty:
                    // Failures are reported at the starting position and never count as consumed,
                    // so an enclosing choice can still try its other branch.
                    return Result<a>.NewFailEmpty(failEmpty.item1, position);
                case Result<a>.FailConsumed failConsumed:
                    return Result<a>.NewFailEmpty(failConsumed.item1, position);
                default:
                    Result<a>.OkEmpty okEmpty = (Result<a>.OkEmpty)result;
                    return Result<a>.NewOkEmpty(okEmpty.item1, state);
            }
        }
    }

    /// <summary>
    /// Unpacks a nested pair ((x, y), z) and calls the curried three-argument function as Curried x
    /// y z.
    /// </summary>
    [Serializable]
    internal sealed class Pipe3Mapper<a, b, c, d> : FSharpFunc<Tuple<Tuple<a, b>, c>, d>
    {
        public FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, d>>> Curried;

        internal Pipe3Mapper(FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, d>>> curried)
        {
            Curried = curried;
        }

        public override d Invoke(Tuple<Tuple<a, b>, c> tupledArg)
        {
            Tuple<a, b> pair = tupledArg.Item1;
            c third = tupledArg.Item2;
            // InvokeFast passes all three arguments in one call instead of applying them one at a
            // time.
            return FSharpFunc<a, b>.InvokeFast<c, d>(Curried, pair.Item1, pair.Item2, third);
        }
    }

    /// <summary>
    /// A two-argument closure that forwards to op_LessBarGreater. It captures nothing, so all uses
    /// share Instance.
    /// </summary>
    [Serializable]
    internal sealed class ChoiceOperatorInvoker<a> : OptimizedClosures.FSharpFunc<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>>
    {
        internal ChoiceOperatorInvoker()
        {
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Invoke(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> first, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> second)
        {
            return op_LessBarGreater<a>(first, second);
        }

        internal static readonly ChoiceOperatorInvoker<a> Instance = new ChoiceOperatorInvoker<a>();
    }

    [Serializable]
    internal sealed class PrefixApplier<a> : FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>>
    {
        public FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>> Prefix;

        internal PrefixApplier(FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>> prefix)
        {
            Prefix = prefix;
        }

        /// <summary>
        /// Gives the captured Prefix function and the value to ApplyPrefix, and returns the parser
        /// that ApplyPrefix builds.
        /// </summary>
        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Invoke(a value)
        {
            return ApplyPrefix<a>(Prefix, value);
        }
    }

    [Serializable]
    internal sealed class PrefixParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Inner;

        internal PrefixParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> inner)
        {
            Inner = inner;
        }

        /// <summary>
        /// Rebuilds the state tuple from its parts and runs Inner on it. Inner's result is returned
        /// unchanged.
        /// </summary>
        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string input = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Inner.Invoke(new Tuple<string, Tuple<int, int>>(input, position));
        }
    }

    /// <summary>
    /// Conses the captured head onto the list it receives, and returns the result through preturn.
    /// </summary>
    [Serializable]
    internal sealed class PrependToList<a> : FSharpFunc<FSharpList<a>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>>>
    {
        public a x;

        internal PrependToList(a x)
        {
            this.x = x;
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> Invoke(FSharpList<a> xs)
        {
            return preturn<FSharpList<a>>(FSharpList<a>.Cons(x, xs));
        }
    }

    /// <summary>
    /// Returns the captured list through preturnConsumed, together with the current input and
    /// position. ManyParser uses it for items that consumed input, so the rest of the repetition
    /// can still succeed empty.
    /// </summary>
    [Serializable]
    internal sealed class ConsumedListReturner<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>>
    {
        public FSharpList<a> x;

        internal ConsumedListReturner(FSharpList<a> x)
        {
            this.x = x;
        }

        public override Result<FSharpList<a>> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string input = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return preturnConsumed<FSharpList<a>>(x, input, position);
        }
    }

    [Serializable]
    internal sealed class PrependListParser<a> : FSharpFunc<FSharpList<a>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>>>
    {
        public a x;

        internal PrependListParser(a x)
        {
            this.x = x;
        }

        /// <summary>
        /// Conses the captured item onto the rest of the list, then returns a parser that delivers
        /// that list through ConsumedListReturner.
        /// </summary>
        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> Invoke(FSharpList<a> xs)
        {
            FSharpList<a> list = FSharpList<a>.Cons(x, xs);
            return new ConsumedListReturner<a>(list);
        }
    }

    [Serializable]
    internal sealed class ManyParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Source;

        internal ManyParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> source)
        {
            Source = source;
        }

        /// <summary>
        /// Runs Source once. If that succeeds, the rest of the list is parsed by a new
        /// many&lt;a&gt;(Source) inside this same call, so each item adds more nested calls. For
        /// example, a one-digit Source on "12x" reads '1', then '2', stops with an empty failure at
        /// 'x', and returns ['1'; '2'].
        /// </summary>
        public override Result<FSharpList<a>> Invoke(Tuple<string, Tuple<int, int>> state)
        {
            Result<a> result = Source.Invoke(state);
            switch (result)
            {
                case Result<a>.OkConsumed okConsumed:
                    // The item consumed input, so the rest is parsed from the state after it.
                    // PrependListParser then puts this item in front of the rest.
                    return op_GreaterGreaterEquals<FSharpList<a>, FSharpList<a>>(many<a>(Source), new PrependListParser<a>(okConsumed.item1)).Invoke(okConsumed.item2);
                case Result<a>.FailEmpty _:
                    // An empty failure ends the repetition with an empty list at the unchanged
                    // state, so zero items is a valid result.
                    return Result<FSharpList<a>>.NewOkEmpty(FSharpList<a>.Empty, state);
                case Result<a>.FailConsumed failConsumed:
                    // A failure after consuming input ends the whole repetition as a failure.
                    // Items parsed before it are lost.
                    return Result<FSharpList<a>>.NewFailConsumed(failConsumed.item1, failConsumed.item2);
                default:
                    // A success that leaves the state where it was would give the same result in
                    // every later round, so it ends the repetition like an empty failure.
                    Result<a>.OkEmpty okEmpty = (Result<a>.OkEmpty)result;
                    // Tuple.Equals compares the components, so a new state with the same string
                    // and position also stops the loop. In that case the value from this round is
                    // dropped.
                    if (okEmpty.item2.Equals(state))
                        return Result<FSharpList<a>>.NewOkEmpty(FSharpList<a>.Empty, state);
                    // The success moved the state without counting as consumed. The repetition
                    // goes on from the new state and uses preturn rather than preturnConsumed.
                    return op_GreaterGreaterEquals<FSharpList<a>, FSharpList<a>>(many<a>(Source), new PrependToList<a>(okEmpty.item1)).Invoke(okEmpty.item2);
            }
        }
    }

    [Serializable]
    internal sealed class ManyTillParser<a, b> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> First;
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> Second;
        /// <summary>
        /// The items collected so far. They are passed on to manyTillRev along with both parsers.
        /// </summary>
        public FSharpList<a> acc;

        internal ManyTillParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> first, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> second, FSharpList<a> acc)
        {
            First = first;
            Second = second;
            this.acc = acc;
        }

        /// <summary>
        /// Unpacks the state and hands it to manyTillRev, together with the accumulator and the two
        /// captured parsers.
        /// </summary>
        public override Result<FSharpList<a>> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string input = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return manyTillRev<a, b>(acc, First, Second, input, position);
        }
    }

    [Serializable]
    internal sealed class ManyTillFinisher<a> : FSharpFunc<FSharpList<a>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>>>
    {
        internal ManyTillFinisher()
        {
        }

        /// <summary>
        /// Reverses the collected list and returns it through preturn. A list built by consing each
        /// new item onto the front comes out in input order, for example [3; 2; 1] becomes [1; 2;
        /// 3].
        /// </summary>
        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<a>>> Invoke(FSharpList<a> x)
        {
            return preturn<FSharpList<a>>(ListModule.Reverse<a>(x));
        }

        internal static readonly ManyTillFinisher<a> Instance = new ManyTillFinisher<a>();
    }

    [Serializable]
    internal sealed class ConsHeadTail<a> : FSharpFunc<Tuple<a, FSharpList<a>>, FSharpList<a>>
    {
        internal ConsHeadTail()
        {
        }

        /// <summary>
        /// Conses the head onto the tail, for example (1, [2; 3]) gives [1; 2; 3]. It captures
        /// nothing, so all uses share Instance.
        /// </summary>
        public override FSharpList<a> Invoke(Tuple<a, FSharpList<a>> tupledArg)
        {
            a head = tupledArg.Item1;
            FSharpList<a> tail = tupledArg.Item2;
            return FSharpList<a>.Cons(head, tail);
        }

        internal static readonly ConsHeadTail<a> Instance = new ConsHeadTail<a>();
    }

    [Serializable]
    internal sealed class SepByOneMapper<a> : FSharpFunc<Tuple<a, FSharpList<a>>, FSharpList<a>>
    {
        internal SepByOneMapper()
        {
        }

        /// <summary>
        /// Does the same cons as ConsHeadTail, for example (1, [2; 3]) gives [1; 2; 3]. It has its
        /// own Instance.
        /// </summary>
        public override FSharpList<a> Invoke(Tuple<a, FSharpList<a>> tupledArg)
        {
            a head = tupledArg.Item1;
            FSharpList<a> tail = tupledArg.Item2;
            return FSharpList<a>.Cons(head, tail);
        }

        internal static readonly SepByOneMapper<a> Instance = new SepByOneMapper<a>();
    }

    [Serializable]
    internal sealed class SepByTwoMapper<a> : FSharpFunc<Tuple<a, FSharpList<a>>, FSharpList<a>>
    {
        internal SepByTwoMapper()
        {
        }

        /// <summary>
        /// Does the same cons as ConsHeadTail, for example (1, [2; 3]) gives [1; 2; 3]. It has its
        /// own Instance.
        /// </summary>
        public override FSharpList<a> Invoke(Tuple<a, FSharpList<a>> tupledArg)
        {
            a head = tupledArg.Item1;
            FSharpList<a> tail = tupledArg.Item2;
            return FSharpList<a>.Cons(head, tail);
        }

        internal static readonly SepByTwoMapper<a> Instance = new SepByTwoMapper<a>();
    }

    [Serializable]
    internal sealed class OptionToListDefault<a> : FSharpFunc<FSharpOption<FSharpList<a>>, FSharpList<a>>
    {
        internal OptionToListDefault()
        {
        }

        /// <summary>
        /// F# represents None as null, so a missing option gives an empty list and Some gives its
        /// list.
        /// </summary>
        public override FSharpList<a> Invoke(FSharpOption<FSharpList<a>> option)
        {
            if (option != null)
            {
                return option.Value;
            }
            return FSharpList<a>.Empty;
        }

        internal static readonly OptionToListDefault<a> Instance = new OptionToListDefault<a>();
    }

    [Serializable]
    internal sealed class SepEndByMapper<a> : FSharpFunc<Tuple<a, FSharpList<a>>, FSharpList<a>>
    {
        internal SepEndByMapper()
        {
        }

        /// <summary>
        /// Does the same cons as ConsHeadTail, for example (1, [2; 3]) gives [1; 2; 3]. It has its
        /// own Instance.
        /// </summary>
        public override FSharpList<a> Invoke(Tuple<a, FSharpList<a>> tupledArg)
        {
            a head = tupledArg.Item1;
            FSharpList<a> tail = tupledArg.Item2;
            return FSharpList<a>.Cons(head, tail);
        }

        internal static readonly SepEndByMapper<a> Instance = new SepEndByMapper<a>();
    }

    [Serializable]
    internal sealed class OptionalListFallback<a> : FSharpFunc<FSharpOption<FSharpList<a>>, FSharpList<a>>
    {
        internal OptionalListFallback()
        {
        }

        /// <summary>
        /// F# represents None as null, so None gives an empty list and Some gives the list it
        /// holds.
        /// </summary>
        public override FSharpList<a> Invoke(FSharpOption<FSharpList<a>> option)
        {
            if (option != null)
            {
                return option.Value;
            }
            return FSharpList<a>.Empty;
        }

        internal static readonly OptionalListFallback<a> Instance = new OptionalListFallback<a>();
    }
}
