namespace CYLEBEX.Core.UI.Controls
{
    /// <summary>
    /// A custom control to draw our own boarders that can be drawn on any side
    /// </summary>
    public partial class CustomBorderControl
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
