/*
 * Checks that CustomBorderControl draws a two-pixel line only on the sides named in
 * BorderPlacements: an outer dark shade and an inner LightLight shade, with BackColor everywhere
 * else. Each test renders a 40 by 30 control with DrawToBitmap and probes the middle of each edge.
 * The probes read the outer and inner pixel of the top edge at x 20, the left and right edges at y
 * 15, and the bottom edge at x 20.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono runs one control thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYLEBEX.Core.UI.Controls.Tests
{
	public class CustomBorderControlTests
	{
		/// <summary>
		/// The caller owns the returned bitmap and disposes it with a using block.
		/// </summary>
		private static Bitmap Paint(CustomBorderControl control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap;
		}

		[Fact]
		public void ChosenSidesShowDarkAndLightLinesAndRedrawAtOnce()
		{
			CustomBorderControl control = new CustomBorderControl();
			control.Size = new Size(40, 30);
			// Invalidate only raises Invalidated once a handle exists, so the handle is created
			// before the flag is hooked up.
			control.CreateControl();
			bool invalidated = false;
			control.Invalidated += (s, e) => invalidated = true;

			control.BorderPlacements = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;

			Assert.True(invalidated);
			// Both expected shades are derived from the control's own BackColor, so the test holds
			// for whatever default colour the platform gives.
			int dark = ControlPaint.Light(ControlPaint.Dark(control.BackColor)).ToArgb();
			int light = ControlPaint.LightLight(control.BackColor).ToArgb();
			using (Bitmap bitmap = Paint(control))
			{
				// Rows 0 and 1 are the outer and inner top lines; the next three asserts check
				// columns 0 and 1, columns 38 and 39, and rows 28 and 29 in the same
				// outer-then-inner order.
				Assert.Equal(new[] { dark, light }, new[] { bitmap.GetPixel(20, 0).ToArgb(), bitmap.GetPixel(20, 1).ToArgb() });
				Assert.Equal(new[] { dark, light }, new[] { bitmap.GetPixel(0, 15).ToArgb(), bitmap.GetPixel(1, 15).ToArgb() });
				Assert.Equal(new[] { dark, light }, new[] { bitmap.GetPixel(38, 15).ToArgb(), bitmap.GetPixel(39, 15).ToArgb() });
				Assert.Equal(new[] { dark, light }, new[] { bitmap.GetPixel(20, 28).ToArgb(), bitmap.GetPixel(20, 29).ToArgb() });
			}
		}

		[Theory]
		[InlineData(AnchorStyles.Top)]
		[InlineData(AnchorStyles.None)]
		public void SidesNotChosenShowOnlyTheBackColour(AnchorStyles placements)
		{
			CustomBorderControl control = new CustomBorderControl();
			control.Size = new Size(40, 30);
			control.BorderPlacements = placements;

			int back = control.BackColor.ToArgb();
			using (Bitmap bitmap = Paint(control))
			{
				// With Top chosen the top pixel must differ from BackColor; with None it must
				// match.
				Assert.Equal(placements == AnchorStyles.Top, bitmap.GetPixel(20, 0).ToArgb() != back);
				// Whatever the choice, the left, right and bottom edges are probed at both their
				// pixels and must stay plain.
				foreach (Point p in new[] { new Point(0, 15), new Point(1, 15), new Point(38, 15), new Point(39, 15), new Point(20, 28), new Point(20, 29) })
				{
					Assert.Equal(back, bitmap.GetPixel(p.X, p.Y).ToArgb());
				}
			}
		}
	}
}
