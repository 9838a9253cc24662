/*
 * Function objects that the Syntax helpers pass to F# list, map and formatting functions.
 * entryToString chains three of them: MapItemsToStrings drops an entry's index and converts its
 * items, JoinWithSpaces joins those strings with spaces, and ComposeToString sends the line
 * through a step wrapped in ApplyString. MapIgnoringIndex, FoldIgnoringIndex, MakePair and
 * SecondOfPair let map and fold run over the lists of an index-keyed map in key order without
 * touching the keys. CompareLists and TermToString fix one argument of compareListsWith and
 * ToStringWith, and each Format step chain feeds strings, one per Invoke, to a curried formatter.
 */
namespace RulesDSD
{
  public static partial class Syntax
  {
    /// <summary>
    /// Takes an (index, items) pair and returns func2 applied to the items alone. entryToString
    /// builds func2 to map the CLE's toString over each item, so (3, [x; y]) becomes the strings
    /// for x and y, in list order, and the 3 is discarded.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MapItemsToStrings<s> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, global::Microsoft.FSharp.Collections.FSharpList<string>>
    {
      /// <summary>
      /// The list-to-strings converter set by the constructor. It never receives the index, so two
      /// entries with equal item lists give equal results whatever their keys are.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<s>, global::Microsoft.FSharp.Collections.FSharpList<string>> func2;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MapItemsToStrings(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<s>, global::Microsoft.FSharp.Collections.FSharpList<string>> func2)
      {
        this.func2 = func2;
      }

      /// <summary>
      /// Reads only Item2. An empty item list is passed to func2 as it is, and entryToString's
      /// converter turns it into an empty string list.
      /// </summary>
      public override global::Microsoft.FSharp.Collections.FSharpList<string> Invoke(global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>> x)
      {
        return this.func2.Invoke(x.Item2);
      }
    }

    /// <summary>
    /// Second link of entryToString. It runs func1 on the whole pair, then joins the resulting
    /// strings with one space between neighbours and none at either end.
    /// </summary>
    [global::System.Serializable]
    internal sealed class JoinWithSpaces<s> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, global::Microsoft.FSharp.Collections.FSharpList<string>> func1;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal JoinWithSpaces(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, global::Microsoft.FSharp.Collections.FSharpList<string>> func1)
      {
        this.func1 = func1;
      }

      public override string Invoke(global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>> x)
      {
        // func1 receives the full pair, not just the list, so it must accept the tuple. In
        // entryToString it is a MapItemsToStrings, which strips the index itself.
        global::Microsoft.FSharp.Collections.FSharpList<string> a = this.func1.Invoke(x);
        // Traced: ["a"; "b"; "c"] gives "a b c", and a single item gives that item alone. An empty
        // list gives the empty string. string.Join writes a null element as empty, so ["a"; null;
        // "b"] gives "a  b" with two spaces.
        return string.Join(" ", a);
      }
    }

