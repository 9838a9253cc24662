/*
 * Defines the closure objects behind the parser primitives. Each parser is an FSharpFunc that
 * takes a state made of the remaining text and a (row, column) position, and returns a Result in
 * one of four cases: OkEmpty, OkConsumed, FailEmpty or FailConsumed. Leaf parsers (newline, end of
 * input, satisfy, many-satisfy and literal string) read the front of the text and advance the
 * position, mostly through move. Combinators such as BindParser, LabelErrorParser and
 * OptionalParser wrap other parsers and rewrite their Result cases, and whether input was consumed
 * decides how a failure spreads. Closures with no captured data share one static Instance, while
 * the rest keep their predicate, parser or value in public fields set by the constructor.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Parser
{
    public abstract partial class ParserResult<a> : IEquatable<ParserResult<a>>, IStructuralEquatable, IComparable<ParserResult<a>>, IComparable, IStructuralComparable
    {
        public partial class Success : ParserResult<a>
        {
            /// <summary>
            /// Exposes the Success case's third item, a pair of ints; the mapping attribute records
            /// it as field 2 of union case 0.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            [DebuggerNonUserCode]
            public Tuple<int, int> Item3 => this.item3;
        }

        /// <summary>
        /// Failure is union case 1 of ParserResult and carries three strings; the debugger shows it
        /// through FailureDebugView and the __DebugDisplay text instead of the raw fields.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(ParserResult<>.FailureDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Failure : ParserResult<a>
        {
            /// <summary>
            /// The backing fields are hidden from the debugger, so only the Item properties of the
            /// debug view are listed.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item3;
            /// <summary>
            /// Stores the three strings as given; nothing is checked, so any of them may be null.
            /// </summary>
            [DebuggerNonUserCode]
            internal Failure(string item1, string item2, string item3)
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            /// <summary>
            /// Read-only accessors for the three strings; the mapping numbers mark case 1 with
            /// field positions 0, 1 and 2, in that order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public string Item1 => this.item1;

            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public string Item2 => this.item2;

            [CompilationMapping(SourceConstructFlags.Field, 1, 2)]
            [DebuggerNonUserCode]
            public string Item3 => this.item3;
        }

        /// <summary>
        /// Presents a Success to the debugger as its three items, read straight from the internal
        /// fields of the wrapped object.
        /// </summary>
        [SpecialName]
        internal class SuccessDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ParserResult<a>.Success _obj;

            [DebuggerNonUserCode]
            public SuccessDebugView(ParserResult<a>.Success obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public a Item1 => this._obj.item1;

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [DebuggerNonUserCode]
            public string Item2 => this._obj.item2;

            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            [DebuggerNonUserCode]
            public Tuple<int, int> Item3 => this._obj.item3;
        }

        /// <summary>
        /// Presents a Failure to the debugger as its three strings, read straight from the internal
        /// fields of the wrapped object.
        /// </summary>
        [SpecialName]
        internal class FailureDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ParserResult<a>.Failure _obj;

            [DebuggerNonUserCode]
            public FailureDebugView(ParserResult<a>.Failure obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public string Item1 => this._obj.item1;

            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public string Item2 => this._obj.item2;

            [CompilationMapping(SourceConstructFlags.Field, 1, 2)]
            [DebuggerNonUserCode]
            public string Item3 => this._obj.item3;
        }
    }

    /// <summary>
    /// Turns a parser state into a FailEmpty whose two items are the state's text and position,
    /// passed through unchanged; it captures nothing, so the one shared Instance serves every use.
    /// </summary>
    [Serializable]
    internal sealed class FailEmptyFunction<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        [DebuggerNonUserCode]
        internal FailEmptyFunction()
        {
        }

        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            return Parser.Result<a>.NewFailEmpty(tupledArg.Item1, tupledArg.Item2);
        }

        internal static readonly FailEmptyFunction<a> Instance = new Parser.FailEmptyFunction<a>();
    }

    /// <summary>
    /// Same as FailEmptyFunction but yields FailConsumed, the case that records that input was used
    /// before the failure.
    /// </summary>
    [Serializable]
    internal sealed class FailConsumedFunction<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        [DebuggerNonUserCode]
        internal FailConsumedFunction()
        {
        }

        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            return Parser.Result<a>.NewFailConsumed(tupledArg.Item1, tupledArg.Item2);
        }

        internal static readonly FailConsumedFunction<a> Instance = new Parser.FailConsumedFunction<a>();
    }

    /// <summary>
    /// Maps a position to the start of the next row, for example (3, 7) to (4, 0); it captures
    /// nothing, so it is shared through Instance.
    /// </summary>
    [Serializable]
    internal sealed class NextRowFunction : FSharpFunc<Tuple<int, int>, Tuple<int, int>>
    {
        [DebuggerNonUserCode]
        internal NextRowFunction()
        {
        }

        public override Tuple<int, int> Invoke(Tuple<int, int> a)
        {
            // Adds one to Item1 of the position and starts Item2 again at column 0.
            return new Tuple<int, int>(a.Item1 + 1, 0);
        }

        internal static readonly NextRowFunction Instance = new Parser.NextRowFunction();
    }

    /// <summary>
    /// Runs the wrapped parser and, on failure, replaces the message with msg. The failure keeps
    /// its position and its kind, either consumed or empty. Success results pass through untouched.
    /// </summary>
    [Serializable]
    internal sealed class LabelErrorParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> parser;
        public string msg;

        [DebuggerNonUserCode]
        internal LabelErrorParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> parser, string msg)
        {
            this.parser = parser;
            this.msg = msg;
        }

        public override Result<a> Invoke(Tuple<string, Tuple<int, int>> st)
        {
            Result<a> res = parser.Invoke(st);
            // Two type tests split the failure kinds, and anything that is neither failure is
            // returned as it is.
            if (!(res is Parser.Result<a>.FailEmpty))
            {
                if (!(res is Parser.Result<a>.FailConsumed))
                {
                    return res;
                }
                var failConsumed = (Parser.Result<a>.FailConsumed)res;
                // Only the first item is swapped; failConsumed.item2 keeps the position where the
                // wrapped parser stopped.
                return Parser.Result<a>.NewFailConsumed(msg, failConsumed.item2);
            }

            var failEmpty = (Parser.Result<a>.FailEmpty)res;
            return Parser.Result<a>.NewFailEmpty(msg, failEmpty.item2);
        }
    }

    /// <summary>
    /// Accepts one line break in any of three forms and always yields '\n'. It moves to column 0 of
    /// the next row and does not use move.
    /// </summary>
    [Serializable]
    internal sealed class NewlineParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>>
    {
        [DebuggerNonUserCode]
        internal NewlineParser()
        {
        }

        public override Result<char> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            int column = position.Item2;
            int row = position.Item1;
            string rest;
            int nextRow;
            Tuple<int, int> pos;
            // The "\r\n" test has to come before the "\r" test. If "\r" were tried first, only the
            // carriage return would be consumed, and the "\n" left behind would be counted as a
            // second line break.
            if (text.StartsWith("\n"))
            {
                rest = text.Substring(1);
                nextRow = row + 1;
                pos = new Tuple<int, int>(nextRow, 0);
                return Parser.Result<char>.NewOkConsumed('\n', new Tuple<string, Tuple<int, int>>(rest, pos));
            }
            else if (text.StartsWith("\r\n"))
            {
                // Example: the text "\r\nx" at (3, 7) leaves the rest "x" at position (4, 0).
                rest = text.Substring(2);
                nextRow = row + 1;
                pos = new Tuple<int, int>(nextRow, 0);
                return Parser.Result<char>.NewOkConsumed('\n', new Tuple<string, Tuple<int, int>>(rest, pos));
            }
            else if (text.StartsWith("\r"))
            {
                rest = text.Substring(1);
                nextRow = row + 1;
                pos = new Tuple<int, int>(nextRow, 0);
                return Parser.Result<char>.NewOkConsumed('\n', new Tuple<string, Tuple<int, int>>(rest, pos));
            }
            else
            {
                // With no line break at the front, it fails without consuming and reports the
                // unchanged row and column with the expectation "linebreak".
                return Parser.mk_failEmpty<char>(new Tuple<int, int>(row, column), "linebreak");
            }
        }

        internal static readonly NewlineParser Instance = new Parser.NewlineParser();
    }

    [Serializable]
    internal sealed class EndOfInputParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>
    {
        [DebuggerNonUserCode]
        internal EndOfInputParser()
        {
        }

        /// <summary>
        /// Succeeds only when the text equals the empty string, returning OkEmpty with unit (null)
        /// and the same position. Any remaining text fails empty at pos, and a null text is not
        /// equal to "" either.
        /// </summary>
        public override Result<Unit> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> pos = tupledArg.Item2;
            if (string.Equals(text, ""))
            {
                return Parser.Result<Unit>.NewOkEmpty(null, new Tuple<string, Tuple<int, int>>("", pos));
            }
            return Parser.mk_failEmpty<Unit>(pos, "end of input");
        }

        internal static readonly EndOfInputParser Instance = new Parser.EndOfInputParser();
    }

    /// <summary>
    /// Matches a single character that pred accepts.
    /// </summary>
    [Serializable]
    internal sealed class SatisfyParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>>
    {
        public FSharpFunc<char, bool> pred;

        [DebuggerNonUserCode]
        internal SatisfyParser(FSharpFunc<char, bool> pred)
        {
            this.pred = pred;
        }

        public override Result<char> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> pos = tupledArg.Item2;
            // TryHead yields None (null) for empty text, so empty input is rejected before pred is
            // ever called.
            FSharpOption<char> head = SeqModule.TryHead(text);
            if (head == null)
            {
                // Empty input returns FailEmpty carrying the text and position exactly as
                // received.
                return Parser.Result<char>.NewFailEmpty(text, pos);
            }
            char value = head.Value;
            // On a match one character is consumed and the position moves past it through move (a
            // column, or a row for a line break); on a mismatch the state is left as it was.
            return this.pred.Invoke(value) ? Parser.Result<char>.NewOkConsumed(value, new Tuple<string, Tuple<int, int>>(text.Substring(1, text.Length - 1), Parser.move(text.Substring(0, 1), pos))) : Parser.Result<char>.NewFailEmpty(text, pos);
        }
    }

    /// <summary>
    /// Inverts pred. ManySatisfyParser uses it so that TryFindIndex stops at the first character
    /// pred rejects.
    /// </summary>
    [Serializable]
    internal sealed class NegatedPredicate : FSharpFunc<char, bool>
    {
        public FSharpFunc<char, bool> pred;

        [DebuggerNonUserCode]
        internal NegatedPredicate(FSharpFunc<char, bool> pred)
        {
            this.pred = pred;
        }

        public override bool Invoke(char x)
        {
            return !this.pred.Invoke(x);
        }
    }

    /// <summary>
    /// Matches the longest prefix whose characters all satisfy pred, which may be empty, so every
    /// branch below returns a success.
    /// </summary>
    [Serializable]
    internal sealed class ManySatisfyParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        public FSharpFunc<char, bool> pred;

        [DebuggerNonUserCode]
        internal ManySatisfyParser(FSharpFunc<char, bool> pred)
        {
            this.pred = pred;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> pos = tupledArg.Item2;
            // Example with a digit predicate: "123ab" gives index 3, so matched is "123" and rest
            // is "ab". None means pred accepted every character, or the text was empty.
            FSharpOption<int> firstMismatch = ArrayModule.TryFindIndex<char>(new Parser.NegatedPredicate(this.pred), text.ToCharArray());
            if (firstMismatch != null)
            {
                int value = firstMismatch.Value;
                string matched = text.Substring(0, value);
                string rest = text.Substring(value);
                // A zero-length match, for example "ab" with a digit predicate, is reported as
                // OkEmpty so that combinators see that nothing was consumed.
                if (matched.Length > 0)
                {
                    return Parser.Result<string>.NewOkConsumed(matched, new Tuple<string, Tuple<int, int>>(rest, Parser.move(matched, pos)));
                }
                return Parser.Result<string>.NewOkEmpty(matched, new Tuple<string, Tuple<int, int>>(rest, Parser.move(matched, pos)));
            }
            else
            {
                if (text.Length > 0)
                {
                    // The position moves past the match through move, e.g. "42" from column 5
                    // gives column 7.
                    return Parser.Result<string>.NewOkConsumed(text, new Tuple<string, Tuple<int, int>>("", Parser.move(text, pos)));
                }
                // Only empty text reaches here, giving OkEmpty with the empty string.
                return Parser.Result<string>.NewOkEmpty(text, new Tuple<string, Tuple<int, int>>("", Parser.move(text, pos)));
            }
        }
    }

    /// <summary>
    /// Like ManySatisfyParser but needs at least one matching character.
    /// </summary>
    [Serializable]
    internal sealed class Many1SatisfyParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        public FSharpFunc<char, bool> pred;

        [DebuggerNonUserCode]
        internal Many1SatisfyParser(FSharpFunc<char, bool> pred)
        {
            this.pred = pred;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string str = tupledArg.Item1;
            Tuple<int, int> pos = tupledArg.Item2;
            // Only the first character is tested here. Once it passes, manySatisfy matches at
            // least that character, so the delegated result is OkConsumed. The Length check stops
            // str[0] from being read on empty text.
            if (str.Length > 0 && this.pred.Invoke(str[0]))
            {
                return Parser.manySatisfy(this.pred).Invoke(new Tuple<string, Tuple<int, int>>(str, pos));
            }
            // Fails without consuming at the unchanged position; pred is not consulted beyond the
            // first character.
            return Parser.mk_failEmpty<string>(pos, "a string satisying a predicate");
        }
    }

    [Serializable]
    internal sealed class IsDigitPredicate : FSharpFunc<char, bool>
    {
        [DebuggerNonUserCode]
        internal IsDigitPredicate()
        {
        }

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not only '0' to '9'.
        /// </summary>
        public override bool Invoke(char a)
        {
            return char.IsDigit(a);
        }

        internal static readonly IsDigitPredicate Instance = new Parser.IsDigitPredicate();
    }

    [Serializable]
    internal sealed class IsDigitCharPredicate : FSharpFunc<char, bool>
    {
        [DebuggerNonUserCode]
        internal IsDigitCharPredicate()
        {
        }

        /// <summary>
        /// Same test as IsDigitPredicate, with its own shared Instance.
        /// </summary>
        public override bool Invoke(char a)
        {
            return char.IsDigit(a);
        }

        internal static readonly IsDigitCharPredicate Instance = new Parser.IsDigitCharPredicate();
    }

    /// <summary>
    /// Sequences two parsers: it runs First, then feeds its value and the state it left into Next
    /// to choose and run the second parser.
    /// </summary>
    [Serializable]
    internal sealed class BindParser<a, b> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> First;

        public FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>>> Next;

        [DebuggerNonUserCode]
        internal BindParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> p, FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>>> f)
        {
            this.First = p;
            this.Next = f;
        }

        public override Result<b> Invoke(Tuple<string, Tuple<int, int>> s)
        {
            Result<a> result = this.First.Invoke(s);
            // Consumption decides the case of the combined result. If First consumed input, the
            // combined result counts as consumed whatever Next returns.
            if (result is Parser.Result<a>.OkEmpty)
            {
                var okEmpty = (Parser.Result<a>.OkEmpty)result;
                // First succeeded without consuming, so Next's result is returned unchanged;
                // InvokeFast applies the curried Next to the value and the state in one call.
                return FSharpFunc<a, Tuple<string, Tuple<int, int>>>.InvokeFast<Result<b>>(this.Next, okEmpty.item1, okEmpty.item2);
            }
            if (result is Parser.Result<a>.OkConsumed)
            {
                var okConsumed = (Parser.Result<a>.OkConsumed)result;
                var result2 = FSharpFunc<a, Tuple<string, Tuple<int, int>>>.InvokeFast<Result<b>>(this.Next, okConsumed.item1, okConsumed.item2);
                // OkEmpty from Next is raised to OkConsumed, because First already took input.
                if (result2 is Parser.Result<b>.OkEmpty)
                {
                    var okEmpty2 = (Parser.Result<b>.OkEmpty)result2;
                    return Parser.Result<b>.NewOkConsumed(okEmpty2.item1, okEmpty2.item2);
                }

                if (result2 is Parser.Result<b>.OkConsumed)
                {
                    var okConsumed2 = (Parser.Result<b>.OkConsumed)result2;
                    return Parser.Result<b>.NewOkConsumed(okConsumed2.item1, okConsumed2.item2);
                }

                if (result2 is Parser.Result<b>.FailEmpty)
                {
                    var failEmpty = (Parser.Result<b>.FailEmpty)result2;
                    // For example, if a keyword matched and the parser chosen by Next then fails
                    // empty, the whole fails consumed, which marks that input was taken before the
                    // failure.
                    return Parser.Result<b>.NewFailConsumed(failEmpty.item1, failEmpty.item2);
                }

                var failConsumed = (Parser.Result<b>.FailConsumed)result2;
                return Parser.Result<b>.NewFailConsumed(failConsumed.item1, failConsumed.item2);
            }

            // First failed, so Next never runs. The failure is carried over to Result<b> with its
            // kind and both items kept.
            if (result is Parser.Result<a>.FailEmpty)
            {
                var failEmpty2 = (Parser.Result<a>.FailEmpty)result;
                return Parser.Result<b>.NewFailEmpty(failEmpty2.item1, failEmpty2.item2);
            }

            var failConsumed2 = (Parser.Result<a>.FailConsumed)result;
            return Parser.Result<b>.NewFailConsumed(failConsumed2.item1, failConsumed2.item2);
        }
    }

    [Serializable]
    internal sealed partial class PureParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>>
    {
        /// <summary>
        /// The value this parser hands back, captured at construction.
        /// </summary>
        public a Value;

        [DebuggerNonUserCode]
        internal PureParser(a x)
        {
            this.Value = x;
        }
    }

    [Serializable]
    internal sealed partial class MapContinuation<a, b> : FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>>>
    {
        /// <summary>
        /// The function from a to b held by this continuation.
        /// </summary>
        public FSharpFunc<a, b> Mapper;

        [DebuggerNonUserCode]
        internal MapContinuation(FSharpFunc<a, b> m)
        {
            this.Mapper = m;
        }
    }

    [Serializable]
    internal sealed partial class ConstantFunction<a, b> : FSharpFunc<a, b>
    {
        /// <summary>
        /// The value of type b captured at construction.
        /// </summary>
        public b Value;

        [DebuggerNonUserCode]
        internal ConstantFunction(b x)
        {
            this.Value = x;
        }
    }

    /// <summary>
    /// Continuation for a bind. Given a parsed value v and the state after it, it applies Mapper
    /// first to the current position and then to v. It then runs the parser preturn builds from
    /// that result on the same text and position.
    /// </summary>
    [Serializable]
    internal sealed class PositionedMap<a, b> : OptimizedClosures.FSharpFunc<a, Tuple<string, Tuple<int, int>>, Result<b>>
    {
        public FSharpFunc<Tuple<int, int>, FSharpFunc<a, b>> Mapper;

        [DebuggerNonUserCode]
        internal PositionedMap(FSharpFunc<Tuple<int, int>, FSharpFunc<a, b>> m)
        {
            this.Mapper = m;
        }

        public override Result<b> Invoke(a v, Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            // The position goes in first, so the mapper can attach where parsing stood, for
            // example (2, 4), to the value it builds.
            var r = FSharpFunc<Tuple<int, int>, a>.InvokeFast<b>(Mapper, position, v);
            var res = Parser.preturn<b>(r);
            return res.Invoke(new Tuple<string, Tuple<int, int>>(st, position));
        }
    }

    [Serializable]
    internal sealed class IgnoreCharFunction : FSharpFunc<char, Unit>
    {
        [DebuggerNonUserCode]
        internal IgnoreCharFunction()
        {
        }

        /// <summary>
        /// Discards any character and returns unit (null).
        /// </summary>
        public override Unit Invoke(char _arg1)
        {
            return null;
        }

        internal static readonly IgnoreCharFunction Instance = new Parser.IgnoreCharFunction();
    }

    /// <summary>
    /// Matches the literal str at the front of the text.
    /// </summary>
    [Serializable]
    internal sealed class StringParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        public string str;

        [DebuggerNonUserCode]
        internal StringParser(string str)
        {
            this.str = str;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> pos = tupledArg.Item2;
            // StartsWith is true for an empty str, so an empty literal always takes this branch.
            if (text.StartsWith(this.str))
            {
                // The position moves past the literal through move, so a literal that contains
                // line breaks moves down a row for each.
                return Parser.Result<string>.NewOkConsumed(this.str, new Tuple<string, Tuple<int, int>>(text.Substring(this.str.Length), Parser.move(this.str, pos)));
            }
            // On a mismatch it fails empty at the unchanged position. The expectation is the
            // literal wrapped in single quotes, for example 'let' for str "let".
            return Parser.mk_failEmpty<string>(pos, PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("'%s'")).Invoke(this.str));
        }
    }

    [Serializable]
    internal sealed class IgnoreStringFunction : FSharpFunc<string, Unit>
    {
        [DebuggerNonUserCode]
        internal IgnoreStringFunction()
        {
        }

        /// <summary>
        /// Discards any string and returns unit (null).
        /// </summary>
        public override Unit Invoke(string _arg1)
        {
            return null;
        }

        internal static readonly IgnoreStringFunction Instance = new Parser.IgnoreStringFunction();
    }

    [Serializable]
    internal sealed class SkipStringFactory : FSharpFunc<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>>
    {
        [DebuggerNonUserCode]
        internal SkipStringFactory()
        {
        }

        /// <summary>
        /// Exposes skipString as a function value, so a literal can be turned into its skip parser
        /// wherever an FSharpFunc is expected.
        /// </summary>
        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> Invoke(string a)
        {
            return Parser.skipString(a);
        }

        internal static readonly SkipStringFactory Instance = new Parser.SkipStringFactory();
    }

    /// <summary>
    /// Makes Inner optional: a success is wrapped in Some, and an empty failure becomes a success
    /// with None.
    /// </summary>
    [Serializable]
    internal sealed class OptionalParser<a> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpOption<a>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> Inner;

        [DebuggerNonUserCode]
        internal OptionalParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> f)
        {
            this.Inner = f;
        }

        public override Result<FSharpOption<a>> Invoke(Tuple<string, Tuple<int, int>> s)
        {
            Result<a> result = this.Inner.Invoke(s);
            // OkConsumed keeps its consumed state with the value wrapped in Some, and FailConsumed
            // is passed on, so a part that failed after taking input is not treated as absent.
            if (!(result is Parser.Result<a>.OkEmpty))
            {
                if (result is Parser.Result<a>.OkConsumed)
                {
                    var okConsumed = (Parser.Result<a>.OkConsumed)result;
                    return Result<FSharpOption<a>>.NewOkConsumed(FSharpOption<a>.Some(okConsumed.item1), okConsumed.item2);
                }
                if (result is Parser.Result<a>.FailConsumed)
                {
                    var failConsumed = (Parser.Result<a>.FailConsumed)result;
                    return Result<FSharpOption<a>>.NewFailConsumed(failConsumed.item1, failConsumed.item2);
                }
            }
            else
            {
                var okEmpty = (Parser.Result<a>.OkEmpty)result;
                // Inner succeeded without consuming, which still counts as present and gives Some
                // with the state it returned.
                return Parser.Result<FSharpOption<a>>.NewOkEmpty(FSharpOption<a>.Some(okEmpty.item1), okEmpty.item2);
            }
            // Only FailEmpty reaches here. It becomes OkEmpty with None (null) and the original
            // state s, so an absent optional part uses no input.
            return Parser.Result<FSharpOption<a>>.NewOkEmpty(null, s);
        }
    }

    [Serializable]
    internal sealed partial class ThenContinuation<a, b> : FSharpFunc<a, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>>>
    {
        /// <summary>
        /// The parser this continuation holds.
        /// </summary>
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<b>> Inner;
    }
}
