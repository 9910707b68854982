/*
 * Checks DataVisualisation by sampling its own painting. The 64-bit frame is drawn as 64 equal
 * columns between 5-pixel margins, and each column's middle pixel is classified by colour. Tests
 * cover where a signal lands for each BitFormat, which of its bits show as set, and redrawing on
 * resize. Another test checks how BitLength is clamped after the format changes.
 */
using System.Drawing;
using System.Text;
using CYLEBEX.Core.UI.Controls.DataFormatVisualiser;
using Xunit;

namespace CYLEBEX.Core.UI.Controls.Tests
{
	public class DataVisualisationTests
	{
		/// <summary>
		/// Reads the 64 columns of the control's own painting: R red, G gray, . white.
		/// </summary>
		private static string Columns(DataVisualisation chart)
		{
			StringBuilder columns = new StringBuilder();
			using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
			{
				chart.DrawToBitmap(bitmap, new Rectangle(0, 0, chart.Width, chart.Height));
				// With a width of 330 each column is (330 - 10) / 64 = 5 pixels wide, and column 0
				// is sampled at x 7.
				float bitWidth = (chart.Width - 10) / 64F;
				for (int i = 0; i < 64; i++)
				{
					Color c = bitmap.GetPixel((int)(5 + bitWidth * (i + 0.5F)), chart.Height / 2);
					// Any other colour becomes '?', so a mismatch shows in the string exactly
					// where it occurs.
					columns.Append(c.ToArgb() == Color.Red.ToArgb() ? 'R' : c.ToArgb() == Color.Gray.ToArgb() ? 'G' : c.ToArgb() == Color.White.ToArgb() ? '.' : '?');
				}
			}
			return columns.ToString();
		}

		private static DataVisualisation Chart(DataVisualisation.BitFormat format, uint startBit, uint bitLength, uint dataValue)
		{
			DataVisualisation chart = new DataVisualisation();
			chart.BitFormatting = format;
			chart.StartBit = startBit;
			chart.BitLength = bitLength;
			chart.DataValue = dataValue;
			return chart;
		}

		/// <summary>
		/// Columns run byte by byte with bit 7 leftmost in each byte. For Intel, 0xABC's low six
		/// bits 111100 fill bits 10 to 15 as RRRRGG in columns 8 to 13, and its high six bits
		/// 101010 fill bits 16 to 21 as RGRGRG in columns 18 to 23. MotorolaB puts these same two
		/// bytes at bytes 5 and 6 with the high part first; MotorolaF puts them at bytes 0 and 1.
		/// </summary>
		[Theory]
		[InlineData(DataVisualisation.BitFormat.Intel, "........" + "RRRRGG.." + "..RGRGRG" + "........" + "........" + "........" + "........" + "........")]
		[InlineData(DataVisualisation.BitFormat.MotorolaB, "........" + "........" + "........" + "........" + "........" + "..RGRGRG" + "RRRRGG.." + "........")]
		[InlineData(DataVisualisation.BitFormat.MotorolaF, "..RGRGRG" + "RRRRGG.." + "........" + "........" + "........" + "........" + "........" + "........")]
		public void SignalBitsAreRedWhenSetAndGrayWhenClear(DataVisualisation.BitFormat format, string expected)
		{
			Assert.Equal(expected, Columns(Chart(format, 10, 12, 0xABC)));
		}

		[Fact]
		public void SignalLongerThan32BitsHasOnlyDataValuesBitsSet()
		{
			// Bit 0 sits at column 7. DataValue holds only 32 bits, so bits 32 to 39 of the 40-bit
			// signal show gray.
			Assert.Equal("GGGGGGGR" + new string('G', 32) + new string('.', 24), Columns(Chart(DataVisualisation.BitFormat.Intel, 0, 40, 1)));
		}

		[Fact]
		public void ResizingRaisesResizeAndRedraws()
		{
			DataVisualisation chart = new DataVisualisation();
			// The handle must exist or the resize would not raise Invalidated.
			chart.CreateControl();
			bool resized = false, invalidated = false;
			chart.Resize += (s, e) => resized = true;
			chart.Invalidated += (s, e) => invalidated = true;

			chart.Width = 330;

			Assert.True(resized);
			Assert.True(invalidated);
		}

		[Theory]
		[InlineData(DataVisualisation.BitFormat.Intel, 54u)]
		[InlineData(DataVisualisation.BitFormat.MotorolaB, 54u)]
		[InlineData(DataVisualisation.BitFormat.MotorolaF, 14u)]
		public void BitLengthIsClampedToMaxBitLength(DataVisualisation.BitFormat format, uint max)
		{
			// The start bit is 10 and the length of 60 overshoots; for Intel and MotorolaB the
			// limit is 64 - 10 = 54, and switching the format cuts BitLength down to the new
			// MaxBitLength.
			DataVisualisation chart = Chart(DataVisualisation.BitFormat.Intel, 10, 60, 0);
			chart.BitFormatting = format;
			Assert.Equal(max, chart.MaxBitLength);
			Assert.Equal(max, chart.BitLength);
		}
	}
}
