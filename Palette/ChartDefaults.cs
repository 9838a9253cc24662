/*
 * Supplies case-by-case hashing and equality for the five Plot union cases, plus default chart
 * settings. ComputeHash and PlotsEqual both branch on which case a Plot holds and then pass the
 * comparer to that case's payload. The hash also mixes in a case index from 0 to 4, so plots of
 * different cases with equal payload hashes usually still hash apart. The static fields hold a
 * grid-line style, a default chart spec and a counter.
 */
using System.Collections;
using System.Diagnostics;
using FSharpIDD;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Palette
{
    internal static class ChartDefaults
    {
        /// <summary>
        /// The seed is the case index: Polyline 0, Markers 1, Bars 2, Histogram 3, Heatmap 4. The
        /// result is -1640531527 + (payloadHash + (seed &lt;&lt; 6) + (seed &gt;&gt; 2)), with
        /// wrap-around on overflow. For example, Markers with a payload hash of 10 gives 10 + 64 +
        /// 0 = 74, so the result is -1640531453.
        /// </summary>
        internal static int ComputeHash(IEqualityComparer comp, Plot @this, Unit unitVar)
        {
            int result = 0;
            Plot plot = @this;
            if (plot.IsPolyline)
            {
                Plot.Polyline polyline = (Plot.Polyline)plot;
                result = 0;
                result = -1640531527 + ((polyline.item.GetHashCode(comp) + (result << 6)) + (result >> 2));
            }
            else
            {
                if (plot.IsMarkers)
                {
                    Plot.Markers markers = (Plot.Markers)plot;
                    result = 1;
                    result = -1640531527 + ((markers.item.GetHashCode(comp) + (result << 6)) + (result >> 2));
                }
                else
                {
                    if (plot.IsBars)
                    {
                        Plot.Bars bars = (Plot.Bars)plot;
                        result = 2;
                        result = -1640531527 + ((bars.item.GetHashCode(comp) + (result << 6)) + (result >> 2));
                    }
                    else
                    {
                        if (plot.IsHistogram)
                        {
                            Plot.Histogram histogram = (Plot.Histogram)plot;
                            result = 3;
                            result = -1640531527 + ((histogram.item.GetHashCode(comp) + (result << 6)) + (result >> 2));
                        }
                        else
                        {
                            // Any plot that fails the four tests above lands here and is cast to
                            // Heatmap without a check.
                            Plot.Heatmap heatmap = (Plot.Heatmap)plot;
                            result = 4;
                            result = -1640531527 + ((heatmap.item.GetHashCode(comp) + (result << 6)) + (result >> 2));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gives false as soon as the tags differ, without looking at the payloads. Otherwise the
        /// result is the payload's comparer-aware Equals.
        /// </summary>
        internal static bool PlotsEqual(Plot @this, Plot that, IEqualityComparer comp, Unit unitVar)
        {
            bool result;
            // The casts of `that` below assume it holds the same case as @this. This tag test is
            // what makes those casts valid.
            if (@this.Tag == that.Tag)
            {
                Plot plot = @this;
                if (plot.IsPolyline)
                {
                    Plot.Polyline polyline = (Plot.Polyline)plot;
                    Plot.Polyline polyline2 = (Plot.Polyline)that;
                    result = polyline.item.Equals(polyline2.item, comp);
                }
                else
                {
                    if (plot.IsMarkers)
                    {
                        Plot.Markers markers = (Plot.Markers)plot;
                        Plot.Markers markers2 = (Plot.Markers)that;
                        result = markers.item.Equals(markers2.item, comp);
                    }
                    else
                    {
                        if (plot.IsBars)
                        {
                            Plot.Bars bars = (Plot.Bars)plot;
                            Plot.Bars bars2 = (Plot.Bars)that;
                            result = bars.item.Equals(bars2.item, comp);
                        }
                        else
                        {
                            if (plot.IsHistogram)
                            {
                                Plot.Histogram histogram = (Plot.Histogram)plot;
                                Plot.Histogram histogram2 = (Plot.Histogram)that;
                                result = histogram.item.Equals(histogram2.item, comp);
                            }
                            else
                            {
                                Plot.Heatmap heatmap = (Plot.Heatmap)plot;
                                Plot.Heatmap heatmap2 = (Plot.Heatmap)that;
                                result = heatmap.item.Equals(heatmap2.item, comp);
                            }
                        }
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// DebuggerBrowsable(Never) hides these fields from debugger variable views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Chart.GridLines GridStyle = Chart.GridLines.NewEnabled(Colour.DarkGrey, 1.0);

        /// <summary>
        /// Sets an 800 by 600 chart with numeric axes and an empty plot list. It uses
        /// Chart.DefaultGridLines, not GridStyle above, so changing GridStyle does not alter this
        /// default. The legend is automatic and the visible region is autofit with 20.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Chart.ChartSpec DefaultChart = new Chart.ChartSpec(800, 600, null, null, Chart.Axis.NewNumeric(true), null, Chart.Axis.NewNumeric(true), Chart.DefaultGridLines, ListModule.Empty<Plot>(), Chart.LegendVisibility.Automatic, true, true, Chart.VisibleRegion.NewAutofit(20), null);

        /// <summary>
        /// Starts at zero, the default for a static int.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int HashCounter;
    }
}
