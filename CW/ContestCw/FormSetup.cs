/*
 * Edits the four CW settings in a fixed-size dialog. The constructor builds the controls, hides
 * the Farnsworth pair when asked, and loads the current values through CWMain. The OK click writes
 * all four values back. Annuller has no handler, so cancelling changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ContestCw
{
    /// <summary>
    /// The "Indstil CW" dialog: character speed, Farnsworth spacing, tone and volume. OK stores
    /// the values through CWMain, so the next TX uses them; Annuller leaves them.
    /// </summary>
    public class FormSetup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelWPM;
        private System.Windows.Forms.Label labelFarnsworth;
        private System.Windows.Forms.Label labelTone;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.NumericUpDown numericUpDownWPM;
        private System.Windows.Forms.NumericUpDown numericUpDownFarnsworth;
        private System.Windows.Forms.NumericUpDown numericUpDownTone;
        private System.Windows.Forms.NumericUpDown numericUpDownVolume;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnnuller;
        /// <summary>
        /// Reads and writes go straight to the shared settings, so this instance holds no values of
        /// its own.
        /// </summary>
        private CWMain m_cwMain = new CWMain();

        /// <summary>
        /// The Farnsworth field is shown only when visFarnsworth is true.
        /// </summary>
        public FormSetup(bool visFarnsworth)
        {
            InitializeComponent();
            labelFarnsworth.Visible = visFarnsworth;
            numericUpDownFarnsworth.Visible = visFarnsworth;
            // Setting Value outside a control's Minimum and Maximum throws
            // ArgumentOutOfRangeException, so these lines need InitializeComponent's ranges first:
            // WPM 5–60, Farnsworth 0–50, tone 300–1500 and volume 0–100.
            numericUpDownWPM.Value = m_cwMain.WPM;
            numericUpDownFarnsworth.Value = m_cwMain.Farnsworth;
            numericUpDownTone.Value = m_cwMain.Tone;
            numericUpDownVolume.Value = m_cwMain.Volume;
        }

        private void InitializeComponent()
        {
            this.labelWPM = new System.Windows.Forms.Label();
            this.labelFarnsworth = new System.Windows.Forms.Label();
            this.labelTone = new System.Windows.Forms.Label();
            this.labelVolume = new System.Windows.Forms.Label();
            this.numericUpDownWPM = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFarnsworth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTone = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVolume = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnnuller = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFarnsworth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWPM
            // 
            this.labelWPM.Location = new System.Drawing.Point(12, 14);
            this.labelWPM.Name = "labelWPM";
            this.labelWPM.Size = new System.Drawing.Size(220, 20);
            this.labelWPM.TabIndex = 0;
            this.labelWPM.Text = "&Tegnhastighed (WPM):";
            // 
            // numericUpDownWPM
            // 
            this.numericUpDownWPM.Location = new System.Drawing.Point(238, 12);
            this.numericUpDownWPM.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDownWPM.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownWPM.Name = "numericUpDownWPM";
            this.numericUpDownWPM.Size = new System.Drawing.Size(80, 26);
            this.numericUpDownWPM.TabIndex = 1;
            // 
            // labelFarnsworth
            // 
            this.labelFarnsworth.Location = new System.Drawing.Point(12, 46);
            this.labelFarnsworth.Name = "labelFarnsworth";
            this.labelFarnsworth.Size = new System.Drawing.Size(220, 20);
            this.labelFarnsworth.TabIndex = 2;
            this.labelFarnsworth.Text = "&Farnsworth (ekstra dit):";
            // 
            // numericUpDownFarnsworth
            // 
            this.numericUpDownFarnsworth.Location = new System.Drawing.Point(238, 44);
            this.numericUpDownFarnsworth.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownFarnsworth.Name = "numericUpDownFarnsworth";
            this.numericUpDownFarnsworth.Size = new System.Drawing.Size(80, 26);
            this.numericUpDownFarnsworth.TabIndex = 3;
            // 
            // labelTone
            // 
            this.labelTone.Location = new System.Drawing.Point(12, 78);
            this.labelTone.Name = "labelTone";
            this.labelTone.Size = new System.Drawing.Size(220, 20);
            this.labelTone.TabIndex = 4;
            this.labelTone.Text = "T&one (Hz):";
            // 
            // numericUpDownTone
            // 
            this.numericUpDownTone.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownTone.Location = new System.Drawing.Point(238, 76);
            this.numericUpDownTone.Maximum = new decimal(new int[] { 1500, 0, 0, 0 });
            this.numericUpDownTone.Minimum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDownTone.Name = "numericUpDownTone";
            this.numericUpDownTone.Size = new System.Drawing.Size(80, 26);
            this.numericUpDownTone.TabIndex = 5;
            // 
            // labelVolume
            // 
            this.labelVolume.Location = new System.Drawing.Point(12, 110);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(220, 20);
            this.labelVolume.TabIndex = 6;
            this.labelVolume.Text = "&Lydstyrke (0-100):";
            // 
            // numericUpDownVolume
            // 
            this.numericUpDownVolume.Location = new System.Drawing.Point(238, 108);
            this.numericUpDownVolume.Name = "numericUpDownVolume";
            this.numericUpDownVolume.Size = new System.Drawing.Size(80, 26);
            this.numericUpDownVolume.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(116, 148);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(98, 32);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnnuller
            // 
            this.buttonAnnuller.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuller.Location = new System.Drawing.Point(220, 148);
            this.buttonAnnuller.Name = "buttonAnnuller";
            this.buttonAnnuller.Size = new System.Drawing.Size(98, 32);
            this.buttonAnnuller.TabIndex = 9;
            this.buttonAnnuller.Text = "Annuller";
            // 
            // FormSetup
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.CancelButton = this.buttonAnnuller;
            this.ClientSize = new System.Drawing.Size(332, 192);
            this.Controls.Add(this.labelWPM);
            this.Controls.Add(this.numericUpDownWPM);
            this.Controls.Add(this.labelFarnsworth);
            this.Controls.Add(this.numericUpDownFarnsworth);
            this.Controls.Add(this.labelTone);
            this.Controls.Add(this.numericUpDownTone);
            this.Controls.Add(this.labelVolume);
            this.Controls.Add(this.numericUpDownVolume);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAnnuller);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indstil CW";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFarnsworth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs before the dialog closes with OK, whether OK is clicked or Enter is pressed through
        /// AcceptButton. A hidden Farnsworth value is still written back, unchanged from the value
        /// loaded.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_cwMain.WPM = (int)numericUpDownWPM.Value;
            m_cwMain.Farnsworth = (int)numericUpDownFarnsworth.Value;
            m_cwMain.Tone = (int)numericUpDownTone.Value;
            m_cwMain.Volume = (int)numericUpDownVolume.Value;
        }
    }
}
