/*
 * A modal dialog that builds a random letter-group drill text from a group count and a set of
 * allowed characters. Clicking the build button validates both inputs, refills the StringBuilder
 * behind Tekst, sets DialogResult to OK and closes the dialog, so the caller reads Tekst after
 * ShowDialog returns. The two KeyPress handlers block unwanted keystrokes as they are typed. They
 * use static checks that return true for a bad key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace CWExcercise5Letter
{
	public class Form5Letter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxTegn;
		private System.Windows.Forms.TextBox textBoxAntal;
        private System.Windows.Forms.Button buttonLuk;
        private System.Windows.Forms.Button buttonDanOevelse;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Cleared at the start of each build, so Tekst is empty until a build succeeds.
		/// </summary>
		private System.Text.StringBuilder m_tekst = new StringBuilder();

		public Form5Letter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5Letter));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxTegn = new System.Windows.Forms.TextBox();
			this.textBoxAntal = new System.Windows.Forms.TextBox();
			this.buttonLuk = new System.Windows.Forms.Button();
			this.buttonDanOevelse = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.textBoxTegn);
			this.groupBox2.Controls.Add(this.textBoxAntal);
			this.groupBox2.Location = new System.Drawing.Point(8, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(601, 53);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "5-bogstavsgrupper";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Dan";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(99, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(177, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Bestående af tegnende";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxTegn
			// 
			this.textBoxTegn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxTegn.Location = new System.Drawing.Point(282, 19);
			this.textBoxTegn.Name = "textBoxTegn";
			this.textBoxTegn.Size = new System.Drawing.Size(313, 26);
			this.textBoxTegn.TabIndex = 3;
			this.textBoxTegn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTegn_KeyPress);
			// 
			// textBoxAntal
			// 
			this.textBoxAntal.Location = new System.Drawing.Point(61, 19);
			this.textBoxAntal.MaxLength = 3;
			this.textBoxAntal.Name = "textBoxAntal";
			this.textBoxAntal.Size = new System.Drawing.Size(32, 26);
			this.textBoxAntal.TabIndex = 1;
			this.textBoxAntal.Text = "20";
			this.textBoxAntal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxAntal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAntal_KeyPress);
			// 
			// buttonLuk
			// 
			this.buttonLuk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonLuk.Location = new System.Drawing.Point(615, 57);
			this.buttonLuk.Name = "buttonLuk";
			this.buttonLuk.Size = new System.Drawing.Size(126, 39);
			this.buttonLuk.TabIndex = 2;
			this.buttonLuk.Text = "&Luk";
			// 
			// buttonDanOevelse
			// 
			this.buttonDanOevelse.Location = new System.Drawing.Point(615, 12);
			this.buttonDanOevelse.Name = "buttonDanOevelse";
			this.buttonDanOevelse.Size = new System.Drawing.Size(126, 39);
			this.buttonDanOevelse.TabIndex = 1;
			this.buttonDanOevelse.Text = "&Dan Grupper";
			this.buttonDanOevelse.Click += new System.EventHandler(this.buttonDanOevelse_Click);
			// 
			// Form5Letter
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.ClientSize = new System.Drawing.Size(750, 103);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.buttonLuk);
			this.Controls.Add(this.buttonDanOevelse);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form5Letter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "5-bogstavsgrupper";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public String Tekst
		{
			get{ return m_tekst.ToString();}
		}

        private void buttonDanOevelse_Click(object sender, EventArgs e)
        {
            // On invalid input the dialog stays open so the user can correct the fields.
            if (!DanBogstavsGrupper()) return;
            DialogResult = DialogResult.OK;
            Close();  
        }

        private bool DanBogstavsGrupper()
        {
            int antal = 0;
            string tegn = textBoxTegn.Text;
            string newLine;
            Random rnd;

            // If parsing fails, antal stays 0. After the first message, the range check below also
            // rejects it and shows a second message.
            try
            {
                antal = int.Parse(textBoxAntal.Text);
            }
            catch
            {
                string message = "Antal skal være numerisk.";
                MessageBox.Show(this, message);
            }


            if (antal < 1 || antal > 300)
            {
                string message = "Antal skal være mellem 1 og 300";
                MessageBox.Show(this, message,"5 bogstavsgrupper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxAntal.SelectAll();
                textBoxAntal.Focus();
                return false;
            }
            else if (textBoxTegn.Text.Length == 0)
            {
                string message = "Du skal angive de tegn, der skal bruges.";
                MessageBox.Show(this, message, "5 bogstavsgrupper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxTegn.Focus();
                return false;
            }
            else
            {
                newLine = "\r\n";
                m_tekst.Length = 0;
                rnd = new Random();
                m_tekst.Append("<KA><KA><KA>" + newLine + newLine);
                // Example: antal 12 gives 12 groups of five characters, each followed by a space.
                // Line breaks come after groups 5 and 10, so each row holds at most five groups.
                for (int i=1; i<=antal; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        // The upper bound of Next is exclusive, so every index is valid. tegn
                        // cannot be empty here because of the check above. A character entered
                        // twice is drawn twice as often.
                        int tegnIndex = rnd.Next(0, tegn.Length);
                        m_tekst.Append(tegn[tegnIndex]);
                    }
                    m_tekst.Append(" ");
                    if ((i % 5) == 0)
                    {
                       m_tekst.Append(newLine);
                    }
                }
                m_tekst.Append(newLine);
                m_tekst.Append("<AR>");
                return true;
            }
        }

		private void textBoxAntal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (OkTal(e)){e.Handled=true;}
		}
		private void textBoxTegn_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (OkChar(e)){e.Handled=true;}
		}

		/// <summary>
		/// Returns true when the key should be rejected; the handler then sets Handled to suppress
		/// it. Digits and control keys such as backspace pass.
		/// </summary>
		public static bool OkTal(KeyPressEventArgs e)
		{
			bool badChar=false;
			string okTal = "1234567890";
			if (okTal.IndexOf(e.KeyChar)<0 && !Char.IsControl(e.KeyChar)) {badChar=true;}
			return badChar;
		}

		public static bool OkChar(KeyPressEventArgs e)
		{
			bool badChar=false;
			// String of OK Morse characters
			string okChar = " ABCDEFGHIJKLMNOPQRSTUVWXYZÆØÅ12434567890/#?,.-:()=<>$!;\"_'ÉÜÑ@";
			// The key is upper-cased before the lookup, so lowercase letters pass. The text box's
			// CharacterCasing then displays them in upper case.
			if (okChar.IndexOf(e.KeyChar.ToString().ToUpper())<0) 					badChar = true;
			if (e.KeyChar == 3)  badChar=false; // Ctrl-C
			if (e.KeyChar == 8)  badChar=false; // backspace
			if (e.KeyChar == 10) badChar=true; // new line
			if (e.KeyChar == 13) badChar=true; // Carriage return
			if (e.KeyChar == 22) badChar=false; // Ctl+V
			if (e.KeyChar == 24) badChar=false; // Ctl+X

			return badChar;
		}
	}
}
