/*
 * Builds two parallel tables of the 148 CSS named colours, all as readonly static fields set once
 * by the class's static initializer. Each colour gets its own RGB ColourValue, followed by an
 * immutable F# map that extends the previous map with that colour's name, so each map holds every
 * name declared up to it and the last map holds them all. C# runs these initializers in the order
 * they are written, which is what lets each map safely read the colour and map fields declared
 * above it. A second run of fields then reads each of the same names out of Colour.namesToColours
 * by key, without touching the local chain.
 */
using FSharpIDD;
using Microsoft.FSharp.Collections;
using ColourMap = Microsoft.FSharp.Collections.FSharpMap<string, FSharpIDD.Colour.ColourValue>;
using ColourValue = FSharpIDD.Colour.ColourValue;
using RgbColour = FSharpIDD.Colour.RgbColour;

namespace Palette
{
    // Static class holding the named colours and the map from their names
    internal static class CssColourTables
    {
        // Named colours, each followed by the name map built up to it
        internal static readonly ColourValue AliceBlueColour = ColourValue.NewRgb(new RgbColour(240, 248, 255));
        /// <summary>
        /// Seeds the chain. MapModule.Empty gives an empty immutable map, and Add returns a new map
        /// holding one entry, AliceBlue to AliceBlueColour, leaving the empty map unchanged. Every
        /// later map field extends the one before it, so this is the only place the chain starts
        /// from an empty map. AliceBlueColour is declared just above, so it is already assigned
        /// when this initializer reads it.
        /// </summary>
        internal static readonly ColourMap NamesThroughAliceBlue = MapModule.Empty<string, ColourValue>().Add("AliceBlue", AliceBlueColour);
        /// <summary>
        /// The three constructor arguments are the named colour's CSS red, green and blue values,
        /// here 250, 235 and 215. Each colour field makes its own NewRgb call, so every name in
        /// this class gets a separate ColourValue object, even where two names share a triple.
        /// </summary>
        internal static readonly ColourValue AntiqueWhiteColour = ColourValue.NewRgb(new RgbColour(250, 235, 215));
        /// <summary>
        /// The chain depends on written order. NamesThroughAliceBlue is already assigned when this
        /// line reads it. If a map field were moved above the field it extends, it would read that
        /// field's default null. Calling Add on null would then throw inside the type initializer,
        /// and every later access to CssColourTables would fail with a TypeInitializationException.
        /// </summary>
        internal static readonly ColourMap NamesThroughAntiqueWhite = NamesThroughAliceBlue.Add("AntiqueWhite", AntiqueWhiteColour);
        internal static readonly ColourValue AquaColour = ColourValue.NewRgb(new RgbColour(0, 255, 255));
        /// <summary>
        /// Add never changes the map it is called on. It returns a new map that shares most of its
        /// tree with the old one. After this line NamesThroughAntiqueWhite still holds two entries,
        /// and NamesThroughAqua holds three: AliceBlue, AntiqueWhite and Aqua.
        /// </summary>
        internal static readonly ColourMap NamesThroughAqua = NamesThroughAntiqueWhite.Add("Aqua", AquaColour);
        /// <summary>
        /// Aquamarine begins with the four letters of Aqua, but keys compare whole strings, so the
        /// two are separate entries. In ordinal order the shorter prefix sorts first, so Aqua comes
        /// before Aquamarine.
        /// </summary>
        internal static readonly ColourValue AquamarineColour = ColourValue.NewRgb(new RgbColour(127, 255, 212));
        /// <summary>
        /// If Add is given a key the map already holds, it replaces that key's value instead of
        /// throwing. A name repeated further down this chain would therefore overwrite the earlier
        /// colour in every map from that point on. The maps before the repeat would keep the first
        /// value.
        /// </summary>
        internal static readonly ColourMap NamesThroughAquamarine = NamesThroughAqua.Add("Aquamarine", AquamarineColour);
        internal static readonly ColourValue AzureColour = ColourValue.NewRgb(new RgbColour(240, 255, 255));
        /// <summary>
        /// Map entries are kept sorted by key, and F# compares strings ordinally. Enumerating any
        /// of these maps therefore yields names in ordinal order, not in the order of the Add
        /// calls. For these names the two orders agree except in the groups built around Gray, Grey
        /// and Green (plain, Dark and Light).
        /// </summary>
        internal static readonly ColourMap NamesThroughAzure = NamesThroughAquamarine.Add("Azure", AzureColour);
        internal static readonly ColourValue BeigeColour = ColourValue.NewRgb(new RgbColour(245, 245, 220));
        /// <summary>
        /// To insert a name mid-chain, its map field must extend the map just above it, and the
        /// next map field must be changed to extend the new one. If the next field kept its old
        /// base, the new name would appear only in its own map. It would be missing from every map
        /// after it, including the final one.
        /// </summary>
        internal static readonly ColourMap NamesThroughBeige = NamesThroughAzure.Add("Beige", BeigeColour);
        internal static readonly ColourValue BisqueColour = ColourValue.NewRgb(new RgbColour(255, 228, 196));
        /// <summary>
        /// Values are not validated here. The RGB triple goes straight into RgbColour, so whatever
        /// range that type enforces is the only check.
        /// </summary>
        internal static readonly ColourMap NamesThroughBisque = NamesThroughBeige.Add("Bisque", BisqueColour);
        internal static readonly ColourValue BlackColour = ColourValue.NewRgb(new RgbColour(0, 0, 0));
        /// <summary>
        /// Ordinal comparison also makes lookups case-sensitive. "Black" is found in
        /// NamesThroughBlack and in every later map, while "black" or "BLACK" is not.
        /// </summary>
        internal static readonly ColourMap NamesThroughBlack = NamesThroughBisque.Add("Black", BlackColour);
        internal static readonly ColourValue BlanchedAlmondColour = ColourValue.NewRgb(new RgbColour(255, 235, 205));
        /// <summary>
        /// Each map holds every name from AliceBlue down to its own, so its size equals its
        /// position in the chain. NamesThroughBlanchedAlmond holds 9 entries: the nine names
        /// declared from AliceBlue through BlanchedAlmond.
        /// </summary>
        internal static readonly ColourMap NamesThroughBlanchedAlmond = NamesThroughBlack.Add("BlanchedAlmond", BlanchedAlmondColour);
        internal static readonly ColourValue BlueColour = ColourValue.NewRgb(new RgbColour(0, 0, 255));
        /// <summary>
        /// Blue fills only the third component, 0, 0, 255. Navy, 0, 0, 128, and MediumBlue, 0, 0,
        /// 205, further down differ from it only in that value.
        /// </summary>
        internal static readonly ColourMap NamesThroughBlue = NamesThroughBlanchedAlmond.Add("Blue", BlueColour);
        internal static readonly ColourValue BlueVioletColour = ColourValue.NewRgb(new RgbColour(138, 43, 226));
        /// <summary>
        /// Counting on from the 9 entries at BlanchedAlmond, Blue makes 10 and BlueViolet 11. Each
        /// step adds exactly one key because no name in the chain repeats.
        /// </summary>
        internal static readonly ColourMap NamesThroughBlueViolet = NamesThroughBlue.Add("BlueViolet", BlueVioletColour);
        internal static readonly ColourValue BrownColour = ColourValue.NewRgb(new RgbColour(165, 42, 42));
        internal static readonly ColourMap NamesThroughBrown = NamesThroughBlueViolet.Add("Brown", BrownColour);
        internal static readonly ColourValue BurlyWoodColour = ColourValue.NewRgb(new RgbColour(222, 184, 135));
        internal static readonly ColourMap NamesThroughBurlyWood = NamesThroughBrown.Add("BurlyWood", BurlyWoodColour);
        internal static readonly ColourValue CadetBlueColour = ColourValue.NewRgb(new RgbColour(95, 158, 160));
        /// <summary>
        /// Every intermediate map stays reachable through its own field, so all of them live as
        /// long as the class does. Because each Add shares structure with its base, each step adds
        /// only about one root-to-leaf path of new nodes, not a full copy of the map.
        /// </summary>
        internal static readonly ColourMap NamesThroughCadetBlue = NamesThroughBurlyWood.Add("CadetBlue", CadetBlueColour);
        internal static readonly ColourValue ChartreuseColour = ColourValue.NewRgb(new RgbColour(127, 255, 0));
        /// <summary>
        /// Chartreuse, 127, 255, 0, shares its first two components with Aquamarine, 127, 255, 212.
        /// The map is keyed on the name alone, so colours with overlapping values never interfere
        /// with each other.
        /// </summary>
        internal static readonly ColourMap NamesThroughChartreuse = NamesThroughCadetBlue.Add("Chartreuse", ChartreuseColour);
        internal static readonly ColourValue ChocolateColour = ColourValue.NewRgb(new RgbColour(210, 105, 30));
        internal static readonly ColourMap NamesThroughChocolate = NamesThroughChartreuse.Add("Chocolate", ChocolateColour);
        internal static readonly ColourValue CoralColour = ColourValue.NewRgb(new RgbColour(255, 127, 80));
        internal static readonly ColourMap NamesThroughCoral = NamesThroughChocolate.Add("Coral", CoralColour);
        internal static readonly ColourValue CornflowerBlueColour = ColourValue.NewRgb(new RgbColour(100, 149, 237));
        /// <summary>
        /// Ordinal order keeps Coral, CornflowerBlue and Cornsilk in declaration order. "Cora"
        /// sorts before "Corn" because 'a' precedes 'n', and "Cornf" sorts before "Corns" because
        /// 'f' precedes 's'.
        /// </summary>
        internal static readonly ColourMap NamesThroughCornflowerBlue = NamesThroughCoral.Add("CornflowerBlue", CornflowerBlueColour);
        internal static readonly ColourValue CornsilkColour = ColourValue.NewRgb(new RgbColour(255, 248, 220));
        internal static readonly ColourMap NamesThroughCornsilk = NamesThroughCornflowerBlue.Add("Cornsilk", CornsilkColour);
        internal static readonly ColourValue CrimsonColour = ColourValue.NewRgb(new RgbColour(220, 20, 60));
        internal static readonly ColourMap NamesThroughCrimson = NamesThroughCornsilk.Add("Crimson", CrimsonColour);
        /// <summary>
        /// Cyan is built from the same triple as AquaColour, 0, 255, 255, but through a separate
        /// NewRgb call, so the two fields refer to distinct objects. Whether they compare equal
        /// depends on ColourValue's own equality.
        /// </summary>
        internal static readonly ColourValue CyanColour = ColourValue.NewRgb(new RgbColour(0, 255, 255));
        /// <summary>
        /// Cyan gets its own key, so both spellings resolve. NamesThroughCyan, the 21st map, maps
        /// both Aqua and Cyan to values with the same components, and every later map keeps both.
        /// </summary>
        internal static readonly ColourMap NamesThroughCyan = NamesThroughCrimson.Add("Cyan", CyanColour);
        internal static readonly ColourValue DarkBlueColour = ColourValue.NewRgb(new RgbColour(0, 0, 139));
        internal static readonly ColourMap NamesThroughDarkBlue = NamesThroughCyan.Add("DarkBlue", DarkBlueColour);
        internal static readonly ColourValue DarkCyanColour = ColourValue.NewRgb(new RgbColour(0, 139, 139));
        internal static readonly ColourMap NamesThroughDarkCyan = NamesThroughDarkBlue.Add("DarkCyan", DarkCyanColour);
        internal static readonly ColourValue DarkGoldenRodColour = ColourValue.NewRgb(new RgbColour(184, 134, 11));
        /// <summary>
        /// The key has a capital R, "DarkGoldenRod", and lookups are case-sensitive, so a caller
        /// asking for "DarkGoldenrod" finds nothing. The same spelling holds for GoldenRod,
        /// LightGoldenRodYellow and PaleGoldenRod below.
        /// </summary>
        internal static readonly ColourMap NamesThroughDarkGoldenRod = NamesThroughDarkCyan.Add("DarkGoldenRod", DarkGoldenRodColour);
        internal static readonly ColourValue DarkGrayColour = ColourValue.NewRgb(new RgbColour(169, 169, 169));
        internal static readonly ColourMap NamesThroughDarkGray = NamesThroughDarkGoldenRod.Add("DarkGray", DarkGrayColour);
        /// <summary>
        /// DarkGray and DarkGrey get separate colour fields and separate keys built from the same
        /// triple, 169, 169, 169, so either spelling can be looked up.
        /// </summary>
        internal static readonly ColourValue DarkGreyColour = ColourValue.NewRgb(new RgbColour(169, 169, 169));
        internal static readonly ColourMap NamesThroughDarkGrey = NamesThroughDarkGray.Add("DarkGrey", DarkGreyColour);
        internal static readonly ColourValue DarkGreenColour = ColourValue.NewRgb(new RgbColour(0, 100, 0));
        /// <summary>
        /// Here declaration order and key order part. Ordinal comparison puts "DarkGreen" before
        /// "DarkGrey" because at index 7 'e' sorts before 'y'. Enumerating this map therefore
        /// yields DarkGray, DarkGreen, DarkGrey, even though DarkGreen was added last. Lookup by
        /// key is unaffected.
        /// </summary>
        internal static readonly ColourMap NamesThroughDarkGreen = NamesThroughDarkGrey.Add("DarkGreen", DarkGreenColour);
        internal static readonly ColourValue DarkKhakiColour = ColourValue.NewRgb(new RgbColour(189, 183, 107));
        internal static readonly ColourMap NamesThroughDarkKhaki = NamesThroughDarkGreen.Add("DarkKhaki", DarkKhakiColour);
        internal static readonly ColourValue DarkMagentaColour = ColourValue.NewRgb(new RgbColour(139, 0, 139));
        internal static readonly ColourMap NamesThroughDarkMagenta = NamesThroughDarkKhaki.Add("DarkMagenta", DarkMagentaColour);
        internal static readonly ColourValue DarkOliveGreenColour = ColourValue.NewRgb(new RgbColour(85, 107, 47));
        internal static readonly ColourMap NamesThroughDarkOliveGreen = NamesThroughDarkMagenta.Add("DarkOliveGreen", DarkOliveGreenColour);
        internal static readonly ColourValue DarkOrangeColour = ColourValue.NewRgb(new RgbColour(255, 140, 0));
        internal static readonly ColourMap NamesThroughDarkOrange = NamesThroughDarkOliveGreen.Add("DarkOrange", DarkOrangeColour);
        internal static readonly ColourValue DarkOrchidColour = ColourValue.NewRgb(new RgbColour(153, 50, 204));
        internal static readonly ColourMap NamesThroughDarkOrchid = NamesThroughDarkOrange.Add("DarkOrchid", DarkOrchidColour);
        internal static readonly ColourValue DarkRedColour = ColourValue.NewRgb(new RgbColour(139, 0, 0));
        /// <summary>
        /// DarkRed, 139, 0, 0, uses the same 139 level as DarkBlue, DarkCyan and DarkMagenta above,
        /// in the channels where each of them is not zero.
        /// </summary>
        internal static readonly ColourMap NamesThroughDarkRed = NamesThroughDarkOrchid.Add("DarkRed", DarkRedColour);
        internal static readonly ColourValue DarkSalmonColour = ColourValue.NewRgb(new RgbColour(233, 150, 122));
        internal static readonly ColourMap NamesThroughDarkSalmon = NamesThroughDarkRed.Add("DarkSalmon", DarkSalmonColour);
        internal static readonly ColourValue DarkSeaGreenColour = ColourValue.NewRgb(new RgbColour(143, 188, 143));
        internal static readonly ColourMap NamesThroughDarkSeaGreen = NamesThroughDarkSalmon.Add("DarkSeaGreen", DarkSeaGreenColour);
        internal static readonly ColourValue DarkSlateBlueColour = ColourValue.NewRgb(new RgbColour(72, 61, 139));
        internal static readonly ColourMap NamesThroughDarkSlateBlue = NamesThroughDarkSeaGreen.Add("DarkSlateBlue", DarkSlateBlueColour);
        internal static readonly ColourValue DarkSlateGrayColour = ColourValue.NewRgb(new RgbColour(47, 79, 79));
        internal static readonly ColourMap NamesThroughDarkSlateGray = NamesThroughDarkSlateBlue.Add("DarkSlateGray", DarkSlateGrayColour);
        internal static readonly ColourValue DarkSlateGreyColour = ColourValue.NewRgb(new RgbColour(47, 79, 79));
        /// <summary>
        /// NamesThroughDarkSlateGrey is the 38th map in the chain and so holds 38 entries. The
        /// spellings DarkSlateGray and DarkSlateGrey both map to values built from 47, 79, 79.
        /// </summary>
        internal static readonly ColourMap NamesThroughDarkSlateGrey = NamesThroughDarkSlateGray.Add("DarkSlateGrey", DarkSlateGreyColour);
        internal static readonly ColourValue DarkTurquoiseColour = ColourValue.NewRgb(new RgbColour(0, 206, 209));
        internal static readonly ColourMap NamesThroughDarkTurquoise = NamesThroughDarkSlateGrey.Add("DarkTurquoise", DarkTurquoiseColour);
        internal static readonly ColourValue DarkVioletColour = ColourValue.NewRgb(new RgbColour(148, 0, 211));
        internal static readonly ColourMap NamesThroughDarkViolet = NamesThroughDarkTurquoise.Add("DarkViolet", DarkVioletColour);
        internal static readonly ColourValue DeepPinkColour = ColourValue.NewRgb(new RgbColour(255, 20, 147));
        internal static readonly ColourMap NamesThroughDeepPink = NamesThroughDarkViolet.Add("DeepPink", DeepPinkColour);
        internal static readonly ColourValue DeepSkyBlueColour = ColourValue.NewRgb(new RgbColour(0, 191, 255));
        internal static readonly ColourMap NamesThroughDeepSkyBlue = NamesThroughDeepPink.Add("DeepSkyBlue", DeepSkyBlueColour);
        internal static readonly ColourValue DimGrayColour = ColourValue.NewRgb(new RgbColour(105, 105, 105));
        internal static readonly ColourMap NamesThroughDimGray = NamesThroughDeepSkyBlue.Add("DimGray", DimGrayColour);
        internal static readonly ColourValue DimGreyColour = ColourValue.NewRgb(new RgbColour(105, 105, 105));
        /// <summary>
        /// DimGray and DimGrey both use 105 per channel. Both keys go in one after the other, so
        /// NamesThroughDimGrey holds both spellings.
        /// </summary>
        internal static readonly ColourMap NamesThroughDimGrey = NamesThroughDimGray.Add("DimGrey", DimGreyColour);
        internal static readonly ColourValue DodgerBlueColour = ColourValue.NewRgb(new RgbColour(30, 144, 255));
        internal static readonly ColourMap NamesThroughDodgerBlue = NamesThroughDimGrey.Add("DodgerBlue", DodgerBlueColour);
        internal static readonly ColourValue FireBrickColour = ColourValue.NewRgb(new RgbColour(178, 34, 34));
        internal static readonly ColourMap NamesThroughFireBrick = NamesThroughDodgerBlue.Add("FireBrick", FireBrickColour);
        internal static readonly ColourValue FloralWhiteColour = ColourValue.NewRgb(new RgbColour(255, 250, 240));
        internal static readonly ColourMap NamesThroughFloralWhite = NamesThroughFireBrick.Add("FloralWhite", FloralWhiteColour);
        internal static readonly ColourValue ForestGreenColour = ColourValue.NewRgb(new RgbColour(34, 139, 34));
        internal static readonly ColourMap NamesThroughForestGreen = NamesThroughFloralWhite.Add("ForestGreen", ForestGreenColour);
        /// <summary>
        /// Fuchsia is 255, 0, 255, the same triple MagentaColour is built from further down. As
        /// with Aqua and Cyan, the two names stay separate keys holding separate objects.
        /// </summary>
        internal static readonly ColourValue FuchsiaColour = ColourValue.NewRgb(new RgbColour(255, 0, 255));
        internal static readonly ColourMap NamesThroughFuchsia = NamesThroughForestGreen.Add("Fuchsia", FuchsiaColour);
        internal static readonly ColourValue GainsboroColour = ColourValue.NewRgb(new RgbColour(220, 220, 220));
        internal static readonly ColourMap NamesThroughGainsboro = NamesThroughFuchsia.Add("Gainsboro", GainsboroColour);
        internal static readonly ColourValue GhostWhiteColour = ColourValue.NewRgb(new RgbColour(248, 248, 255));
        internal static readonly ColourMap NamesThroughGhostWhite = NamesThroughGainsboro.Add("GhostWhite", GhostWhiteColour);
        internal static readonly ColourValue GoldColour = ColourValue.NewRgb(new RgbColour(255, 215, 0));
        internal static readonly ColourMap NamesThroughGold = NamesThroughGhostWhite.Add("Gold", GoldColour);
        internal static readonly ColourValue GoldenRodColour = ColourValue.NewRgb(new RgbColour(218, 165, 32));
        internal static readonly ColourMap NamesThroughGoldenRod = NamesThroughGold.Add("GoldenRod", GoldenRodColour);
        internal static readonly ColourValue GrayColour = ColourValue.NewRgb(new RgbColour(128, 128, 128));
        internal static readonly ColourMap NamesThroughGray = NamesThroughGoldenRod.Add("Gray", GrayColour);
        /// <summary>
        /// Gray and Grey both use 128 per channel. By the numbers DarkGray, at 169, is lighter than
        /// plain Gray, and Silver, at 192, is lighter still.
        /// </summary>
        internal static readonly ColourValue GreyColour = ColourValue.NewRgb(new RgbColour(128, 128, 128));
        internal static readonly ColourMap NamesThroughGrey = NamesThroughGray.Add("Grey", GreyColour);
        internal static readonly ColourValue GreenColour = ColourValue.NewRgb(new RgbColour(0, 128, 0));
        /// <summary>
        /// After Green is added, ordinal order in the map is Gray, Green, Grey. "Gray" precedes
        /// "Green" because at index 2 'a' sorts before 'e', and "Green" precedes "Grey" because at
        /// index 3 'e' sorts before 'y'.
        /// </summary>
        internal static readonly ColourMap NamesThroughGreen = NamesThroughGrey.Add("Green", GreenColour);
        internal static readonly ColourValue GreenYellowColour = ColourValue.NewRgb(new RgbColour(173, 255, 47));
        /// <summary>
        /// GreenYellow has Green as a prefix, so it sorts right after Green and still before Grey,
        /// even though it is added after both.
        /// </summary>
        internal static readonly ColourMap NamesThroughGreenYellow = NamesThroughGreen.Add("GreenYellow", GreenYellowColour);
        internal static readonly ColourValue HoneyDewColour = ColourValue.NewRgb(new RgbColour(240, 255, 240));
        /// <summary>
        /// The key is "HoneyDew" with a capital D. Because lookups are case-sensitive, "Honeydew"
        /// would miss.
        /// </summary>
        internal static readonly ColourMap NamesThroughHoneyDew = NamesThroughGreenYellow.Add("HoneyDew", HoneyDewColour);
        internal static readonly ColourValue HotPinkColour = ColourValue.NewRgb(new RgbColour(255, 105, 180));
        internal static readonly ColourMap NamesThroughHotPink = NamesThroughHoneyDew.Add("HotPink", HotPinkColour);
        internal static readonly ColourValue IndianRedColour = ColourValue.NewRgb(new RgbColour(205, 92, 92));
        internal static readonly ColourMap NamesThroughIndianRed = NamesThroughHotPink.Add("IndianRed", IndianRedColour);
        internal static readonly ColourValue IndigoColour = ColourValue.NewRgb(new RgbColour(75, 0, 130));
        internal static readonly ColourMap NamesThroughIndigo = NamesThroughIndianRed.Add("Indigo", IndigoColour);
        internal static readonly ColourValue IvoryColour = ColourValue.NewRgb(new RgbColour(255, 255, 240));
        internal static readonly ColourMap NamesThroughIvory = NamesThroughIndigo.Add("Ivory", IvoryColour);
        internal static readonly ColourValue KhakiColour = ColourValue.NewRgb(new RgbColour(240, 230, 140));
        internal static readonly ColourMap NamesThroughKhaki = NamesThroughIvory.Add("Khaki", KhakiColour);
        internal static readonly ColourValue LavenderColour = ColourValue.NewRgb(new RgbColour(230, 230, 250));
        internal static readonly ColourMap NamesThroughLavender = NamesThroughKhaki.Add("Lavender", LavenderColour);
        internal static readonly ColourValue LavenderBlushColour = ColourValue.NewRgb(new RgbColour(255, 240, 245));
        /// <summary>
        /// LavenderBlush has Lavender as a prefix, so the shorter key sorts first. LawnGreen
        /// follows both because at index 2 'v' sorts before 'w'.
        /// </summary>
        internal static readonly ColourMap NamesThroughLavenderBlush = NamesThroughLavender.Add("LavenderBlush", LavenderBlushColour);
        internal static readonly ColourValue LawnGreenColour = ColourValue.NewRgb(new RgbColour(124, 252, 0));
        internal static readonly ColourMap NamesThroughLawnGreen = NamesThroughLavenderBlush.Add("LawnGreen", LawnGreenColour);
        internal static readonly ColourValue LemonChiffonColour = ColourValue.NewRgb(new RgbColour(255, 250, 205));
        internal static readonly ColourMap NamesThroughLemonChiffon = NamesThroughLawnGreen.Add("LemonChiffon", LemonChiffonColour);
        internal static readonly ColourValue LightBlueColour = ColourValue.NewRgb(new RgbColour(173, 216, 230));
        internal static readonly ColourMap NamesThroughLightBlue = NamesThroughLemonChiffon.Add("LightBlue", LightBlueColour);
        internal static readonly ColourValue LightCoralColour = ColourValue.NewRgb(new RgbColour(240, 128, 128));
        internal static readonly ColourMap NamesThroughLightCoral = NamesThroughLightBlue.Add("LightCoral", LightCoralColour);
        internal static readonly ColourValue LightCyanColour = ColourValue.NewRgb(new RgbColour(224, 255, 255));
        internal static readonly ColourMap NamesThroughLightCyan = NamesThroughLightCoral.Add("LightCyan", LightCyanColour);
        internal static readonly ColourValue LightGoldenRodYellowColour = ColourValue.NewRgb(new RgbColour(250, 250, 210));
        /// <summary>
        /// At 20 characters, LightGoldenRodYellow is the longest key in the chain. Keys have no
        /// length limit, and the capital R rule noted for DarkGoldenRod applies here too.
        /// </summary>
        internal static readonly ColourMap NamesThroughLightGoldenRodYellow = NamesThroughLightCyan.Add("LightGoldenRodYellow", LightGoldenRodYellowColour);
        internal static readonly ColourValue LightGrayColour = ColourValue.NewRgb(new RgbColour(211, 211, 211));
        internal static readonly ColourMap NamesThroughLightGray = NamesThroughLightGoldenRodYellow.Add("LightGray", LightGrayColour);
        internal static readonly ColourValue LightGreyColour = ColourValue.NewRgb(new RgbColour(211, 211, 211));
        internal static readonly ColourMap NamesThroughLightGrey = NamesThroughLightGray.Add("LightGrey", LightGreyColour);
        internal static readonly ColourValue LightGreenColour = ColourValue.NewRgb(new RgbColour(144, 238, 144));
        /// <summary>
        /// The Light grey group repeats the Dark pattern. LightGray and LightGrey share 211, 211,
        /// 211, and LightGreen, although added last, sorts between them.
        /// </summary>
        internal static readonly ColourMap NamesThroughLightGreen = NamesThroughLightGrey.Add("LightGreen", LightGreenColour);
        internal static readonly ColourValue LightPinkColour = ColourValue.NewRgb(new RgbColour(255, 182, 193));
        internal static readonly ColourMap NamesThroughLightPink = NamesThroughLightGreen.Add("LightPink", LightPinkColour);
        internal static readonly ColourValue LightSalmonColour = ColourValue.NewRgb(new RgbColour(255, 160, 122));
        internal static readonly ColourMap NamesThroughLightSalmon = NamesThroughLightPink.Add("LightSalmon", LightSalmonColour);
        internal static readonly ColourValue LightSeaGreenColour = ColourValue.NewRgb(new RgbColour(32, 178, 170));
        internal static readonly ColourMap NamesThroughLightSeaGreen = NamesThroughLightSalmon.Add("LightSeaGreen", LightSeaGreenColour);
        internal static readonly ColourValue LightSkyBlueColour = ColourValue.NewRgb(new RgbColour(135, 206, 250));
        internal static readonly ColourMap NamesThroughLightSkyBlue = NamesThroughLightSeaGreen.Add("LightSkyBlue", LightSkyBlueColour);
        internal static readonly ColourValue LightSlateGrayColour = ColourValue.NewRgb(new RgbColour(119, 136, 153));
        internal static readonly ColourMap NamesThroughLightSlateGray = NamesThroughLightSkyBlue.Add("LightSlateGray", LightSlateGrayColour);
        internal static readonly ColourValue LightSlateGreyColour = ColourValue.NewRgb(new RgbColour(119, 136, 153));
        /// <summary>
        /// LightSlateGray and LightSlateGrey share the triple 119, 136, 153. The components differ
        /// per channel, unlike the plain greys, but the paired keys behave the same way.
        /// </summary>
        internal static readonly ColourMap NamesThroughLightSlateGrey = NamesThroughLightSlateGray.Add("LightSlateGrey", LightSlateGreyColour);
        internal static readonly ColourValue LightSteelBlueColour = ColourValue.NewRgb(new RgbColour(176, 196, 222));
        internal static readonly ColourMap NamesThroughLightSteelBlue = NamesThroughLightSlateGrey.Add("LightSteelBlue", LightSteelBlueColour);
        internal static readonly ColourValue LightYellowColour = ColourValue.NewRgb(new RgbColour(255, 255, 224));
        internal static readonly ColourMap NamesThroughLightYellow = NamesThroughLightSteelBlue.Add("LightYellow", LightYellowColour);
        internal static readonly ColourValue LimeColour = ColourValue.NewRgb(new RgbColour(0, 255, 0));
        /// <summary>
        /// Lime is the full-intensity green triple 0, 255, 0, while the key Green maps to 0, 128,
        /// 0. A caller looking for 255 in the green channel alone must use Lime.
        /// </summary>
        internal static readonly ColourMap NamesThroughLime = NamesThroughLightYellow.Add("Lime", LimeColour);
        internal static readonly ColourValue LimeGreenColour = ColourValue.NewRgb(new RgbColour(50, 205, 50));
        internal static readonly ColourMap NamesThroughLimeGreen = NamesThroughLime.Add("LimeGreen", LimeGreenColour);
        internal static readonly ColourValue LinenColour = ColourValue.NewRgb(new RgbColour(250, 240, 230));
        internal static readonly ColourMap NamesThroughLinen = NamesThroughLimeGreen.Add("Linen", LinenColour);
        /// <summary>
        /// Magenta repeats FuchsiaColour's triple, 255, 0, 255, through its own NewRgb call. The
        /// two keys sit far apart in the map but resolve to values with the same components.
        /// </summary>
        internal static readonly ColourValue MagentaColour = ColourValue.NewRgb(new RgbColour(255, 0, 255));
        internal static readonly ColourMap NamesThroughMagenta = NamesThroughLinen.Add("Magenta", MagentaColour);
        internal static readonly ColourValue MaroonColour = ColourValue.NewRgb(new RgbColour(128, 0, 0));
        internal static readonly ColourMap NamesThroughMaroon = NamesThroughMagenta.Add("Maroon", MaroonColour);
        internal static readonly ColourValue MediumAquaMarineColour = ColourValue.NewRgb(new RgbColour(102, 205, 170));
        /// <summary>
        /// The key capitalises the M of Marine, "MediumAquaMarine", while the plain key is
        /// "Aquamarine". Because keys are case-sensitive, "MediumAquamarine" would not be found.
        /// </summary>
        internal static readonly ColourMap NamesThroughMediumAquaMarine = NamesThroughMaroon.Add("MediumAquaMarine", MediumAquaMarineColour);
        internal static readonly ColourValue MediumBlueColour = ColourValue.NewRgb(new RgbColour(0, 0, 205));
        internal static readonly ColourMap NamesThroughMediumBlue = NamesThroughMediumAquaMarine.Add("MediumBlue", MediumBlueColour);
        internal static readonly ColourValue MediumOrchidColour = ColourValue.NewRgb(new RgbColour(186, 85, 211));
        internal static readonly ColourMap NamesThroughMediumOrchid = NamesThroughMediumBlue.Add("MediumOrchid", MediumOrchidColour);
        internal static readonly ColourValue MediumPurpleColour = ColourValue.NewRgb(new RgbColour(147, 112, 219));
        internal static readonly ColourMap NamesThroughMediumPurple = NamesThroughMediumOrchid.Add("MediumPurple", MediumPurpleColour);
        internal static readonly ColourValue MediumSeaGreenColour = ColourValue.NewRgb(new RgbColour(60, 179, 113));
        internal static readonly ColourMap NamesThroughMediumSeaGreen = NamesThroughMediumPurple.Add("MediumSeaGreen", MediumSeaGreenColour);
        internal static readonly ColourValue MediumSlateBlueColour = ColourValue.NewRgb(new RgbColour(123, 104, 238));
        internal static readonly ColourMap NamesThroughMediumSlateBlue = NamesThroughMediumSeaGreen.Add("MediumSlateBlue", MediumSlateBlueColour);
        internal static readonly ColourValue MediumSpringGreenColour = ColourValue.NewRgb(new RgbColour(0, 250, 154));
        internal static readonly ColourMap NamesThroughMediumSpringGreen = NamesThroughMediumSlateBlue.Add("MediumSpringGreen", MediumSpringGreenColour);
        internal static readonly ColourValue MediumTurquoiseColour = ColourValue.NewRgb(new RgbColour(72, 209, 204));
        internal static readonly ColourMap NamesThroughMediumTurquoise = NamesThroughMediumSpringGreen.Add("MediumTurquoise", MediumTurquoiseColour);
        internal static readonly ColourValue MediumVioletRedColour = ColourValue.NewRgb(new RgbColour(199, 21, 133));
        internal static readonly ColourMap NamesThroughMediumVioletRed = NamesThroughMediumTurquoise.Add("MediumVioletRed", MediumVioletRedColour);
        internal static readonly ColourValue MidnightBlueColour = ColourValue.NewRgb(new RgbColour(25, 25, 112));
        internal static readonly ColourMap NamesThroughMidnightBlue = NamesThroughMediumVioletRed.Add("MidnightBlue", MidnightBlueColour);
        internal static readonly ColourValue MintCreamColour = ColourValue.NewRgb(new RgbColour(245, 255, 250));
        internal static readonly ColourMap NamesThroughMintCream = NamesThroughMidnightBlue.Add("MintCream", MintCreamColour);
        internal static readonly ColourValue MistyRoseColour = ColourValue.NewRgb(new RgbColour(255, 228, 225));
        internal static readonly ColourMap NamesThroughMistyRose = NamesThroughMintCream.Add("MistyRose", MistyRoseColour);
        internal static readonly ColourValue MoccasinColour = ColourValue.NewRgb(new RgbColour(255, 228, 181));
        internal static readonly ColourMap NamesThroughMoccasin = NamesThroughMistyRose.Add("Moccasin", MoccasinColour);
        internal static readonly ColourValue NavajoWhiteColour = ColourValue.NewRgb(new RgbColour(255, 222, 173));
        internal static readonly ColourMap NamesThroughNavajoWhite = NamesThroughMoccasin.Add("NavajoWhite", NavajoWhiteColour);
        internal static readonly ColourValue NavyColour = ColourValue.NewRgb(new RgbColour(0, 0, 128));
        /// <summary>
        /// Navy sorts after NavajoWhite because at index 3 'a' precedes 'y', which matches the
        /// order the two are added.
        /// </summary>
        internal static readonly ColourMap NamesThroughNavy = NamesThroughNavajoWhite.Add("Navy", NavyColour);
        internal static readonly ColourValue OldLaceColour = ColourValue.NewRgb(new RgbColour(253, 245, 230));
        internal static readonly ColourMap NamesThroughOldLace = NamesThroughNavy.Add("OldLace", OldLaceColour);
        internal static readonly ColourValue OliveColour = ColourValue.NewRgb(new RgbColour(128, 128, 0));
        /// <summary>
        /// Olive, 128, 128, 0, and Purple and Teal further down are built from the same 128 level
        /// as Gray, each with one channel set to zero.
        /// </summary>
        internal static readonly ColourMap NamesThroughOlive = NamesThroughOldLace.Add("Olive", OliveColour);
        internal static readonly ColourValue OliveDrabColour = ColourValue.NewRgb(new RgbColour(107, 142, 35));
        internal static readonly ColourMap NamesThroughOliveDrab = NamesThroughOlive.Add("OliveDrab", OliveDrabColour);
        internal static readonly ColourValue OrangeColour = ColourValue.NewRgb(new RgbColour(255, 165, 0));
        internal static readonly ColourMap NamesThroughOrange = NamesThroughOliveDrab.Add("Orange", OrangeColour);
        internal static readonly ColourValue OrangeRedColour = ColourValue.NewRgb(new RgbColour(255, 69, 0));
        internal static readonly ColourMap NamesThroughOrangeRed = NamesThroughOrange.Add("OrangeRed", OrangeRedColour);
        internal static readonly ColourValue OrchidColour = ColourValue.NewRgb(new RgbColour(218, 112, 214));
        internal static readonly ColourMap NamesThroughOrchid = NamesThroughOrangeRed.Add("Orchid", OrchidColour);
        internal static readonly ColourValue PaleGoldenRodColour = ColourValue.NewRgb(new RgbColour(238, 232, 170));
        internal static readonly ColourMap NamesThroughPaleGoldenRod = NamesThroughOrchid.Add("PaleGoldenRod", PaleGoldenRodColour);
        internal static readonly ColourValue PaleGreenColour = ColourValue.NewRgb(new RgbColour(152, 251, 152));
        internal static readonly ColourMap NamesThroughPaleGreen = NamesThroughPaleGoldenRod.Add("PaleGreen", PaleGreenColour);
        internal static readonly ColourValue PaleTurquoiseColour = ColourValue.NewRgb(new RgbColour(175, 238, 238));
        internal static readonly ColourMap NamesThroughPaleTurquoise = NamesThroughPaleGreen.Add("PaleTurquoise", PaleTurquoiseColour);
        internal static readonly ColourValue PaleVioletRedColour = ColourValue.NewRgb(new RgbColour(219, 112, 147));
        internal static readonly ColourMap NamesThroughPaleVioletRed = NamesThroughPaleTurquoise.Add("PaleVioletRed", PaleVioletRedColour);
        internal static readonly ColourValue PapayaWhipColour = ColourValue.NewRgb(new RgbColour(255, 239, 213));
        internal static readonly ColourMap NamesThroughPapayaWhip = NamesThroughPaleVioletRed.Add("PapayaWhip", PapayaWhipColour);
        internal static readonly ColourValue PeachPuffColour = ColourValue.NewRgb(new RgbColour(255, 218, 185));
        internal static readonly ColourMap NamesThroughPeachPuff = NamesThroughPapayaWhip.Add("PeachPuff", PeachPuffColour);
        internal static readonly ColourValue PeruColour = ColourValue.NewRgb(new RgbColour(205, 133, 63));
        internal static readonly ColourMap NamesThroughPeru = NamesThroughPeachPuff.Add("Peru", PeruColour);
        internal static readonly ColourValue PinkColour = ColourValue.NewRgb(new RgbColour(255, 192, 203));
        internal static readonly ColourMap NamesThroughPink = NamesThroughPeru.Add("Pink", PinkColour);
        internal static readonly ColourValue PlumColour = ColourValue.NewRgb(new RgbColour(221, 160, 221));
        internal static readonly ColourMap NamesThroughPlum = NamesThroughPink.Add("Plum", PlumColour);
        internal static readonly ColourValue PowderBlueColour = ColourValue.NewRgb(new RgbColour(176, 224, 230));
        internal static readonly ColourMap NamesThroughPowderBlue = NamesThroughPlum.Add("PowderBlue", PowderBlueColour);
        internal static readonly ColourValue PurpleColour = ColourValue.NewRgb(new RgbColour(128, 0, 128));
        internal static readonly ColourMap NamesThroughPurple = NamesThroughPowderBlue.Add("Purple", PurpleColour);
        internal static readonly ColourValue RebeccaPurpleColour = ColourValue.NewRgb(new RgbColour(102, 51, 153));
        /// <summary>
        /// RebeccaPurple, 102, 51, 153, goes in between Purple and Red. "Reb" sorts before "Red"
        /// because 'b' precedes 'd', so ordinal order keeps it there.
        /// </summary>
        internal static readonly ColourMap NamesThroughRebeccaPurple = NamesThroughPurple.Add("RebeccaPurple", RebeccaPurpleColour);
        internal static readonly ColourValue RedColour = ColourValue.NewRgb(new RgbColour(255, 0, 0));
        internal static readonly ColourMap NamesThroughRed = NamesThroughRebeccaPurple.Add("Red", RedColour);
        internal static readonly ColourValue RosyBrownColour = ColourValue.NewRgb(new RgbColour(188, 143, 143));
        internal static readonly ColourMap NamesThroughRosyBrown = NamesThroughRed.Add("RosyBrown", RosyBrownColour);
        internal static readonly ColourValue RoyalBlueColour = ColourValue.NewRgb(new RgbColour(65, 105, 225));
        internal static readonly ColourMap NamesThroughRoyalBlue = NamesThroughRosyBrown.Add("RoyalBlue", RoyalBlueColour);
        internal static readonly ColourValue SaddleBrownColour = ColourValue.NewRgb(new RgbColour(139, 69, 19));
        internal static readonly ColourMap NamesThroughSaddleBrown = NamesThroughRoyalBlue.Add("SaddleBrown", SaddleBrownColour);
        internal static readonly ColourValue SalmonColour = ColourValue.NewRgb(new RgbColour(250, 128, 114));
        /// <summary>
        /// Salmon, 250, 128, 114, sits between SaddleBrown and SandyBrown. "Sad", "Sal" and "San"
        /// order by their third letter, matching declaration order.
        /// </summary>
        internal static readonly ColourMap NamesThroughSalmon = NamesThroughSaddleBrown.Add("Salmon", SalmonColour);
        internal static readonly ColourValue SandyBrownColour = ColourValue.NewRgb(new RgbColour(244, 164, 96));
        internal static readonly ColourMap NamesThroughSandyBrown = NamesThroughSalmon.Add("SandyBrown", SandyBrownColour);
        internal static readonly ColourValue SeaGreenColour = ColourValue.NewRgb(new RgbColour(46, 139, 87));
        internal static readonly ColourMap NamesThroughSeaGreen = NamesThroughSandyBrown.Add("SeaGreen", SeaGreenColour);
        internal static readonly ColourValue SeaShellColour = ColourValue.NewRgb(new RgbColour(255, 245, 238));
        internal static readonly ColourMap NamesThroughSeaShell = NamesThroughSeaGreen.Add("SeaShell", SeaShellColour);
        internal static readonly ColourValue SiennaColour = ColourValue.NewRgb(new RgbColour(160, 82, 45));
        internal static readonly ColourMap NamesThroughSienna = NamesThroughSeaShell.Add("Sienna", SiennaColour);
        internal static readonly ColourValue SilverColour = ColourValue.NewRgb(new RgbColour(192, 192, 192));
        internal static readonly ColourMap NamesThroughSilver = NamesThroughSienna.Add("Silver", SilverColour);
        internal static readonly ColourValue SkyBlueColour = ColourValue.NewRgb(new RgbColour(135, 206, 235));
        internal static readonly ColourMap NamesThroughSkyBlue = NamesThroughSilver.Add("SkyBlue", SkyBlueColour);
        internal static readonly ColourValue SlateBlueColour = ColourValue.NewRgb(new RgbColour(106, 90, 205));
        internal static readonly ColourMap NamesThroughSlateBlue = NamesThroughSkyBlue.Add("SlateBlue", SlateBlueColour);
        internal static readonly ColourValue SlateGrayColour = ColourValue.NewRgb(new RgbColour(112, 128, 144));
        internal static readonly ColourMap NamesThroughSlateGray = NamesThroughSlateBlue.Add("SlateGray", SlateGrayColour);
        internal static readonly ColourValue SlateGreyColour = ColourValue.NewRgb(new RgbColour(112, 128, 144));
        /// <summary>
        /// SlateGray and SlateGrey share the triple 112, 128, 144. This is the last of the paired
        /// grey spellings in the chain.
        /// </summary>
        internal static readonly ColourMap NamesThroughSlateGrey = NamesThroughSlateGray.Add("SlateGrey", SlateGreyColour);
        internal static readonly ColourValue SnowColour = ColourValue.NewRgb(new RgbColour(255, 250, 250));
        internal static readonly ColourMap NamesThroughSnow = NamesThroughSlateGrey.Add("Snow", SnowColour);
        internal static readonly ColourValue SpringGreenColour = ColourValue.NewRgb(new RgbColour(0, 255, 127));
        internal static readonly ColourMap NamesThroughSpringGreen = NamesThroughSnow.Add("SpringGreen", SpringGreenColour);
        internal static readonly ColourValue SteelBlueColour = ColourValue.NewRgb(new RgbColour(70, 130, 180));
        internal static readonly ColourMap NamesThroughSteelBlue = NamesThroughSpringGreen.Add("SteelBlue", SteelBlueColour);
        internal static readonly ColourValue TanColour = ColourValue.NewRgb(new RgbColour(210, 180, 140));
        internal static readonly ColourMap NamesThroughTan = NamesThroughSteelBlue.Add("Tan", TanColour);
        internal static readonly ColourValue TealColour = ColourValue.NewRgb(new RgbColour(0, 128, 128));
        internal static readonly ColourMap NamesThroughTeal = NamesThroughTan.Add("Teal", TealColour);
        internal static readonly ColourValue ThistleColour = ColourValue.NewRgb(new RgbColour(216, 191, 216));
        internal static readonly ColourMap NamesThroughThistle = NamesThroughTeal.Add("Thistle", ThistleColour);
        internal static readonly ColourValue TomatoColour = ColourValue.NewRgb(new RgbColour(255, 99, 71));
        internal static readonly ColourMap NamesThroughTomato = NamesThroughThistle.Add("Tomato", TomatoColour);
        internal static readonly ColourValue TurquoiseColour = ColourValue.NewRgb(new RgbColour(64, 224, 208));
        internal static readonly ColourMap NamesThroughTurquoise = NamesThroughTomato.Add("Turquoise", TurquoiseColour);
        internal static readonly ColourValue VioletColour = ColourValue.NewRgb(new RgbColour(238, 130, 238));
        internal static readonly ColourMap NamesThroughViolet = NamesThroughTurquoise.Add("Violet", VioletColour);
        internal static readonly ColourValue WheatColour = ColourValue.NewRgb(new RgbColour(245, 222, 179));
        internal static readonly ColourMap NamesThroughWheat = NamesThroughViolet.Add("Wheat", WheatColour);
        internal static readonly ColourValue WhiteColour = ColourValue.NewRgb(new RgbColour(255, 255, 255));
        /// <summary>
        /// White is 255 in every channel, the top of each component's range. WhiteSmoke, 245 per
        /// channel, comes next and is a separate key.
        /// </summary>
        internal static readonly ColourMap NamesThroughWhite = NamesThroughWheat.Add("White", WhiteColour);
        internal static readonly ColourValue WhiteSmokeColour = ColourValue.NewRgb(new RgbColour(245, 245, 245));
        internal static readonly ColourMap NamesThroughWhiteSmoke = NamesThroughWhite.Add("WhiteSmoke", WhiteSmokeColour);
        internal static readonly ColourValue YellowColour = ColourValue.NewRgb(new RgbColour(255, 255, 0));
        /// <summary>
        /// NamesThroughYellow is the 147th map in the chain. Only YellowGreen is added after it.
        /// </summary>
        internal static readonly ColourMap NamesThroughYellow = NamesThroughWhiteSmoke.Add("Yellow", YellowColour);
        /// <summary>
        /// YellowGreen is the last colour. The final map, NamesThroughYellowGreen, extends
        /// NamesThroughYellow with it and so holds all 148 names. A name appended after it would
        /// need a new map field extending that final map, and readers of NamesThroughYellowGreen
        /// would not see it.
        /// </summary>
        internal static readonly ColourValue YellowGreenColour = ColourValue.NewRgb(new RgbColour(154, 205, 50));

