/*
 * Drives the main window's exercise commands through the Hjaelp helpers and checks the text they
 * leave in textBox1. CWMain uses one shared settings store, so tests that check speeds first set
 * the values they start from.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CW.Tests
{
    public class ExerciseTests
    {
        /// <summary>
        /// Strips carriage returns before splitting on line feeds, so Windows line breaks give one
        /// entry per line with no trailing \r.
        /// </summary>
        static string[] Linjer(FormCW form)
        {
            return Hjaelp.Find<TextBox>(form, "textBox1").Text.Replace("\r", "").Split('\n');
        }

        /// <summary>
        /// Presses a key in a box as the keyboard does, and tells whether the box's filter stopped it.
        /// </summary>
        static bool Tast(TextBox box, char tegn)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(tegn);
            // OnKeyPress is protected on Control, so it is called through reflection; it raises
            // KeyPress, and the handler's Handled flag is returned.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            return e.Handled;
        }

        /// <summary>
        /// Fills in the 5-letter dialog's count and characters and presses Dan Grupper.
        /// </summary>
        static Action<Form> Grupper(string antal, string tegn)
        {
            // Returned as a delegate, so the same filling-in can be passed as a dialog answer or
            // called directly inside another answer.
            return delegate(Form f)
            {
                Hjaelp.Find<TextBox>(f, "textBoxAntal").Text = antal;
                Hjaelp.Find<TextBox>(f, "textBoxTegn").Text = tegn;
                Hjaelp.Klik(f, "buttonDanOevelse");
            };
        }

        /// <summary>
        /// For lesson 3 with 250 groups, there are 250 / 5 = 50 block lines at indices 3 to 52, and
        /// 50 + 5 = 55 lines in all.
        /// </summary>
        [Theory]
        [InlineData(3, "JWLD", 250, 14)]
        [InlineData(13, "JWLDHTPUZØRVIY", 300, 10)]
        public void LessonGoesIntoTheMainWindowWithItsSpeeds(int lektion, string tegn, int grupper, int farnsworth)
        {
            ContestCw.CWMain cw = new ContestCw.CWMain();
            cw.WPM = 20;
            cw.Farnsworth = 0;
            using (FormCW form = Hjaelp.NyForm())
            {
                Hjaelp.Svar(() => Hjaelp.Funktion(form, "Dan øvelser 3...").PerformClick(),
                    f =>
                    {
                        Hjaelp.Find<ComboBox>(f, "comboBoxOevelser").SelectedIndex = lektion - 1;
                        Hjaelp.Klik(f, "buttonDanOevelse");
                    },
                    Hjaelp.Besked("Tegnhastighed rettes til 60 pr minut.", "OK"),
                    Hjaelp.Besked("Teksthastighed rettes til ca. " + (farnsworth == 14 ? 25 : 30) + " tegn pr minut.", "OK"));

                string[] linjer = Linjer(form);
                string ny = tegn.Substring(tegn.Length - 1);
                Assert.Equal("<KA><KA><KA>", linjer[0]);
                Assert.Equal(ny + ny + ny + ny + ny + " " + ny + ny + ny + ny + ny + " ", linjer[2]);
                Assert.Equal("<AR>", linjer.Last());
                string[] blokke = linjer.Skip(3).Take(grupper / 5).ToArray();
                Assert.All(blokke, l => Assert.Equal(5, l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length));
                string[] alle = string.Join(" ", blokke).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(grupper, alle.Length);
                Assert.All(alle, g => Assert.Matches("^[" + tegn + "]{5}$", g));
                Assert.Equal(grupper / 5 + 5, linjer.Length);
                // The 20 WPM set above is expected to become 12, and Farnsworth the theory's 14 or
                // 10.
                Assert.Equal(12, cw.WPM);
                Assert.Equal(farnsworth, cw.Farnsworth);
            }
        }

        [Fact]
        public void CancelledSpeedQuestionKeepsTheLessonDialogOpen()
        {
            // Starts at 20, so any change made by the lesson would show in the final check.
            new ContestCw.CWMain().WPM = 20;
            using (FormCW form = Hjaelp.NyForm())
            {
                Hjaelp.Find<TextBox>(form, "textBox1").Text = "QRV";
                Hjaelp.Svar(() => Hjaelp.Funktion(form, "Dan øvelser 3...").PerformClick(),
                    f =>
                    {
                        // Index 29 is the thirtieth lesson; the dialog's own textBox1 must list
                        // the characters ",./=?-".
                        Hjaelp.Find<ComboBox>(f, "comboBoxOevelser").SelectedIndex = 29;
                        Assert.Contains("Tekst: \",./=?-\".", Hjaelp.Find<TextBox>(f, "textBox1").Text);
                        Hjaelp.Klik(f, "buttonDanOevelse");
                    },
                    Hjaelp.Besked("Tegnhastighed rettes til 60 pr minut.", "Cancel"),
                    f => Hjaelp.Klik(f, "buttonLuk"));
                // Cancelling the speed question leaves the lesson dialog open until Luk, and
                // changes neither the speed nor the main text.
                Assert.Equal(20, new ContestCw.CWMain().WPM);
                Assert.Equal("QRV", Hjaelp.Find<TextBox>(form, "textBox1").Text);
            }
        }

        [Fact]
        public void FiveLetterGroupsGoIntoTheMainWindow()
        {
            ContestCw.CWMain cw = new ContestCw.CWMain();
            cw.WPM = 20;
            cw.Farnsworth = 5;
            using (FormCW form = Hjaelp.NyForm())
            {
                // Changed text is offered for saving before the groups replace it.
                Hjaelp.Find<TextBox>(form, "textBox1").Text = "QRV";
                Hjaelp.Svar(() => Hjaelp.Funktion(form, "Dan 5-bogstavsgrupper...").PerformClick(),
                    Grupper("7", "AB"),
                    Hjaelp.Besked(" Vil du gemme ?", "No"));

                string[] linjer = Linjer(form);
                Assert.Equal(new[] { "<KA><KA><KA>", "" }, linjer.Take(2));
                Assert.Matches("^([AB]{5} ){5}$", linjer[2]);
                Assert.Matches("^([AB]{5} ){2}$", linjer[3]);
                Assert.Equal("<AR>", linjer[4]);
                Assert.Equal(5, linjer.Length);
                Assert.Equal(20, cw.WPM);
                Assert.Equal(5, cw.Farnsworth);
            }
        }

        [Fact]
        public void FiveLetterDialogRejectsBadInputAndStaysOpen()
        {
            using (FormCW form = Hjaelp.NyForm())
            {
                bool[] stoppet = null;
                Hjaelp.Find<TextBox>(form, "textBox1").Text = "QRV";
                Hjaelp.Svar(() => Hjaelp.Funktion(form, "Dan 5-bogstavsgrupper...").PerformClick(),
                    f =>
                    {
                        stoppet = new[] { '\b', (char)22, '%' }.Select(c => Tast(Hjaelp.Find<TextBox>(f, "textBoxTegn"), c)).ToArray();
                        // Count 0 is out of range. The later x must give the numeric message and
                        // then the range message. Empty characters give their own message.
                        Grupper("0", "AB")(f);
                    },
                    Hjaelp.Besked("Antal skal være mellem 1 og 300", "OK"),
                    Grupper("x", "AB"),
                    Hjaelp.Besked("Antal skal være numerisk.", "OK"),
                    Hjaelp.Besked("Antal skal være mellem 1 og 300", "OK"),
                    Grupper("7", ""),
                    Hjaelp.Besked("Du skal angive de tegn, der skal bruges.", "OK"),
                    f => Hjaelp.Klik(f, "buttonLuk"));
                // After every rejected attempt and Luk, the main window's text is untouched.
                Assert.Equal("QRV", Hjaelp.Find<TextBox>(form, "textBox1").Text);
                // Backspace and Ctrl+V reach the characters box; a key outside the Morse set does not.
                Assert.Equal(new[] { false, false, true }, stoppet);
            }
        }
    }
}
