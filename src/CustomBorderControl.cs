using System.Windows.Forms;
using System.Drawing;

namespace CYLEBEX.Core.UI.Controls
{
    /// <summary>
    /// A custom control to draw our own boarders that can be drawn on any side
    /// </summary>
    public partial class CustomBorderControl : Panel
    {
        public CustomBorderControl()
        {
            InitializeComponent();
        }

        private AnchorStyles borderPlacements;
        /// <summary>
        /// Define where the boarders are to be drawn
        /// </summary>
        public AnchorStyles BorderPlacements
        {
            get { return borderPlacements; }
            set 
            { 
                borderPlacements = value;
                // Redraws at once so a changed side set shows without waiting for another paint.
                Invalidate();
            }
        }

        /// <summary>
        /// Gets called when the control is to be painted.
        /// Will try and display app to the GUI style of the OS
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Pens are disposed after each paint. A dark and a light line side by side give an
            // etched edge.
            using (Pen lightPen = new Pen(ControlPaint.LightLight(BackColor)))
            {
                using (Pen darkPen = new Pen(ControlPaint.Light(ControlPaint.Dark(BackColor))))
                {
                    // BorderPlacements is a flag set: each side is tested on its own, and None
                    // draws nothing.
                    if ((borderPlacements & AnchorStyles.Top) == AnchorStyles.Top)
                    {
                        e.Graphics.DrawLine(darkPen, 0, 0, Width, 0);
                        e.Graphics.DrawLine(lightPen, 0, 1, Width, 1);
                    }

                    if ((borderPlacements & AnchorStyles.Right) == AnchorStyles.Right)
                    {
                        // On the right and bottom the light line is outermost, the reverse of top
                        // and left. This gives the sunken look.
                        e.Graphics.DrawLine(darkPen, Width - 2, 0, Width - 2, Height);
                        e.Graphics.DrawLine(lightPen, Width - 1, 0, Width - 1, Height);
                    }
                    
                    if ((borderPlacements & AnchorStyles.Left) == AnchorStyles.Left)
                    {
                        e.Graphics.DrawLine(darkPen, 0, 0, 0, Height);
                        e.Graphics.DrawLine(lightPen, 1, 1, 1, Height - 1);
                    }

                    if ((borderPlacements & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                    {
                        e.Graphics.DrawLine(lightPen, 0, Height - 1, Width - 1, Height - 1);
                        e.Graphics.DrawLine(darkPen, 0, Height - 2, Width - 2, Height - 2);
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
