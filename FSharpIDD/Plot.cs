/*
 * Models a chart's plots in two layers. In FSharpIDD.Plots, PlotContent carries a name and an
 * array of values, and five sealed Plot classes, one per kind, add nothing but their type.
 * FSharpIDD.Plot is a tagged union over those kinds: a New method wraps a kind's record in the
 * matching nested case, whose Tag runs 0 to 4 in the order Polyline, Markers, Bars, Histogram,
 * Heatmap. Equality and hashing of the union go to ChartDefaults, while the records compare by
 * exact type, name and array contents, which lets plots serve as dictionary keys in the tests.
 */
using System.Collections;
using Microsoft.FSharp.Core;
using Palette;

namespace FSharpIDD.Plots
{
    /// <summary>
    /// What every kind of plot holds: a name and the values drawn. Two plots are equal when they
    /// are of the same kind and their name and values are equal under the comparer given.
    /// </summary>
    public abstract class PlotContent : IStructuralEquatable
    {
        /// <summary>
        /// Holds the caller's array itself, and Values returns that same array, so writing into it
        /// later changes this plot's equality and hash; a plot used as a dictionary key must not be
        /// changed that way.
        /// </summary>
        internal readonly string name;
        internal readonly double[] values;

        protected PlotContent(string name, double[] values)
        {
            this.name = name;
            this.values = values;
        }

        public string Name => this.name;

        public double[] Values => this.values;

        /// <summary>
        /// The GetType test keeps a Polyline record and a Markers record with the same name and
        /// values unequal; name and values then compare through the given comparer, the arrays
        /// element by element.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            PlotContent that = obj as PlotContent;
            return that != null && that.GetType() == this.GetType()
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<string>(comp, this.name, that.name)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<double[]>(comp, this.values, that.values);
        }

        /// <summary>
        /// Mixes the values' hash, then the name's, with the same shift-and-constant step as the
        /// colours; the kind is not part of it, so records of two kinds with equal content hash
        /// alike yet are unequal, which hashing allows.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double[]>(comp, this.values) + ((num << 6) + (num >> 2)));
            return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<string>(comp, this.name) + ((num << 6) + (num >> 2)));
        }

        public override bool Equals(object obj)
        {
            // Uses GenericEqualityComparer so the plain overrides agree with the comparer form, as
            // hash-based collections need.
            return this.Equals(obj, LanguagePrimitives.GenericEqualityComparer);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }

    /// <summary>
    /// The five kind classes are identical apart from their names; code tells them apart only by
    /// runtime type.
    /// </summary>
    public static class Polyline
    {
        public sealed class Plot : PlotContent
        {
            public Plot(string name, double[] values) : base(name, values)
            {
            }
        }
    }

    public static class Markers
    {
        public sealed class Plot : PlotContent
        {
            public Plot(string name, double[] values) : base(name, values)
            {
            }
        }
    }

    public static class Bars
    {
        public sealed class Plot : PlotContent
        {
            public Plot(string name, double[] values) : base(name, values)
            {
            }
        }
    }

    public static class Histogram
    {
        public sealed class Plot : PlotContent
        {
            public Plot(string name, double[] values) : base(name, values)
            {
            }
        }
    }

    public static class Heatmap
    {
        public sealed class Plot : PlotContent
        {
            public Plot(string name, double[] values) : base(name, values)
            {
            }
        }
    }
}

namespace FSharpIDD
{
    /// <summary>
    /// A plot of one of five kinds, each case holding that kind's plot record.
    /// </summary>
    public abstract class Plot : IStructuralEquatable
    {
        /// <summary>
        /// Internal, so outside the assembly only the five nested cases exist and the New methods
        /// are the way to build one.
        /// </summary>
        internal Plot()
        {
        }

        /// <summary>
        /// Each case returns a fixed number and the Is properties compare against it, so exactly
        /// one of them is true for any plot.
        /// </summary>
        public abstract int Tag { get; }

        public bool IsPolyline => this.Tag == 0;

        public bool IsMarkers => this.Tag == 1;

        public bool IsBars => this.Tag == 2;

        public bool IsHistogram => this.Tag == 3;

        public bool IsHeatmap => this.Tag == 4;

        public static Plot NewPolyline(FSharpIDD.Plots.Polyline.Plot item) => new Polyline(item);

        public static Plot NewMarkers(FSharpIDD.Plots.Markers.Plot item) => new Markers(item);

        public static Plot NewBars(FSharpIDD.Plots.Bars.Plot item) => new Bars(item);

        public static Plot NewHistogram(FSharpIDD.Plots.Histogram.Plot item) => new Histogram(item);

        public static Plot NewHeatmap(FSharpIDD.Plots.Heatmap.Plot item) => new Heatmap(item);

        /// <summary>
        /// These nested names shadow the FSharpIDD.Plots classes here, which is why the record
        /// types are written out in full.
        /// </summary>
        public sealed class Polyline : Plot
        {
            internal readonly FSharpIDD.Plots.Polyline.Plot item;

            internal Polyline(FSharpIDD.Plots.Polyline.Plot item)
            {
                this.item = item;
            }

            public override int Tag => 0;

            public FSharpIDD.Plots.Polyline.Plot Item => this.item;
        }

        public sealed class Markers : Plot
        {
            internal readonly FSharpIDD.Plots.Markers.Plot item;

            internal Markers(FSharpIDD.Plots.Markers.Plot item)
            {
                this.item = item;
            }

            public override int Tag => 1;

            public FSharpIDD.Plots.Markers.Plot Item => this.item;
        }

        public sealed class Bars : Plot
        {
            internal readonly FSharpIDD.Plots.Bars.Plot item;

            internal Bars(FSharpIDD.Plots.Bars.Plot item)
            {
                this.item = item;
            }

            public override int Tag => 2;

            public FSharpIDD.Plots.Bars.Plot Item => this.item;
        }

        public sealed class Histogram : Plot
        {
            internal readonly FSharpIDD.Plots.Histogram.Plot item;

            internal Histogram(FSharpIDD.Plots.Histogram.Plot item)
            {
                this.item = item;
            }

            public override int Tag => 3;

            public FSharpIDD.Plots.Histogram.Plot Item => this.item;
        }

        public sealed class Heatmap : Plot
        {
            internal readonly FSharpIDD.Plots.Heatmap.Plot item;

            internal Heatmap(FSharpIDD.Plots.Heatmap.Plot item)
            {
                this.item = item;
            }

            public override int Tag => 4;

            public FSharpIDD.Plots.Heatmap.Plot Item => this.item;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Hashing and equality of the union are done in ChartDefaults; the tests expect equal
            // hashes for equal plots and different ones for a Polyline and a Markers with the same
            // content.
            return ChartDefaults.ComputeHash(comp, this, null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            Plot that = obj as Plot;
            // Null or a non-Plot gives false before ChartDefaults is called.
            return that != null && ChartDefaults.PlotsEqual(this, that, comp, null);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj, LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
