/*
 * Shows the product name and version as Application reports them, with a one-line description, in
 * a fixed dialog that OK, Enter or Esc closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Felles
{
    /// <summary>
    /// The "Om CW" box: the program's name and version.
    /// </summary>
    public class FormAbout : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.Button buttonOK;

        public FormAbout()
        {
            InitializeComponent();
            labelProgram.Text = Application.ProductName + " - v. " + Application.ProductVersion + Environment.NewLine + Environment.NewLine + "Morsetræningsprogram";
        }

        private void InitializeComponent()
        {
            this.labelProgram = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProgram
            // 
            this.labelProgram.Location = new System.Drawing.Point(12, 12);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.Size = new System.Drawing.Size(296, 80);
            this.labelProgram.TabIndex = 0;
            this.labelProgram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(111, 100);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(98, 32);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(320, 144);
            this.Controls.Add(this.labelProgram);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Om CW";
            this.ResumeLayout(false);

        }
    }
}
