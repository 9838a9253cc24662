/*
 * Defines the two result unions of the parser combinators. Result<a> is what each parser step
 * returns: OkEmpty and OkConsumed carry the value and a pair of the remaining text with its (row,
 * column) position, while FailEmpty and FailConsumed carry a message and the position of the
 * failure; the Empty or Consumed split records whether input was used. ParserResult<a> is the
 * outcome of a whole run, either Success with value, rest and position, or Failure with three
 * strings. Both order by Tag first and hand field-by-field work for equal tags to helper methods
 * of Parser; equality checks Tag before any field, so two different cases are never equal.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

public static partial class Parser
{
    /// <summary>
    /// What every parser returns: a value and the state after it, or a message and a position,
    /// each marked as having consumed input or not.
    /// </summary>
    public abstract class Result<a> : IEquatable<Result<a>>, IStructuralEquatable, IComparable<Result<a>>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Internal, so the four nested cases are the only kinds of Result.
        /// </summary>
        internal Result()
        {
        }

        /// <summary>
        /// Runs 0 to 3 as OkEmpty, OkConsumed, FailEmpty, FailConsumed; CompareTo uses this order,
        /// so every success sorts before every failure.
        /// </summary>
        public abstract int Tag { get; }

        public bool IsOkEmpty => this.Tag == 0;

        public bool IsOkConsumed => this.Tag == 1;

        public bool IsFailEmpty => this.Tag == 2;

        public bool IsFailConsumed => this.Tag == 3;

        /// <summary>
        /// Item2 pairs the text still to parse with its position; in the tests, reading "+" from
        /// "+1" leaves "1" at row 0, column 1.
        /// </summary>
        public static Result<a> NewOkEmpty(a item1, Tuple<string, Tuple<int, int>> item2) => new OkEmpty(item1, item2);

        public static Result<a> NewOkConsumed(a item1, Tuple<string, Tuple<int, int>> item2) => new OkConsumed(item1, item2);

        /// <summary>
        /// A failure keeps no remaining text, only the position where it happened.
        /// </summary>
        public static Result<a> NewFailEmpty(string item1, Tuple<int, int> item2) => new FailEmpty(item1, item2);

        public static Result<a> NewFailConsumed(string item1, Tuple<int, int> item2) => new FailConsumed(item1, item2);

        public sealed class OkEmpty : Result<a>
        {
            internal readonly a item1;
            internal readonly Tuple<string, Tuple<int, int>> item2;

            internal OkEmpty(a item1, Tuple<string, Tuple<int, int>> item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            public override int Tag => 0;

            public a Item1 => this.item1;

            public Tuple<string, Tuple<int, int>> Item2 => this.item2;
        }

        public sealed class OkConsumed : Result<a>
        {
            internal readonly a item1;
            internal readonly Tuple<string, Tuple<int, int>> item2;

            internal OkConsumed(a item1, Tuple<string, Tuple<int, int>> item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            public override int Tag => 1;

            public a Item1 => this.item1;

            public Tuple<string, Tuple<int, int>> Item2 => this.item2;
        }

        public sealed class FailEmpty : Result<a>
        {
            internal readonly string item1;
            internal readonly Tuple<int, int> item2;

            internal FailEmpty(string item1, Tuple<int, int> item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            public override int Tag => 2;

            public string Item1 => this.item1;

            public Tuple<int, int> Item2 => this.item2;
        }

        public sealed class FailConsumed : Result<a>
        {
            internal readonly string item1;
            internal readonly Tuple<int, int> item2;

            internal FailConsumed(string item1, Tuple<int, int> item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            public override int Tag => 3;

            public string Item1 => this.item1;

            public Tuple<int, int> Item2 => this.item2;
        }

        public int CompareTo(Result<a> obj)
        {
            // Any result is greater than null, so nulls sort first.
            if (obj == null)
            {
                return 1;
            }
            // Different cases compare by Tag alone, e.g. OkConsumed (1) against FailEmpty (2)
            // gives a negative result without looking at fields; equal cases go to CompareResults.
            return this.Tag == obj.Tag ? CompareResults<a>(this, obj, null) : this.Tag.CompareTo(obj.Tag);
        }

        public int CompareTo(object obj)
        {
            // Casts, so an object that is not a Result<a> throws InvalidCastException, while null
            // casts to null and gives 1.
            return this.CompareTo((Result<a>)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            Result<a> that = (Result<a>)obj;
            if (that == null)
            {
                return 1;
            }
            // Same order as CompareTo(Result<a>), with the given comparer passed on for the
            // fields.
            return this.Tag == that.Tag ? CompareResultsWith<a>(comp, this, that, null) : this.Tag.CompareTo(that.Tag);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return HashResult<a>(comp, this, null);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            Result<a> that = obj as Result<a>;
            // A different case is unequal before any field is compared.
            return that != null && this.Tag == that.Tag && EqualResultsWith<a>(this, that, comp, null);
        }

        public bool Equals(Result<a> obj)
        {
            return obj != null && this.Tag == obj.Tag && EqualResults<a>(this, obj, null);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as Result<a>);
        }
    }

    /// <summary>
    /// The outcome of a whole run: Success(value, rest, position) or Failure with three strings.
    /// </summary>
    public abstract partial class ParserResult<a>
    {
        internal ParserResult()
        {
        }

        /// <summary>
        /// Derived from the runtime type: any instance that is not a Success counts as 1, the
        /// Failure case.
        /// </summary>
        public int Tag => this is Success ? 0 : 1;

        public bool IsSuccess => this.Tag == 0;

        public bool IsFailure => this.Tag == 1;

        /// <summary>
        /// Item3 of Success is the final position; in the tests, pint on "12 x" gives 12, rest " x"
        /// and position (0, 2).
        /// </summary>
        public static ParserResult<a> NewSuccess(a item1, string item2, Tuple<int, int> item3) => new Success(item1, item2, item3);

        public static ParserResult<a> NewFailure(string item1, string item2, string item3) => new Failure(item1, item2, item3);

        public partial class Success : ParserResult<a>
        {
            internal readonly a item1;
            internal readonly string item2;
            internal readonly Tuple<int, int> item3;

            internal Success(a item1, string item2, Tuple<int, int> item3)
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            public a Item1 => this.item1;

            public string Item2 => this.item2;
        }

        /// <summary>
        /// Orders two Failures by their three strings, in field order.
        /// </summary>
        private int CompareFailures(ParserResult<a> that)
        {
            // Callers check that both tags are equal and both are failures first, so both casts
            // succeed. Fields compare ordinally by char code, so "B" sorts before "a"; e.g. ("a",
            // "x", "y") against ("a", "w", "z") is decided by "x" against "w" and gives a positive
            // result.
            Failure failure = (Failure)this;
            Failure failure2 = (Failure)that;
            int i = string.CompareOrdinal(failure.item1, failure2.item1);
            if (i != 0)
            {
                return i;
            }
            i = string.CompareOrdinal(failure.item2, failure2.item2);
            if (i != 0)
            {
                return i;
            }
            return string.CompareOrdinal(failure.item3, failure2.item3);
        }

        public int CompareTo(ParserResult<a> obj)
        {
            if (obj == null)
            {
                return 1;
            }
            if (this.Tag != obj.Tag)
            {
                return this.Tag.CompareTo(obj.Tag);
            }
            // Successes go to CompareParserResults; failures are ordered here.
            return this.IsSuccess ? CompareParserResults<a>(this, obj, null) : this.CompareFailures(obj);
        }

        public int CompareTo(object obj)
        {
            return this.CompareTo((ParserResult<a>)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            ParserResult<a> that = (ParserResult<a>)obj;
            if (that == null)
            {
                return 1;
            }
            if (this.Tag != that.Tag)
            {
                return this.Tag.CompareTo(that.Tag);
            }
            return this.IsSuccess ? CompareParserResultsWith<a>(comp, this, that, null) : this.CompareFailures(that);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return HashParserResult<a>(comp, this, null);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            ParserResult<a> that = obj as ParserResult<a>;
            return that != null && this.Tag == that.Tag && EqualParserResultsWith<a>(this, that, comp, null);
        }

        public bool Equals(ParserResult<a> obj)
        {
            // Routes through the comparer form with GenericEqualityERComparer, unlike Result<a>,
            // whose typed Equals calls EqualResults directly.
            return this.Equals(obj, LanguagePrimitives.GenericEqualityERComparer);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ParserResult<a>);
        }
    }
}
