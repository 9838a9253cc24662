/*
 * Describes a chart as immutable values: small single-case types for grid lines, axes, legend and
 * visible region, and ChartSpec, which gathers size, optional texts, axes, grid lines, the list of
 * plots, switches and region into one record. Every field is readonly and set once in a
 * constructor, so a change means building a new ChartSpec from the old one's properties.
 * DefaultChart and DefaultGridLines hand out shared values held in ChartDefaults, and the tests
 * expect the default chart's grid lines to be the very DefaultGridLines instance. None of these
 * types overrides Equals, so two charts or grid lines compare by reference.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Palette;

namespace FSharpIDD
{
    /// <summary>
    /// The chart description: grid lines, axes, legend, visible region and the chart record.
    /// </summary>
    public static class Chart
    {
        /// <summary>
        /// One case only, Enabled, holding a colour (Item1) and a thickness (Item2); the
        /// constructor is internal, so code outside the assembly builds one only through
        /// NewEnabled.
        /// </summary>
        public sealed class GridLines
        {
            internal readonly Colour.ColourValue item1;
            internal readonly double item2;

            internal GridLines(Colour.ColourValue item1, double item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Grid lines drawn in a colour with a thickness.
            /// </summary>
            public static GridLines NewEnabled(Colour.ColourValue colour, double thickness) => new GridLines(colour, thickness);

            /// <summary>
            /// Tag is always 0 and IsEnabled always true because there is a single case, so a test
            /// on IsEnabled never fails.
            /// </summary>
            public int Tag => 0;

            public bool IsEnabled => true;

            public Colour.ColourValue Item1 => this.item1;

            public double Item2 => this.item2;
        }

        /// <summary>
        /// Single case Numeric wrapping one bool, read back through Item; Tag is always 0 and
        /// IsNumeric always true.
        /// </summary>
        public sealed class Axis
        {
            internal readonly bool item;

            internal Axis(bool item)
            {
                this.item = item;
            }

            public static Axis NewNumeric(bool item) => new Axis(item);

            public int Tag => 0;

            public bool IsNumeric => true;

            public bool Item => this.item;
        }

        public sealed class LegendVisibility
        {
            internal LegendVisibility()
            {
            }

            /// <summary>
            /// The one shared instance; the constructor is internal and the class keeps reference
            /// equality, so outside the assembly every legend value is this object and compares
            /// equal to it.
            /// </summary>
            public static LegendVisibility Automatic { get; } = new LegendVisibility();

            public int Tag => 0;

            public bool IsAutomatic => true;
        }

        public sealed class VisibleRegion
        {
            internal readonly int item;

            internal VisibleRegion(int item)
            {
                this.item = item;
            }

            /// <summary>
            /// Autofit wraps one int, returned by Item; the tests expect 20 in the default chart.
            /// </summary>
            public static VisibleRegion NewAutofit(int item) => new VisibleRegion(item);

            public int Tag => 0;

            public bool IsAutofit => true;

            public int Item => this.item;
        }

        /// <summary>
        /// A chart: its size, titles, axes, grid lines, plots, legend, switches and visible region.
        /// </summary>
        public sealed class ChartSpec
        {
            /// <summary>
            /// Title, labels and name are F# options, where None is null at run time, so test them
            /// for null or through the option helpers before reading a value.
            /// </summary>
            internal readonly int width;
            internal readonly int height;
            internal readonly FSharpOption<string> title;
            internal readonly FSharpOption<string> xLabel;
            internal readonly Axis xAxis;
            internal readonly FSharpOption<string> yLabel;
            internal readonly Axis yAxis;
            internal readonly GridLines gridLines;
            internal readonly FSharpList<Plot> plots;
            internal readonly LegendVisibility legend;
            internal readonly bool isNavigationEnabled;
            internal readonly bool isTooltipEnabled;
            internal readonly VisibleRegion visibleRegion;
            internal readonly FSharpOption<string> name;

            /// <summary>
            /// Stores every argument as given, with no checks: nulls, a zero or negative size and
            /// an empty plot list all pass through unchanged.
            /// </summary>
            public ChartSpec(int width, int height, FSharpOption<string> title, FSharpOption<string> xLabel, Axis xAxis, FSharpOption<string> yLabel, Axis yAxis, GridLines gridLines, FSharpList<Plot> plots, LegendVisibility legend, bool isNavigationEnabled, bool isTooltipEnabled, VisibleRegion visibleRegion, FSharpOption<string> name)
            {
                this.width = width;
                this.height = height;
                this.title = title;
                this.xLabel = xLabel;
                this.xAxis = xAxis;
                this.yLabel = yLabel;
                this.yAxis = yAxis;
                this.gridLines = gridLines;
                this.plots = plots;
                this.legend = legend;
                this.isNavigationEnabled = isNavigationEnabled;
                this.isTooltipEnabled = isTooltipEnabled;
                this.visibleRegion = visibleRegion;
                this.name = name;
            }

            public int Width => this.width;

            public int Height => this.height;

            public FSharpOption<string> Title => this.title;

            public FSharpOption<string> XLabel => this.xLabel;

            public Axis XAxis => this.xAxis;

            public FSharpOption<string> YLabel => this.yLabel;

            public Axis YAxis => this.yAxis;

            public GridLines GridLines => this.gridLines;

            public FSharpList<Plot> Plots => this.plots;

            public LegendVisibility Legend => this.legend;

            public bool IsNavigationEnabled => this.isNavigationEnabled;

            public bool IsTooltipEnabled => this.isTooltipEnabled;

            public VisibleRegion VisibleRegion => this.visibleRegion;

            public FSharpOption<string> Name => this.name;
        }

        /// <summary>
        /// A shared instance; the tests check with Assert.Same that DefaultChart holds this very
        /// object, so both have to keep coming from ChartDefaults.
        /// </summary>
        public static GridLines DefaultGridLines => ChartDefaults.GridStyle;

        /// <summary>
        /// An 800 by 600 chart with numeric axes, the default grid lines and no plots.
        /// </summary>
        public static ChartSpec DefaultChart => ChartDefaults.DefaultChart;
    }
}