        // Named colour map
        internal static readonly ColourMap NamesThroughYellowGreen = NamesThroughYellow.Add("YellowGreen", YellowGreenColour);

        // Colours by name
        internal static readonly ColourValue AliceBlueByName = Colour.namesToColours["AliceBlue"];
        /// <summary>
        /// These fields read Colour.namesToColours by key, once, during the same static
        /// initialization, after every colour and map field above has been set. None of them reads
        /// the local chain. If a key here is missing and the indexer throws, the exception escapes
        /// the type initializer. Every later use of CssColourTables, including the colour and map
        /// fields, then fails with a TypeInitializationException.
        /// </summary>
        internal static readonly ColourValue AntiqueWhiteByName = Colour.namesToColours["AntiqueWhite"];
        /// <summary>
        /// Each key string is passed exactly as written, in the same PascalCase spelling used for
        /// the local chain. Each lookup therefore succeeds only if Colour.namesToColours uses that
        /// same spelling and case.
        /// </summary>
        internal static readonly ColourValue AquaByName = Colour.namesToColours["Aqua"];
        internal static readonly ColourValue AquamarineByName = Colour.namesToColours["Aquamarine"];
        internal static readonly ColourValue AzureByName = Colour.namesToColours["Azure"];
        internal static readonly ColourValue BeigeByName = Colour.namesToColours["Beige"];
        internal static readonly ColourValue BisqueByName = Colour.namesToColours["Bisque"];
        internal static readonly ColourValue BlackByName = Colour.namesToColours["Black"];
        /// <summary>
        /// Each ByName field is a single read taken when the class initializes. It keeps the value
        /// it got then and does not look the name up again on later reads.
        /// </summary>
        internal static readonly ColourValue BlanchedAlmondByName = Colour.namesToColours["BlanchedAlmond"];
        internal static readonly ColourValue BlueByName = Colour.namesToColours["Blue"];
        internal static readonly ColourValue BlueVioletByName = Colour.namesToColours["BlueViolet"];
        internal static readonly ColourValue BrownByName = Colour.namesToColours["Brown"];
        internal static readonly ColourValue BurlyWoodByName = Colour.namesToColours["BurlyWood"];
        internal static readonly ColourValue CadetBlueByName = Colour.namesToColours["CadetBlue"];
        internal static readonly ColourValue ChartreuseByName = Colour.namesToColours["Chartreuse"];
        internal static readonly ColourValue ChocolateByName = Colour.namesToColours["Chocolate"];
        internal static readonly ColourValue CoralByName = Colour.namesToColours["Coral"];
        internal static readonly ColourValue CornflowerBlueByName = Colour.namesToColours["CornflowerBlue"];
        internal static readonly ColourValue CornsilkByName = Colour.namesToColours["Cornsilk"];
        internal static readonly ColourValue CrimsonByName = Colour.namesToColours["Crimson"];
        /// <summary>
        /// CyanByName and AquaByName are read separately. Nothing here checks that they match each
        /// other, or that either matches CyanColour or AquaColour.
        /// </summary>
        internal static readonly ColourValue CyanByName = Colour.namesToColours["Cyan"];
        internal static readonly ColourValue DarkBlueByName = Colour.namesToColours["DarkBlue"];
        internal static readonly ColourValue DarkCyanByName = Colour.namesToColours["DarkCyan"];
        internal static readonly ColourValue DarkGoldenRodByName = Colour.namesToColours["DarkGoldenRod"];
        internal static readonly ColourValue DarkGrayByName = Colour.namesToColours["DarkGray"];
        /// <summary>
        /// Both grey spellings are looked up, DarkGray and DarkGrey, as with every paired name.
        /// Each of them is a separate key read.
        /// </summary>
        internal static readonly ColourValue DarkGreyByName = Colour.namesToColours["DarkGrey"];
        internal static readonly ColourValue DarkGreenByName = Colour.namesToColours["DarkGreen"];
        internal static readonly ColourValue DarkKhakiByName = Colour.namesToColours["DarkKhaki"];
        internal static readonly ColourValue DarkMagentaByName = Colour.namesToColours["DarkMagenta"];
        internal static readonly ColourValue DarkOliveGreenByName = Colour.namesToColours["DarkOliveGreen"];
        internal static readonly ColourValue DarkOrangeByName = Colour.namesToColours["DarkOrange"];
        internal static readonly ColourValue DarkOrchidByName = Colour.namesToColours["DarkOrchid"];
        internal static readonly ColourValue DarkRedByName = Colour.namesToColours["DarkRed"];
        internal static readonly ColourValue DarkSalmonByName = Colour.namesToColours["DarkSalmon"];
        internal static readonly ColourValue DarkSeaGreenByName = Colour.namesToColours["DarkSeaGreen"];
        internal static readonly ColourValue DarkSlateBlueByName = Colour.namesToColours["DarkSlateBlue"];
        internal static readonly ColourValue DarkSlateGrayByName = Colour.namesToColours["DarkSlateGray"];
        internal static readonly ColourValue DarkSlateGreyByName = Colour.namesToColours["DarkSlateGrey"];
        internal static readonly ColourValue DarkTurquoiseByName = Colour.namesToColours["DarkTurquoise"];
        internal static readonly ColourValue DarkVioletByName = Colour.namesToColours["DarkViolet"];
        internal static readonly ColourValue DeepPinkByName = Colour.namesToColours["DeepPink"];
        internal static readonly ColourValue DeepSkyBlueByName = Colour.namesToColours["DeepSkyBlue"];
        internal static readonly ColourValue DimGrayByName = Colour.namesToColours["DimGray"];
        internal static readonly ColourValue DimGreyByName = Colour.namesToColours["DimGrey"];
        internal static readonly ColourValue DodgerBlueByName = Colour.namesToColours["DodgerBlue"];
        internal static readonly ColourValue FireBrickByName = Colour.namesToColours["FireBrick"];
        internal static readonly ColourValue FloralWhiteByName = Colour.namesToColours["FloralWhite"];
        internal static readonly ColourValue ForestGreenByName = Colour.namesToColours["ForestGreen"];
        /// <summary>
        /// FuchsiaByName and MagentaByName are independent reads. Any link between their values
        /// comes from Colour.namesToColours, not from this class.
        /// </summary>
        internal static readonly ColourValue FuchsiaByName = Colour.namesToColours["Fuchsia"];
        internal static readonly ColourValue GainsboroByName = Colour.namesToColours["Gainsboro"];
        internal static readonly ColourValue GhostWhiteByName = Colour.namesToColours["GhostWhite"];
        internal static readonly ColourValue GoldByName = Colour.namesToColours["Gold"];
        internal static readonly ColourValue GoldenRodByName = Colour.namesToColours["GoldenRod"];
        internal static readonly ColourValue GrayByName = Colour.namesToColours["Gray"];
        /// <summary>
        /// Gray and Grey are read as two keys. If either spelling were missing from the source
        /// table, the first such read would stop initialization of the whole class.
        /// </summary>
        internal static readonly ColourValue GreyByName = Colour.namesToColours["Grey"];
        internal static readonly ColourValue GreenByName = Colour.namesToColours["Green"];
        internal static readonly ColourValue GreenYellowByName = Colour.namesToColours["GreenYellow"];
        internal static readonly ColourValue HoneyDewByName = Colour.namesToColours["HoneyDew"];
        internal static readonly ColourValue HotPinkByName = Colour.namesToColours["HotPink"];
        internal static readonly ColourValue IndianRedByName = Colour.namesToColours["IndianRed"];
        internal static readonly ColourValue IndigoByName = Colour.namesToColours["Indigo"];
        internal static readonly ColourValue IvoryByName = Colour.namesToColours["Ivory"];
        internal static readonly ColourValue KhakiByName = Colour.namesToColours["Khaki"];
        internal static readonly ColourValue LavenderByName = Colour.namesToColours["Lavender"];
        internal static readonly ColourValue LavenderBlushByName = Colour.namesToColours["LavenderBlush"];
        internal static readonly ColourValue LawnGreenByName = Colour.namesToColours["LawnGreen"];
        internal static readonly ColourValue LemonChiffonByName = Colour.namesToColours["LemonChiffon"];
        internal static readonly ColourValue LightBlueByName = Colour.namesToColours["LightBlue"];
        internal static readonly ColourValue LightCoralByName = Colour.namesToColours["LightCoral"];
        internal static readonly ColourValue LightCyanByName = Colour.namesToColours["LightCyan"];
        /// <summary>
        /// The longest key, with its capital R, has to match the source table character for
        /// character for this read to succeed.
        /// </summary>
        internal static readonly ColourValue LightGoldenRodYellowByName = Colour.namesToColours["LightGoldenRodYellow"];
        internal static readonly ColourValue LightGrayByName = Colour.namesToColours["LightGray"];
        internal static readonly ColourValue LightGreyByName = Colour.namesToColours["LightGrey"];
        internal static readonly ColourValue LightGreenByName = Colour.namesToColours["LightGreen"];
        internal static readonly ColourValue LightPinkByName = Colour.namesToColours["LightPink"];
        internal static readonly ColourValue LightSalmonByName = Colour.namesToColours["LightSalmon"];
        internal static readonly ColourValue LightSeaGreenByName = Colour.namesToColours["LightSeaGreen"];
        internal static readonly ColourValue LightSkyBlueByName = Colour.namesToColours["LightSkyBlue"];
        internal static readonly ColourValue LightSlateGrayByName = Colour.namesToColours["LightSlateGray"];
        internal static readonly ColourValue LightSlateGreyByName = Colour.namesToColours["LightSlateGrey"];
        internal static readonly ColourValue LightSteelBlueByName = Colour.namesToColours["LightSteelBlue"];
        internal static readonly ColourValue LightYellowByName = Colour.namesToColours["LightYellow"];
        internal static readonly ColourValue LimeByName = Colour.namesToColours["Lime"];
        internal static readonly ColourValue LimeGreenByName = Colour.namesToColours["LimeGreen"];
        internal static readonly ColourValue LinenByName = Colour.namesToColours["Linen"];
        internal static readonly ColourValue MagentaByName = Colour.namesToColours["Magenta"];
        internal static readonly ColourValue MaroonByName = Colour.namesToColours["Maroon"];
        /// <summary>
        /// This lookup uses the "MediumAquaMarine" capitalisation, the same spelling as the local
        /// chain's key.
        /// </summary>
        internal static readonly ColourValue MediumAquaMarineByName = Colour.namesToColours["MediumAquaMarine"];
        internal static readonly ColourValue MediumBlueByName = Colour.namesToColours["MediumBlue"];
        internal static readonly ColourValue MediumOrchidByName = Colour.namesToColours["MediumOrchid"];
        internal static readonly ColourValue MediumPurpleByName = Colour.namesToColours["MediumPurple"];
        internal static readonly ColourValue MediumSeaGreenByName = Colour.namesToColours["MediumSeaGreen"];
        internal static readonly ColourValue MediumSlateBlueByName = Colour.namesToColours["MediumSlateBlue"];
        internal static readonly ColourValue MediumSpringGreenByName = Colour.namesToColours["MediumSpringGreen"];
        internal static readonly ColourValue MediumTurquoiseByName = Colour.namesToColours["MediumTurquoise"];
        internal static readonly ColourValue MediumVioletRedByName = Colour.namesToColours["MediumVioletRed"];
        internal static readonly ColourValue MidnightBlueByName = Colour.namesToColours["MidnightBlue"];
        internal static readonly ColourValue MintCreamByName = Colour.namesToColours["MintCream"];
        internal static readonly ColourValue MistyRoseByName = Colour.namesToColours["MistyRose"];
        internal static readonly ColourValue MoccasinByName = Colour.namesToColours["Moccasin"];
        internal static readonly ColourValue NavajoWhiteByName = Colour.namesToColours["NavajoWhite"];
        internal static readonly ColourValue NavyByName = Colour.namesToColours["Navy"];
        internal static readonly ColourValue OldLaceByName = Colour.namesToColours["OldLace"];
        internal static readonly ColourValue OliveByName = Colour.namesToColours["Olive"];
        internal static readonly ColourValue OliveDrabByName = Colour.namesToColours["OliveDrab"];
        internal static readonly ColourValue OrangeByName = Colour.namesToColours["Orange"];
        internal static readonly ColourValue OrangeRedByName = Colour.namesToColours["OrangeRed"];
        internal static readonly ColourValue OrchidByName = Colour.namesToColours["Orchid"];
        internal static readonly ColourValue PaleGoldenRodByName = Colour.namesToColours["PaleGoldenRod"];
        internal static readonly ColourValue PaleGreenByName = Colour.namesToColours["PaleGreen"];
        internal static readonly ColourValue PaleTurquoiseByName = Colour.namesToColours["PaleTurquoise"];
        internal static readonly ColourValue PaleVioletRedByName = Colour.namesToColours["PaleVioletRed"];
        internal static readonly ColourValue PapayaWhipByName = Colour.namesToColours["PapayaWhip"];
        internal static readonly ColourValue PeachPuffByName = Colour.namesToColours["PeachPuff"];
        internal static readonly ColourValue PeruByName = Colour.namesToColours["Peru"];
        internal static readonly ColourValue PinkByName = Colour.namesToColours["Pink"];
        internal static readonly ColourValue PlumByName = Colour.namesToColours["Plum"];
        internal static readonly ColourValue PowderBlueByName = Colour.namesToColours["PowderBlue"];
        internal static readonly ColourValue PurpleByName = Colour.namesToColours["Purple"];
        /// <summary>
        /// RebeccaPurple is looked up by the same key as its local entry. The order of these reads
        /// follows the chain's declaration order, not ordinal key order.
        /// </summary>
        internal static readonly ColourValue RebeccaPurpleByName = Colour.namesToColours["RebeccaPurple"];
        internal static readonly ColourValue RedByName = Colour.namesToColours["Red"];
        internal static readonly ColourValue RosyBrownByName = Colour.namesToColours["RosyBrown"];
        internal static readonly ColourValue RoyalBlueByName = Colour.namesToColours["RoyalBlue"];
        internal static readonly ColourValue SaddleBrownByName = Colour.namesToColours["SaddleBrown"];
        internal static readonly ColourValue SalmonByName = Colour.namesToColours["Salmon"];
        internal static readonly ColourValue SandyBrownByName = Colour.namesToColours["SandyBrown"];
        internal static readonly ColourValue SeaGreenByName = Colour.namesToColours["SeaGreen"];
        internal static readonly ColourValue SeaShellByName = Colour.namesToColours["SeaShell"];
        internal static readonly ColourValue SiennaByName = Colour.namesToColours["Sienna"];
        internal static readonly ColourValue SilverByName = Colour.namesToColours["Silver"];
        internal static readonly ColourValue SkyBlueByName = Colour.namesToColours["SkyBlue"];
        internal static readonly ColourValue SlateBlueByName = Colour.namesToColours["SlateBlue"];
        internal static readonly ColourValue SlateGrayByName = Colour.namesToColours["SlateGray"];
        /// <summary>
        /// SlateGrey is the last of the paired grey spellings read from the source table.
        /// </summary>
        internal static readonly ColourValue SlateGreyByName = Colour.namesToColours["SlateGrey"];
        internal static readonly ColourValue SnowByName = Colour.namesToColours["Snow"];
        internal static readonly ColourValue SpringGreenByName = Colour.namesToColours["SpringGreen"];
        internal static readonly ColourValue SteelBlueByName = Colour.namesToColours["SteelBlue"];
        internal static readonly ColourValue TanByName = Colour.namesToColours["Tan"];
        internal static readonly ColourValue TealByName = Colour.namesToColours["Teal"];
        internal static readonly ColourValue ThistleByName = Colour.namesToColours["Thistle"];
        internal static readonly ColourValue TomatoByName = Colour.namesToColours["Tomato"];
        internal static readonly ColourValue TurquoiseByName = Colour.namesToColours["Turquoise"];
        internal static readonly ColourValue VioletByName = Colour.namesToColours["Violet"];
        internal static readonly ColourValue WheatByName = Colour.namesToColours["Wheat"];
        internal static readonly ColourValue WhiteByName = Colour.namesToColours["White"];
        internal static readonly ColourValue WhiteSmokeByName = Colour.namesToColours["WhiteSmoke"];
        internal static readonly ColourValue YellowByName = Colour.namesToColours["Yellow"];
        /// <summary>
        /// This is the last ByName read and the last static initializer in the class. Class
        /// initialization completes only after this read returns.
        /// </summary>
        internal static readonly ColourValue YellowGreenByName = Colour.namesToColours["YellowGreen"];
    }
}
