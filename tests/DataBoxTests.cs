/*
 * Exercises DataBox through its eight child TextBoxes named byte0 to byte7. Value spreads across
 * them most significant byte first, and the indexer reads or writes one field. DLC disables fields
 * and HardDlc hides them from a given index on. The fields' key and validation handlers filter
 * input and repair bad text. xUnit builds a new class instance per test, so each test starts with
 * a fresh box.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CYLEBEX.Core.UI.Controls.Tests
{
	public class DataBoxTests
	{
		private readonly DataBox box = new DataBox();

		private TextBox Field(int index)
		{
			return (TextBox)this.box.Controls["byte" + index];
		}

		/// <summary>
		/// Calls a field's protected OnKeyDown or OnValidating, which raises the event the box wired up.
		/// </summary>
		private void Raise(int index, string method, EventArgs e)
		{
			// The protected method is looked up on Control, and Invoke still dispatches virtually
			// to any override on the field.
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.Field(index), new object[] { e });
		}

		[Fact]
		public void ValueFillsTheFieldsMostSignificantFirstAndIndexerReadsAndWritesOne()
		{
			this.box.Value = 0x0102030405060708;
			Assert.Equal(new[] { "01", "02", "03", "04", "05", "06", "07", "08" }, new[] { Field(0).Text, Field(1).Text, Field(2).Text, Field(3).Text, Field(4).Text, Field(5).Text, Field(6).Text, Field(7).Text });

			this.box[3] = 0xAB;
			Assert.Equal("AB", Field(3).Text);
			Assert.Equal(0xAB, this.box[3]);
			// Writing index 3 changes only the fourth byte from the top, bits 32 to 39.
			Assert.Equal(0x010203AB05060708UL, this.box.Value);
		}

		[Theory]
		[InlineData(-1)]
		[InlineData(8)]
		public void IndexOutsideTheFieldsThrows(int index)
		{
			Assert.Throws<IndexOutOfRangeException>(() => this.box[index]);
			Assert.Throws<IndexOutOfRangeException>(() => this.box[index] = 1);
		}

		[Fact]
		public void DlcDisablesAndHardDlcHidesTheFieldsFromTheirIndexOn()
		{
			Field(1).Text = "AB";
			this.box.HardDlc = 5;
			this.box.DLC = 3;
			for (int i = 0; i < 8; i++)
			{
				Assert.Equal(i < 3, Field(i).Enabled);
				Assert.Equal(i < 5, Field(i).Visible);
			}

			// A DLC above HardDlc throws a plain Exception and leaves the previous DLC of 3 in
			// place.
			Assert.Throws<Exception>(() => this.box.DLC = 6);
			Assert.Equal(3u, this.box.DLC);
			// Disabled fields still count: field 1's 0xAB lands in bits 48 to 55, and the other
			// fields contribute zero.
			Assert.Equal(0x00AB000000000000UL, this.box.Value);
		}

		/// <summary>
		/// Hex letters, top-row digits, Backspace and NumPad digits pass, while G, a shifted digit
		/// and the minus key are suppressed.
		/// </summary>
		[Theory]
		[InlineData(Keys.C, false)]
		[InlineData(Keys.D7, false)]
		[InlineData(Keys.Back, false)]
		[InlineData(Keys.G, true)]
		[InlineData(Keys.D7 | Keys.Shift, true)]
		[InlineData(Keys.OemMinus, true)]
		[InlineData(Keys.NumPad7, false)]
		public void KeyDownLetsOnlyHexDigitsAndControlKeysThrough(Keys key, bool suppressed)
		{
			KeyEventArgs e = new KeyEventArgs(key);
			Raise(2, "OnKeyDown", e);
			Assert.Equal(suppressed, e.SuppressKeyPress);
		}

		[Theory]
		[InlineData("")]
		[InlineData("!-")]
		public void ValidatingAnEmptiedOrNonHexFieldPutsBackZeroAndRaisesValueChanged(string text)
		{
			int raised = 0;
			this.box.ValueChanged += (s, e) => raised++;
			Field(6).Text = text;

			// Either an emptied field or non-hex text is rewritten to "00", and ValueChanged is
			// raised exactly once.
			Raise(6, "OnValidating", new CancelEventArgs());

			Assert.Equal("00", Field(6).Text);
			Assert.Equal(1, raised);
			Assert.Equal(0UL, this.box.Value);
		}
	}
}
