/*
 * Renders UserControlColourPalette to a bitmap and checks that its colours appear as equal-width
 * swatches from left to right, first the four it starts with and then the two passed to SetColors.
 */
using System.Drawing;
using Lornevia.FormsAndControls.CommonControlsLibrary;
using Xunit;

namespace CommonControlsLibrary.Tests
{
	public class ColourPaletteTests
	{
		static void AssertSwatches(UserControlColourPalette palette, Color[] colors)
		{
			Bitmap bitmap = new Bitmap(palette.Width, palette.Height);
			palette.DrawToBitmap(bitmap, new Rectangle(0, 0, palette.Width, palette.Height));
			// Integer division: at width 200, four colours give 50 pixels each and two give 100,
			// and the first and last column of every swatch are sampled at y 10.
			int width = palette.Width / colors.Length;
			for (int i = 0; i < colors.Length; i++)
			{
				Assert.Equal(colors[i].ToArgb(), bitmap.GetPixel(i * width, 10).ToArgb());
				Assert.Equal(colors[i].ToArgb(), bitmap.GetPixel((i + 1) * width - 1, 10).ToArgb());
			}
		}

		[Fact]
		public void PaintsEqualSwatchesAndSetColorsReplacesThem()
		{
			UserControlColourPalette palette = new UserControlColourPalette();
			palette.Size = new Size(200, 20);
			AssertSwatches(palette, new Color[] { Color.Black, Color.Blue, Color.Red, Color.Gainsboro });
			Color[] colors = new Color[] { Color.Green, Color.Yellow };
			palette.SetColors(colors);
			AssertSwatches(palette, colors);
		}
	}
}
