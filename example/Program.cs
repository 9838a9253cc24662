// Parses a colour literal ("#hex" or a name) from the command line, looks the name up among the
// named colours and prints it as a term: "colour(DarkGrey) = (169, 169, 169)".
using System;
using FSharpIDD;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using RulesDSD;

string text = args.Length > 0 ? string.Join(" ", args) : "DarkGrey";
Parser.ParserResult<string> parsed = Parser.run(Parser.op_DotGreaterGreater(Parser.stringLiteral, Parser.eof), text);
if (parsed is Parser.ParserResult<string>.Failure failure)
{
    Console.WriteLine("parse error: " + failure.Item3);
    return 1;
}
string name = ((Parser.ParserResult<string>.Success)parsed).Item1;
var cle = new Syntax.CLE<string, Unit>(FSharpFunc<string, string>.FromConverter(value => value));
var term = Syntax.Term<string>.NewFunc("colour", ListModule.OfArray(new[] { Syntax.Term<string>.NewConst(name) }));
FSharpOption<Colour.ColourValue> colour = Colour.namesToColours.TryFind(name);
Console.WriteLine(Syntax.Term<string>.ToStringWith(cle, term) + (colour == null ? ": unknown colour" : " = " + colour.Value.Item));
return 0;
