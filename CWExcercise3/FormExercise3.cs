/*
 * Dialog for choosing one of 30 graded Morse practice lessons, showing that lesson's settings, and
 * building its practice text. Load fills the lesson list, and each selection rewrites the
 * read-only info box. The build button first brings WPM and Farnsworth to the lesson's values,
 * asking the user before each change. It then appends the lesson text to m_tekst and closes with
 * OK. The caller reads Tekst, WPM and Farnsworth after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace CWExcercise3
{
    /// <summary>
    /// Summary description for FormExercise3.
    /// </summary>
    public class FormExercise3 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonLuk;
        private System.Windows.Forms.Button buttonDanOevelse;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxOevelser;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Letters in teaching order; lesson n (1 to 28) drills the first n+1 characters. The list
        /// items built in FyldComboBoxØvelser must stay in the same order.
        /// </summary>
        private string CwTekst= "JWLDHTPUZØRVIYGÅKABSMXÆFQCNOE";
        /// <summary>
        /// Filled only by buttonDanOevelse_Click and read through Tekst once the dialog has closed.
        /// </summary>
        private StringBuilder m_tekst = new StringBuilder();
        /// <summary>
        /// Both speed fields start at 0, so if the caller does not set them, building a lesson asks
        /// to change each one.
        /// </summary>
        private int m_Farnsworth = 0;
        private int m_WPM = 0;

        public FormExercise3()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public string Tekst
        {
            get { return this.m_tekst.ToString(); }
        }
        public int Farnsworth
        {
            get { return m_Farnsworth; }
            set { m_Farnsworth = value; }
        }
        public int WPM
        {
            get { return m_WPM; }
            set { m_WPM = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExercise3));
            this.buttonLuk = new System.Windows.Forms.Button();
            this.buttonDanOevelse = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxOevelser = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLuk
            // 
            this.buttonLuk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonLuk.Location = new System.Drawing.Point(380, 166);
            this.buttonLuk.Name = "buttonLuk";
            this.buttonLuk.Size = new System.Drawing.Size(102, 34);
            this.buttonLuk.TabIndex = 2;
            this.buttonLuk.Text = "&Luk";
            this.buttonLuk.Click += new System.EventHandler(this.buttonLuk_Click);
            // 
            // buttonDanOevelse
            // 
            this.buttonDanOevelse.Location = new System.Drawing.Point(380, 126);
            this.buttonDanOevelse.Name = "buttonDanOevelse";
            this.buttonDanOevelse.Size = new System.Drawing.Size(102, 34);
            this.buttonDanOevelse.TabIndex = 1;
            this.buttonDanOevelse.Text = "&Dan Øvelse";
            this.buttonDanOevelse.Click += new System.EventHandler(this.buttonDanOevelse_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxOevelser);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(366, 192);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "&Vælg";
            // 
            // comboBoxOevelser
            // 
            this.comboBoxOevelser.Location = new System.Drawing.Point(178, 158);
            this.comboBoxOevelser.MaxDropDownItems = 12;
            this.comboBoxOevelser.Name = "comboBoxOevelser";
            this.comboBoxOevelser.Size = new System.Drawing.Size(182, 28);
            this.comboBoxOevelser.TabIndex = 2;
            this.comboBoxOevelser.Text = "comboBox1";
            this.comboBoxOevelser.SelectedIndexChanged += new System.EventHandler(this.comboBoxOevelser_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Øvelse:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Location = new System.Drawing.Point(8, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(352, 136);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Info";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 16);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(343, 114);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "textBoxInfo";
            // 
            // FormExercise3
            // 
            this.AcceptButton = this.buttonDanOevelse;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.CancelButton = this.buttonLuk;
            this.ClientSize = new System.Drawing.Size(493, 209);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonLuk);
            this.Controls.Add(this.buttonDanOevelse);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormExercise3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Øvelser 3";
            this.Load += new System.EventHandler(this.FormExercise3_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void FormExercise3_Load(object sender, System.EventArgs e)
        {
            FyldComboBoxØvelser();
            
        }
        /// <summary>
        /// Item n (0-based) must equal CwTekst[n] for n from 1 to 27, and item 0 must be the first
        /// two characters. Changing the order here without CwTekst breaks the newest-letter groups.
        /// </summary>
        private void FyldComboBoxØvelser()
        {
            comboBoxOevelser.Items.Clear();
            comboBoxOevelser.Items.Add("JW");
            comboBoxOevelser.Items.Add("L");
            comboBoxOevelser.Items.Add("D");
            comboBoxOevelser.Items.Add("H");
            comboBoxOevelser.Items.Add("T");
            comboBoxOevelser.Items.Add("P");
            comboBoxOevelser.Items.Add("U");
            comboBoxOevelser.Items.Add("Z");
            comboBoxOevelser.Items.Add("Ø");
            comboBoxOevelser.Items.Add("R");
            comboBoxOevelser.Items.Add("V");
            comboBoxOevelser.Items.Add("I");
            comboBoxOevelser.Items.Add("Y");
            comboBoxOevelser.Items.Add("G");
            comboBoxOevelser.Items.Add("Å");
            comboBoxOevelser.Items.Add("K");
            comboBoxOevelser.Items.Add("A");
            comboBoxOevelser.Items.Add("B");
            comboBoxOevelser.Items.Add("S");
            comboBoxOevelser.Items.Add("M");
            comboBoxOevelser.Items.Add("X");
            comboBoxOevelser.Items.Add("Æ");
            comboBoxOevelser.Items.Add("F");
            comboBoxOevelser.Items.Add("Q");
            comboBoxOevelser.Items.Add("C");
            comboBoxOevelser.Items.Add("N");
            comboBoxOevelser.Items.Add("O");
            comboBoxOevelser.Items.Add("E");
            // Items 29 and 30 (1-based) are drilled from their own strings rather than from
            // CwTekst.
            comboBoxOevelser.Items.Add("1234567890");
            comboBoxOevelser.Items.Add(",./=?-");
            // Setting the index raises SelectedIndexChanged, so the info box is already filled
            // when the form first shows.
            comboBoxOevelser.SelectedIndex=0;
        }

        private void buttonLuk_Click(object sender, System.EventArgs e)
        {
            // buttonLuk carries DialogResult.Cancel, so ShowDialog returns Cancel and the host
            // receives no lesson.
            Close();
        }

        

         private void comboBoxOevelser_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string NL=Environment.NewLine;
            StringBuilder tekst=new StringBuilder();
            tekst.Append("Øvelse: ");
            int øvelse=comboBoxOevelser.SelectedIndex;
            // Lesson numbers are 1-based, matching the text shown and the ranges tested below.
            øvelse=øvelse+1;
            tekst.Append(øvelse);
            tekst.Append(NL);
            tekst.Append("Tegnhastighed: 60 tegn,");
            tekst.Append(NL);
            tekst.Append("Teksthastighed: ");
            // Lessons 1 to 12 use the slower text speed; the same boundary picks Farnsworth 14 or
            // 10 when building.
            if (øvelse<13)
                tekst.Append("25");
            else
                tekst.Append("30");
            tekst.Append(NL);
            tekst.Append("Tekst: ");
            if (øvelse<29)
            {
                tekst.Append("\"");
                // For example, lesson 3 shows "JWLD", four characters with D newest.
                tekst.Append(CwTekst.Substring(0,øvelse+1));
                tekst.Append("\"");

            }
            else
                if (øvelse==29)
                    tekst.Append("\"1234567890\"");
                else
                    if (øvelse==30)
                    tekst.Append("\",./=?-\"");
            // Lesson 1 has no single newest letter, and lessons 29 and 30 are not letter lessons,
            // so only 2 to 28 get intro groups.
            if (øvelse>1 && øvelse<29)
            {
                tekst.Append(",");
                tekst.Append(NL);
                tekst.Append("2 indledende 5-grupper med det nyeste tegn");
            }
            tekst.Append(".");
            textBox1.Text=tekst.ToString();      
            
        }

        private void buttonDanOevelse_Click(object sender, System.EventArgs e)
        {
            string cwTegn="";
            int øvelse=comboBoxOevelser.SelectedIndex;
            øvelse=øvelse+1;
            Random rnd=new Random();
            // Each mismatch shows an OK/Cancel prompt. Cancel returns before anything is appended,
            // so m_tekst stays empty and the dialog stays open.
            if (WPM!=12)
            {
                string msg="Tegnhastighed rettes til 60 pr minut.";
                string caption="Indstillinger";
                DialogResult result =MessageBox.Show(this,msg,caption,MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                if (result==DialogResult.Cancel)
                    return;
                WPM=12;  
            }
            if (øvelse<13)
            {
                if (Farnsworth!=14)
                {
                    string msg="Teksthastighed rettes til ca. 25 tegn pr minut.";
                    string caption="Indstillinger";
                    DialogResult result =MessageBox.Show(this,msg,caption,MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                    if (result==DialogResult.Cancel)
                        return;
                    Farnsworth=14;  
                }
                
            }
            else
            {
                if (Farnsworth !=10)
                {
                    string msg="Teksthastighed rettes til ca. 30 tegn pr minut.";
                    string caption="Indstillinger";
                    DialogResult result =MessageBox.Show(this,msg,caption,MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                    if (result==DialogResult.Cancel)
                        return;
                    Farnsworth=10;
                }              
            
            }
            string NL=Environment.NewLine;
            // Fixed header placed before the groups; "<AR>" closes the text at the end.
            m_tekst.Append("<KA><KA><KA>" + NL + NL);
            // Two five-character groups of the newest letter, e.g. "DDDDD DDDDD " for lesson 3,
            // introduce it before the random groups.
            if (øvelse>1 && øvelse<29)
            {
                string ny=(string) comboBoxOevelser.SelectedItem;
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(" ");
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(ny);
                m_tekst.Append(" ");
                m_tekst.Append(NL);
                
            }
            // Lessons 29 and 30 draw from the selected item itself, e.g. "1234567890".
            if (øvelse<29)
                cwTegn=CwTekst.Substring(0,øvelse+1);	// Strengen med tegnene.
            else
                cwTegn=(string) comboBoxOevelser.SelectedItem;
            // Lessons 1 to 12 get 250 groups of five characters and later lessons 300, each group
            // followed by a space.
            int blokke=300;					// Antal blokke.
            if (øvelse<13)
            {
                 blokke=250;                //250 blokke med 5 tegn i hver.
            }
				for (int i=1;i<=blokke;i++)
				{
                for (int t=1;t<=5;t++)
                {
				 // The upper bound is exclusive, so every index in cwTegn is possible and each
				 // character is drawn independently.
				 int indeks=rnd.Next(0,cwTegn.Length);
                    m_tekst.Append(cwTegn[indeks]);
                }	// Put et tegn ind i tekstrammen.
                m_tekst.Append(" ");
				// A line break after every fifth group gives lines of five groups, e.g. 50 lines
				// for 250 groups.
				if (i%5 == 0)
                    m_tekst.Append(NL);		// NY LINIE efter 5."" blok.		
			}	// Opdelt i blokke med mellemrum.
            
            m_tekst.Append(NL);
            m_tekst.Append("<AR>");
            
            // Setting OK makes ShowDialog report a built lesson, so the plugin passes the text on
            // to the host.
            DialogResult = DialogResult.OK;
            Close();

            
        }
    }
}
