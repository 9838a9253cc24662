// Stand-in for the marker attribute of an F#-to-JavaScript compiler, whose package no registry
// here serves. That compiler reads the mark to translate the code it is put on; .NET ignores it,
// so a plain attribute with no members is all this library needs to build.
using System;

[AttributeUsage(AttributeTargets.All)]
public sealed class JavaScriptAttribute : Attribute
{
}
