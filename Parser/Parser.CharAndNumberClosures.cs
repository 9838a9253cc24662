/*
 * Defines small function objects for a parser in which each parser takes a pair of (remaining
 * input, (line, column)) and returns a Result whose tag is 0 for OkEmpty, 1 for OkConsumed, 2 for
 * FailEmpty and any other value for FailConsumed. Some closures fold lists of curried operators
 * over a starting value, and some turn optional strings or characters into text. Others are result
 * constructors handed to do_guarded and do_such_that as continuations. The wrapping parsers run an
 * inner parser first, copy any failure into the new result type, and on success keep track of
 * whether input was consumed. The rest match a letter or one given character, skip characters by a
 * predicate, or build lists through manyUntil.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;

/// <summary>
/// A small monadic parser combinator.
/// </summary>
public static partial class Parser
{	
	/// <summary>
	/// Takes a pair that contains an init value (a) and a list of pairs that
	/// contain (an operator in curried form and a a) and iteratively applies
	/// the operators to their preceeding a values, with the init value (a) as
	/// the first value.
	///
	/// Example:
	/// Keeping the whole example general, a would have to be some kind of
	/// number, so all operations available on that specific type are supported.
	/// Let init = 1:
	/// (1,[(+,1);(*,2)]) = ((1 + 1) * 2)
	///
	/// </summary>
	internal sealed class CurriedApply<T> : OptimizedClosures.FSharpFunc<T, Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T>, T> {
		/// <summary>
		/// One fold step, with the accumulator as the left operand: for accumulator 10 and the pair
		/// (-, 3), the result is 10 - 3 = 7, not 3 - 10. InvokeFast applies the curried operator to
		/// both arguments, in a single call when it is an optimized two-argument closure.
		/// </summary>
		public override T Invoke(T x, Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T> tupledArg) => FSharpFunc<T, T>.InvokeFast(tupledArg.Item1, x, tupledArg.Item2);
		/// <summary>
		/// The closure holds no state, so one shared instance for each T serves every fold.
		/// </summary>
		internal static readonly CurriedApply<T> Instance = new CurriedApply<T>();
	}
	internal sealed class FoldSteps<T> : FSharpFunc<Tuple<T, FSharpList<Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T>>>, T> {
		public override T Invoke(Tuple<T, FSharpList<Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T>>> tupledArg) {
			// ListModule.Fold walks the list from left to right and threads the running value
			// through CurriedApply. An empty list returns the initial value unchanged, so (5, [])
			// gives 5.
			return ListModule.Fold(Parser.CurriedApply<T>.Instance, tupledArg.Item1, tupledArg.Item2);
		}
		internal static readonly FoldSteps<T> Instance = new FoldSteps<T>();
	}
	internal sealed class CurriedApplyAlt<T> : OptimizedClosures.FSharpFunc<T, Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T>, T> {
		/// <summary>
		/// Computes exactly what CurriedApply.Invoke computes: the operator applied to the
		/// accumulator and then to the pair's value.
		/// </summary>
		public override T Invoke(T x, Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T> tupledArg) => FSharpFunc<T, T>.InvokeFast(tupledArg.Item1, x, tupledArg.Item2);
		internal static readonly CurriedApplyAlt<T> Instance = new CurriedApplyAlt<T>();
	}
	internal sealed class FoldStepsAlt<T> : FSharpFunc<Tuple<T, FSharpList<Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T>>>, T> {
		public override T Invoke(Tuple<T, FSharpList<Tuple<FSharpFunc<T, FSharpFunc<T, T>>, T>>> tupledArg) {
			// Same fold as FoldSteps but stepping through CurriedApplyAlt, so both give equal
			// results for equal input.
			return ListModule.Fold(Parser.CurriedApplyAlt<T>.Instance, tupledArg.Item1, tupledArg.Item2);
		}
		internal static readonly FoldStepsAlt<T> Instance = new FoldStepsAlt<T>();
	}
	/// <summary>
	/// F# represents None as null, so None gives "" and any Some, even Some "", gives "-".
	/// </summary>
	internal sealed class DashIfPresent : FSharpFunc<FSharpOption<string>, string> {
		public override string Invoke(FSharpOption<string> _arg1) {
			if (_arg1 == null)
			{
				return "";
			}
			else
			{
				return "-";
			}
		}
		internal static readonly DashIfPresent Instance = new DashIfPresent();
	}
	internal sealed class ValueOrEmpty : FSharpFunc<FSharpOption<string>, string> {
		public override string Invoke(FSharpOption<string> _arg1) {
			// None (null) gives "" and Some s gives s itself, so the result is never null unless
			// the option holds null.
			if (_arg1 == null)
			{
				return "";
			}
			else
			{
				return _arg1.Value;
			}
		}
		internal static readonly ValueOrEmpty Instance = new ValueOrEmpty();
	}
	/// <summary>
	/// Continuation for do_guarded in the OkEmpty case: it rebuilds OkEmpty from the value and the
	/// (remaining input, position) pair, so a mapped parser that consumed nothing still reports
	/// OkEmpty.
	/// </summary>
	internal sealed class OkEmptyResult<T> : FSharpFunc<Tuple<T, Tuple<string, Tuple<int,int>>>, Result<T>> {
		public override Result<T> Invoke(Tuple<T, Tuple<string, Tuple<int,int>>> tupledArg) {
			var x = tupledArg.Item1;
			var rem2 = tupledArg.Item2;
			return Parser.Result<T>.NewOkEmpty(x, rem2);
		}
		internal static readonly OkEmptyResult<T> Instance = new OkEmptyResult<T>();
	}
	/// <summary>
	/// Continuation for the consumed case, so success after consuming input stays OkConsumed once
	/// mapped.
	/// </summary>
	internal sealed class OkConsumedResult<T> : FSharpFunc<Tuple<T, Tuple<string, Tuple<int,int>>>, Result<T>> {
		public override Result<T> Invoke(Tuple<T, Tuple<string, Tuple<int,int>>> tupledArg) {
			var x = tupledArg.Item1;
			var rem2 = tupledArg.Item2;
			return Parser.Result<T>.NewOkConsumed(x, rem2);
		}
		internal static readonly OkConsumedResult<T> Instance = new OkConsumedResult<T>();
	}
	internal sealed class MapResult<T, TSource> : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> {
		/// <summary>
		/// Turns text into the result value; its input is a string, not the source parser's TSource
		/// value.
		/// </summary>
		public FSharpFunc<string, T> Transform;
		public FSharpFunc<Tuple<string, Tuple<int,int>>, Result<TSource>> Source;
		internal MapResult(FSharpFunc<string, T> m, FSharpFunc<Tuple<string, Tuple<int,int>>, Result<TSource>> f) {
			this.Transform = m;
			this.Source = f;
		}
		/// <summary>
		/// Runs Source once on the same input and position, then branches on the tag so that empty
		/// and consumed outcomes keep their kind.
		/// </summary>
		public override Result<T> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var inp = tupledArg.Item1;
			var pos = tupledArg.Item2;
			var result = this.Source.Invoke(new Tuple<string, Tuple<int,int>>(inp, pos));
			switch (result.Tag) {
			case 0:
				{
					var okEmpty = (Result<TSource>.OkEmpty)result;
					var rem2 = okEmpty.item2;
					// Only the original input, the remaining input and the new position reach
					// do_guarded, and the TSource value is dropped. For input "42abc" with "abc"
					// left over, those two strings are what do_guarded works from.
					return Parser.do_guarded(inp, rem2.Item1, rem2.Item2, this.Transform, Parser.OkEmptyResult<T>.Instance);
				}
			case 1:
				{
					var okConsumed = (Result<TSource>.OkConsumed)result;
					var rem2 = okConsumed.item2;
					return Parser.do_guarded(inp, rem2.Item1, rem2.Item2, this.Transform, Parser.OkConsumedResult<T>.Instance);
				}
			case 2:
				{
					var failEmpty = (Result<TSource>.FailEmpty)result;
					// A failure is copied field by field into a new Result<T>, because a
					// Result<TSource> case cannot be returned as a Result<T>. Transform is not
					// called.
					return Parser.Result<T>.NewFailEmpty(failEmpty.item1, failEmpty.item2);
				}
			default:
				{
					var failConsumed = (Result<TSource>.FailConsumed)result;
					return Parser.Result<T>.NewFailConsumed(failConsumed.item1, failConsumed.item2);
				}
			}
		}
	}
	internal sealed class ParseInteger : FSharpFunc<string, int> {
		/// <summary>
		/// Uses the F# integer conversion, which throws an exception for text that is not a valid
		/// Int32 or that lies outside its range.
		/// </summary>
		public override int Invoke(string value) => LanguagePrimitives.ParseInt32(value);
		internal static readonly ParseInteger Instance = new ParseInteger();
	}
	internal sealed class ParseFloat : FSharpFunc<string, double> {
		/// <summary>
		/// Underscores are removed first, so "1_000.5e2" parses as 100050. NumberStyles.Float
		/// allows a sign, a decimal point, an exponent and surrounding white space but no thousands
		/// separators, and InvariantCulture makes '.' the decimal point. A null value stays null,
		/// and Double.Parse then throws.
		/// </summary>
		public override double Invoke(string value) => Double.Parse(((value != null) ? value.Replace("_", "") : null), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
		internal static readonly ParseFloat Instance = new ParseFloat();
	}
	internal sealed class OkEmptyResultAlt<T> : FSharpFunc<Tuple<T, Tuple<string, Tuple<int,int>>>, Result<T>> {
		public override Result<T> Invoke(Tuple<T, Tuple<string, Tuple<int,int>>> tupledArg) {
			var x = tupledArg.Item1;
			var rem2 = tupledArg.Item2;
			return Parser.Result<T>.NewOkEmpty(x, rem2);
		}
		internal static readonly OkEmptyResultAlt<T> Instance = new OkEmptyResultAlt<T>();
	}
	/// <summary>
	/// Paired with OkEmptyResultAlt in the OkEmpty branch of SatisfyingParser, so do_such_that gets
	/// constructors of the empty kind for both outcomes.
	/// </summary>
	internal sealed class FailEmptyFactory<T> : OptimizedClosures.FSharpFunc<Tuple<int, int>, string, Result<T>> {
		public override Result<T> Invoke(Tuple<int, int> pos, string message) => Parser.mk_failEmpty<T>(pos, message);
		internal static readonly FailEmptyFactory<T> Instance = new FailEmptyFactory<T>();
	}
	internal sealed class OkConsumedResultAlt<T> : FSharpFunc<Tuple<T, Tuple<string, Tuple<int,int>>>, Result<T>> {
		public override Result<T> Invoke(Tuple<T, Tuple<string, Tuple<int,int>>> tupledArg) {
			var x = tupledArg.Item1;
			var rem2 = tupledArg.Item2;
			return Parser.Result<T>.NewOkConsumed(x, rem2);
		}
		internal static readonly OkConsumedResultAlt<T> Instance = new OkConsumedResultAlt<T>();
	}
	/// <summary>
	/// Paired with OkConsumedResultAlt in the consumed branch, so a failure built there is
	/// FailConsumed and records that input was already used.
	/// </summary>
	internal sealed class FailConsumedFactory<T> : OptimizedClosures.FSharpFunc<Tuple<int, int>, string, Result<T>> {
		public override Result<T> Invoke(Tuple<int, int> pos, string message) => Parser.mk_failConsumed<T>(pos, message);
		internal static readonly FailConsumedFactory<T> Instance = new FailConsumedFactory<T>();
	}
	internal sealed class SatisfyingParser<T> : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> {
		/// <summary>
		/// Test applied by do_such_that to the value that Source parsed.
		/// </summary>
		public FSharpFunc<T, bool> pred;
		public FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> Source;
		internal SatisfyingParser(FSharpFunc<T, bool> pred, FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> f) {
			this.pred = pred;
			this.Source = f;
		}
		public override Result<T> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var inp = tupledArg.Item1;
			var pos = tupledArg.Item2;
			var result = this.Source.Invoke(new Tuple<string, Tuple<int,int>>(inp, pos));
			switch (result.Tag) {
			case 0:
				{
					var okEmpty = (Result<T>.OkEmpty)result;
					var rem2 = okEmpty.item2;
					// do_such_that receives the value, the original input, the remaining input,
					// the new position and the starting position pos, plus ok and fail
					// constructors of the same kind as Source's success.
					return Parser.do_such_that(this.pred, okEmpty.item1, inp, rem2.Item1, rem2.Item2, pos, Parser.OkEmptyResultAlt<T>.Instance, Parser.FailEmptyFactory<T>.Instance);
				}
			case 1:
				{
					var okConsumed = (Result<T>.OkConsumed)result;
					var rem2 = okConsumed.item2;
					return Parser.do_such_that(this.pred, okConsumed.item1, inp, rem2.Item1, rem2.Item2, pos, Parser.OkConsumedResultAlt<T>.Instance, Parser.FailConsumedFactory<T>.Instance);
				}
			case 2:
				{
					var failEmpty = (Result<T>.FailEmpty)result;
					// Source failures keep their two fields as they are, and the predicate is
					// never consulted.
					return Parser.Result<T>.NewFailEmpty(failEmpty.item1, failEmpty.item2);
				}
			default:
				{
					var failConsumed = (Result<T>.FailConsumed)result;
					return Parser.Result<T>.NewFailConsumed(failConsumed.item1, failConsumed.item2);
				}
			}
		}
	}
	/// <summary>
	/// Char.IsLetter also accepts non-ASCII letters, such as 'é' or 'ж', not only a to z.
	/// </summary>
	internal sealed class LetterParser : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<char>> {
		public override Result<char> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var inp = tupledArg.Item1;
			var pos = tupledArg.Item2;
			var col = pos.Item2;
			var line = pos.Item1;
			var pos2 = new Tuple<int,int>(line, col);
			// Empty input or a first character that is not a letter fails without consuming, at
			// the original position, with "a letter" as the message.
			if (inp.Length > 0 && Char.IsLetter(inp[0]))
			{
				if (inp.StartsWith("\n"))
				{
					var rest = inp.Substring(1);
					var l2 = line + 1;
					var nextPos = new Tuple<int,int>(l2, 0);
					return Parser.Result<char>.NewOkConsumed('\n', new Tuple<string, Tuple<int,int>>(rest, nextPos));
				}
				else if (inp.StartsWith("\r\n"))
				{
					var rest = inp.Substring(2);
					var l3 = line + 1;
					var nextPos = new Tuple<int,int>(l3, 0);
					return Parser.Result<char>.NewOkConsumed('\n', new Tuple<string, Tuple<int,int>>(rest, nextPos));
				}
				else if (inp.StartsWith("\r"))
				{
					var rest = inp.Substring(1);
					var l4 = line + 1;
					var nextPos = new Tuple<int,int>(l4, 0);
					return Parser.Result<char>.NewOkConsumed('\n', new Tuple<string, Tuple<int,int>>(rest, nextPos));
				}
				else
				{
					// Consumes one character and leaves the rest: "ab" yields 'a' with "b"
					// remaining, and the position is the result of add_cols with a count of 1.
					return Parser.Result<char>.NewOkConsumed(inp[0], new Tuple<string, Tuple<int,int>>(inp.Substring(1), Parser.add_cols(1, pos2)));
				}
			}
			else
			{
				return Parser.mk_failEmpty<char>(pos2, "a letter");
			}
		}
		internal static readonly LetterParser Instance = new LetterParser();
	}
	internal sealed class CharParser : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<char>> {
		/// <summary>
		/// The single character this instance accepts, so each distinct character needs its own
		/// CharParser.
		/// </summary>
		public char Expected;
		internal CharParser(char c) {
			this.Expected = c;
		}
		public override Result<char> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var inp = tupledArg.Item1;
			var pos = tupledArg.Item2;
			// Only the exact expected character matches; a line break moves to the next row.
			if (inp.Length > 0 && inp[0] == this.Expected)
			{
				// The new position comes from move applied to the one-character consumed text
				// instead of a fixed column step.
				return Parser.Result<char>.NewOkConsumed(inp[0], new Tuple<string, Tuple<int,int>>(inp.Substring(1), Parser.move(inp.Substring(0, 1), pos)));
			}
			else
			{
				// The expected character becomes the failure message, so an error on 'x' names "x".
				return Parser.mk_failEmpty<char>(pos, this.Expected.ToString());
			}
		}
	}
	internal sealed class CharToString : FSharpFunc<char, string> {
		public override string Invoke(char value) {
			// The one-character string of the value.
			return value.ToString();
		}
		internal static readonly CharToString Instance = new CharToString();
	}
	/// <summary>
	/// Maps each character in order. With CharToString, ['a'; 'b'] becomes ["a"; "b"], and
	/// JoinStrings then turns that into "ab".
	/// </summary>
	internal sealed class MapCharsToStrings : FSharpFunc<FSharpList<char>, FSharpList<string>> {
		public FSharpFunc<char, string> mapping;
		internal MapCharsToStrings(FSharpFunc<char, string> mapping) {
			this.mapping = mapping;
		}
		public override FSharpList<string> Invoke(FSharpList<char> list) {
			return ListModule.Map(this.mapping, list);
		}
	}
	internal sealed class JoinStrings : FSharpFunc<FSharpList<string>, string> {
		public override string Invoke(FSharpList<string> strings) {
			// An empty separator concatenates the strings in list order, and an empty list gives
			// "".
			return String.Join("", strings);
		}
		internal static readonly JoinStrings Instance = new JoinStrings();
	}
	internal sealed class IsWhiteSpaceChar : FSharpFunc<char, bool> {
		public override bool Invoke(char c) {
			// Char.IsWhiteSpace is true for spaces, tabs, '\r', '\n' and other Unicode space and
			// separator characters.
			return Char.IsWhiteSpace(c);
		}
		internal static readonly IsWhiteSpaceChar Instance = new IsWhiteSpaceChar();
	}
	internal sealed class SkipCharParser : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<Unit>> {
		public FSharpFunc<char, bool> pred;
		internal SkipCharParser(FSharpFunc<char, bool> pred) {
			this.pred = pred;
		}
		public override Result<Unit> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var rem = tupledArg.Item1;
			var pos = tupledArg.Item2;
			// All the work is in skipChar, which receives the stored predicate and the current
			// input and position on every run.
			return Parser.skipChar(this.pred, rem, pos);
		}
	}
	internal sealed class AlwaysTrue : FSharpFunc<char, bool> {
		public override bool Invoke(char _arg1) {
			// Accepts every character.
			return true;
		}
		internal static readonly AlwaysTrue Instance = new AlwaysTrue();
	}
	internal sealed class SkipCharParserAlt : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<Unit>> {
		public FSharpFunc<char, bool> pred;
		internal SkipCharParserAlt(FSharpFunc<char, bool> pred) {
			this.pred = pred;
		}
		public override Result<Unit> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var rem = tupledArg.Item1;
			var pos = tupledArg.Item2;
			// Same delegation as SkipCharParser.Invoke, with its own stored predicate.
			return Parser.skipChar(this.pred, rem, pos);
		}
	}
	internal sealed class ForwardUnitParser : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<Unit>> {
		public override Result<Unit> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var rem = tupledArg.Item1;
			var pos = tupledArg.Item2;
			// Delegates to lineSeparator on every call rather than capturing it, so it may be
			// assigned after this instance is created.
			return Parser.lineSeparator.Invoke(new Tuple<string, Tuple<int,int>>(rem, pos));
		}
		internal static readonly ForwardUnitParser Instance = new ForwardUnitParser();
	}
	internal sealed class ManyUntilParser<T> : FSharpFunc<Tuple<string, Tuple<int,int>>, Result<FSharpList<T>>> {
		public FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> Element;
		public FSharpFunc<Tuple<string, Tuple<int,int>>, Result<Unit>> delim;
		internal ManyUntilParser(FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> p, FSharpFunc<Tuple<string, Tuple<int,int>>, Result<Unit>> delim) {
			this.Element = p;
			this.delim = delim;
		}
		public override Result<FSharpList<T>> Invoke(Tuple<string, Tuple<int,int>> tupledArg) {
			var inp = tupledArg.Item1;
			var pos = tupledArg.Item2;
			// Keeps no state between runs; each run calls manyUntil with the element parser, the
			// Unit-result delimiter and the current input and position.
			return Parser.manyUntil(this.Element, this.delim, inp, pos);
		}
	}
	internal sealed class ConsPrepender<T> : FSharpFunc<FSharpList<T>, FSharpFunc<Tuple<string, Tuple<int,int>>, Result<FSharpList<T>>>> {
		public T Head;
		internal ConsPrepender(T x) {
			this.Head = x;
		}
		public override FSharpFunc<Tuple<string, Tuple<int,int>>, Result<FSharpList<T>>> Invoke(FSharpList<T> xs) {
			// Puts Head in front of the list that was parsed later, so the first element leads the
			// result: Head 'a' with ['b'; 'c'] gives ['a'; 'b'; 'c'], wrapped by preturn.
			return Parser.preturn(FSharpList<T>.Cons(this.Head, xs));
		}
	}
	internal sealed class ListBuilder<T> : FSharpFunc<T, FSharpFunc<Tuple<string, Tuple<int,int>>, Result<FSharpList<T>>>> {
		public FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> Element;
		public FSharpFunc<Tuple<string, Tuple<int,int>>, Result<Unit>> delim;
		internal ListBuilder(FSharpFunc<Tuple<string, Tuple<int,int>>, Result<T>> p, FSharpFunc<Tuple<string, Tuple<int,int>>, Result<Unit>> delim) {
			this.Element = p;
			this.delim = delim;
		}
		/// <summary>
		/// Called once the first element x is known. A new ManyUntilParser and a new ConsPrepender
		/// are made on each call, because x differs from call to call.
		/// </summary>
		public override FSharpFunc<Tuple<string, Tuple<int,int>>, Result<FSharpList<T>>> Invoke(T x) {
			var p = this.Element;
			var delim = this.delim;
			// op_GreaterGreaterEquals is the compiled name of >>=. The list from the manyUntil
			// parser is the input that ConsPrepender receives, and ConsPrepender adds x at the
			// front.
			return Parser.op_GreaterGreaterEquals(new Parser.ManyUntilParser<T>(p, delim), new Parser.ConsPrepender<T>(x));
		}
	}
}
