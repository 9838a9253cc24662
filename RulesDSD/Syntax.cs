using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace RulesDSD
{
  public static partial class Syntax
  {
    /// <summary>
    /// What rendering needs from the caller: how to write one s.
    /// </summary>
    public sealed class CLE<s, a>
    {
      internal readonly FSharpFunc<s, string> ToStringValue;

      public CLE(FSharpFunc<s, string> toString)
      {
        this.ToStringValue = toString;
      }

      public FSharpFunc<s, string> toString => this.ToStringValue;
    }

    /// <summary>
    /// A term: a constant s, or a function name applied to a list of terms.
    /// </summary>
    public abstract class Term<s>
    {
      internal Term()
      {
      }

      public abstract int Tag { get; }

      public bool IsConst => this.Tag == 0;

      public bool IsFunc => this.Tag == 1;

      public static Term<s> NewConst(s item) => new Const(item);

      public static Term<s> NewFunc(string item1, FSharpList<Term<s>> item2) => new Func(item1, item2);

      public sealed class Const : Term<s>
      {
        internal readonly s item;

        internal Const(s item)
        {
          this.item = item;
        }

        public override int Tag => 0;

        public s Item => this.item;
      }

      public sealed class Func : Term<s>
      {
        internal readonly string item1;
        internal readonly FSharpList<Term<s>> item2;

        internal Func(string item1, FSharpList<Term<s>> item2)
        {
          this.item1 = item1;
          this.item2 = item2;
        }

        public override int Tag => 1;

        public string Item1 => this.item1;

        public FSharpList<Term<s>> Item2 => this.item2;
      }

      /// <summary>
      /// A constant is written by the CLE; a function as "name(arg1, arg2)".
      /// </summary>
      public static string ToStringWith<a>(CLE<s, a> cle, Term<s> term)
      {
        if (term is Const constant)
        {
          return cle.toString.Invoke(constant.item);
        }
        Func func = (Func)term;
        string args = string.Join(", ", ListModule.Map(new TermToString<s, a>(cle), func.item2));
        FSharpFunc<string, FSharpFunc<string, string>> format = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>("%s(%s)"));
        return new Format2Step1(format).Invoke(func.item1).Invoke(args);
      }
    }

    internal sealed partial class Format2Step1
    {
      public override FSharpFunc<string, string> Invoke(string arg10)
      {
        FSharpFunc<string, string> a = this.clo1.Invoke(arg10);
        return new Format2Step2(a);
      }
    }

    /// <summary>
    /// Orders two lists item by item with comparer; a list that is a prefix of the other comes
    /// first.
    /// </summary>
    public static int compareListsWith<s>(FSharpFunc<s, FSharpFunc<s, int>> comparer, FSharpList<s> list1, FSharpList<s> list2)
    {
      return ListModule.CompareWith(comparer, list1, list2);
    }

    /// <summary>
    /// The list comparer built from an element comparer.
    /// </summary>
    public static FSharpFunc<FSharpList<s>, FSharpFunc<FSharpList<s>, int>> compareLists<s>(FSharpFunc<s, FSharpFunc<s, int>> comparer)
    {
      return new CompareLists<s>(comparer);
    }

    /// <summary>
    /// Writes an (index, items) entry as its items joined by spaces, passed through step.
    /// </summary>
    public static FSharpFunc<Tuple<int, FSharpList<s>>, string> entryToString<s, a>(CLE<s, a> cle, FSharpFunc<string, string> step)
    {
      FSharpFunc<FSharpList<s>, FSharpList<string>> itemsToStrings = FSharpFunc<FSharpList<s>, FSharpList<string>>.FromConverter(items => ListModule.Map(cle.toString, items));
      return new ComposeToString<s>(new JoinWithSpaces<s>(new MapItemsToStrings<s>(itemsToStrings)), new ApplyString(step));
    }

    /// <summary>
    /// f applied to every item of every list, the indices kept.
    /// </summary>
    public static FSharpMap<int, FSharpList<t>> mapItems<s, t>(FSharpFunc<s, t> f, FSharpMap<int, FSharpList<s>> indexed)
    {
      return MapModule.Map(new MapIgnoringIndex<s, t>(f), indexed);
    }

    /// <summary>
    /// f folded over every item, list by list in index order.
    /// </summary>
    public static State foldItems<s, State>(FSharpFunc<State, FSharpFunc<s, State>> f, State state, FSharpMap<int, FSharpList<s>> indexed)
    {
      return MapModule.Fold(new FoldIgnoringIndex<s, State>(f), state, indexed);
    }

    /// <summary>
    /// The item lists in index order.
    /// </summary>
    public static FSharpList<FSharpList<s>> itemLists<s>(FSharpMap<int, FSharpList<s>> indexed)
    {
      return ListModule.Map(SecondOfPair<s>.Instance, SeqModule.ToList(MapModule.Map(MakePair<s>.Instance, indexed).Values));
    }
  }
}
