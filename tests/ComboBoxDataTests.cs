/*
 * Guards the combo box lists: each interpolation and smoothing item's Text must parse to the enum
 * that its int Key casts to, index 2 of each list must be the high-quality mode, and the tailor
 * type keys must match four strings in order.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using PictureTailor.Database;
using Xunit;

namespace PictureTailor.Tests
{
    /// <summary>
    /// The combo box lists that btnStart_Click turns into a DoParameter.
    /// </summary>
    public class ComboBoxDataTests
    {
        [Fact]
        public void InterpolationKeysCastToTheModeTheirTextNames()
        {
            var items = InterpolationModeData.GetInterpolationModes();
            foreach (var item in items)
            {
                // Enum.Parse is case-sensitive and throws on a label such as "High Quality", so
                // Text must be the exact member name.
                Assert.Equal(Enum.Parse<InterpolationMode>(item.Text), (InterpolationMode)item.Key);
            }
            Assert.Equal(InterpolationMode.High, (InterpolationMode)items[2].Key);
        }

        [Fact]
        public void SmoothingKeysCastToTheModeTheirTextNames()
        {
            var items = SmoothingModeData.GetSmoothingModes();
            foreach (var item in items)
            {
                Assert.Equal(Enum.Parse<SmoothingMode>(item.Text), (SmoothingMode)item.Key);
            }
            Assert.Equal(SmoothingMode.HighQuality, (SmoothingMode)items[2].Key);
        }

        [Fact]
        public void TailorTypeKeysAreTheModesThatStartSwitchesOn()
        {
            // The sequences are compared element by element, so both order and count matter.
            Assert.Equal(new[] { "WH", "W", "H", "Cut" }, TailorTypeData.GetTailorTypes().Select(item => item.Key));
        }
    }
}
