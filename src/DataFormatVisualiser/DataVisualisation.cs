/*
 * Draws a 64-cell grid in eight byte columns and highlights where a signal of BitLength bits
 * starting at StartBit sits, under one of three bit orderings. Setting StartBit, BitLength,
 * DataValue or BitFormatting calls UpdateValue, which clamps the length, maps each signal bit to a
 * cell in signalMask and bitArray, then invalidates. Painting fills signal cells red where the
 * data bit is set and gray otherwise, then draws lines and labels over them using widths from
 * OnResize.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYLEBEX.Core.UI.Controls.DataFormatVisualiser
{
	public class DataVisualisation : System.Windows.Forms.UserControl
	{
		public enum BitFormat
		{
			Intel,
			MotorolaB,
			MotorolaF
		}

		private System.ComponentModel.IContainer components;
		const float INNERPADDING_TOP = 35;
		const float INNERPADDING_BOTTOM = 20;
		const float INNERPADDING_SIDE = 5;

		const float FONTSIZE_REDUCTION = 1;

		/// <summary>
		/// Indexed by cell, 0 at the left edge; signalMask marks every signal cell and bitArray
		/// those whose data bit is 1.
		/// </summary>
		private bool[] bitArray;
		private bool[] signalMask;

		private uint startBit;
		private uint bitLength;
		private uint dataValue;

		private BitFormat bitFormatting;

		Pen thickPen;
		Pen thinPen;

		Font smallerFont;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				thickPen.Dispose();
				thinPen.Dispose();
				smallerFont.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DataVisualisation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DataVisualisation";
			this.Size = new System.Drawing.Size(494, 129);
			this.ResumeLayout(false);
		}
		#endregion

		public DataVisualisation()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			this.DoubleBuffered = true;

			InitialisePens();
			ClearBitArrays();
		}

		private void ClearBitArrays()
		{
			bitArray = new bool[64];
			signalMask = new bool[64];
			for (int i = 0; i < 63; i ++)
			{
				bitArray[i] = false;
				signalMask[i] = false;
			}
		}

		public uint MaxBitLength
		{
			get
			{
				uint result = 0;
				switch (bitFormatting)
				{
					case BitFormat.Intel:
						// Intel and MotorolaB run upward from startBit, so only bits up to 63 fit;
						// startBit 60 allows 4.
						result = 64 - startBit;
						break;

					case BitFormat.MotorolaB:
						result = 64 - startBit;
						break;

					case BitFormat.MotorolaF:
						// MotorolaF runs downward from its first cell to cell 0, so the limit is
						// that cell's index plus one. For startBit 13: startByte 1, result 8 + (8
						// - 5) = 11, matching a first cell of 10.
						uint startByte = GetByteIndex(0);
						if (startByte > 0) result = startByte * 8;
						result += (8 - (startBit - startByte * 8));
						break;

				}
				return result;
			}
		}

		private uint GetByteIndex(int bitIndex)
		{
			uint byteNum = 0;

			switch (bitFormatting)
			{
				case BitFormat.Intel:
					if ( startBit + bitIndex > 7)
					{
						// Whole byte number of bit startBit + bitIndex; startBit 13 with bitIndex
						// 4 gives bit 17, byte 2.
						byteNum = (uint)((startBit + bitIndex - ((startBit + bitIndex) % 8)) / 8);
					}
					else
					{
						byteNum = 0;
					}
					break;

				case BitFormat.MotorolaF:
					if ( startBit + bitIndex > 7)
					{
						byteNum = (uint)((startBit + bitIndex - ((startBit + bitIndex) % 8)) / 8);
					}
					else
					{
						byteNum = 0;
					}
					break;

				case BitFormat.MotorolaB:
					// MotorolaB counts bytes from the other end, so bit 17 gives byte 5.
					byteNum = 7 - (uint)((startBit + bitIndex - ((startBit + bitIndex) % 8)) / 8);
					break;
			}

			return byteNum;
		}

		private void UpdateValue()
		{
			// Keeps every mapped index inside the 64-cell arrays; the field itself is cut, so a
			// longer length is not restored when a later start or format allows more.
			if (bitLength > MaxBitLength) bitLength = MaxBitLength;

			ClearBitArrays();

			if (bitLength > 0)
			{
				// Kept outside the loop because MotorolaF fixes its first cell at i 0 and steps
				// down from it.
				uint firstMotorolaFIndex = 0;

				for (int i = 0; i < bitLength; i++)
				{
					uint index = 0;

					uint byteIndex = GetByteIndex(i);

					switch (bitFormatting)
					{

						case BitFormat.Intel:
							// Cell order within a byte is reversed so bit 0 sits at the right. For
							// startBit 13, i 0 maps to cell 8 + 7 - 5 = 10, and i 3 (bit 16) to
							// cell 23, the right end of the next column.
							index = (byteIndex * 8) + (uint)(7 - (startBit + i) % 8);
							break;

						case BitFormat.MotorolaB:
							// Bit 0 is cell 63 and higher bits move left, matching the reversed
							// MotorolaB labels.
							index = 63 - (uint)(startBit + i);
							break;

						case BitFormat.MotorolaF:
							if (i == 0)
							{
								firstMotorolaFIndex = (byteIndex * 8) + (uint)(7 - (startBit + i) % 8);
							}
							// Each next bit is one cell left; from startBit 13 the cells are 10,
							// 9, 8, then 7 in column 0.
							index = firstMotorolaFIndex - (uint)i;
							break;
					}

					// Signal bit i takes bit i of DataValue, so DataValue bit 0 is the signal's
					// first bit.
					bitArray[index] = (dataValue & (1UL << i)) != 0;
					signalMask[index] = true;
				}
			}

			this.Invalidate();
		}

		public uint StartBit
		{
			get
			{
				return startBit;
			}

			set
			{
				startBit = value;
				UpdateValue();
			}
		}

		public uint BitLength
		{
			get
			{
				return bitLength;
			}

			set
			{
				bitLength = value;
				UpdateValue();
			}
		}

		public uint DataValue
		{
			get
			{
				return dataValue;
			}

			set
			{
				dataValue = value;
				UpdateValue();
			}
		}

		protected override void OnPaddingChanged(EventArgs e)
		{
			this.Invalidate();
			base.OnPaddingChanged (e);
		}


		private void InitialisePens()
		{
			thickPen = new Pen(Brushes.Black, 2);

			thinPen = new Pen(Color.Black, 1);
			thinPen.DashStyle = DashStyle.Dot;
			thinPen.DashPattern = new float[] {1.0F, 3.0F};

			smallerFont = new Font(this.Font.FontFamily, this.Font.Size - FONTSIZE_REDUCTION);
		}

		float byteWidth;
		float bitWidth;

		protected override void OnResize(EventArgs e)
		{
			// Leaves INNERPADDING_SIDE on each side for the 8 byte cells and 64 bit cells.
			byteWidth = (Width - 2 * INNERPADDING_SIDE) / 8F;
			bitWidth = (Width - 2 * INNERPADDING_SIDE) / 64F;
			this.Invalidate();
			base.OnResize(e);
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			// Background first, then bits, so the lines and labels drawn after stay on top of the
			// filled cells.
			OnPaintBackground(e);

			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			RenderBits(e.Graphics);

			for(int i = 0; i < 8; i ++)
			{
				float position = i * byteWidth + INNERPADDING_SIDE;

				e.Graphics.DrawLine(thickPen, position, 0, position, Height);

				SizeF titleSize = e.Graphics.MeasureString(i.ToString(), this.Font);
				PointF titlePosition = new PointF(position + (byteWidth / 2) - (titleSize.Width / 2), INNERPADDING_SIDE);

				e.Graphics.DrawString(i.ToString(), this.Font, Brushes.Black, titlePosition);

				string MsbLabel = "", LsbLabel = "";

				switch(bitFormatting)
				{
					case BitFormat.Intel:
						// Column i shows bits i*8+7 on the left down to i*8 on the right;
						// MotorolaB numbers columns from the other end, so column 0 shows 63 to
						// 56.
						MsbLabel = (i * 8 + 7).ToString();
						LsbLabel = (i * 8 + 0).ToString();
						break;
					case BitFormat.MotorolaF:
						MsbLabel = (i * 8 + 7).ToString();
						LsbLabel = (i * 8 + 0).ToString();
						break;
					case BitFormat.MotorolaB:
						MsbLabel = ((7 - i) * 8 + 7).ToString();
						LsbLabel = ((7 - i) * 8 + 0).ToString();
						break;
				}

				SizeF msbSize = e.Graphics.MeasureString(MsbLabel, smallerFont);
				SizeF lsbSize = e.Graphics.MeasureString(LsbLabel, smallerFont);
				e.Graphics.DrawString(MsbLabel, smallerFont, Brushes.Black, new PointF(position + INNERPADDING_SIDE, 
					Height- (msbSize.Height + INNERPADDING_SIDE)));
				e.Graphics.DrawString(LsbLabel, smallerFont, Brushes.Black, new PointF(position + byteWidth - lsbSize.Width - INNERPADDING_SIDE, 
					Height - (lsbSize.Height + INNERPADDING_SIDE)));

				for (int ii = 1; ii < 8; ii++)
				{
					float bitPos = position + ii * bitWidth;
					e.Graphics.DrawLine(thinPen, bitPos, INNERPADDING_TOP, bitPos, Height - INNERPADDING_BOTTOM);
				}
			}
		}

		private void RenderBits(Graphics g)
		{
			for(int i =0; i < 64; i++)
			{
				if(bitArray[i] || signalMask[i])
				{
					RectangleF bitRect = new RectangleF();

					bitRect.X = bitWidth * i + INNERPADDING_SIDE;
					bitRect.Width = bitWidth;
					bitRect.Height = Height - (INNERPADDING_TOP + INNERPADDING_BOTTOM);
					bitRect.Y = INNERPADDING_TOP;


					if(bitArray[i])
						g.FillRectangle(Brushes.Red, bitRect);
					else
						g.FillRectangle(Brushes.Gray, bitRect);
				}
			}
		}

		public BitFormat BitFormatting
		{
			get
			{
				return bitFormatting;
			}

			set
			{
				bitFormatting = value;
				UpdateValue();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			e.Graphics.Clear(Color.White);
		}
	}
}
