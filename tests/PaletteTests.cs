/*
 * Checks the colour table, plot equality and the default chart through the public members. The
 * first test uses reflection to find every non-public static field of CssColourTables whose name
 * ends in "Colour" and expects each to match the map entry under its name without that suffix. The
 * others check that aliases share values, that lookup is exact, that plots are equal by kind and
 * content, and that DefaultChart holds the expected defaults.
 */
using System.Linq;
using System.Reflection;
using FSharpIDD;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using ColourValue = FSharpIDD.Colour.ColourValue;
using RgbColour = FSharpIDD.Colour.RgbColour;

public class PaletteTests
{
    [Fact]
    public void EveryNamedColourResolvesToItsTableChannels()
    {
        // The test depends on field naming: a field without the suffix drops out of the check, and
        // the count of 148 then fails.
        FieldInfo[] colourFields = typeof(Palette.CssColourTables)
            .GetFields(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(field => field.Name.EndsWith("Colour")).ToArray();
        Assert.Equal(148, colourFields.Length);
        Assert.Equal(148, Colour.namesToColours.Count);
        foreach (FieldInfo field in colourFields)
        {
            // A field named XColour yields the key X.
            string name = field.Name.Substring(0, field.Name.Length - "Colour".Length);
            // GetValue takes null because the fields are static.
            ColourValue expected = (ColourValue)field.GetValue(null);
            Assert.Equal(expected.Item, Colour.namesToColours[name].Item);
        }
    }

    [Fact]
    public void AliasesShareValuesAndLookupIsExact()
    {
        FSharpMap<string, ColourValue> names = Colour.namesToColours;
        Assert.Equal(names["Aqua"], names["Cyan"]);
        Assert.Equal(names["Fuchsia"], names["Magenta"]);
        Assert.Equal(names["DarkGray"], names["DarkGrey"]);
        Assert.Equal(names["DarkGrey"].GetHashCode(), names["DarkGray"].GetHashCode());
        Assert.NotEqual(names["Red"], names["Blue"]);
        // TryFind returns None, which is null at run time, so a miss is asserted with Assert.Null;
        // "red" misses because the keys are case-sensitive.
        Assert.Null(names.TryFind("red"));
        Assert.Null(names.TryFind("Purpleish"));
    }

    [Fact]
    public void PlotsAreEqualByKindAndContent()
    {
        Plot line = Plot.NewPolyline(new FSharpIDD.Plots.Polyline.Plot("a", new[] { 1.0, 2.0 }));
        Plot sameLine = Plot.NewPolyline(new FSharpIDD.Plots.Polyline.Plot("a", new[] { 1.0, 2.0 }));
        Plot markers = Plot.NewMarkers(new FSharpIDD.Plots.Markers.Plot("a", new[] { 1.0, 2.0 }));
        Plot otherValues = Plot.NewPolyline(new FSharpIDD.Plots.Polyline.Plot("a", new[] { 1.0, 3.0 }));
        Plot otherName = Plot.NewPolyline(new FSharpIDD.Plots.Polyline.Plot("b", new[] { 1.0, 2.0 }));

        Assert.Equal(line, sameLine);
        Assert.Equal(line.GetHashCode(), sameLine.GetHashCode());
        Assert.NotEqual(line, markers);
        // PlotContent's hash ignores the kind, so this difference has to come from the union's
        // hash.
        Assert.NotEqual(line.GetHashCode(), markers.GetHashCode());
        Assert.NotEqual(line, otherValues);
        Assert.NotEqual(line, otherName);
        Assert.True(line.IsPolyline && markers.IsMarkers);
        Assert.Equal(4, Plot.NewHeatmap(new FSharpIDD.Plots.Heatmap.Plot("a", new double[0])).Tag);

        // The dictionary finds sameLine through the overridden GetHashCode and Equals, not by
        // reference.
        var counts = new System.Collections.Generic.Dictionary<Plot, int> { [line] = 1 };
        Assert.True(counts.ContainsKey(sameLine));
        Assert.False(counts.ContainsKey(markers));
    }

    [Fact]
    public void DefaultChartHoldsTheDefaults()
    {
        Chart.ChartSpec chart = Chart.DefaultChart;
        Assert.Equal(800, chart.Width);
        Assert.Equal(600, chart.Height);
        Assert.True(chart.GridLines.IsEnabled);
        Assert.Equal(new RgbColour(169, 169, 169), chart.GridLines.Item1.Item);
        Assert.Equal(1.0, chart.GridLines.Item2);
        // Assert.Same checks identity, not equality.
        Assert.Same(Chart.DefaultGridLines, chart.GridLines);
        Assert.True(chart.Plots.IsEmpty);
        Assert.Equal(20, chart.VisibleRegion.Item);
        Assert.True(chart.VisibleRegion.IsAutofit);
    }
}
