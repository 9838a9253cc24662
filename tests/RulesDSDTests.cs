/*
 * Checks the rule syntax helpers. Terms are rendered through a CLE whose constant printer writes
 * "#" before each number, and lists are compared with a supplied element comparer. Maps from an
 * index to item lists are mapped, folded and printed in key order.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using RulesDSD;
using Xunit;

public class RulesDSDTests
{
    /// <summary>
    /// The function renders each int constant, so 1 prints as "#1".
    /// </summary>
    static readonly Syntax.CLE<int, Unit> cle = new Syntax.CLE<int, Unit>(FSharpFunc<int, string>.FromConverter(n => "#" + n));

    static FSharpList<T> List<T>(params T[] items) => ListModule.OfArray(items);

    [Fact]
    public void TermsRenderWithTheCLE()
    {
        Syntax.Term<int> one = Syntax.Term<int>.NewConst(1);
        Syntax.Term<int> inner = Syntax.Term<int>.NewFunc("g", List(Syntax.Term<int>.NewConst(2)));
        Assert.Equal("#1", Syntax.Term<int>.ToStringWith(cle, one));
        // A function term prints as its name with its arguments in brackets, separated by ", ",
        // nested terms included.
        Assert.Equal("f(#1, g(#2))", Syntax.Term<int>.ToStringWith(cle, Syntax.Term<int>.NewFunc("f", List(one, inner))));
        Assert.Equal("h()", Syntax.Term<int>.ToStringWith(cle, Syntax.Term<int>.NewFunc("h", List<Syntax.Term<int>>())));
    }

    [Fact]
    public void ListsOrderByTheirItemsThenLength()
    {
        // Descending element order, to show the comparer given is the one used.
        FSharpFunc<int, FSharpFunc<int, int>> descending = FuncConvert.FromFunc<int, int, int>((x, y) => y.CompareTo(x));
        FSharpFunc<FSharpList<int>, FSharpFunc<FSharpList<int>, int>> compare = Syntax.compareLists(descending);
        // A list that is a prefix of another sorts first.
        Assert.True(compare.Invoke(List(1, 2)).Invoke(List(1, 2, 0)) < 0);
        // Items decide before length: with the descending comparer 2 comes before 1, so [2] sorts
        // before [1; 5].
        Assert.True(compare.Invoke(List(2)).Invoke(List(1, 5)) < 0);
        Assert.True(compare.Invoke(List(1, 5)).Invoke(List(2)) > 0);
        Assert.Equal(0, compare.Invoke(List(3, 4)).Invoke(List(3, 4)));
        Assert.True(compare.Invoke(List<int>()).Invoke(List(0)) < 0);
    }

    [Fact]
    public void IndexedListsMapFoldAndRender()
    {
        FSharpMap<int, FSharpList<int>> indexed = MapModule.OfList(List(Tuple.Create(2, List(3, 4)), Tuple.Create(0, List(1)), Tuple.Create(1, List<int>())));
        FSharpMap<int, FSharpList<int>> doubled = Syntax.mapItems(FSharpFunc<int, int>.FromConverter(n => n * 2), indexed);
        // itemLists returns the lists in key order 0, 1, 2, not in the order they were given.
        Assert.Equal(List(List(2), List<int>(), List(6, 8)), Syntax.itemLists(doubled));
        // foldItems walks every item in key order from the seed ">", giving ">134".
        string digits = Syntax.foldItems(FuncConvert.FromFunc<string, int, string>((text, n) => text + n), ">", indexed);
        Assert.Equal(">134", digits);
        FSharpFunc<Tuple<int, FSharpList<int>>, string> entry = Syntax.entryToString(cle, FSharpFunc<string, string>.FromConverter(text => "[" + text + "]"));
        // The key is not printed; the items render through the CLE joined by a space and are
        // wrapped by the given function, and an empty list wraps nothing.
        Assert.Equal("[#3 #4]", entry.Invoke(Tuple.Create(2, List(3, 4))));
        Assert.Equal("[]", entry.Invoke(Tuple.Create(7, List<int>())));
    }
}
