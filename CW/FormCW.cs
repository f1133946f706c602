/*
 * Main window for typing or loading text and sending it as Morse. Any edit sets a dirty flag, and
 * CheckSkalFilGemmes offers to save before New, Open, a plug-in exercise or closing replaces or
 * drops the text. TX locks the menus and text box and hands the selection, or else the whole text,
 * to m_lydstykke together with the speed, tone, volume and Farnsworth values from m_cwMain. Both
 * the Stop path and the TxEnded event end in EnableMenues, which unlocks the window on the UI
 * thread. Plug-ins found at start-up add entries under Funktioner and can hand back exercise text
 * and speeds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CW
{
	public class FormCW : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonTX;
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel statusBarPanelFilnavn;
		private System.Windows.Forms.StatusBarPanel statusBarPanelWpm;
		private System.Windows.Forms.StatusBarPanel statusBarPanelRealWpm;
		private System.Windows.Forms.StatusBarPanel statusBarPanelTone;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.StatusBarPanel statusBarPanelOevelse;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem filerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem åbnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gemsomToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem afslutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem visToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem morsetegnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indstillingerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem skjulTekstUnderSendingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indstilCWToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem funktionerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hjælpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indholdToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem omCWToolStripMenuItem;

		/// <summary>
		/// Holds WPM, Tone, Volume and Farnsworth, which are read again at each TX; plug-in
		/// exercises overwrite WPM and Farnsworth.
		/// </summary>
		ContestCw.CWMain m_cwMain = new ContestCw.CWMain();
		/// <summary>
		/// Plays the text; its TxEnded event is hooked in the constructor so the window unlocks
		/// when playback ends by itself.
		/// </summary>
		MorseTX.Lydstykke m_lydstykke = new MorseTX.Lydstykke();

		/// <summary>
		/// Set by every TextChanged, including text assigned in code, so callers that load text
		/// must clear it after the assignment.
		/// </summary>
		bool m_dirty = false;
		/// <summary>
		/// Empty until a file is opened or saved; while empty, Gem falls through to Save As.
		/// </summary>
		string m_filename = string.Empty;

		public FormCW()
		{
			InitializeComponent();

			// Restores the saved font, colour and hide-while-sending choice before plug-ins add
			// menu items, overriding the designer's default font.
			textBox1.Font = Properties.Settings.Default.Font;
			textBox1.ForeColor = Properties.Settings.Default.ForeColor;
			skjulTekstUnderSendingToolStripMenuItem.Checked = Properties.Settings.Default.SkjulTekstUnderSending;

			m_lydstykke.TxEnded += new MorseTX.Lydstykke.TxEndedHandler(M_lydstykke_TxEnded);
			AddRevisionToCaption();

			// Must follow InitializeComponent, because plug-in items are appended to
			// funktionerToolStripMenuItem.
			LoadPlugins();
		}

		private void AddRevisionToCaption()
		{
			this.Text = Application.ProductName + " - v. " + Application.ProductVersion;
		}

		private void LoadPlugins()
		{
			ICollection<PluginContracts.ICWPlugin> icoll = PluginHandler.PluginLoader.LoadPlugins(Application.StartupPath + "\\" + Properties.Settings.Default.PluginsFolder);

			// A null result means no plug-ins, and the Funktioner menu stays empty.
			if (icoll == null)
				return;

			ToolStripItem tsi = null;
			foreach (PluginContracts.ICWPlugin plugin in icoll)
			{
				tsi = new ToolStripMenuItem(plugin.Name);
				// The plug-in handles its own menu click and reports back through ExcerciseReturn.
				tsi.Click += new EventHandler(plugin.menuDanOvelser_Click);
				plugin.ExcerciseReturn += new EventHandler<PluginContracts.ExcerciseEventArgs>(Plugin_ExcerciseReturn);
				this.funktionerToolStripMenuItem.DropDownItems.Add(tsi);
			}
		}

		private void Plugin_ExcerciseReturn(object sender, PluginContracts.ExcerciseEventArgs e)
		{
			// The exercise replaces the text, so changed text is offered for saving first, as
			// for Ny and Åbn.
			if (!CheckSkalFilGemmes(sender, e))
				return;

			textBox1.Text = e.Tekst;

			// Zero or negative keeps the current value; for example an exercise with WPM 0 and
			// Farnsworth 15 changes only Farnsworth.
			if (e.Farnsworth > 0)
				m_cwMain.Farnsworth = e.Farnsworth;
			if (e.WPM > 0)
				m_cwMain.WPM = e.WPM;
		}

		private void M_lydstykke_TxEnded(object o, EventArgs e)
		{
			// EnableMenues marshals itself to the UI thread if this arrives from another thread.
			EnableMenues();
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCW));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.buttonTX = new System.Windows.Forms.Button();
			this.buttonStop = new System.Windows.Forms.Button();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelFilnavn = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelOevelse = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelWpm = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelRealWpm = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelTone = new System.Windows.Forms.StatusBarPanel();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.filerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.åbnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gemsomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.afslutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.visToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.morsetegnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indstillingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skjulTekstUnderSendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indstilCWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.funktionerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hjælpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indholdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.omCWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelFilnavn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelOevelse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelWpm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelRealWpm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTone)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.AcceptsReturn = true;
			this.textBox1.AllowDrop = true;
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBox1.Font = new System.Drawing.Font("Courier New", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(0, 27);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(733, 387);
			this.textBox1.TabIndex = 0;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// buttonTX
			// 
			this.buttonTX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTX.Location = new System.Drawing.Point(564, 420);
			this.buttonTX.Name = "buttonTX";
			this.buttonTX.Size = new System.Drawing.Size(75, 29);
			this.buttonTX.TabIndex = 1;
			this.buttonTX.Text = "&TX";
			this.buttonTX.Click += new System.EventHandler(this.buttonTX_Click);
			// 
			// buttonStop
			// 
			this.buttonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonStop.Location = new System.Drawing.Point(645, 420);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(75, 29);
			this.buttonStop.TabIndex = 2;
			this.buttonStop.Text = "&Stop";
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 455);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanelFilnavn,
            this.statusBarPanelOevelse,
            this.statusBarPanelWpm,
            this.statusBarPanelRealWpm,
            this.statusBarPanelTone});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(732, 19);
			this.statusBar.TabIndex = 3;
			this.statusBar.Text = "statusBar1";
			// 
			// statusBarPanelFilnavn
			// 
			this.statusBarPanelFilnavn.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelFilnavn.MinWidth = 60;
			this.statusBarPanelFilnavn.Name = "statusBarPanelFilnavn";
			this.statusBarPanelFilnavn.ToolTipText = "Sti- og filnavn";
			this.statusBarPanelFilnavn.Width = 342;
			// 
			// statusBarPanelOevelse
			// 
			this.statusBarPanelOevelse.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelOevelse.Name = "statusBarPanelOevelse";
			this.statusBarPanelOevelse.ToolTipText = "Øvelse type og anvendte tegn";
			this.statusBarPanelOevelse.Width = 342;
			// 
			// statusBarPanelWpm
			// 
			this.statusBarPanelWpm.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.statusBarPanelWpm.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanelWpm.Name = "statusBarPanelWpm";
			this.statusBarPanelWpm.ToolTipText = "Tegnhastighed pr minut";
			this.statusBarPanelWpm.Width = 10;
			// 
			// statusBarPanelRealWpm
			// 
			this.statusBarPanelRealWpm.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.statusBarPanelRealWpm.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanelRealWpm.Name = "statusBarPanelRealWpm";
			this.statusBarPanelRealWpm.ToolTipText = "Reel teksthastighed";
			this.statusBarPanelRealWpm.Width = 10;
			// 
			// statusBarPanelTone
			// 
			this.statusBarPanelTone.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.statusBarPanelTone.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanelTone.Name = "statusBarPanelTone";
			this.statusBarPanelTone.ToolTipText = "Tone frekvens";
			this.statusBarPanelTone.Width = 10;
			// 
			// fontDialog1
			// 
			this.fontDialog1.FixedPitchOnly = true;
			this.fontDialog1.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fontDialog1.FontMustExist = true;
			this.fontDialog1.MaxSize = 72;
			this.fontDialog1.MinSize = 6;
			this.fontDialog1.ShowColor = true;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "txt";
			this.openFileDialog1.Filter = "Tekst filer (*.txt)|*.txt|Alle filer(*.*)|*.*";
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "txt";
			this.saveFileDialog1.Filter = "Tekst filer (*.txt)|*.txt|Alle filer(*.*)|*.*";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filerToolStripMenuItem,
            this.visToolStripMenuItem,
            this.indstillingerToolStripMenuItem,
            this.funktionerToolStripMenuItem,
            this.hjælpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(732, 29);
			this.menuStrip1.TabIndex = 4;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// filerToolStripMenuItem
			// 
			this.filerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nyToolStripMenuItem,
            this.åbnToolStripMenuItem,
            this.gemToolStripMenuItem,
            this.gemsomToolStripMenuItem,
            this.toolStripMenuItem1,
            this.afslutToolStripMenuItem});
			this.filerToolStripMenuItem.Name = "filerToolStripMenuItem";
			this.filerToolStripMenuItem.Size = new System.Drawing.Size(53, 25);
			this.filerToolStripMenuItem.Text = "&Filer";
			// 
			// nyToolStripMenuItem
			// 
			this.nyToolStripMenuItem.Name = "nyToolStripMenuItem";
			this.nyToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
			this.nyToolStripMenuItem.Size = new System.Drawing.Size(182, 26);
			this.nyToolStripMenuItem.Text = "&Ny";
			this.nyToolStripMenuItem.Click += new System.EventHandler(this.menuFilerNy_Click);
			// 
			// åbnToolStripMenuItem
			// 
			this.åbnToolStripMenuItem.Name = "åbnToolStripMenuItem";
			this.åbnToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
			this.åbnToolStripMenuItem.Size = new System.Drawing.Size(182, 26);
			this.åbnToolStripMenuItem.Text = "&Åbn...";
			this.åbnToolStripMenuItem.Click += new System.EventHandler(this.menuFilerAabn_Click);
			// 
			// gemToolStripMenuItem
			// 
			this.gemToolStripMenuItem.Name = "gemToolStripMenuItem";
			this.gemToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
			this.gemToolStripMenuItem.Size = new System.Drawing.Size(182, 26);
			this.gemToolStripMenuItem.Text = "&Gem";
			this.gemToolStripMenuItem.Click += new System.EventHandler(this.menuFilerGem_Click);
			// 
			// gemsomToolStripMenuItem
			// 
			this.gemsomToolStripMenuItem.Name = "gemsomToolStripMenuItem";
			this.gemsomToolStripMenuItem.Size = new System.Drawing.Size(182, 26);
			this.gemsomToolStripMenuItem.Text = "Gem &som...";
			this.gemsomToolStripMenuItem.Click += new System.EventHandler(this.menuFilerGemSom_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 6);
			// 
			// afslutToolStripMenuItem
			// 
			this.afslutToolStripMenuItem.Name = "afslutToolStripMenuItem";
			this.afslutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
			this.afslutToolStripMenuItem.Size = new System.Drawing.Size(182, 26);
			this.afslutToolStripMenuItem.Text = "&Afslut";
			this.afslutToolStripMenuItem.Click += new System.EventHandler(this.menuAfslut_Click);
			// 
			// visToolStripMenuItem
			// 
			this.visToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.morsetegnToolStripMenuItem});
			this.visToolStripMenuItem.Name = "visToolStripMenuItem";
			this.visToolStripMenuItem.Size = new System.Drawing.Size(43, 25);
			this.visToolStripMenuItem.Text = "&Vis";
			// 
			// morsetegnToolStripMenuItem
			// 
			this.morsetegnToolStripMenuItem.Name = "morsetegnToolStripMenuItem";
			this.morsetegnToolStripMenuItem.Size = new System.Drawing.Size(180, 26);
			this.morsetegnToolStripMenuItem.Text = "&Morsetegn...";
			this.morsetegnToolStripMenuItem.Click += new System.EventHandler(this.menuVisMorsetegn_Click);
			// 
			// indstillingerToolStripMenuItem
			// 
			this.indstillingerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skjulTekstUnderSendingToolStripMenuItem,
            this.fontToolStripMenuItem,
            this.indstilCWToolStripMenuItem});
			this.indstillingerToolStripMenuItem.Name = "indstillingerToolStripMenuItem";
			this.indstillingerToolStripMenuItem.Size = new System.Drawing.Size(109, 25);
			this.indstillingerToolStripMenuItem.Text = "&Indstillinger";
			// 
			// skjulTekstUnderSendingToolStripMenuItem
			// 
			this.skjulTekstUnderSendingToolStripMenuItem.CheckOnClick = true;
			this.skjulTekstUnderSendingToolStripMenuItem.Name = "skjulTekstUnderSendingToolStripMenuItem";
			this.skjulTekstUnderSendingToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
			this.skjulTekstUnderSendingToolStripMenuItem.Text = "&Skjul tekst under sending";
			this.skjulTekstUnderSendingToolStripMenuItem.Click += new System.EventHandler(this.menuIndstillingerSkjulTekstUnderSending_Click);
			// 
			// fontToolStripMenuItem
			// 
			this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
			this.fontToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
			this.fontToolStripMenuItem.Text = "&Font...";
			this.fontToolStripMenuItem.Click += new System.EventHandler(this.menuIndstillingerFont_Click);
			// 
			// indstilCWToolStripMenuItem
			// 
			this.indstilCWToolStripMenuItem.Name = "indstilCWToolStripMenuItem";
			this.indstilCWToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
			this.indstilCWToolStripMenuItem.Text = "&Indstil CW...";
			this.indstilCWToolStripMenuItem.Click += new System.EventHandler(this.menuIndstillingerIndstilCW_Click);
			// 
			// funktionerToolStripMenuItem
			// 
			this.funktionerToolStripMenuItem.Name = "funktionerToolStripMenuItem";
			this.funktionerToolStripMenuItem.Size = new System.Drawing.Size(100, 25);
			this.funktionerToolStripMenuItem.Text = "Fun&ktioner";
			// 
			// hjælpToolStripMenuItem
			// 
			this.hjælpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.indholdToolStripMenuItem,
            this.omCWToolStripMenuItem});
			this.hjælpToolStripMenuItem.Name = "hjælpToolStripMenuItem";
			this.hjælpToolStripMenuItem.Size = new System.Drawing.Size(65, 25);
			this.hjælpToolStripMenuItem.Text = "&Hjælp";
			// 
			// indholdToolStripMenuItem
			// 
			this.indholdToolStripMenuItem.Name = "indholdToolStripMenuItem";
			this.indholdToolStripMenuItem.Size = new System.Drawing.Size(180, 26);
			this.indholdToolStripMenuItem.Text = "&Indhold...";
			this.indholdToolStripMenuItem.Visible = false;
			this.indholdToolStripMenuItem.Click += new System.EventHandler(this.menuHjaelpIndhold_Click);
			// 
			// omCWToolStripMenuItem
			// 
			this.omCWToolStripMenuItem.Name = "omCWToolStripMenuItem";
			this.omCWToolStripMenuItem.Size = new System.Drawing.Size(180, 26);
			this.omCWToolStripMenuItem.Text = "&Om CW...";
			this.omCWToolStripMenuItem.Click += new System.EventHandler(this.menuHjaelpOmCw_Click);
			// 
			// FormCW
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.CancelButton = this.buttonStop;
			this.ClientSize = new System.Drawing.Size(732, 474);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.buttonStop);
			this.Controls.Add(this.buttonTX);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(288, 192);
			this.Name = "FormCW";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "XX9XYZ\'s morsetræningsprogram 3. Gen.";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCW_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelFilnavn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelOevelse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelWpm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelRealWpm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTone)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void menuHjaelpOmCw_Click(object sender, System.EventArgs e)
		{
			Felles.FormAbout about = new Felles.FormAbout();
			about.ShowDialog(this);
			// The modal form is not disposed by closing, so it is disposed here.
			about.Dispose();
		}

		private void menuAfslut_Click(object sender, System.EventArgs e)
		{
			// Exit still raises FormClosing, so the save prompt and Stop in FormCW_FormClosing
			// run.
			Application.Exit();
		}

		private void menuFilerNy_Click(object sender, System.EventArgs e)
		{
			if (!CheckSkalFilGemmes(sender, e))
				return;	
		
		
			textBox1.Clear();
			m_filename = string.Empty;
			// Cleared after Clear, which raises TextChanged and would otherwise leave the new
			// empty text marked as changed.
			m_dirty = false;
		}

		private void menuFilerAabn_Click(object sender, System.EventArgs e)
		{
			if (!CheckSkalFilGemmes(sender, e))
				return;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				m_filename = openFileDialog1.FileName;
				textBox1.Text = System.IO.File.ReadAllText(m_filename);
				// Reset after the Text assignment, whose TextChanged would set it again.
				m_dirty = false;
			}
		}

		private void menuFilerGem_Click(object sender, System.EventArgs e)
		{
			if (m_filename == "")
			{
				// If Save As is cancelled, m_dirty stays true, which CheckSkalFilGemmes reads to
				// detect the failed save.
				menuFilerGemSom_Click(sender, e);
			}
			else
			{
				System.IO.File.WriteAllText(m_filename, textBox1.Text);
				m_dirty = false;
			}
		}

		private void menuFilerGemSom_Click(object sender, System.EventArgs e)
		{
			
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				m_filename = saveFileDialog1.FileName;
				System.IO.File.WriteAllText(m_filename, textBox1.Text);
				m_dirty = false;
			}
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			m_dirty = true;
		}

        private void menuVisMorsetegn_Click(object sender, EventArgs e)
        {
            MorseTX.FormMorsetegn dlg = new MorseTX.FormMorsetegn();
            dlg.ShowDialog();
            dlg.Dispose();
        }

		private void menuIndstillingerSkjulTekstUnderSending_Click(object sender, EventArgs e)
		{
            // CheckOnClick has already toggled Checked before Click fires, so the new state is
            // copied to the settings, which are saved on closing.
            Properties.Settings.Default.SkjulTekstUnderSending = skjulTekstUnderSendingToolStripMenuItem.Checked;
			skjulTekstUnderSendingToolStripMenuItem.Checked = Properties.Settings.Default.SkjulTekstUnderSending;
		}
		private void menuIndstillingerFont_Click(object sender, EventArgs e)
		{
			fontDialog1.ShowColor = true;
			fontDialog1.Font = textBox1.Font;
			fontDialog1.Color = textBox1.ForeColor;
			// Any result other than Cancel applies the choice; the font and colour go both to the
			// text box and to the settings.
			if (fontDialog1.ShowDialog() != DialogResult.Cancel)
			{
				textBox1.Font = fontDialog1.Font;
				textBox1.ForeColor = fontDialog1.Color;
                Properties.Settings.Default.Font = fontDialog1.Font;
                Properties.Settings.Default.ForeColor = fontDialog1.Color;
			}
		}

        private void menuIndstillingerIndstilCW_Click(object sender, EventArgs e)
        {
            ContestCw.FormSetup dlg = new ContestCw.FormSetup(true);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

		/// <summary>
		/// Returns true when the caller may discard the text: nothing changed, No was chosen, or
		/// Yes was chosen and the save went through. Cancel, or Yes followed by a cancelled Save
		/// As, returns false.
		/// </summary>
		private bool CheckSkalFilGemmes(object sender, System.EventArgs e)
		{
			if (m_dirty)
			{
				// With no file name yet the question shows no name.
				string tekst = " Vil du gemme " + m_filename + "?";
				DialogResult ret = MessageBox.Show(this, tekst, Application.ProductName, MessageBoxButtons.YesNoCancel);

                // A save cancelled inside Save As leaves the text unsaved, so the caller stops.
                if (ret == DialogResult.Yes) //Gem
			    {
                    menuFilerGem_Click(sender, e);
                    return !m_dirty;
			    }

                if (ret == DialogResult.Cancel)
                {
                    return false;
                }

                return true;
			}

            return true;
		}

		private void buttonTX_Click(object sender, System.EventArgs e)
		{
			TX();
		}

		/// <summary>
		/// Locks everything except Stop, so the text and settings cannot change during playback.
		/// </summary>
		private void TX()
		{
			buttonTX.Enabled = false;
			textBox1.Enabled = false;
            if (skjulTekstUnderSendingToolStripMenuItem.Checked)
                textBox1.Visible = false;
			filerToolStripMenuItem.Enabled = false;
			visToolStripMenuItem.Enabled = false;
			indstillingerToolStripMenuItem.Enabled = false;
			funktionerToolStripMenuItem.Enabled = false;
			hjælpToolStripMenuItem.Enabled = false;

			string s = string.Empty;

			// A non-empty selection sends only that part; otherwise the whole text is sent.
			if (textBox1.SelectedText.Length > 0)
				s = textBox1.SelectedText;
			else
				s = textBox1.Text;
            
            buttonStop.Focus(); //Giv fokus for at stoppe med Enter

			// The speeds, tone and volume are read from m_cwMain at this moment, so changes made
			// through the setup dialog apply to the next TX.
			m_lydstykke.CWSendTekst(this.Handle, s, m_cwMain.WPM, m_cwMain.Tone, m_cwMain.Volume, m_cwMain.Farnsworth);
		}

        private void menuHjaelpIndhold_Click(Object sender, EventArgs e)
        {
            try
            {
                // Any failure, such as a missing file, shows a short message instead.
                Help.ShowHelp(this, Application.StartupPath + "/CW.chm");
            }
            catch
            {
                String str = "Hjælpefil ikke fundet.";
                MessageBox.Show(this, str);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Reached from the Stop button, from Escape through CancelButton, and from
        /// FormCW_FormClosing; it unlocks the window even when nothing is playing.
        /// </summary>
        public void Stop()
        {
            m_lydstykke.Stop();
            EnableMenues();
        }

		/// <summary>
		/// Lets EnableMenues pass itself to Invoke.
		/// </summary>
		public delegate void voidHandler();

		private void EnableMenues()
		{
			if (this.InvokeRequired)
			{
				voidHandler dlg = new voidHandler(EnableMenues);
				// Invoke blocks until the same method has run again on the UI thread, where the
				// else branch does the work.
				this.Invoke(dlg);
			}
			else
			{
				buttonTX.Enabled = true;
				textBox1.Enabled = true;
				// Undoes the hiding that TX does when Skjul tekst under sending is checked.
				textBox1.Visible = true;
				filerToolStripMenuItem.Enabled = true;
				visToolStripMenuItem.Enabled = true;
				indstillingerToolStripMenuItem.Enabled = true;
				funktionerToolStripMenuItem.Enabled = true;
				hjælpToolStripMenuItem.Enabled = true;
				// Focus returns to TX so Enter starts a new send, just as TX gave it to Stop.
				buttonTX.Focus();
			}
		}

        private void FormCW_Load(object sender, EventArgs e)
        {

        }

        private void FormCW_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Changed text is offered for saving first, and Cancel keeps the window open. Then
            // playback stops before the window closes so that the end-of-playback event does not
            // reach a disposed form, and the settings are kept for the next start.
            if (!CheckSkalFilGemmes(sender, e))
            {
                // Cancel keeps the window open and skips both stopping and saving the settings.
                e.Cancel = true;
                return;
            }
            Stop();
            Properties.Settings.Default.Save();
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        public delegate void ChangedEventHandler(object sender, EventArgs e);
    }

}
