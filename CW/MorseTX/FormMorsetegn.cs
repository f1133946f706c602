/*
 * Fills a multi-column list with one line per entry of Lydstykke.Morsetegn: the character, three
 * spaces, then its dots and dashes. The entries come in the order the dictionary enumerates them,
 * and Luk or Esc closes the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MorseTX
{
    /// <summary>
    /// Lists every character that Lydstykke can send, with its Morse sign, from Lydstykke's own
    /// table.
    /// </summary>
    public class FormMorsetegn : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox listBoxMorsetegn;
        private System.Windows.Forms.Button buttonLuk;

        public FormMorsetegn()
        {
            InitializeComponent();
            foreach (KeyValuePair<char, string> tegn in Lydstykke.Morsetegn)
                listBoxMorsetegn.Items.Add(tegn.Key + "   " + tegn.Value);
        }

        private void InitializeComponent()
        {
            this.listBoxMorsetegn = new System.Windows.Forms.ListBox();
            this.buttonLuk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxMorsetegn
            // 
            this.listBoxMorsetegn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxMorsetegn.Font = new System.Drawing.Font("Courier New", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxMorsetegn.IntegralHeight = false;
            this.listBoxMorsetegn.Location = new System.Drawing.Point(8, 8);
            this.listBoxMorsetegn.MultiColumn = true;
            this.listBoxMorsetegn.ColumnWidth = 150;
            this.listBoxMorsetegn.Name = "listBoxMorsetegn";
            this.listBoxMorsetegn.Size = new System.Drawing.Size(616, 396);
            this.listBoxMorsetegn.TabIndex = 0;
            // 
            // buttonLuk
            // 
            this.buttonLuk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLuk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonLuk.Location = new System.Drawing.Point(526, 412);
            this.buttonLuk.Name = "buttonLuk";
            this.buttonLuk.Size = new System.Drawing.Size(98, 32);
            this.buttonLuk.TabIndex = 1;
            this.buttonLuk.Text = "&Luk";
            // 
            // FormMorsetegn
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.CancelButton = this.buttonLuk;
            this.ClientSize = new System.Drawing.Size(632, 452);
            this.Controls.Add(this.listBoxMorsetegn);
            this.Controls.Add(this.buttonLuk);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormMorsetegn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Morsetegn";
            this.ResumeLayout(false);

        }
    }
}
