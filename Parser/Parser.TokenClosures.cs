/*
 * Holds small closure objects for a parser-combinator library; each is an FSharpFunc subclass that
 * either runs a parser over a state tuple (an input string plus a pair of ints) or is a plain
 * helper over chars, tuples and lists. Parsers with settings keep them in public fields set by the
 * constructor. Their Invoke unpacks the tuple and forwards the string and the int pair, with those
 * fields, to helpers such as skipUntil, manyUntil and pstringkw. Classes that hold no fields
 * expose a static Instance to reuse instead of allocating. SepByParser combines several of them:
 * it builds a separator-led element parser and a delimiter, runs them through ManyUntilParser2,
 * and lets ConsParser put the first element in front.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class Parser
{
    /// <summary>
    /// Parser closure that keeps an element parser and a delimiter parser, and on each call hands
    /// both, with the unpacked state, to skipUntil; the list it returns is whatever skipUntil
    /// produces.
    /// </summary>
    internal sealed class SkipUntilParser<T> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> Element;

        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim;

        internal SkipUntilParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim)
        {
            Element = p;
            this.delim = delim;
        }

        public override Result<FSharpList<T>> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            // The tuple is split because skipUntil takes the string and the int pair as separate
            // arguments.
            return skipUntil<T>(Element, delim, st, ps);
        }
    }

    /// <summary>
    /// Derives from OptimizedClosures.FSharpFunc with two arguments, so F# callers can pass the
    /// nesting count and the state in one call instead of applying them one at a time; both go
    /// unchanged to delimOrNesting.
    /// </summary>
    internal sealed class NestedCommentParser : OptimizedClosures.FSharpFunc<int, Tuple<string, Tuple<int, int>>, Result<Unit>>
    {
        internal NestedCommentParser()
        {
        }

        public override Result<Unit> Invoke(int nesting, Tuple<string, Tuple<int, int>> tupledArg)
        {
            return delimOrNesting(nesting, tupledArg);
        }

        internal static readonly NestedCommentParser Instance = new NestedCommentParser();
    }

    /// <summary>
    /// Runs manyUntil with anyChar as the element and the stored delim as the stop; each item is
    /// Unit, so the resulting list holds no characters and says only how many items were read.
    /// </summary>
    internal sealed class AnyCharsUntilParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<Unit>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim;

        internal AnyCharsUntilParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim)
        {
            this.delim = delim;
        }

        public override Result<FSharpList<Unit>> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return manyUntil<Unit>(anyChar, delim, st, ps);
        }
    }

    /// <summary>
    /// Maps any list of Unit to Unit and drops it; F# represents the unit value as null, which is
    /// why Invoke returns null.
    /// </summary>
    internal sealed class DiscardUnitListFunc : FSharpFunc<FSharpList<Unit>, Unit>
    {
        internal DiscardUnitListFunc()
        {
        }

        public override Unit Invoke(FSharpList<Unit> _arg1)
        {
            return null;
        }

        internal static readonly DiscardUnitListFunc Instance = new DiscardUnitListFunc();
    }

    /// <summary>
    /// Identity on Unit: the input and the output are both the null unit value.
    /// </summary>
    internal sealed class IgnoreUnitFunc : FSharpFunc<Unit, Unit>
    {
        internal IgnoreUnitFunc()
        {
        }

        public override Unit Invoke(Unit _arg1)
        {
            return null;
        }

        internal static readonly IgnoreUnitFunc Instance = new IgnoreUnitFunc();
    }

    /// <summary>
    /// Skips zero or more line comments, block comments and whitespace, and returns an empty string
    /// with the state after them. It fails only when many reports FailConsumed.
    /// </summary>
    internal sealed class SkipWhitespaceAndComments : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal SkipWhitespaceAndComments()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> st)
        {
            // Alternatives are tried in the order line comment, block comment, whitespace;
            // commentMultiline() is called on every Invoke rather than stored.
            Result<FSharpList<Unit>> result = many<Unit>(op_LessBarGreater<Unit>(op_LessBarGreater<Unit>(commentLine, commentMultiline()), whiteSpace)).Invoke(st);
            if (result.IsOkEmpty)
            {
                Result<FSharpList<Unit>>.OkEmpty okEmpty = (Result<FSharpList<Unit>>.OkEmpty)result;
                // The list of Unit items is dropped; the result text is the empty string and item2
                // is the state to continue from.
                return Result<string>.NewOkEmpty("", okEmpty.item2);
            }
            else if (result.IsOkConsumed)
            {
                Result<FSharpList<Unit>>.OkConsumed okConsumed = (Result<FSharpList<Unit>>.OkConsumed)result;
                // OkConsumed is reported as OkEmpty with the advanced state, so callers see this
                // skip as not having consumed input even when it moved forward.
                return Result<string>.NewOkEmpty("", okConsumed.item2);
            }
            else if (result.IsFailEmpty)
            {
                // A failure that consumed nothing becomes success at the unchanged input st, so
                // zero items is accepted; the FailEmpty payload is dropped.
                return Result<string>.NewOkEmpty("", st);
            }
            else
            {
                Result<FSharpList<Unit>>.FailConsumed failConsumed = (Result<FSharpList<Unit>>.FailConsumed)result;
                // A failure after consuming input is passed on, keeping its item1 and item2.
                return Result<string>.NewFailConsumed(failConsumed.item1, failConsumed.item2);
            }
        }

        internal static readonly SkipWhitespaceAndComments Instance = new SkipWhitespaceAndComments();
    }

    /// <summary>
    /// Variant built with many1: it needs at least one comment or whitespace item.
    /// </summary>
    internal sealed class SkipWhitespaceAndCommentsAtLeastOne : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal SkipWhitespaceAndCommentsAtLeastOne()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> st)
        {
            // Uses many1, and the result is handled as in SkipWhitespaceAndComments except for the
            // FailEmpty case.
            Result<FSharpList<Unit>> result = many1<Unit>(op_LessBarGreater<Unit>(op_LessBarGreater<Unit>(commentLine, commentMultiline()), whiteSpace)).Invoke(st);
            if (result.IsOkEmpty)
            {
                Result<FSharpList<Unit>>.OkEmpty okEmpty = (Result<FSharpList<Unit>>.OkEmpty)result;
                return Result<string>.NewOkEmpty("", okEmpty.item2);
            }
            else if (result.IsOkConsumed)
            {
                Result<FSharpList<Unit>>.OkConsumed okConsumed = (Result<FSharpList<Unit>>.OkConsumed)result;
                // As in SkipWhitespaceAndComments, consumption is hidden: the caller gets OkEmpty
                // positioned after the skipped items.
                return Result<string>.NewOkEmpty("", okConsumed.item2);
            }
            else if (result.IsFailEmpty)
            {
                // A FailEmpty from many1 means no item was found, so it stays a failure.
                Result<FSharpList<Unit>>.FailEmpty failEmpty = (Result<FSharpList<Unit>>.FailEmpty)result;
                return Result<string>.NewFailEmpty(failEmpty.item1, failEmpty.item2);
            }
            else
            {
                Result<FSharpList<Unit>>.FailConsumed failConsumed = (Result<FSharpList<Unit>>.FailConsumed)result;
                // A failure after consuming input keeps its item1 and item2 and stays
                // FailConsumed.
                return Result<string>.NewFailConsumed(failConsumed.item1, failConsumed.item2);
            }
        }

        internal static readonly SkipWhitespaceAndCommentsAtLeastOne Instance = new SkipWhitespaceAndCommentsAtLeastOne();
    }

    /// <summary>
    /// Returns the first part of a pair, e.g. ("a", 1) gives "a"; the second part is ignored.
    /// </summary>
    internal sealed class FirstItemSelector2<T1, T2> : FSharpFunc<Tuple<T1, T2>, T1>
    {
        internal FirstItemSelector2()
        {
        }

        public override T1 Invoke(Tuple<T1, T2> tupledArg)
        {
            return tupledArg.Item1;
        }

        internal static readonly FirstItemSelector2<T1, T2> Instance = new FirstItemSelector2<T1, T2>();
    }

    /// <summary>
    /// Returns the second part of a pair, e.g. ("a", 1) gives 1.
    /// </summary>
    internal sealed class SecondItemSelector2<T1, T2> : FSharpFunc<Tuple<T1, T2>, T2>
    {
        internal SecondItemSelector2()
        {
        }

        public override T2 Invoke(Tuple<T1, T2> tupledArg)
        {
            return tupledArg.Item2;
        }

        internal static readonly SecondItemSelector2<T1, T2> Instance = new SecondItemSelector2<T1, T2>();
    }

    /// <summary>
    /// Uses char.IsLetter, so any Unicode letter passes: 'x' and 'é' give true, '1' and '_' give
    /// false.
    /// </summary>
    internal sealed class IsLetterChar : FSharpFunc<char, bool>
    {
        internal IsLetterChar()
        {
        }

        public override bool Invoke(char c)
        {
            return char.IsLetter(c);
        }

        internal static readonly IsLetterChar Instance = new IsLetterChar();
    }

    /// <summary>
    /// Accepts Unicode letters and digits, underscore and apostrophe, so every character of x1,
    /// my_var and x' passes, while '-' and '.' give false.
    /// </summary>
    internal sealed class IsIdentifierChar : FSharpFunc<char, bool>
    {
        internal IsIdentifierChar()
        {
        }

        public override bool Invoke(char c)
        {
            return char.IsLetter(c) || char.IsDigit(c) || c == '_' || c == '\'';
        }

        internal static readonly IsIdentifierChar Instance = new IsIdentifierChar();
    }

    /// <summary>
    /// Joins a pair of strings in order; string.Concat treats a null part as empty, so (null, "b")
    /// gives "b" and ("a", "b") gives "ab".
    /// </summary>
    internal sealed class ConcatStringsFunc : FSharpFunc<Tuple<string, string>, string>
    {
        internal ConcatStringsFunc()
        {
        }

        public override string Invoke(Tuple<string, string> tupledArg)
        {
            string x = tupledArg.Item1;
            string y = tupledArg.Item2;
            return string.Concat(x, y);
        }

        internal static readonly ConcatStringsFunc Instance = new ConcatStringsFunc();
    }

    /// <summary>
    /// Continuation that takes a word already read and returns a parser: failParser with the
    /// message "Keyword found" if listContains finds the word in keywords, otherwise preturn of the
    /// word unchanged.
    /// </summary>
    internal sealed class NonKeywordParser : FSharpFunc<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>>
    {
        /// <summary>
        /// Set once by the constructor and checked on every Invoke.
        /// </summary>
        public FSharpList<string> keywords;

        internal NonKeywordParser(FSharpList<string> keywords)
        {
            this.keywords = keywords;
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Invoke(string x)
        {
            // No input is read here; only the word passed in is tested, and the returned parser
            // decides success or failure.
            if (listContains<string>(x, keywords))
            {
                return failParser<string>("Keyword found");
            }
            return preturn<string>(x);
        }
    }

    /// <summary>
    /// Matches the stored Keyword at the current state through pstringkw and returns its result as
    /// is.
    /// </summary>
    internal sealed class KeywordMatcher : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        public string Keyword;

        internal KeywordMatcher(string s)
        {
            Keyword = s;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw(Keyword, st, ps);
        }
    }

    /// <summary>
    /// Same behavior as KeywordMatcher; only the class name and constructor parameter name differ.
    /// </summary>
    internal sealed class KeywordMatcherAlt : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        public string Keyword;

        internal KeywordMatcherAlt(string s)
        {
            Keyword = s;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw(Keyword, st, ps);
        }
    }

    /// <summary>
    /// Same behavior as KeywordMatcher, storing the string passed as l.
    /// </summary>
    internal sealed class KeywordMatcherL : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        public string Keyword;

        internal KeywordMatcherL(string l)
        {
            Keyword = l;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw(Keyword, st, ps);
        }
    }

    /// <summary>
    /// Same behavior as KeywordMatcher, storing the string passed as r.
    /// </summary>
    internal sealed class KeywordMatcherR : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        public string Keyword;

        internal KeywordMatcherR(string r)
        {
            Keyword = r;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw(Keyword, st, ps);
        }
    }

    /// <summary>
    /// Given a parser p, returns a parser that runs First, then p, then Second.
    /// </summary>
    internal sealed class SequenceParser<T> : FSharpFunc<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> First;

        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Second;

        internal SequenceParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> first, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> second)
        {
            First = first;
            Second = second;
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> Invoke(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p)
        {
            // op_GreaterGreaterDot<string, T> pairs First with p, and op_DotGreaterGreater<T,
            // string> adds Second; Invoke's return type shows that p's T is the result kept, so
            // the string results of First and Second are dropped.
            return op_DotGreaterGreater<T, string>(op_GreaterGreaterDot<string, T>(First, p), Second);
        }
    }

    /// <summary>
    /// Maps any value to unit (null), discarding it; SepByParser uses it to turn the TSepEnd result
    /// of its delimiter into Unit.
    /// </summary>
    internal sealed class IgnoreResultFunc<T> : FSharpFunc<T, Unit>
    {
        internal IgnoreResultFunc()
        {
        }

        public override Unit Invoke(T _arg1)
        {
            return null;
        }

        internal static readonly IgnoreResultFunc<T> Instance = new IgnoreResultFunc<T>();
    }

    /// <summary>
    /// Same shape as SkipUntilParser but forwards Element and delim to manyUntil, so the list it
    /// returns comes from manyUntil.
    /// </summary>
    internal sealed class ManyUntilParser2<T> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> Element;

        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim;

        internal ManyUntilParser2(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> p, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim)
        {
            Element = p;
            this.delim = delim;
        }

        public override Result<FSharpList<T>> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return manyUntil<T>(Element, delim, st, ps);
        }
    }

    /// <summary>
    /// Bind continuation holding an already-parsed Head; given the rest of the list it returns a
    /// parser that reads nothing and succeeds via preturn with Head in front, e.g. Head 1 and xs
    /// [2; 3] give [1; 2; 3].
    /// </summary>
    internal sealed class ConsParser<T> : FSharpFunc<FSharpList<T>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>>>
    {
        public T Head;

        internal ConsParser(T x)
        {
            Head = x;
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<T>>> Invoke(FSharpList<T> xs)
        {
            return preturn<FSharpList<T>>(FSharpList<T>.Cons(Head, xs));
        }
    }

    /// <summary>
    /// Continuation that receives the first element x, already parsed, and returns a parser for the
    /// elements that follow up to the end marker, producing x followed by them.
    /// </summary>
    internal sealed class SepByParser<TElement, TSepEnd, TSep> : FSharpFunc<TElement, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<TElement>>>>
    {
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TElement>> Element;

        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSepEnd>> sepEnd;

        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSep>> sep;

        internal SepByParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TElement>> p, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSepEnd>> sepEnd, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TSep>> sep)
        {
            Element = p;
            this.sepEnd = sepEnd;
            this.sep = sep;
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpList<TElement>>> Invoke(TElement x)
        {
            // Each later element is sep, then Element, then spaces; by the type arguments,
            // op_GreaterGreaterGreaterGreater drops sep's result and op_DotGreaterGreater drops
            // spaces' result, leaving TElement.
            FSharpFunc<Tuple<string, Tuple<int, int>>, Result<TElement>> p =
                op_DotGreaterGreater<TElement, string>(op_GreaterGreaterGreaterGreater<TSep, TElement>(sep, Element), spaces);

            // The stop parser has two alternatives: sepEnd alone, and sep followed by sepEnd
            // wrapped in pTry. Either result is mapped to Unit by IgnoreResultFunc, matching the
            // Unit delimiter type ManyUntilParser2 takes.
            FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> delim =
                op_BarGreaterGreater<TSepEnd, Unit>(
                    op_LessBarGreater<TSepEnd>(sepEnd, pTry<TSepEnd>(op_GreaterGreaterGreaterGreater<TSep, TSepEnd>(sep, sepEnd))),
                    IgnoreResultFunc<TSepEnd>.Instance);

            // op_GreaterGreaterEquals feeds the list read by ManyUntilParser2 to ConsParser, so x
            // ends up first: for x = a and later elements b and c the result is [a; b; c].
            return op_GreaterGreaterEquals<FSharpList<TElement>, FSharpList<TElement>>(
                new ManyUntilParser2<TElement>(p, delim),
                new ConsParser<TElement>(x));
        }
    }

    /// <summary>
    /// Matches the text "[" with pstringkw at the current state.
    /// </summary>
    internal sealed class OpenBracketParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal OpenBracketParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw("[", st, ps);
        }

        internal static readonly OpenBracketParser Instance = new OpenBracketParser();
    }

    /// <summary>
    /// Matches the text "]" with pstringkw at the current state.
    /// </summary>
    internal sealed class CloseBracketParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal CloseBracketParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw("]", st, ps);
        }

        internal static readonly CloseBracketParser Instance = new CloseBracketParser();
    }

    /// <summary>
    /// Matches the text ";" with pstringkw at the current state.
    /// </summary>
    internal sealed class SemicolonParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal SemicolonParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw(";", st, ps);
        }

        internal static readonly SemicolonParser Instance = new SemicolonParser();
    }

    /// <summary>
    /// Same behavior as OpenBracketParser, in a separate class with its own Instance.
    /// </summary>
    internal sealed class OpenBracketTokenParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal OpenBracketTokenParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw("[", st, ps);
        }

        internal static readonly OpenBracketTokenParser Instance = new OpenBracketTokenParser();
    }

    /// <summary>
    /// Same behavior as CloseBracketParser, in a separate class with its own Instance.
    /// </summary>
    internal sealed class CloseBracketTokenParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal CloseBracketTokenParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw("]", st, ps);
        }

        internal static readonly CloseBracketTokenParser Instance = new CloseBracketTokenParser();
    }

    /// <summary>
    /// Same behavior as SemicolonParser, in a separate class with its own Instance.
    /// </summary>
    internal sealed class SemicolonTokenParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal SemicolonTokenParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw(";", st, ps);
        }

        internal static readonly SemicolonTokenParser Instance = new SemicolonTokenParser();
    }

    /// <summary>
    /// Matches the text "," with pstringkw at the current state.
    /// </summary>
    internal sealed class CommaParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal CommaParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw(",", st, ps);
        }

        internal static readonly CommaParser Instance = new CommaParser();
    }

    /// <summary>
    /// Wraps one value in a one-item list by consing it onto Empty, e.g. 5 gives [5].
    /// </summary>
    internal sealed class SingletonListFunc<T> : FSharpFunc<T, FSharpList<T>>
    {
        internal SingletonListFunc()
        {
        }

        public override FSharpList<T> Invoke(T v)
        {
            return FSharpList<T>.Cons(v, FSharpList<T>.Empty);
        }

        internal static readonly SingletonListFunc<T> Instance = new SingletonListFunc<T>();
    }

    /// <summary>
    /// Like IsIdentifierChar without underscore and apostrophe: 'a' and '7' give true, '_' and '\''
    /// give false.
    /// </summary>
    internal sealed class IsAlphanumericChar : FSharpFunc<char, bool>
    {
        internal IsAlphanumericChar()
        {
        }

        public override bool Invoke(char x)
        {
            return char.IsLetter(x) || char.IsDigit(x);
        }

        internal static readonly IsAlphanumericChar Instance = new IsAlphanumericChar();
    }

    /// <summary>
    /// Matches the text "#" with pstringkw at the current state.
    /// </summary>
    internal sealed class HashParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        internal HashParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string st = tupledArg.Item1;
            Tuple<int, int> ps = tupledArg.Item2;
            return pstringkw("#", st, ps);
        }

        internal static readonly HashParser Instance = new HashParser();
    }

    /// <summary>
    /// Accepts hex digit characters: 'b', 'F' and '9' give true, 'g' and 'G' give false.
    /// </summary>
    internal sealed class IsHexDigitChar : FSharpFunc<char, bool>
    {
        internal IsHexDigitChar()
        {
        }

        public override bool Invoke(char x)
        {
            // Letters are checked against the ranges a to f and A to F explicitly, so other
            // letters are rejected.
            bool isHexLetter = ('a' <= x && x <= 'f') || ('A' <= x && x <= 'F');
            // Digits are tested with char.IsDigit, which accepts any Unicode decimal digit, not
            // only '0' to '9'.
            return isHexLetter || char.IsDigit(x);
        }

        internal static readonly IsHexDigitChar Instance = new IsHexDigitChar();
    }
}
