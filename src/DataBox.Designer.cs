namespace CYLEBEX.Core.UI.Controls
{
    partial class DataBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.byte0 = new System.Windows.Forms.TextBox();
            this.byte1 = new System.Windows.Forms.TextBox();
            this.byte2 = new System.Windows.Forms.TextBox();
            this.byte3 = new System.Windows.Forms.TextBox();
            this.byte4 = new System.Windows.Forms.TextBox();
            this.byte5 = new System.Windows.Forms.TextBox();
            this.byte6 = new System.Windows.Forms.TextBox();
            this.byte7 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // byte0
            // 
            this.byte0.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte0.Location = new System.Drawing.Point(0, 0);
            this.byte0.MaxLength = 2;
            this.byte0.Name = "byte0";
            this.byte0.Size = new System.Drawing.Size(32, 20);
            this.byte0.TabIndex = 0;
            this.byte0.Text = "00";
            this.byte0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte0.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // byte1
            // 
            this.byte1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte1.Location = new System.Drawing.Point(38, 0);
            this.byte1.MaxLength = 2;
            this.byte1.Name = "byte1";
            this.byte1.Size = new System.Drawing.Size(32, 20);
            this.byte1.TabIndex = 0;
            this.byte1.Text = "00";
            this.byte1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte1.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // byte2
            // 
            this.byte2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte2.Location = new System.Drawing.Point(76, 0);
            this.byte2.MaxLength = 2;
            this.byte2.Name = "byte2";
            this.byte2.Size = new System.Drawing.Size(32, 20);
            this.byte2.TabIndex = 0;
            this.byte2.Text = "00";
            this.byte2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte2.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // byte3
            // 
            this.byte3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte3.Location = new System.Drawing.Point(114, 0);
            this.byte3.MaxLength = 2;
            this.byte3.Name = "byte3";
            this.byte3.Size = new System.Drawing.Size(32, 20);
            this.byte3.TabIndex = 0;
            this.byte3.Text = "00";
            this.byte3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte3.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // byte4
            // 
            this.byte4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte4.Location = new System.Drawing.Point(152, 0);
            this.byte4.MaxLength = 2;
            this.byte4.Name = "byte4";
            this.byte4.Size = new System.Drawing.Size(32, 20);
            this.byte4.TabIndex = 0;
            this.byte4.Text = "00";
            this.byte4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte4.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // byte5
            // 
            this.byte5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte5.Location = new System.Drawing.Point(190, 0);
            this.byte5.MaxLength = 2;
            this.byte5.Name = "byte5";
            this.byte5.Size = new System.Drawing.Size(32, 20);
            this.byte5.TabIndex = 0;
            this.byte5.Text = "00";
            this.byte5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte5.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // byte6
            // 
            this.byte6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte6.Location = new System.Drawing.Point(228, 0);
            this.byte6.MaxLength = 2;
            this.byte6.Name = "byte6";
            this.byte6.Size = new System.Drawing.Size(32, 20);
            this.byte6.TabIndex = 0;
            this.byte6.Text = "00";
            this.byte6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte6.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // byte7
            // 
            this.byte7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.byte7.Location = new System.Drawing.Point(266, 0);
            this.byte7.MaxLength = 2;
            this.byte7.Name = "byte7";
            this.byte7.Size = new System.Drawing.Size(32, 20);
            this.byte7.TabIndex = 0;
            this.byte7.Text = "00";
            this.byte7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.byte7.Validating += new System.ComponentModel.CancelEventHandler(this.byteField_Validating);
            this.byte7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.byteField_KeyDown);
            // 
            // DataBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.byte7);
            this.Controls.Add(this.byte6);
            this.Controls.Add(this.byte5);
            this.Controls.Add(this.byte4);
            this.Controls.Add(this.byte3);
            this.Controls.Add(this.byte2);
            this.Controls.Add(this.byte1);
            this.Controls.Add(this.byte0);
            this.Name = "DataBox";
            this.Size = new System.Drawing.Size(306, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox byte0;
        private System.Windows.Forms.TextBox byte1;
        private System.Windows.Forms.TextBox byte2;
        private System.Windows.Forms.TextBox byte3;
        private System.Windows.Forms.TextBox byte4;
        private System.Windows.Forms.TextBox byte5;
        private System.Windows.Forms.TextBox byte6;
        private System.Windows.Forms.TextBox byte7;
    }
}
