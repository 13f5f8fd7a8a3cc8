/*
 * Checks how PanelProgress paints by rendering it to a bitmap and scanning the middle row. Blocks
 * and Continuous must fill the share of the width that Value gives, starting from Minimum, and
 * nothing at the lowest value. Marquee blocks must move on each paint. Painting must also finish
 * at the default size and at a height of one pixel.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommonControlsLibrary.Tests
{
	public class PanelProgressTests
	{
		static Bitmap Paint(PanelProgress panel)
		{
			Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
			panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
			return bitmap;
		}

		/// <summary>
		/// One past the rightmost pixel of the middle row that is not BackColor.
		/// </summary>
		static int PaintedEnd(PanelProgress panel)
		{
			Bitmap bitmap = Paint(panel);
			// end stays 0 when every pixel matches BackColor, which is how an empty bar reads.
			int end = 0;
			for (int x = 0; x < bitmap.Width; x++)
			{
				// ARGB values are compared because Color equality also looks at how the colour was
				// named.
				if (bitmap.GetPixel(x, bitmap.Height / 2).ToArgb() != panel.BackColor.ToArgb())
				{
					end = x + 1;
				}
			}
			return end;
		}

		static int FirstPixel(Bitmap bitmap, Color color)
		{
			for (int x = 0; x < bitmap.Width; x++)
			{
				if (bitmap.GetPixel(x, bitmap.Height / 2).ToArgb() == color.ToArgb())
				{
					return x;
				}
			}
			return -1;
		}

		[Theory]
		[InlineData(ProgressBarStyle.Blocks)]
		[InlineData(ProgressBarStyle.Continuous)]
		public void DrawsValuesShareOfTheWidth(ProgressBarStyle style)
		{
			PanelProgress panel = new PanelProgress();
			panel.Size = new Size(200, 20);
			panel.Style = style;
			panel.Value = 50;
			// Blocks stop at the last 8-pixel block that starts before 100.
			Assert.InRange(PaintedEnd(panel), 99, 100);
			panel.Value = 0;
			Assert.Equal(0, PaintedEnd(panel));
		}

		[Fact]
		public void ContinuousMapsValueFromMinimum()
		{
			PanelProgress panel = new PanelProgress();
			panel.Size = new Size(200, 20);
			panel.Style = ProgressBarStyle.Continuous;
			panel.Minimum = 50;
			panel.Value = 75;
			// With Minimum 50, Value 75 fills (75-50)/(100-50) of 200, which is 100 pixels, if
			// Maximum is 100.
			Assert.Equal(100, PaintedEnd(panel));
			panel.Value = 50;
			Assert.Equal(0, PaintedEnd(panel));
		}

		[Fact]
		public void PaintsAtTheDefaultSizeAndAtHeightOne()
		{
			int blocksEnd = -1;
			int marqueeStart = -1;
			// Painting runs on a background thread, so a paint that never returns fails the Join
			// after 10 seconds instead of stalling the run.
			Thread thread = new Thread(delegate()
			{
				PanelProgress panel = new PanelProgress();
				panel.Value = 50;
				blocksEnd = PaintedEnd(panel);
				panel.Style = ProgressBarStyle.Marquee;
				marqueeStart = FirstPixel(Paint(panel), Color.GreenYellow);
				// Height 1 halves to a tick width under 1.
				PanelProgress flat = new PanelProgress();
				flat.Size = new Size(200, 1);
				flat.Value = 50;
				Paint(flat);
			});
			thread.IsBackground = true;
			thread.Start();
			Assert.True(thread.Join(10000), "painting hangs");
			Assert.InRange(blocksEnd, 99, 100);
			// At the default size, the first marquee block is expected at x 50.
			Assert.Equal(50, marqueeStart);
		}

		[Fact]
		public void EachMarqueePaintMovesItsBlocks()
		{
			PanelProgress panel = new PanelProgress();
			panel.Size = new Size(200, 20);
			panel.Style = ProgressBarStyle.Marquee;
			int first = FirstPixel(Paint(panel), Color.GreenYellow);
			int second = FirstPixel(Paint(panel), Color.GreenYellow);
			// Each paint advances the marquee by 5 pixels, from x 10 to x 15.
			Assert.Equal(10, first);
			Assert.Equal(15, second);
		}
	}
}
