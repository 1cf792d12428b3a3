/*
 * Checks that each enum member becomes a localized value with its member, display name and
 * description in declaration order, that both lookups agree, that equality compares all three
 * parts, and that a blank display name is rejected.
 */
using System;
using System.ComponentModel;
using UiPath.Shared;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// A caller's own display-name attribute; DisplayNameAttribute itself may not stand on an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FieldDisplayNameAttribute : DisplayNameAttribute
    {
        public FieldDisplayNameAttribute(string displayName) : base(displayName)
        {
        }
    }

    public enum Color
    {
        [FieldDisplayName("Bright red"), Description("Warm")]
        Red,
        Green,
    }

    public enum Blank
    {
        [FieldDisplayName(" ")]
        Nothing,
    }

    public class LocalizedEnumTests
    {
        /// <summary>
        /// Always builds a value for Red with description Warm, so equality can be tested against
        /// the attribute-read value while only the name varies.
        /// </summary>
        private class Renamed : LocalizedEnum<Color>
        {
            public Renamed(string name) : base(name, Color.Red, "Warm")
            {
            }
        }

        [Fact]
        public void EachMemberGetsItsDisplayNameAndDescriptionInOrder()
        {
            var values = LocalizedEnum.GetLocalizedValues(typeof(Color));

            // Green has no attributes, so it falls back to its field name and a null description.
            Assert.Collection(values,
                red => Assert.Equal((Color.Red, "Bright red", "Warm"), ((Color)red.Value, red.Name, red.Description)),
                green => Assert.Equal((Color.Green, "Green", null), ((Color)green.Value, green.Name, green.Description)));
            Assert.Equal(values, LocalizedEnum<Color>.GetLocalizedValues());
        }

        [Fact]
        public void EqualsNeedsValueNameAndDescriptionAlike()
        {
            var red = LocalizedEnum<Color>.GetLocalizedValue(Color.Red);

            Assert.Equal(red, new Renamed("Bright red"));
            Assert.NotEqual(red, new Renamed("Red"));
            Assert.NotEqual(red, LocalizedEnum<Color>.GetLocalizedValue(Color.Green));
            // The second lookup must be a separate instance; if it were shared with red, changing
            // its description would change red too, and the two would stay equal.
            var otherDescription = LocalizedEnum<Color>.GetLocalizedValue(Color.Red);
            otherDescription.Description = "Hot";
            Assert.NotEqual(red, otherDescription);
        }

        [Fact]
        public void BlankDisplayNameThrows()
        {
            // A display name of only a space counts as missing.
            Assert.Throws<ArgumentNullException>(() => LocalizedEnum<Blank>.GetLocalizedValue(Blank.Nothing));
        }
    }
}
