/*
 * Supplies the parser function objects and the error record that Parser uses when it reads text.
 * Most classes are small FSharpFunc subclasses. Each takes a (text, position) tuple and passes it
 * on to a Parser helper, either matching a fixed token through pstringkw or calling a shared
 * parser such as Identifier or BoolParse. SpacedKeywordChain joins these into keyword = value
 * sequences whose results are T-to-T update functions, and FunctionListFolder folds a list of such
 * updates over a starting value. ErrorLocator turns the first error position found in a chunk into
 * an error record whose row is shifted by an offset taken from per-chunk newline counts.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Collections;
using LanguagePrimitives = global::Microsoft.FSharp.Core.LanguagePrimitives;
using ExtraTopLevelOperators = global::Microsoft.FSharp.Core.ExtraTopLevelOperators;

public static partial class Parser
{
    /// <summary>
    /// Takes a string x and returns the parser that Parser.preturn builds for "#" + x, so "if"
    /// gives the value "#if". It is curried: Invoke takes the string and hands back a parser over
    /// (text, position) rather than parsing anything itself.
    /// </summary>
    [Serializable]
    internal sealed class HashPrefixParser : FSharpFunc<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal HashPrefixParser()
        {
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Invoke(string x)
        {
            // The concatenation runs once per Invoke, before the returned parser is run, so the
            // prefixed value is fixed when the parser is built.
            return Parser.preturn<string>("#" + x);
        }

        /// <summary>
        /// The class holds no state, so one shared instance serves every use; the same holds for
        /// the other Instance fields in this class group.
        /// </summary>
        internal static readonly HashPrefixParser Instance = new HashPrefixParser();
    }

    /// <summary>
    /// Passes a (text, position) pair on to Parser.Identifier unchanged; the result is whatever
    /// Identifier returns for that input.
    /// </summary>
    [Serializable]
    internal sealed class IdentifierParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal IdentifierParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            // A fresh tuple is built from the two parts rather than passing tupledArg on; its
            // contents are the same.
            return Parser.Identifier.Invoke(new Tuple<string, Tuple<int, int>>(text, position));
        }

        internal static readonly IdentifierParser Instance = new IdentifierParser();
    }

    /// <summary>
    /// Matches a single double-quote character at the given position through pstringkw.
    /// </summary>
    [Serializable]
    internal sealed class DoubleQuoteParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal DoubleQuoteParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("\"", text, position);
        }

        internal static readonly DoubleQuoteParser Instance = new DoubleQuoteParser();
    }

    /// <summary>
    /// Matches lower-case "true"; "True" has its own parser below, and the false pair follows the
    /// same pattern, so each capitalization is a separate token.
    /// </summary>
    [Serializable]
    internal sealed class TrueKeywordParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal TrueKeywordParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("true", text, position);
        }

        internal static readonly TrueKeywordParser Instance = new TrueKeywordParser();
    }

    [Serializable]
    internal sealed class CapitalTrueParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal CapitalTrueParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("True", text, position);
        }

        internal static readonly CapitalTrueParser Instance = new CapitalTrueParser();
    }

    [Serializable]
    internal sealed class FalseKeywordParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal FalseKeywordParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("false", text, position);
        }

        internal static readonly FalseKeywordParser Instance = new FalseKeywordParser();
    }

    [Serializable]
    internal sealed class CapitalFalseParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal CapitalFalseParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("False", text, position);
        }

        internal static readonly CapitalFalseParser Instance = new CapitalFalseParser();
    }

    /// <summary>
    /// Passes the input on to Parser.BoolParse; unlike the token parsers around it, its result
    /// carries a bool rather than the matched string.
    /// </summary>
    [Serializable]
    internal sealed class BoolParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal BoolParser()
        {
        }

        public override Result<bool> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.BoolParse.Invoke(new Tuple<string, Tuple<int, int>>(text, position));
        }

        internal static readonly BoolParser Instance = new BoolParser();
    }

    /// <summary>
    /// Matches "{"; CloseBraceParser further down matches "}".
    /// </summary>
    [Serializable]
    internal sealed class OpenBraceParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal OpenBraceParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("{", text, position);
        }

        internal static readonly OpenBraceParser Instance = new OpenBraceParser();
    }

    /// <summary>
    /// Unlike the singleton token parsers, this one carries its token in Text, so one instance is
    /// made per keyword. Text is the token to match, while the local text inside Invoke is the
    /// input being parsed.
    /// </summary>
    [Serializable]
    internal sealed class KeywordParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        /// <summary>
        /// Public and writable: changing it after construction changes what later Invoke calls
        /// match.
        /// </summary>
        public string Text;

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal KeywordParser(string text)
        {
            this.Text = text;
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw(this.Text, text, position);
        }
    }

    /// <summary>
    /// Matches "=", the separator that SpacedKeywordChain places between a keyword and its value.
    /// </summary>
    [Serializable]
    internal sealed class EqualsParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal EqualsParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("=", text, position);
        }

        internal static readonly EqualsParser Instance = new EqualsParser();
    }

    /// <summary>
    /// Takes a (keyword, valueParser) pair and builds one parser from keyword, spaces, "=", spaces
    /// and valueParser. The combined parser's result type is the value parser's FSharpFunc&lt;T,
    /// T&gt;, an update to apply to a T.
    /// </summary>
    [Serializable]
    internal sealed class SpacedKeywordChain<T> : FSharpFunc<Tuple<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>>>, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal SpacedKeywordChain()
        {
        }

        public override FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>> Invoke(Tuple<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>>> tupledArg)
        {
            string keyword = tupledArg.Item1;
            FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>> valueParser = tupledArg.Item2;
            // The grouping is (keyword .>> spaces) >>. ((= .>> spaces) >>. valueParser), using the
            // F# operator names op_DotGreaterGreater for .>> and op_GreaterGreaterDot for >>.; a
            // new KeywordParser is allocated on every call, while EqualsParser is shared.
            return Parser.op_GreaterGreaterDot<string, FSharpFunc<T, T>>(Parser.op_DotGreaterGreater<string, string>(new Parser.KeywordParser(keyword), Parser.spaces), Parser.op_GreaterGreaterDot<string, FSharpFunc<T, T>>(Parser.op_DotGreaterGreater<string, string>(EqualsParser.Instance, Parser.spaces), valueParser));
        }

        internal static readonly SpacedKeywordChain<T> Instance = new SpacedKeywordChain<T>();
    }

    /// <summary>
    /// Holds a parser and passes every call on to it unchanged, adding an FSharpFunc wrapper around
    /// the same behaviour.
    /// </summary>
    [Serializable]
    internal sealed class WrappedParser<T> : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>>
    {
        /// <summary>
        /// The wrapped parser; it is not null-checked, so a null here fails only when Invoke runs.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>> Inner;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal WrappedParser(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<FSharpFunc<T, T>>> inner)
        {
            this.Inner = inner;
        }

        public override Result<FSharpFunc<T, T>> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return this.Inner.Invoke(new Tuple<string, Tuple<int, int>>(text, position));
        }
    }

    /// <summary>
    /// Matches "}", the counterpart of OpenBraceParser.
    /// </summary>
    [Serializable]
    internal sealed class CloseBraceParser : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal CloseBraceParser()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw("}", text, position);
        }

        internal static readonly CloseBraceParser Instance = new CloseBraceParser();
    }

    /// <summary>
    /// Matches ";" through pstringkw.
    /// </summary>
    [Serializable]
    internal sealed class SemicolonParser2 : FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal SemicolonParser2()
        {
        }

        public override Result<string> Invoke(Tuple<string, Tuple<int, int>> tupledArg)
        {
            string text = tupledArg.Item1;
            Tuple<int, int> position = tupledArg.Item2;
            return Parser.pstringkw(";", text, position);
        }

        internal static readonly SemicolonParser2 Instance = new SemicolonParser2();
    }

    /// <summary>
    /// Fold step: given the accumulated value r and an update m, returns m applied to r. It uses
    /// the two-argument OptimizedClosures form, so callers that recognise it can call Invoke(r, m)
    /// without building an intermediate function.
    /// </summary>
    [Serializable]
    internal sealed class ApplyFunction<T> : OptimizedClosures.FSharpFunc<T, FSharpFunc<T, T>, T>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal ApplyFunction()
        {
        }

        public override T Invoke(T r, FSharpFunc<T, T> m)
        {
            return m.Invoke(r);
        }

        internal static readonly ApplyFunction<T> Instance = new ApplyFunction<T>();
    }

    /// <summary>
    /// Folds a list of T-to-T updates from head to tail, starting from empty. With
    /// ApplyFunction&lt;T&gt;.Instance as folder, the list [f; g] yields g(f(empty)), so later
    /// updates see the output of earlier ones. An empty list returns empty unchanged.
    /// </summary>
    [Serializable]
    internal sealed class FunctionListFolder<T> : FSharpFunc<FSharpList<FSharpFunc<T, T>>, T>
    {
        /// <summary>
        /// The seed value; the same value is used to start every Invoke.
        /// </summary>
        public T empty;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<T, FSharpFunc<FSharpFunc<T, T>, T>> folder;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal FunctionListFolder(T empty, FSharpFunc<T, FSharpFunc<FSharpFunc<T, T>, T>> folder)
        {
            this.empty = empty;
            this.folder = folder;
        }

        public override T Invoke(FSharpList<FSharpFunc<T, T>> list)
        {
            // ListModule.Fold walks the list head first, passing the running result and each
            // element to folder.
            return global::Microsoft.FSharp.Collections.ListModule.Fold<FSharpFunc<T, T>, T>(this.folder, this.empty, list);
        }
    }

    /// <summary>
    /// Wraps an int-to-string function and passes calls on to it unchanged; it is the last stage of
    /// the string, int, int to string chain built by StringIntFormatter and PartialIntFormatter.
    /// </summary>
    [Serializable]
    internal sealed class IntFormatter : FSharpFunc<int, string>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, string> Inner;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal IntFormatter (FSharpFunc<int, string> inner)
        {
            this.Inner = inner;
        }

        public override string Invoke(int value)
        {
            return this.Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Applies the wrapped curried function to the first int and wraps the partial result in
    /// IntFormatter, so each argument is supplied by a separate Invoke.
    /// </summary>
    [Serializable]
    internal sealed class PartialIntFormatter : FSharpFunc<int, FSharpFunc<int, string>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, string>> Inner;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal PartialIntFormatter (FSharpFunc<int, FSharpFunc<int, string>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, string> Invoke(int value)
        {
            return new IntFormatter(this.Inner.Invoke(value));
        }
    }

    /// <summary>
    /// Outermost stage: takes a string, applies the wrapped function and wraps the rest in
    /// PartialIntFormatter. A full call is Invoke(s).Invoke(a).Invoke(b), which gives the same
    /// string as applying Inner to s, a and b in turn.
    /// </summary>
    [Serializable]
    internal sealed class StringIntFormatter : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> Inner;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal StringIntFormatter (FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(string text)
        {
            return new PartialIntFormatter(this.Inner.Invoke(text));
        }
    }

    /// <summary>
    /// Record for a parse error: a row, a column and the text involved. Equality, hashing and
    /// ordering all use the three fields, so two errors with the same values act the same as keys
    /// in sets or maps.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class error : IEquatable<error>, IStructuralEquatable, IComparable<error>, IComparable, IStructuralComparable
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int RowValue;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int ColumnValue;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string TextValue;
        /// <summary>
        /// Field index 0 in the record's declared order; row is also the first key that CompareTo
        /// checks.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int row
        {
            get
            {
                return RowValue;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int column
        {
            get
            {
                return ColumnValue;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public string text
        {
            get
            {
                return TextValue;
            }
        }

        /// <summary>
        /// No validation: any ints and a null text are accepted. A null text hashes as 0 and sorts
        /// below any non-null text under CompareOrdinal.
        /// </summary>
        public error(int row, int column, string text)
        {
            RowValue = row;
            ColumnValue = column;
            TextValue = text;
        }

        public override string ToString()
        {
            // Formats with the F# "%+A" specifier, which prints the record structurally with its
            // field names.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<error, string>>(new PrintfFormat<FSharpFunc<error, string>, Unit, string, string, error>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by row, then column, then text compared ordinally. For example, (3, 9, "a") sorts
        /// before (4, 1, "a") because rows decide first, and (3, 2, "b") sorts before (3, 5, "a")
        /// because columns decide before text. A null argument sorts below any instance.
        /// </summary>
        public int CompareTo(error obj)
        {
            // Inside an instance method this is never null, so the else branch cannot be reached
            // from an ordinary call.
            if (this != null)
            {
                if (obj != null)
                {
                    int thisRow = RowValue;
                    int otherRow = obj.RowValue;
                    // The explicit three-way test gives exactly -1, 0 or 1 for rows and columns; a
                    // text difference returns whatever CompareOrdinal returns, which has the right
                    // sign but may have any size.
                    int rowResult = (thisRow < otherRow) ? -1 : ((thisRow > otherRow) ? 1 : 0);
                    if (rowResult < 0)
                    {
                        return rowResult;
                    }
                    else if (rowResult > 0)
                    {
                        return rowResult;
                    }
                    else
                    {
                        int thisColumn = ColumnValue;
                        int otherColumn = obj.ColumnValue;
                        int columnResult = (thisColumn < otherColumn) ? -1 : ((thisColumn > otherColumn) ? 1 : 0);
                        if (columnResult < 0)
                        {
                            return columnResult;
                        }
                        else if (columnResult > 0)
                        {
                            return columnResult;
                        }
                        else
                        {
                            return string.CompareOrdinal(this.TextValue, obj.TextValue);
                        }
                    }
                }
                // A non-null instance compares greater than null.
                return 1;
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for a non-null object of another type; a null
            // object reaches the typed overload and yields 1.
            return this.CompareTo((error)obj);
        }

        /// <summary>
        /// Same ordering and null rules as CompareTo(error); comp is never used, so a custom
        /// comparer has no effect, and a non-error object fails at the cast.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            error error = (error)obj;
            if (this != null)
            {
                if (error != null)
                {
                    int thisRow = RowValue;
                    int otherRow = error.RowValue;
                    int rowResult = (thisRow < otherRow) ? -1 : ((thisRow > otherRow) ? 1 : 0);
                    if (rowResult < 0)
                    {
                        return rowResult;
                    }
                    else if (rowResult > 0)
                    {
                        return rowResult;
                    }
                    else
                    {
                        int thisColumn = ColumnValue;
                        int otherColumn = error.ColumnValue;
                        int columnResult = (thisColumn < otherColumn) ? -1 : ((thisColumn > otherColumn) ? 1 : 0);
                        if (columnResult < 0)
                        {
                            return columnResult;
                        }
                        else if (columnResult > 0)
                        {
                            return columnResult;
                        }
                        else
                        {
                            return string.CompareOrdinal(this.TextValue, error.TextValue);
                        }
                    }
                }
                return 1;
            }
            else
            {
                if (error != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Mixes text, then column, then row into one value, each step computing seed + (field +
        /// (hash &lt;&lt; 6) + (hash &gt;&gt; 2)), so row is mixed last. comp is not used, and a
        /// null text contributes 0; int overflow wraps in the default unchecked context.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = 0;
                int seed = -1640531527;
                string text = this.TextValue;
                int textHash;
                if (text != null)
                {
                    // string.GetHashCode agrees with the ordinal string.Equals used below, so
                    // equal errors get equal hashes; the value may differ between process runs.
                    textHash = text.GetHashCode();
                }
                else
                {
                    textHash = 0;
                }
                hash = (seed + (textHash + (hash << 6) + (hash >> 2)));
                hash = seed + (ColumnValue + (hash << 6) + (hash >> 2));
                hash = seed + (RowValue + (hash << 6) + (hash >> 2));
                return hash;
            }
            return 0;
        }

        public sealed override int GetHashCode()
        {
            // Passes F#'s generic equality comparer, which the overload above ignores.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Equal when row, column and text all match, with text compared ordinally by
        /// string.Equals; null or an object of another type gives false. comp is not used.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this == null)
            {
                return obj == null;
            }
            else
            {
                error error = obj as error;
                if (error != null)
                {
                    if (this.RowValue == error.RowValue)
                    {
                        if (this.ColumnValue == error.ColumnValue)
                        {
                            return string.Equals(this.TextValue, error.TextValue);
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Typed form of the same field-by-field test; a null argument gives false.
        /// </summary>
        public bool Equals(error obj)
        {
            if (this == null)
            {
                return obj == null;
            }
            else
            {
                if (obj != null)
                {
                    if (this.RowValue == obj.RowValue)
                    {
                        if (this.ColumnValue == obj.ColumnValue)
                        {
                            return string.Equals(this.TextValue, obj.TextValue);
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Sends error arguments to the typed overload; null or an object of another type returns
        /// false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            error error = obj as error;
            if (error != null)
            {
                return this.Equals(error);
            }
            return false;
        }
    }

    /// <summary>
    /// Same pass-through pattern as IntFormatter: the last stage of a two-int formatter built
    /// through IntFormatterCurry.
    /// </summary>
    [Serializable]
    internal sealed class IntFormatterStage : FSharpFunc<int, string>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, string> Inner;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal IntFormatterStage (FSharpFunc<int, string> inner)
        {
            this.Inner = inner;
        }

        public override string Invoke(int value)
        {
            return this.Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Applies the wrapped function to the first int and wraps the rest in IntFormatterStage, so
    /// Invoke(a).Invoke(b) equals Inner applied to a and then b.
    /// </summary>
    [Serializable]
    internal sealed class IntFormatterCurry : FSharpFunc<int, FSharpFunc<int, string>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, string>> Inner;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal IntFormatterCurry (FSharpFunc<int, FSharpFunc<int, string>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, string> Invoke(int value)
        {
            return new IntFormatterStage(this.Inner.Invoke(value));
        }
    }

    /// <summary>
    /// Predicate that keeps a character unless it is a space, '\n' or '\r'; tab and other
    /// whitespace characters pass. For "a b\r\n" it returns true only for 'a' and 'b'.
    /// </summary>
    [Serializable]
    internal sealed class WhitespaceFilter : FSharpFunc<char, bool>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal WhitespaceFilter()
        {
        }

        public override bool Invoke(char c)
        {
            // Space and newline break out to the final false; every other character goes to
            // default, where only '\r' gives false.
            switch (c)
            {
                default:
                    return c != '\r';
                case ' ':
                case '\n':
                    break;
            }
            return false;
        }

        internal static readonly WhitespaceFilter Instance = new WhitespaceFilter();
    }

    /// <summary>
    /// Puts "directive " in front of its argument, so "if" becomes "directive if"; a null argument
    /// yields "directive " because C# concatenation treats null as empty.
    /// </summary>
    [Serializable]
    internal sealed class DirectivePrefixer : FSharpFunc<string, string>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal DirectivePrefixer()
        {
        }

        public override string Invoke(string directive)
        {
            return "directive " + directive;
        }

        internal static readonly DirectivePrefixer Instance = new DirectivePrefixer();
    }

    /// <summary>
    /// Counts line separators in a chunk as the number of pieces Split returns minus one.
    /// StringSplitOptions.None keeps empty pieces, so separators at either end still count: if "\n"
    /// is among Parser.lineSeparators, "a\nb\n" splits into "a", "b" and "" and gives 2, while ""
    /// gives 0. A null chunk throws.
    /// </summary>
    [Serializable]
    internal sealed class NewlineCounter : FSharpFunc<string, int>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal NewlineCounter()
        {
        }

        public override int Invoke(string chunk)
        {
            // When one separator starts with another, their order in lineSeparators matters,
            // because at each position Split uses the first listed separator that matches.
            return chunk.Split(Parser.lineSeparators, StringSplitOptions.None).Length - 1;
        }

        internal static readonly NewlineCounter Instance = new NewlineCounter();
    }

    /// <summary>
    /// Finds the first error in the chunk with index i and shifts its row by an offset for that
    /// chunk; the two-argument form takes the index and the chunk together.
    /// </summary>
    [Serializable]
    internal sealed class ErrorLocator<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, string, FSharpOption<error>>
    {
        /// <summary>
        /// The parser that from_string_first_error runs over each chunk.
        /// </summary>
        public FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> ValueParser;
        /// <summary>
        /// Per-chunk newline counts, passed with the chunk index to Parser.GetLineOffset, whose
        /// result becomes the row offset.
        /// </summary>
        public int[] new_line_counts;
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal ErrorLocator(FSharpFunc<Tuple<string, Tuple<int, int>>, Result<T>> valueParser, int[] new_line_counts)
        {
            this.ValueParser = valueParser;
            this.new_line_counts = new_line_counts;
        }

        public override FSharpOption<error> Invoke(int i, string chunk)
        {
            // An empty chunk yields None (null is how FSharpOption stores None) without running
            // the parser.
            if (string.Equals(chunk, ""))
            {
                return null;
            }
            // None here means no error position was reported for the chunk, and the result is None
            // as well.
            FSharpOption<Tuple<int, int>> firstError = Parser.from_string_first_error<T>(this.ValueParser, chunk);
            if (firstError == null)
            {
                return null;
            }
            FSharpOption<Tuple<int, int>> found = firstError;
            int errorRow = found.Value.Item1;
            int errorColumn = found.Value.Item2;
            // Row = GetLineOffset(new_line_counts, i) + errorRow + 1, so an offset of 10 and an
            // errorRow of 2 give row 13. The column is kept as found, and the whole chunk, not a
            // single line, becomes the error's text.
            return FSharpOption<error>.Some(new error(Parser.GetLineOffset(this.new_line_counts, i) + errorRow + 1, errorColumn, chunk));
        }
    }

    /// <summary>
    /// Returns its argument unchanged; used as a mapping or choosing function over
    /// FSharpOption&lt;error&gt;, it passes Some and None through as they are.
    /// </summary>
    [Serializable]
    internal sealed class IdentityOption : FSharpFunc<FSharpOption<error>, FSharpOption<error>>
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal IdentityOption()
        {
        }

        public override FSharpOption<error> Invoke(FSharpOption<error> x)
        {
            return x;
        }

        internal static readonly IdentityOption Instance = new IdentityOption();
    }
}
