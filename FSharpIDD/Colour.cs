/*
 * Represents colours as RGB triples wrapped in a single-case value type, and exposes the table of
 * named colours. RgbColour compares and hashes by its three channels; ColourValue compares and
 * hashes by the RgbColour it holds, so two values built from equal channels are equal and hash
 * alike, which is what makes aliases in the name map compare equal. Both hash methods use the same
 * shift-and-constant mixing step, and both plain GetHashCode overrides route through the comparer
 * form with GenericEqualityComparer.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Palette;

namespace FSharpIDD
{
    /// <summary>
    /// Colours: RGB channels, the colour value union and the map of named colours.
    /// </summary>
    public static class Colour
    {
        /// <summary>
        /// Red, green and blue channels, each 0 to 255; equal when all three are equal.
        /// </summary>
        public sealed class RgbColour : IEquatable<RgbColour>, IStructuralEquatable
        {
            internal readonly int r;
            internal readonly int g;
            internal readonly int b;

            /// <summary>
            /// The channels are stored as given, without a range check.
            /// </summary>
            public RgbColour(int r, int g, int b)
            {
                this.r = r;
                this.g = g;
                this.b = b;
            }

            public int R => this.r;

            public int G => this.g;

            public int B => this.b;

            /// <summary>
            /// Null gives false; otherwise all three channels must match exactly.
            /// </summary>
            public bool Equals(RgbColour obj)
            {
                return obj != null && this.r == obj.r && this.g == obj.g && this.b == obj.b;
            }

            public override bool Equals(object obj)
            {
                return this.Equals(obj as RgbColour);
            }

            /// <summary>
            /// The comparer is ignored because the channels are plain ints, so this always agrees
            /// with Equals(RgbColour).
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                return this.Equals(obj as RgbColour);
            }

            /// <summary>
            /// Folds b, then g, then r: each step adds the channel to the running value shifted
            /// left by 6 plus shifted right by 2, then adds the same fixed constant, so a channel's
            /// place matters and the same numbers in other channels usually hash differently.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int num = 0;
                num = -1640531527 + (this.b + ((num << 6) + (num >> 2)));
                num = -1640531527 + (this.g + ((num << 6) + (num >> 2)));
                return -1640531527 + (this.r + ((num << 6) + (num >> 2)));
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// For example RgbColour(169, 169, 169) prints as "(169, 169, 169)".
            /// </summary>
            public override string ToString()
            {
                return string.Format("({0}, {1}, {2})", this.r, this.g, this.b);
            }
        }

        /// <summary>
        /// A colour value; its one case is Rgb.
        /// </summary>
        public sealed class ColourValue : IEquatable<ColourValue>, IStructuralEquatable
        {
            internal readonly RgbColour item;

            internal ColourValue(RgbColour item)
            {
                this.item = item;
            }

            public static ColourValue NewRgb(RgbColour item)
            {
                return new ColourValue(item);
            }

            public int Tag => 0;

            public bool IsRgb => true;

            public RgbColour Item => this.item;

            public bool Equals(ColourValue obj)
            {
                // Equal when the wrapped RgbColours are equal channel by channel; null gives
                // false.
                return obj != null && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<RgbColour>(this.item, obj.item);
            }

            public override bool Equals(object obj)
            {
                return this.Equals(obj as ColourValue);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                ColourValue that = obj as ColourValue;
                return that != null && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<RgbColour>(comp, this.item, that.item);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Adds the fixed constant to the RgbColour's hash, so equal channels always give
                // equal hashes, as the DarkGrey and DarkGray test expects.
                return -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<RgbColour>(comp, this.item);
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public override string ToString()
            {
                // Prints the case name and then the channels, e.g. "Rgb (169, 169, 169)".
                return "Rgb " + this.item;
            }
        }

        /// <summary>
        /// Every named colour by its exact name, e.g. "DarkGrey".
        /// </summary>
        public static FSharpMap<string, ColourValue> namesToColours => CssColourTables.NamesThroughYellowGreen;

        /// <summary>
        /// Read directly from the colour tables instead of looking up "DarkGrey" in namesToColours.
        /// </summary>
        public static ColourValue DarkGrey => CssColourTables.DarkGreyByName;
    }
}
