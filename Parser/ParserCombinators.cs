/*
 * Supplies structural ordering, equality and hashing for the four-case Result<a> union (tag 0
 * OkEmpty, 1 OkConsumed, 2 FailEmpty, 3 FailConsumed) and for ParserResult<a> (Success or
 * Failure), plus the basic character parsers and position helpers. A parser here is a function
 * from a (string, (int, int)) input to a Result<a>. Each case is compared, hashed or tested field
 * by field in a fixed order. Most primitives are thin properties or factories that forward to
 * Parsing.ParserDefinitions or build a parser object around a predicate or message.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

[JavaScript]
[CompilationMapping(SourceConstructFlags.Module)]
public static partial class Parser
{
    /// <summary>
    /// Orders two Result&lt;a&gt; values by switching on the tag of _this and casting obj to the
    /// same case. Callers must pass two values with the same tag, since a different case in obj
    /// fails the cast. Ok cases go to the helpers below; the Fail cases are compared inline.
    /// </summary>
    internal static int CompareResults<a>(Result<a> _this, Result<a> obj, Unit unitVar)
    {
        int i;
        switch (_this.Tag)
        {
            // OkConsumed; the OkEmpty case falls through to default because its tag is 0.
            case 1:
                return CompareOkConsumed<a>(_this, obj, null);
            case 2:
                {
                    Result<a>.FailEmpty failEmpty = (Result<a>.FailEmpty)_this;
                    Result<a>.FailEmpty failEmpty2 = (Result<a>.FailEmpty)obj;
                    // Fail cases compare the message string first, with ordinal (culture-free)
                    // ordering. The position pair only decides ties, first item then second.
                    i = string.CompareOrdinal(failEmpty.item1, failEmpty2.item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    // Example: two FailEmpty values with equal messages at (2, 7) and (2, 9) tie
                    // on the first item and return a negative value from the second.
                    i = failEmpty.item2.Item1.CompareTo(failEmpty2.item2.Item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    return failEmpty.item2.Item2.CompareTo(failEmpty2.item2.Item2);
                }
            case 3:
                {
                    Result<a>.FailConsumed failConsumed = (Result<a>.FailConsumed)_this;
                    Result<a>.FailConsumed failConsumed2 = (Result<a>.FailConsumed)obj;
                    i = string.CompareOrdinal(failConsumed.item1, failConsumed2.item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    i = failConsumed.item2.Item1.CompareTo(failConsumed2.item2.Item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    return failConsumed.item2.Item2.CompareTo(failConsumed2.item2.Item2);
                }
            // Tag 0 (OkEmpty) and any tag not listed above end up here.
            default:
                return CompareOkEmpty<a>(_this, obj, null);
        }
    }

    /// <summary>
    /// Lexicographic order for two OkEmpty values: parsed value, then the string in item2, then the
    /// two ints of its position. The first nonzero step decides the result.
    /// </summary>
    internal static int CompareOkEmpty<a>(Result<a> _this, Result<a> obj, Unit unitVar)
    {
        Result<a>.OkEmpty okEmpty = (Result<a>.OkEmpty)_this;
        Result<a>.OkEmpty okEmpty2 = (Result<a>.OkEmpty)obj;
        int i;
        // The value of type a is compared with F#'s default generic comparer, not a
        // caller-supplied one; CompareOkEmptyWith is the variant that takes a comparer.
        i = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(LanguagePrimitives.GenericComparer, okEmpty.item1, okEmpty2.item1);
        if (i != 0)
        {
            return i;
        }
        i = string.CompareOrdinal(okEmpty.item2.Item1, okEmpty2.item2.Item1);
        if (i != 0)
        {
            return i;
        }
        i = okEmpty.item2.Item2.Item1.CompareTo(okEmpty2.item2.Item2.Item1);
        if (i != 0)
        {
            return i;
        }
        return okEmpty.item2.Item2.Item2.CompareTo(okEmpty2.item2.Item2.Item2);
    }

    /// <summary>
    /// Same field order as CompareOkEmpty, applied to the OkConsumed case; both arguments must be
    /// OkConsumed.
    /// </summary>
    internal static int CompareOkConsumed<a>(Result<a> _this, Result<a> obj, Unit unitVar)
    {
        Result<a>.OkConsumed okConsumed = (Result<a>.OkConsumed)_this;
        Result<a>.OkConsumed okConsumed2 = (Result<a>.OkConsumed)obj;
        int i;
        i = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(LanguagePrimitives.GenericComparer, okConsumed.item1, okConsumed2.item1);
        if (i != 0)
        {
            return i;
        }
        i = string.CompareOrdinal(okConsumed.item2.Item1, okConsumed2.item2.Item1);
        if (i != 0)
        {
            return i;
        }
        i = okConsumed.item2.Item2.Item1.CompareTo(okConsumed2.item2.Item2.Item1);
        if (i != 0)
        {
            return i;
        }
        return okConsumed.item2.Item2.Item2.CompareTo(okConsumed2.item2.Item2.Item2);
    }

    /// <summary>
    /// Mirrors CompareResults, but threads comp into the comparison of the parsed value. The string
    /// and int fields are still compared ordinally and numerically, so comp affects only the Ok
    /// cases.
    /// </summary>
    internal static int CompareResultsWith<a>(IComparer comp, Result<a> _this, Result<a> obj, Unit unitVar)
    {
        int i;
        switch (_this.Tag)
        {
            case 1:
                return CompareOkConsumedWith<a>(comp, _this, obj, null);
            case 2:
                {
                    Result<a>.FailEmpty failEmpty = (Result<a>.FailEmpty)_this;
                    Result<a>.FailEmpty failEmpty2 = (Result<a>.FailEmpty)obj;
                    i = string.CompareOrdinal(failEmpty.item1, failEmpty2.item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    i = failEmpty.item2.Item1.CompareTo(failEmpty2.item2.Item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    return failEmpty.item2.Item2.CompareTo(failEmpty2.item2.Item2);
                }
            case 3:
                {
                    Result<a>.FailConsumed failConsumed = (Result<a>.FailConsumed)_this;
                    Result<a>.FailConsumed failConsumed2 = (Result<a>.FailConsumed)obj;
                    i = string.CompareOrdinal(failConsumed.item1, failConsumed2.item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    i = failConsumed.item2.Item1.CompareTo(failConsumed2.item2.Item1);
                    if (i != 0)
                    {
                        return i;
                    }
                    return failConsumed.item2.Item2.CompareTo(failConsumed2.item2.Item2);
                }
            default:
                return CompareOkEmptyWith<a>(comp, _this, obj, null);
        }
    }

    /// <summary>
    /// Like CompareOkEmpty except that the parsed value is ordered by comp instead of the default
    /// comparer.
    /// </summary>
    internal static int CompareOkEmptyWith<a>(IComparer comp, Result<a> _this, Result<a> obj, Unit unitVar)
    {
        Result<a>.OkEmpty okEmpty = (Result<a>.OkEmpty)_this;
        Result<a>.OkEmpty okEmpty2 = (Result<a>.OkEmpty)obj;
        int i;
        i = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(comp, okEmpty.item1, okEmpty2.item1);
        if (i != 0)
        {
            return i;
        }
        i = string.CompareOrdinal(okEmpty.item2.Item1, okEmpty2.item2.Item1);
        if (i != 0)
        {
            return i;
        }
        i = okEmpty.item2.Item2.Item1.CompareTo(okEmpty2.item2.Item2.Item1);
        if (i != 0)
        {
            return i;
        }
        return okEmpty.item2.Item2.Item2.CompareTo(okEmpty2.item2.Item2.Item2);
    }

    /// <summary>
    /// Like CompareOkConsumed except that the parsed value is ordered by comp.
    /// </summary>
    internal static int CompareOkConsumedWith<a>(IComparer comp, Result<a> _this, Result<a> obj, Unit unitVar)
    {
        Result<a>.OkConsumed okConsumed = (Result<a>.OkConsumed)_this;
        Result<a>.OkConsumed okConsumed2 = (Result<a>.OkConsumed)obj;
        int i;
        i = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(comp, okConsumed.item1, okConsumed2.item1);
        if (i != 0)
        {
            return i;
        }
        i = string.CompareOrdinal(okConsumed.item2.Item1, okConsumed2.item2.Item1);
        if (i != 0)
        {
            return i;
        }
        i = okConsumed.item2.Item2.Item1.CompareTo(okConsumed2.item2.Item2.Item1);
        if (i != 0)
        {
            return i;
        }
        return okConsumed.item2.Item2.Item2.CompareTo(okConsumed2.item2.Item2.Item2);
    }

    /// <summary>
    /// Hashes a Result&lt;a&gt; by seeding num with the case tag and then folding in each field.
    /// Each fold computes num = C + (field + (num &lt;&lt; 6) + (num &gt;&gt; 2)) with the fixed
    /// constant C. Seeding with the tag keeps, for example, FailEmpty and FailConsumed with
    /// identical fields from hashing alike.
    /// </summary>
    internal static int HashResult<a>(IEqualityComparer comp, Result<a> _this, Unit unitVar)
    {
        int num = 0;
        switch (_this.Tag)
        {
            case 1:
                {
                    Result<a>.OkConsumed okConsumed = (Result<a>.OkConsumed)_this;
                    // The string and position are merged into one value before folding, and the
                    // parsed value is folded last through comp.
                    num = 1;
                    string text = okConsumed.item2.Item1;
                    Tuple<int, int> position = okConsumed.item2.Item2;
                    int textHash = (text != null) ? text.GetHashCode() : 0;
                    // Position mix (p1 * 33) XOR p2. For (1, 2): (1 << 5) + 1 = 33, and 33 XOR 2 =
                    // 35.
                    int positionHash = ((position.Item1 << 5) + position.Item1) ^ position.Item2;
                    // The string hash is multiplied by 33 the same way and XORed with the position
                    // mix, so both fields enter in a single fold.
                    num = -1640531527 + ((((textHash << 5) + textHash) ^ positionHash) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<a>(comp, okConsumed.item1) + ((num << 6) + (num >> 2)));
                    return num;
                }
            case 2:
                {
                    Result<a>.FailEmpty failEmpty = (Result<a>.FailEmpty)_this;
                    num = 2;
                    Tuple<int, int> position = failEmpty.item2;
                    // Fail cases fold the position first, then the message. Example at (0, 0): the
                    // mix is 0 and num = 2, so num becomes C + (0 + 128 + 0) = C + 128.
                    num = -1640531527 + ((((position.Item1 << 5) + position.Item1) ^ position.Item2) + ((num << 6) + (num >> 2)));
                    // A null message hashes as 0 instead of throwing.
                    int elem = (failEmpty.item1 != null) ? failEmpty.item1.GetHashCode() : 0;
                    num = -1640531527 + (elem + ((num << 6) + (num >> 2)));
                    return num;
                }
            case 3:
                {
                    Result<a>.FailConsumed failConsumed = (Result<a>.FailConsumed)_this;
                    num = 3;
                    Tuple<int, int> position = failConsumed.item2;
                    num = -1640531527 + ((((position.Item1 << 5) + position.Item1) ^ position.Item2) + ((num << 6) + (num >> 2)));
                    int elem = (failConsumed.item1 != null) ? failConsumed.item1.GetHashCode() : 0;
                    num = -1640531527 + (elem + ((num << 6) + (num >> 2)));
                    return num;
                }
            default:
                {
                    // Tag 0 uses seed 0 and the same two folds as OkConsumed.
                    Result<a>.OkEmpty okEmpty = (Result<a>.OkEmpty)_this;
                    num = 0;
                    string text = okEmpty.item2.Item1;
                    Tuple<int, int> position = okEmpty.item2.Item2;
                    int textHash = (text != null) ? text.GetHashCode() : 0;
                    int positionHash = ((position.Item1 << 5) + position.Item1) ^ position.Item2;
                    num = -1640531527 + ((((textHash << 5) + textHash) ^ positionHash) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<a>(comp, okEmpty.item1) + ((num << 6) + (num >> 2)));
                    return num;
                }
        }
    }

    /// <summary>
    /// Equality under a supplied comparer, again casting that to the case of _this. The parsed
    /// value goes through comp, strings use string.Equals, and positions compare int by int. This
    /// matches the fields HashResult reads, so equal values hash equally for the same comp.
    /// </summary>
    internal static bool EqualResultsWith<a>(Result<a> _this, Result<a> that, IEqualityComparer comp, Unit unitVar)
    {
        bool result;
        switch (_this.Tag)
        {
            case 1:
                {
                    Result<a>.OkConsumed okConsumed = (Result<a>.OkConsumed)_this;
                    Result<a>.OkConsumed okConsumed2 = (Result<a>.OkConsumed)that;
                    // && stops at the first mismatch, so later fields are not read once an earlier
                    // one differs.
                    result = LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<a>(comp, okConsumed.item1, okConsumed2.item1)
                        && string.Equals(okConsumed.item2.Item1, okConsumed2.item2.Item1)
                        && okConsumed.item2.Item2.Item1 == okConsumed2.item2.Item2.Item1
                        && okConsumed.item2.Item2.Item2 == okConsumed2.item2.Item2.Item2;
                    break;
                }
            case 2:
                {
                    Result<a>.FailEmpty failEmpty = (Result<a>.FailEmpty)_this;
                    Result<a>.FailEmpty failEmpty2 = (Result<a>.FailEmpty)that;
                    result = string.Equals(failEmpty.item1, failEmpty2.item1)
                        && failEmpty.item2.Item1 == failEmpty2.item2.Item1
                        && failEmpty.item2.Item2 == failEmpty2.item2.Item2;
                    break;
                }
            case 3:
                {
                    Result<a>.FailConsumed failConsumed = (Result<a>.FailConsumed)_this;
                    Result<a>.FailConsumed failConsumed2 = (Result<a>.FailConsumed)that;
                    result = string.Equals(failConsumed.item1, failConsumed2.item1)
                        && failConsumed.item2.Item1 == failConsumed2.item2.Item1
                        && failConsumed.item2.Item2 == failConsumed2.item2.Item2;
                    break;
                }
            default:
                {
                    Result<a>.OkEmpty okEmpty = (Result<a>.OkEmpty)_this;
                    Result<a>.OkEmpty okEmpty2 = (Result<a>.OkEmpty)that;
                    result = LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<a>(comp, okEmpty.item1, okEmpty2.item1)
                        && string.Equals(okEmpty.item2.Item1, okEmpty2.item2.Item1)
                        && okEmpty.item2.Item2.Item1 == okEmpty2.item2.Item2.Item1
                        && okEmpty.item2.Item2.Item2 == okEmpty2.item2.Item2.Item2;
                    break;
                }
        }
        return result;
    }

    /// <summary>
    /// Equality without a caller comparer: the parsed value and whole tuples go through F#'s
    /// equivalence-relation equality, while messages still use string.Equals.
    /// </summary>
    internal static bool EqualResults<a>(Result<a> _this, Result<a> obj, Unit unitVar)
    {
        switch (_this.Tag)
        {
            case 1:
                {
                    Result<a>.OkConsumed okConsumed = (Result<a>.OkConsumed)_this;
                    Result<a>.OkConsumed okConsumed2 = (Result<a>.OkConsumed)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<a>(okConsumed.item1, okConsumed2.item1)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<string, Tuple<int, int>>>(okConsumed.item2, okConsumed2.item2);
                }
            case 2:
                {
                    Result<a>.FailEmpty failEmpty = (Result<a>.FailEmpty)_this;
                    Result<a>.FailEmpty failEmpty2 = (Result<a>.FailEmpty)obj;
                    return string.Equals(failEmpty.item1, failEmpty2.item1)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<int, int>>(failEmpty.item2, failEmpty2.item2);
                }
            case 3:
                {
                    Result<a>.FailConsumed failConsumed = (Result<a>.FailConsumed)_this;
                    Result<a>.FailConsumed failConsumed2 = (Result<a>.FailConsumed)obj;
                    return string.Equals(failConsumed.item1, failConsumed2.item1)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<int, int>>(failConsumed.item2, failConsumed2.item2);
                }
            default:
                {
                    Result<a>.OkEmpty okEmpty = (Result<a>.OkEmpty)_this;
                    Result<a>.OkEmpty okEmpty2 = (Result<a>.OkEmpty)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<a>(okEmpty.item1, okEmpty2.item1)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<string, Tuple<int, int>>>(okEmpty.item2, okEmpty2.item2);
                }
        }
    }

    /// <summary>
    /// Orders ParserResult values with the fields in this order: parsed value, item2 string
    /// (ordinal), then the two ints of item3. Both arguments must be Success values, since both are
    /// cast to that case.
    /// </summary>
    internal static int CompareParserResults<a>(ParserResult<a> _this, ParserResult<a> obj, Unit unitVar)
    {
        ParserResult<a>.Success success = (ParserResult<a>.Success)_this;
        ParserResult<a>.Success success2 = (ParserResult<a>.Success)obj;
        int i;
        i = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(LanguagePrimitives.GenericComparer, success.item1, success2.item1);
        if (i != 0)
        {
            return i;
        }
        i = string.CompareOrdinal(success.item2, success2.item2);
        if (i != 0)
        {
            return i;
        }
        i = success.item3.Item1.CompareTo(success2.item3.Item1);
        if (i != 0)
        {
            return i;
        }
        return success.item3.Item2.CompareTo(success2.item3.Item2);
    }

    /// <summary>
    /// Same as CompareParserResults but the parsed value is ordered by comp.
    /// </summary>
    internal static int CompareParserResultsWith<a>(IComparer comp, ParserResult<a> _this, ParserResult<a> obj, Unit unitVar)
    {
        ParserResult<a>.Success success = (ParserResult<a>.Success)_this;
        ParserResult<a>.Success success2 = (ParserResult<a>.Success)obj;
        int i;
        i = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(comp, success.item1, success2.item1);
        if (i != 0)
        {
            return i;
        }
        i = string.CompareOrdinal(success.item2, success2.item2);
        if (i != 0)
        {
            return i;
        }
        i = success.item3.Item1.CompareTo(success2.item3.Item1);
        if (i != 0)
        {
            return i;
        }
        return success.item3.Item2.CompareTo(success2.item3.Item2);
    }

    /// <summary>
    /// Success seeds num with 0 and Failure with 1, then folds fields using the same step as
    /// HashResult. Success folds position, then string, then value through comp.
    /// </summary>
    internal static int HashParserResult<a>(IEqualityComparer comp, ParserResult<a> _this, Unit unitVar)
    {
        int num = 0;
        if (_this is ParserResult<a>.Success)
        {
            ParserResult<a>.Success success = (ParserResult<a>.Success)_this;
            num = 0;
            Tuple<int, int> position = success.item3;
            num = -1640531527 + ((((position.Item1 << 5) + position.Item1) ^ position.Item2) + ((num << 6) + (num >> 2)));
            int elem = (success.item2 != null) ? success.item2.GetHashCode() : 0;
            num = -1640531527 + (elem + ((num << 6) + (num >> 2)));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<a>(comp, success.item1) + ((num << 6) + (num >> 2)));
        }
        else
        {
            ParserResult<a>.Failure failure = (ParserResult<a>.Failure)_this;
            num = 1;
            // The three Failure strings are folded in reverse field order: item3, item2, then
            // item1. Each null string contributes 0.
            int elem = (failure.item3 != null) ? failure.item3.GetHashCode() : 0;
            num = -1640531527 + (elem + ((num << 6) + (num >> 2)));
            int elem2 = (failure.item2 != null) ? failure.item2.GetHashCode() : 0;
            num = -1640531527 + (elem2 + ((num << 6) + (num >> 2)));
            int elem3 = (failure.item1 != null) ? failure.item1.GetHashCode() : 0;
            num = -1640531527 + (elem3 + ((num << 6) + (num >> 2)));
        }
        return num;
    }

    /// <summary>
    /// Success compares the value through comp, the string and the two position ints. Failure
    /// compares its three strings with string.Equals, so two nulls in the same slot count as equal.
    /// </summary>
    internal static bool EqualParserResultsWith<a>(ParserResult<a> _this, ParserResult<a> that, IEqualityComparer comp, Unit unitVar)
    {
        bool result;
        if (_this is ParserResult<a>.Success)
        {
            ParserResult<a>.Success success = (ParserResult<a>.Success)_this;
            ParserResult<a>.Success success2 = (ParserResult<a>.Success)that;
            result = LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<a>(comp, success.item1, success2.item1)
                && string.Equals(success.item2, success2.item2)
                && success.item3.Item1 == success2.item3.Item1
                && success.item3.Item2 == success2.item3.Item2;
        }
        else
        {
            ParserResult<a>.Failure failure = (ParserResult<a>.Failure)_this;
            ParserResult<a>.Failure failure2 = (ParserResult<a>.Failure)that;
            result = string.Equals(failure.item1, failure2.item1) && string.Equals(failure.item2, failure2.item2) && string.Equals(failure.item3, failure2.item3);
        }
        return result;
    }

    /// <summary>
    /// Returns the shared starting position from ParserDefinitions on every read.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<int, int> start_pos
    {
        get
        {
            return Parsing.ParserDefinitions.Origin;
        }
    }

    /// <summary>
    /// A function from one position to another, taken from ParserDefinitions on every read.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpFunc<Tuple<int, int>, Tuple<int, int>> add_row
    {
        get
        {
            return Parsing.ParserDefinitions.NextPosition;
        }
    }

    /// <summary>
    /// char.IsLetter tests the Unicode letter categories, so non-ASCII letters such as accented or
    /// Greek characters pass too.
    /// </summary>
    public static bool isLetter(char c)
    {

        return char.IsLetter(c);
    }

    /// <summary>
    /// char.IsDigit accepts any Unicode decimal digit, not only '0' to '9'. Text it accepts may
    /// therefore not be parseable as an ASCII number.
    /// </summary>
    public static bool isDigit(char c)
    {

        return char.IsDigit(c);
    }

    /// <summary>
    /// char.IsWhiteSpace covers Unicode spaces and line breaks as well as space and tab.
    /// </summary>
    public static bool isWhiteSpace(char c)
    {

        return char.IsWhiteSpace(c);
    }

    /// <summary>
    /// The separators used by move to split text into lines.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static string[] lineSeparators
    {
        get
        {
            return Parsing.ParserDefinitions.LineSeparators;
        }
    }

    /// <summary>
    /// Computes the position after consuming s from (sp, cp). The first item grows by the number of
    /// line breaks in s. The column becomes the length of the text after the last break, or cp plus
    /// that length when there is no break. A null s fails in Split.
    /// </summary>
    [CompilationArgumentCounts(new int[] { 1, 1 })]
    public static Tuple<int, int> move(string s, Tuple<int, int> tupledArg)
    {
        int sp = tupledArg.Item1;
        int cp = tupledArg.Item2;
        // Split with None keeps empty pieces, so n separators always yield n + 1 elements. Empty s
        // gives one empty element, len 0 and lastLen 0, which leaves the position unchanged.
        var lines = s.Split(lineSeparators, System.StringSplitOptions.None);
        int len = lines.Length - 1;
        int lastLen = lines[len].Length;
        // No separator: from (3, 5), "ab" gives (3, 7).
        if (len == 0)
        {
            return new Tuple<int, int>(sp + len, cp + lastLen);
        }
        else
        {
            // With one separator between "ab" and "cde", (3, 5) gives (4, 3): the row advances by
            // one and the column restarts at the length of "cde".
            return new Tuple<int, int>(sp + len, lastLen);
        }
    }

    /// <summary>
    /// The &lt;?&gt; operator: wraps parser and msg in a new LabelErrorParser on each call. What
    /// the label does to results is decided inside that class.
    /// </summary>
    [CompilationArgumentCounts(new int[] { 1, 1 })]
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> op_LessQmarkGreater<a>(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<a>> parser, string msg)
    {
        return new Parser.LabelErrorParser<a>(parser, msg);
    }

    /// <summary>
    /// Character parser for a line break, shared from ParserDefinitions.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>> newline
    {
        get
        {
            return Parsing.ParserDefinitions.Newline;
        }
    }

    /// <summary>
    /// Unit-returning parser for end of input, shared from ParserDefinitions.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> eof
    {
        get
        {
            return Parsing.ParserDefinitions.EndOfInput;
        }
    }

    /// <summary>
    /// Each call builds a new single-character parser object that holds pred.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>> satisfy(FSharpFunc<char, bool> pred)
    {
        return new Parser.SatisfyParser(pred);
    }

    /// <summary>
    /// Each call builds a new string parser that holds pred; the run of matching characters is
    /// handled by ManySatisfyParser.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> manySatisfy(FSharpFunc<char, bool> pred)
    {
        return new Parser.ManySatisfyParser(pred);
    }

    /// <summary>
    /// Like manySatisfy but builds a Many1SatisfyParser around pred.
    /// </summary>
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> many1Satisfy(FSharpFunc<char, bool> pred)
    {
        return new Parser.Many1SatisfyParser(pred);
    }

    /// <summary>
    /// String parser for a run of digits, shared from ParserDefinitions.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> digits
    {
        get
        {
            return Parsing.ParserDefinitions.Digits;
        }
    }

    /// <summary>
    /// Companion of digits, also taken from ParserDefinitions on each read.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> digits1
    {
        get
        {
            return Parsing.ParserDefinitions.Digits1;
        }
    }
}
