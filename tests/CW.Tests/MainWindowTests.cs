/*
 * Tests of the main window, driven the way a user drives it: saving and opening a file through the
 * framework's file dialog, the question asked before changed text is dropped, hiding the text
 * during TX, the font choice, the about box, and settings kept across a new window. Each test
 * makes a window with Hjaelp.NyForm. Hjaelp.Svar answers the modal dialogs that a menu click
 * opens, taking one Action<Form> per dialog in the order the dialogs appear. The file tests share
 * one temp path, Fil, and several tests read or change CW.Properties.Settings.Default.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CW.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// One file in the system temp directory, written and read by both file tests; StartTests
        /// turns off parallel running for the assembly, so they never use it at the same time.
        /// </summary>
        static readonly string Fil = Path.Combine(Path.GetTempPath(), "cw-test.txt");

        /// <summary>
        /// Answers the framework's file dialog with a file name and its Save or Open button.
        /// </summary>
        static Action<Form> FilDialog(string knap)
        {
            // Returns one answer for Hjaelp.Svar. The dialog's only combo box with DropDownStyle
            // DropDown is taken as the file name field, and knap must equal a button's Text
            // exactly, such as "Save" or "Open".
            return delegate(Form f)
            {
                f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Fil;
                f.Controls.OfType<Button>().Single(b => b.Text == knap).PerformClick();
            };
        }

        [Fact]
        public void GemThenAabnRoundTripsAFile()
        {
            // Removes any file from an earlier run, so the read below can only pass on what this
            // test wrote; File.Delete does nothing when the file is missing.
            File.Delete(Fil);
            using (FormCW form = Hjaelp.NyForm())
            {
                TextBox tekst = Hjaelp.Find<TextBox>(form, "textBox1");
                tekst.Text = "CQ CQ DE OZ1ABC";
                // Gem with no file name yet asks for one as Gem som does.
                Hjaelp.Svar(() => Hjaelp.Menu(form, "gemToolStripMenuItem").PerformClick(), FilDialog("Save"));
                // ReadAllText compares the whole content, so the saved file must hold exactly the
                // text, with nothing added.
                Assert.Equal("CQ CQ DE OZ1ABC", File.ReadAllText(Fil));

                // Called without Svar, so the test expects Ny to ask nothing right after a save; a
                // question here would stay unanswered.
                Hjaelp.Menu(form, "nyToolStripMenuItem").PerformClick();
                Assert.Equal("", tekst.Text);
                Hjaelp.Svar(() => Hjaelp.Menu(form, "åbnToolStripMenuItem").PerformClick(), FilDialog("Open"));
                Assert.Equal("CQ CQ DE OZ1ABC", tekst.Text);
            }
        }

        [Fact]
        public void SaveQuestionYesSavesNoDropsCancelKeeps()
        {
            File.Delete(Fil);
            using (FormCW form = Hjaelp.NyForm())
            {
                TextBox tekst = Hjaelp.Find<TextBox>(form, "textBox1");
                tekst.Text = "EEE";
                Hjaelp.Svar(() => Hjaelp.Menu(form, "gemsomToolStripMenuItem").PerformClick(), FilDialog("Save"));
                // Besked compares this with Assert.Equal, so the leading space, the full path and
                // the question mark must match the box's text exactly.
                string spoergsmaal = " Vil du gemme " + Fil + "?";

                tekst.Text = "TTT";
                // Cancel must leave both the text in the window and the saved file as they were.
                Hjaelp.Svar(() => Hjaelp.Menu(form, "nyToolStripMenuItem").PerformClick(), Hjaelp.Besked(spoergsmaal, "Cancel"));
                Assert.Equal("TTT", tekst.Text);
                Assert.Equal("EEE", File.ReadAllText(Fil));

                // Yes writes TTT to Fil before the text is cleared.
                Hjaelp.Svar(() => Hjaelp.Menu(form, "nyToolStripMenuItem").PerformClick(), Hjaelp.Besked(spoergsmaal, "Yes"));
                Assert.Equal("", tekst.Text);
                Assert.Equal("TTT", File.ReadAllText(Fil));

                // Yes with no file name goes to Gem som, and cancelling that keeps the text.
                tekst.Text = "MMM";
                // After Ny the file name is empty, so the question has no path. The two answers
                // are used in order: Yes to the message box, then Cancel in the save dialog that
                // Yes opens.
                Hjaelp.Svar(() => Hjaelp.Menu(form, "nyToolStripMenuItem").PerformClick(), Hjaelp.Besked(" Vil du gemme ?", "Yes"),
                    f => f.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick());
                Assert.Equal("MMM", tekst.Text);

                // Three dialogs in turn: No drops MMM without saving, then Open loads the TTT that
                // the earlier Yes saved.
                Hjaelp.Svar(() => Hjaelp.Menu(form, "åbnToolStripMenuItem").PerformClick(), Hjaelp.Besked(" Vil du gemme ?", "No"), FilDialog("Open"));
                Assert.Equal("TTT", tekst.Text);

                // Closing the window asks too.
                tekst.Text = "OOO";
                // Opening Fil set the file name again, so the question on closing names the path;
                // Cancel keeps the window open.
                Hjaelp.Svar(() => form.Close(), Hjaelp.Besked(spoergsmaal, "Cancel"));
                Assert.True(form.Visible);
                Hjaelp.Svar(() => form.Close(), Hjaelp.Besked(spoergsmaal, "No"));
                // No closes without saving, and a closed window that was opened with Show is
                // disposed.
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void SkjulTekstHidesTheTextWhileSending()
        {
            using (FormCW form = Hjaelp.NyForm())
            {
                TextBox tekst = Hjaelp.Find<TextBox>(form, "textBox1");
                ToolStripMenuItem skjul = Hjaelp.Menu(form, "skjulTekstUnderSendingToolStripMenuItem");
                // Unchecks first, so the click below always turns the option on, whatever the
                // stored setting was.
                skjul.Checked = false;
                skjul.PerformClick();
                Assert.True(CW.Properties.Settings.Default.SkjulTekstUnderSending);
                tekst.Text = "E";
                Hjaelp.Find<Button>(form, "buttonTX").PerformClick();
                // The text box is hidden as soon as TX starts.
                Assert.False(tekst.Visible);
                Hjaelp.VentPaaTx(form);
                Assert.True(tekst.Visible);
                // The second click turns the option off again, so later tests do not start with
                // the text hidden.
                skjul.PerformClick();
                Assert.False(CW.Properties.Settings.Default.SkjulTekstUnderSending);
            }
        }

        [Fact]
        public void FontChoiceIsAppliedAndStored()
        {
            using (FormCW form = Hjaelp.NyForm())
            {
                TextBox tekst = Hjaelp.Find<TextBox>(form, "textBox1");
                Hjaelp.Svar(() => Hjaelp.Menu(form, "fontToolStripMenuItem").PerformClick(),
                    f =>
                    {
                        // The framework's font dialog: its size list, then OK.
                        ListBox stoerrelse = f.Controls.OfType<ListBox>().Single(l => l.Text == tekst.Font.SizeInPoints.ToString());
                        // FindStringExact gives -1 when "20" is not in the list, which clears the
                        // selection, and the size check below then fails.
                        stoerrelse.SelectedIndex = stoerrelse.FindStringExact("20");
                        f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    });
                Assert.Equal(20, tekst.Font.SizeInPoints);
                // The chosen font and the text colour are both stored in the settings.
                Assert.Equal(tekst.Font, CW.Properties.Settings.Default.Font);
                Assert.Equal(tekst.ForeColor, CW.Properties.Settings.Default.ForeColor);
            }
        }

        [Fact]
        public void OmCWShowsNameAndVersion()
        {
            using (FormCW form = Hjaelp.NyForm())
            {
                Hjaelp.Svar(() => Hjaelp.Menu(form, "omCWToolStripMenuItem").PerformClick(),
                    f =>
                    {
                        // StartsWith, because the label may hold more after the name and version.
                        Assert.StartsWith("CW - v. 1.0.0", Hjaelp.Find<Label>(f, "labelProgram").Text);
                        Hjaelp.Klik(f, "buttonOK");
                    });
            }
        }

        [Fact]
        public void SettingsSurviveARestart()
        {
            // Made before the window; the same instance is set here and read after the second
            // window has started.
            ContestCw.CWMain cw = new ContestCw.CWMain();
            using (FormCW form = Hjaelp.NyForm())
            {
                Hjaelp.Menu(form, "skjulTekstUnderSendingToolStripMenuItem").Checked = false;
                // Unchecked, then clicked, so the option ends up on and stored.
                Hjaelp.Menu(form, "skjulTekstUnderSendingToolStripMenuItem").PerformClick();
                CW.Properties.Settings.Default.Font = new Font("Courier New", 18F);
                CW.Properties.Settings.Default.ForeColor = Color.Blue;
                cw.WPM = 17;
                cw.Farnsworth = 3;
                cw.Tone = 650;
                cw.Volume = 40;
                // Closing is the step expected to store these values. No text was typed, so no
                // save question is expected.
                form.Close();
            }
            // Overwrites WPM and rereads the settings, so the 17 checked below can only come from
            // what was stored and put back when the next window starts.
            cw.WPM = 5;
            CW.Properties.Settings.Default.Reload();
            using (FormCW form = Hjaelp.NyForm())
            {
                TextBox tekst = Hjaelp.Find<TextBox>(form, "textBox1");
                Assert.Equal(18F, tekst.Font.SizeInPoints);
                Assert.Equal(Color.Blue.ToArgb(), tekst.ForeColor.ToArgb());
                Assert.True(Hjaelp.Menu(form, "skjulTekstUnderSendingToolStripMenuItem").Checked);
                Assert.Equal(new[] { 17, 3, 650, 40 }, new[] { cw.WPM, cw.Farnsworth, cw.Tone, cw.Volume });
            }
            // Reset puts the settings back to their defaults, so later tests do not start with
            // this font, colour or speed.
            CW.Properties.Settings.Default.Reset();
        }
    }
}