    /// <summary>
    /// Forwards its string to clo1 and returns the result unchanged. entryToString wraps the
    /// caller's step in it before handing it to ComposeToString as the second function.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ApplyString : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal ApplyString(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        this.clo1 = clo1;
      }

      public override string Invoke(string arg10)
      {
        return this.clo1.Invoke(arg10);
      }
    }

    /// <summary>
    /// Composes two functions over an (index, items) pair: func1 makes a string, then func2
    /// rewrites it. In entryToString, func1 is the space-joining chain and func2 is the wrapped
    /// step, so the step sees the finished line rather than the single items.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ComposeToString<s> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, string> func1;

      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> func2;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal ComposeToString(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, string> func1, global::Microsoft.FSharp.Core.FSharpFunc<string, string> func2)
      {
        this.func1 = func1;
        this.func2 = func2;
      }

      public override string Invoke(global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>> x)
      {
        // Order matters: func1 runs first on the pair and func2 runs only on its output. For items
        // [a; b] whose toString gives "a" and "b", the step is called once, with "a b".
        return this.func2.Invoke(this.func1.Invoke(x));
      }
    }

    /// <summary>
    /// Adapts a per-item function to MapModule.Map, which hands its mapping both a key and a value.
    /// As a two-argument optimized closure it receives both in one call, drops the key and maps f
    /// over the list. MapModule.Map keeps every key, so mapItems returns a map with the same keys
    /// and the same list lengths.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MapIgnoringIndex<s, t> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::Microsoft.FSharp.Collections.FSharpList<s>, global::Microsoft.FSharp.Collections.FSharpList<t>>
    {
      public global::Microsoft.FSharp.Core.FSharpFunc<s, t> f;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MapIgnoringIndex(global::Microsoft.FSharp.Core.FSharpFunc<s, t> f)
      {
        this.f = f;
      }

      /// <summary>
      /// Example: with f adding one, the entry 1 -&gt; [2; 3] becomes 1 -&gt; [3; 4]. An empty list
      /// stays empty, and _index is never read.
      /// </summary>
      public override global::Microsoft.FSharp.Collections.FSharpList<t> Invoke(int _index, global::Microsoft.FSharp.Collections.FSharpList<s> list)
      {
        return global::Microsoft.FSharp.Collections.ListModule.Map<s, t>(this.f, list);
      }
    }

    /// <summary>
    /// Adapts a curried fold function to MapModule.Fold, which passes state, key and value. It
    /// ignores the key and folds f over the list, starting from the incoming state, so a single
    /// state is threaded through every item of every list.
    /// </summary>
    [global::System.Serializable]
    internal sealed class FoldIgnoringIndex<s, State> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<State, int, global::Microsoft.FSharp.Collections.FSharpList<s>, State>
    {
      public global::Microsoft.FSharp.Core.FSharpFunc<State, global::Microsoft.FSharp.Core.FSharpFunc<s, State>> f;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal FoldIgnoringIndex(global::Microsoft.FSharp.Core.FSharpFunc<State, global::Microsoft.FSharp.Core.FSharpFunc<s, State>> f)
      {
        this.f = f;
      }

      /// <summary>
      /// MapModule.Fold visits keys in ascending order and List.fold walks each list front to back.
      /// Take {2: [c]; 1: [a; b]}, with f appending to a string and a start of "": the calls see a,
      /// b, then c, and the result is "abc". An empty list returns st unchanged.
      /// </summary>
      public override State Invoke(State st, int _index, global::Microsoft.FSharp.Collections.FSharpList<s> x)
      {
        return global::Microsoft.FSharp.Collections.ListModule.Fold<s, State>(this.f, st, x);
      }
    }

    /// <summary>
    /// Returns the list half of an (int, list) pair. It holds no state, so itemLists uses the one
    /// shared Instance instead of creating an object on each call.
    /// </summary>
    [global::System.Serializable]
    internal sealed class SecondOfPair<s> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>, global::Microsoft.FSharp.Collections.FSharpList<s>>
    {
      /// <summary>
      /// Assigned by the static constructor below. The runtime runs that constructor before the
      /// first use of each closed SecondOfPair type, so readers of Instance do not see null.
      /// </summary>
      internal static readonly global::RulesDSD.Syntax.SecondOfPair<s> Instance;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SecondOfPair()
      {
      }

      public override global::Microsoft.FSharp.Collections.FSharpList<s> Invoke(global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>> tupledArg)
      {
        // Item1, the index, is dropped. The same list reference is returned; nothing is copied.
        return tupledArg.Item2;
      }

      static SecondOfPair()
      {
        global::RulesDSD.Syntax.SecondOfPair<s>.Instance = new global::RulesDSD.Syntax.SecondOfPair<s>();
      }
    }

    /// <summary>
    /// Pairs a key with its list. itemLists maps it over the map so that each value becomes an
    /// (index, items) tuple, reads the map's Values in key order, then strips the index again with
    /// SecondOfPair. Example: {2: [b]; 1: [a]} gives the values (1, [a]) and (2, [b]), and finally
    /// [[a]; [b]].
    /// </summary>
    [global::System.Serializable]
    internal sealed class MakePair<s> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::Microsoft.FSharp.Collections.FSharpList<s>, global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>>
    {
      /// <summary>
      /// Shared stateless instance, set once by the static constructor and used by itemLists.
      /// </summary>
      internal static readonly global::RulesDSD.Syntax.MakePair<s> Instance;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MakePair()
      {
      }

      public override global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>> Invoke(int i, global::Microsoft.FSharp.Collections.FSharpList<s> x)
      {
        // Builds a new tuple on each call, holding the list reference exactly as given.
        return new global::System.Tuple<int, global::Microsoft.FSharp.Collections.FSharpList<s>>(i, x);
      }

      static MakePair()
      {
        global::RulesDSD.Syntax.MakePair<s>.Instance = new global::RulesDSD.Syntax.MakePair<s>();
      }
    }

    /// <summary>
    /// The two-argument list comparer that compareLists returns. Invoke hands both lists to
    /// compareListsWith, which uses List.compareWith: elements are compared pairwise until comparer
    /// gives a nonzero value. If one list runs out first, the shorter list sorts lower.
    /// </summary>
    [global::System.Serializable]
    internal sealed class CompareLists<s> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<s>, global::Microsoft.FSharp.Collections.FSharpList<s>, int>
    {
      /// <summary>
      /// Curried element comparer. Its value for the first pair of elements that differ decides the
      /// result for the whole lists.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<s, global::Microsoft.FSharp.Core.FSharpFunc<s, int>> comparer;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal CompareLists(global::Microsoft.FSharp.Core.FSharpFunc<s, global::Microsoft.FSharp.Core.FSharpFunc<s, int>> comparer)
      {
        this.comparer = comparer;
      }

      /// <summary>
      /// Examples: [1; 2] against [1; 3] returns the comparer's result for 2 and 3. [1] against [1;
      /// 2] is negative. Two empty lists give 0 without calling the comparer at all.
      /// </summary>
      public override int Invoke(global::Microsoft.FSharp.Collections.FSharpList<s> list1, global::Microsoft.FSharp.Collections.FSharpList<s> list2)
      {
        return global::RulesDSD.Syntax.compareListsWith<s>(this.comparer, list1, list2);
      }
    }

    /// <summary>
    /// Renders one Term with a fixed CLE. ToStringWith maps it over a Func's arguments, and each
    /// call goes back into ToStringWith, so a term nested k levels deep renders through k nested
    /// calls. The a parameter is only carried along to match CLE.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TermToString<s, a> : global::Microsoft.FSharp.Core.FSharpFunc<global::RulesDSD.Syntax.Term<s>, string>
    {
      public global::RulesDSD.Syntax.CLE<s, a> cle;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal TermToString(global::RulesDSD.Syntax.CLE<s, a> cle)
      {
        this.cle = cle;
      }

      public override string Invoke(global::RulesDSD.Syntax.Term<s> arg10)
      {
        // Traced: a Const whose toString gives "c" renders as "c". Func "g" applied to that Const
        // renders as "g(c)". Func "g" with an empty argument list joins nothing and renders as
        // "g()".
        return global::RulesDSD.Syntax.Term<s>.ToStringWith<a>(this.cle, arg10);
      }
    }

    /// <summary>
    /// Last step of the five-string chain. It holds the formatter after four strings have been
    /// applied and returns the final string when given the fifth.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format5Step5 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo5;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format5Step5(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo5)
      {
        this.clo5 = clo5;
      }

      /// <summary>
      /// No wrapping happens here, unlike the earlier steps, because the fifth string completes the
      /// formatter.
      /// </summary>
      public override string Invoke(string arg50)
      {
        return this.clo5.Invoke(arg50);
      }
    }

    /// <summary>
    /// Fourth step: it applies the fourth string and wraps the one-string remainder in
    /// Format5Step5.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format5Step4 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo4;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format5Step4(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo4)
      {
        this.clo4 = clo4;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg40)
      {
        // The wrapped function is called right away, so whatever the formatter does with this
        // argument happens at this step, not at the final Invoke.
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> a = this.clo4.Invoke(arg40);
        return new global::RulesDSD.Syntax.Format5Step5(a);
      }
    }

    /// <summary>
    /// Third step: it applies the third string and wraps the two-string remainder in Format5Step4.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format5Step3 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo3;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format5Step3(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo3)
      {
        this.clo3 = clo3;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg30)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> a = this.clo3.Invoke(arg30);
        return new global::RulesDSD.Syntax.Format5Step4(a);
      }
    }

    /// <summary>
    /// Second step: it applies the second string and wraps the three-string remainder in
    /// Format5Step3.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format5Step2 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo2;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format5Step2(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo2)
      {
        this.clo2 = clo2;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(string arg20)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> a = this.clo2.Invoke(arg20);
        return new global::RulesDSD.Syntax.Format5Step3(a);
      }
    }

    /// <summary>
    /// Entry to the five-string chain. Calling
    /// Invoke(s1).Invoke(s2).Invoke(s3).Invoke(s4).Invoke(s5) passes s1 to s5 to clo1 in that order
    /// and returns its string. Each Invoke builds a new object for the next step.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format5Step1 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> clo1;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format5Step1(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> clo1)
      {
        this.clo1 = clo1;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> Invoke(string arg10)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> a = this.clo1.Invoke(arg10);
        // The partial result is wrapped, not returned, so callers keep going one string at a time
        // until the last step yields a string.
        return new global::RulesDSD.Syntax.Format5Step2(a);
      }
    }

    /// <summary>
    /// Last step of the four-string chain. It returns the formatter's string once the fourth
    /// argument is applied.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format4Step4 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo4;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format4Step4(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo4)
      {
        this.clo4 = clo4;
      }

      public override string Invoke(string arg40)
      {
        return this.clo4.Invoke(arg40);
      }
    }

    /// <summary>
    /// Third step of the four-string chain: it applies one string and wraps the remainder in
    /// Format4Step4.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format4Step3 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo3;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format4Step3(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo3)
      {
        this.clo3 = clo3;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg30)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> a = this.clo3.Invoke(arg30);
        return new global::RulesDSD.Syntax.Format4Step4(a);
      }
    }

    /// <summary>
    /// Second step of the four-string chain; its successor is Format4Step3.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format4Step2 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo2;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format4Step2(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo2)
      {
        this.clo2 = clo2;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg20)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> a = this.clo2.Invoke(arg20);
        return new global::RulesDSD.Syntax.Format4Step3(a);
      }
    }

    /// <summary>
    /// Entry to the four-string chain. Invoke(s1) through Invoke(s4) feed clo1 its arguments left
    /// to right, and only the fourth call returns a string.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format4Step1 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo1;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format4Step1(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo1)
      {
        this.clo1 = clo1;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(string arg10)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> a = this.clo1.Invoke(arg10);
        return new global::RulesDSD.Syntax.Format4Step2(a);
      }
    }

    /// <summary>
    /// Last step of a second four-string chain. It has the same shape as the Format4 steps but is a
    /// separate set of types, and each step here builds only its own successor, so the two chains
    /// never mix.
    /// </summary>
    [global::System.Serializable]
    internal sealed class SecondFormat4Step4 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo4;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SecondFormat4Step4(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo4)
      {
        this.clo4 = clo4;
      }

      public override string Invoke(string arg40)
      {
        return this.clo4.Invoke(arg40);
      }
    }

    /// <summary>
    /// Third step of the second four-string chain; it wraps the remainder in SecondFormat4Step4.
    /// </summary>
    [global::System.Serializable]
    internal sealed class SecondFormat4Step3 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo3;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SecondFormat4Step3(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo3)
      {
        this.clo3 = clo3;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg30)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> a = this.clo3.Invoke(arg30);
        return new global::RulesDSD.Syntax.SecondFormat4Step4(a);
      }
    }

    /// <summary>
    /// Second step of the second four-string chain; its successor is SecondFormat4Step3.
    /// </summary>
    [global::System.Serializable]
    internal sealed class SecondFormat4Step2 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo2;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SecondFormat4Step2(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo2)
      {
        this.clo2 = clo2;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg20)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> a = this.clo2.Invoke(arg20);
        return new global::RulesDSD.Syntax.SecondFormat4Step3(a);
      }
    }

    /// <summary>
    /// Entry to the second four-string chain. Four Invoke calls, one string each, yield the
    /// formatter's string.
    /// </summary>
    [global::System.Serializable]
    internal sealed class SecondFormat4Step1 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo1;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SecondFormat4Step1(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo1)
      {
        this.clo1 = clo1;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(string arg10)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> a = this.clo1.Invoke(arg10);
        return new global::RulesDSD.Syntax.SecondFormat4Step2(a);
      }
    }

    /// <summary>
    /// Last step of the three-string chain. It returns the string once the third argument is
    /// applied.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format3Step3 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format3Step3(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3)
      {
        this.clo3 = clo3;
      }

      public override string Invoke(string arg30)
      {
        return this.clo3.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle step of the three-string chain: it applies the second string and wraps the rest in
    /// Format3Step3.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format3Step2 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format3Step2(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2)
      {
        this.clo2 = clo2;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg20)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> a = this.clo2.Invoke(arg20);
        return new global::RulesDSD.Syntax.Format3Step3(a);
      }
    }

    /// <summary>
    /// Entry to the three-string chain. Invoke(s1).Invoke(s2).Invoke(s3) passes the three strings
    /// to clo1 in order.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format3Step1 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format3Step1(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1)
      {
        this.clo1 = clo1;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg10)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> a = this.clo1.Invoke(arg10);
        return new global::RulesDSD.Syntax.Format3Step2(a);
      }
    }

    /// <summary>
    /// Second and last step of the two-string chain. ToStringWith reaches it through Format2Step1
    /// with the "%s(%s)" formatter, so with name "f" applied earlier and args "x, y" applied here,
    /// it returns "f(x, y)".
    /// </summary>
    [global::System.Serializable]
    internal sealed class Format2Step2 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo2;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format2Step2(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
      {
        this.clo2 = clo2;
      }

      public override string Invoke(string arg20)
      {
        // clo2 already holds the first string, so this call only fills the second placeholder.
        return this.clo2.Invoke(arg20);
      }
    }

    [global::System.Serializable]
    internal sealed partial class Format2Step1 : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      /// <summary>
      /// The curried two-string formatter. Its Invoke, declared in the other part of this class,
      /// applies the first string and wraps the remainder in Format2Step2.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1;

      /// <summary>
      /// ToStringWith builds a new chain for each Func term it renders, passing in the formatter it
      /// has just made from "%s(%s)".
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal Format2Step1(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
      {
        this.clo1 = clo1;
      }
    }
  }
}
