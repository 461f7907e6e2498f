/*
 * Checks the three named built-in icons and their accessors, and that GetBlankIcon gives a 60 by
 * 60 built-in tile named blank filled with the given colour.
 */
using System.Drawing;
using System.Linq;
using Xunit;

namespace Plate3.Tests
{
    public class IconHelperTests
    {
        [Fact]
        public void BuiltInIconsAndBlankTile()
        {
            var names = IconHelper.GetBuiltInIcons().Select(i => i.Name).OrderBy(n => n);
            Assert.Equal(new[] { "default", "defaulta", "home" }, names);
            Assert.Equal("default", IconHelper.GetDefaultIcon().Name);
            Assert.Equal("defaulta", IconHelper.GetDefaultAltIcon().Name);
            Assert.Equal("home", IconHelper.GetHomeIcon().Name);

            var red = IconHelper.GetBlankIcon(Color.Red);
            var blue = IconHelper.GetBlankIcon(Color.Blue);
            Assert.Equal("blank", red.Name);
            Assert.True(red.IsBuiltIn);
            Assert.Equal(new Size(60, 60), red.Icon.Size);
            // Red is read after the blue tile was made, which shows each call colours its own tile
            // rather than a shared one.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)red.Icon).GetPixel(30, 30).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)blue.Icon).GetPixel(30, 30).ToArgb());
        }
    }
}
