/*
 * Builds a fixed set of text parsers once, in the static constructor, and keeps them in static
 * readonly fields for reuse. The parsers take the input text paired with a two-int position and
 * return a Result carrying the value read. Small parsers for signs, digit runs, letters,
 * separators and keywords are combined with sequence, choice, option and mapping operators into
 * larger ones such as Integer, Float, LineComment, Identifier and BoolLiteral. The assignments run
 * top to bottom on first use of the class, and an exception in any of them leaves the whole class
 * unusable.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Parser;


namespace Parsing {
  internal static class ParserDefinitions {
    internal static readonly Tuple<int, int> Origin;
    
    internal static readonly FSharpFunc<Tuple<int, int>, Tuple<int, int>> NextPosition;
    
    internal static readonly string[] LineSeparators;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>> Newline;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> EndOfInput;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Digits;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Digits1;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> SkipNewline;
    
    /// <summary>
    /// Turns a string into a parser with a unit result; it is invoked below once for each line
    /// separator and once for "//".
    /// </summary>
    internal static readonly FSharpFunc<string, FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>> Keyword;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> LineBreak;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> NegativeSign;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> SignChar;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> OptionalSign;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<int>> Integer;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<double>> Float;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<char>> Letter;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> WhiteSpace;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> AnyChar;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> LineEnd;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>[] LineSeparatorParsers;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>[] LineSeparatorBuffer;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>[] Separators;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> LineSeparator;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> LineComment;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Spaces;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Spaces1;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Identifier;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> QuotedToken;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> Alphanumerics;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> StringLiteral;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>> BooleanValue;
    
    internal static readonly FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>> BoolLiteral;
    
    internal static readonly ParserBuilder Builder;
    
    static ParserDefinitions() {
      Origin = new Tuple<int, int>(0, 0);
      NextPosition = NextRowFunction.Instance;
      LineSeparators = new string[] {"\r\n", "\n"};
      Newline = NewlineParser.Instance;
      EndOfInput = EndOfInputParser.Instance;
      // manySatisfy accepts zero digits, so Digits succeeds with an empty string when no digit
      // comes next; <?> replaces the failure message with "an integer".
      Digits = op_LessQmarkGreater<string>(manySatisfy(IsDigitPredicate.Instance), "an integer");
      // Unlike Digits, at least one digit is needed, so this fails where no digit comes next; it
      // keeps the same "an integer" label.
      Digits1 = op_LessQmarkGreater<string>(many1Satisfy(IsDigitCharPredicate.Instance), "an integer");
      // The char read by newline is dropped, leaving a unit result; LineBreak below is built the
      // same way with a different drop function.
      SkipNewline = op_BarGreaterGreater<char, Unit>(Parser.newline, IgnoreCharFunction.Instance);
      Keyword = SkipStringFactory.Instance;
      LineBreak = op_BarGreaterGreater<char, Unit>(Parser.newline, IgnoreChar.Instance);
      // opt makes the dash optional, so a missing "-" is not a failure; DashIfPresent turns the
      // option into the string result.
      NegativeSign = op_BarGreaterGreater<FSharpOption<string>, string>(opt<string>(pstring("-")), DashIfPresent.Instance);
      // One of "-" or "+" must come next; "-" is tried first, and with neither the parser fails.
      SignChar = op_LessBarGreater<string>(pstring("-"), pstring("+"));
      // The same two signs as SignChar, but wrapped in opt, so having no sign is not a failure;
      // ValueOrEmpty turns the option into a string.
      OptionalSign = op_BarGreaterGreater<FSharpOption<string>, string>(opt<string>(op_LessBarGreater<string>(pstring("-"), pstring("+"))), ValueOrEmpty.Instance);
      // A sign and at least one digit are read as a pair, so "-42" becomes ("-", "42"), which
      // ParseInteger turns into the int; pTry lets a failure after the sign give way.
      Integer = guarded<int, Tuple<string, string>>(ParseInteger.Instance, pTry<Tuple<string, string>>(op_DotGreaterGreaterDot<string, string>(Parser.sign, Parser.digits1)));
      // Reads an optional sign, one or more digits, an optional "." with one or more digits, and
      // an optional e or E exponent with its own optional sign and digits. At least one digit is
      // needed before any point, so ".5" is rejected; an optional part that fails after reading
      // some of its text gives way (pTry), so in "1." the point is left unread. For
      // "-1.5e3" the parts are (("-", "1"), "5"), ("", "3"), and the value is -1500.
      Float = op_LessQmarkGreater<double>(guarded<double, Tuple<Tuple<Tuple<string, string>, FSharpOption<string>>, FSharpOption<Tuple<string, string>>>>(ParseFloat.Instance, pTry<Tuple<Tuple<Tuple<string, string>, FSharpOption<string>>, FSharpOption<Tuple<string, string>>>>(op_DotGreaterGreaterDot<Tuple<Tuple<string, string>, FSharpOption<string>>, FSharpOption<Tuple<string, string>>>(op_DotGreaterGreaterDot<Tuple<string, string>, FSharpOption<string>>(op_DotGreaterGreaterDot<string, string>(Parser.sign, Parser.digits1), opt<string>(pTry<string>(op_GreaterGreaterDot<string, string>(pstring("."), Parser.digits1)))), opt<Tuple<string, string>>(pTry<Tuple<string, string>>(op_DotGreaterGreaterDot<string, string>(op_GreaterGreaterDot<string, string>(op_LessBarGreater<string>(pstring("e"), pstring("E")), Parser.opt_sign), Parser.digits1)))))), "a float");
      Letter = LetterParser.Instance;
      FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> lineBreak = Parser.linebreak;
      FSharpFunc<char, bool> isWs = IsWhiteSpaceChar.Instance;
      // A line break is tried first and only then a single character accepted by IsWhiteSpaceChar,
      // so one success reads one line break or one white-space char; failures report "a white
      // space".
      WhiteSpace = op_LessQmarkGreater<Unit>(op_LessBarGreater<Unit>(lineBreak, new SkipCharParser(isWs)), "a white space");
      FSharpFunc<char, bool> isAnyChar = AlwaysTrue.Instance;
      // The predicate accepts every char, so this reads one character of any kind; its failures
      // are labelled "any char".
      AnyChar = op_LessQmarkGreater<Unit>(new SkipCharParserAlt(isAnyChar), "any char");
      string[] lineSeparators2 = Parser.lineSeparators;
      // A null separator array throws here, inside the static constructor, so the first use of the
      // class fails with a TypeInitializationException.
      if (lineSeparators2 == null) {
        throw new ArgumentNullException("array");
      }
      // One slot per separator string, so slot i can hold the parser for separator i.
      LineSeparatorBuffer = new FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>>[lineSeparators2.Length];
      {
        int num = 0;
        // Each separator string becomes a keyword parser at the same index, keeping the
        // separators' array order.
        while (num < Parser.lineSeparatorBuffer.Length) {
          Parser.lineSeparatorBuffer[num] = Parser.keyword.Invoke(lineSeparators2[num]);
          num = num + 1;
        }
      }
      LineSeparatorParsers = Parser.lineSeparatorBuffer;
      Separators = Parser.lineSeparatorParsers;
      // choice tries the separator parsers in list order and returns the first one that succeeds.
      LineSeparator = choice<Unit>(Parser.lineSeparatorList);
      // End of input is the fallback, so a last line with no trailing separator still has a line
      // end.
      LineEnd = op_LessBarGreater<Unit>(ForwardUnitParser.Instance, Parser.eof);
      FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> lineComment = Parser.keyword.Invoke("//");
      // Lets a comment on the last line, with no line break after it, end at the end of input.
      FSharpFunc<Tuple<string, Tuple<int, int>>, Result<Unit>> lineBreakOrEnd = op_LessBarGreater<Unit>(Parser.linebreak, Parser.eof);
      // The opener "//" is read and dropped, then characters are read until a line break or end of
      // input; DiscardUnitListFunc collapses the resulting list of units into one unit.
      LineComment = op_BarGreaterGreater<FSharpList<Unit>, Unit>(op_GreaterGreaterGreaterGreater<Unit, FSharpList<Unit>>(lineComment, new AnyCharsUntilParser(lineBreakOrEnd)), DiscardUnitListFunc.Instance);
      Spaces = SkipWhitespaceAndComments.Instance;
      Spaces1 = SkipWhitespaceAndCommentsAtLeastOne.Instance;
      // The first run needs at least one char accepted by IsLetterChar, and the second may be
      // empty; ConcatStringsFunc joins the two strings, and failures are labelled "an identifier".
      Identifier = op_LessQmarkGreater<string>(op_BarGreaterGreater<Tuple<string, string>, string>(op_DotGreaterGreaterDot<string, string>(many1Satisfy(IsLetterChar.Instance), manySatisfy(IsIdentifierChar.Instance)), ConcatStringsFunc.Instance), "an identifier");
      // manySatisfy accepts an empty run, so this succeeds with an empty string when no
      // alphanumeric char comes next.
      Alphanumerics = manySatisfy(IsAlphanumericChar.Instance);
      FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>> quote = pstring("\"");
      // The hash form is tried first: a hash, optional spaces, then one or more hex digits, passed
      // on to HashPrefixParser. Only if that fails is Parser.alphanumerics tried.
      StringLiteral = choice<string>(FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>>.Cons(op_GreaterGreaterEquals<string, string>(op_GreaterGreaterDot<string, string>(op_DotGreaterGreater<string, string>(HashParser.Instance, Parser.spaces), many1Satisfy(IsHexDigitChar.Instance)), HashPrefixParser.Instance), FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>>.Cons(Parser.alphanumerics, FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<string>>>.Empty)));
      // Only the middle result is kept: the opening quote is read and dropped, IdentifierParser
      // gives the value, then DoubleQuoteParser and trailing spaces are read and dropped.
      QuotedToken = op_DotGreaterGreater<string, string>(op_GreaterGreaterDot<string, string>(quote, IdentifierParser.Instance), op_DotGreaterGreater<string, string>(DoubleQuoteParser.Instance, Parser.spaces));
      // Four alternatives are tried in order, the first two yielding true and the last two false;
      // each also skips trailing spaces, and >>% replaces the matched text with the bool.
      BoolLiteral = choice<bool>(FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>>>.Cons(op_GreaterGreaterPercent<string, bool>(op_DotGreaterGreater<string, string>(TrueKeywordParser.Instance, Parser.spaces), true), FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>>>.Cons(op_GreaterGreaterPercent<string, bool>(op_DotGreaterGreater<string, string>(CapitalTrueParser.Instance, Parser.spaces), true), FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>>>.Cons(op_GreaterGreaterPercent<string, bool>(op_DotGreaterGreater<string, string>(FalseKeywordParser.Instance, Parser.spaces), false), FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>>>.Cons(op_GreaterGreaterPercent<string, bool>(op_DotGreaterGreater<string, string>(CapitalFalseParser.Instance, Parser.spaces), false), FSharpList<FSharpFunc<Tuple<string, Tuple<int, int>>, Result<bool>>>.Empty)))));
      BooleanValue = BoolParser.Instance;
      Builder = new ParserBuilder();
    }
  }
}
