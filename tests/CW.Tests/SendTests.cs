/*
 * Tests of sending Morse through the main window's TX and Stop buttons, through Lydstykke on its
 * own, through the CW settings dialog and the list of characters. What is played ends up in the
 * file that Hjaelp.Lyd reads. Hjaelp.Dits turns it into one digit a dit, so the expected sounds
 * are written as strings of 1 and 0. After each send the test waits, through Send or
 * Hjaelp.VentPaaTx, and then Hjaelp.LydFaerdig, so the whole sound is in the file before it is
 * read. CW stores the values that the window's TX uses.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CW.Tests
{
    public class SendTests
    {
        /// <summary>
        /// The CWMain instance is dropped at once, so the tests rely on these setters storing the
        /// values where the window's TX reads them.
        /// </summary>
        static void CW(int wpm, int farnsworth, int tone, int volume)
        {
            ContestCw.CWMain cw = new ContestCw.CWMain();
            cw.WPM = wpm;
            cw.Farnsworth = farnsworth;
            cw.Tone = tone;
            cw.Volume = volume;
        }

        /// <summary>
        /// Sends through Lydstykke alone and waits for TxEnded.
        /// </summary>
        static void Send(string tekst, int wpm, int farnsworth)
        {
            MorseTX.Lydstykke lydstykke = new MorseTX.Lydstykke();
            ManualResetEvent slut = new ManualResetEvent(false);
            lydstykke.TxEnded += delegate { slut.Set(); };
            lydstykke.CWSendTekst(IntPtr.Zero, tekst, wpm, 700, 50, farnsworth);
            // Waits at most 10 seconds; false means TxEnded never came.
            Assert.True(slut.WaitOne(10000));
            Hjaelp.LydFaerdig();
        }

        [Fact]
        public void TxSendsTheSelectionAndEnablesTheControlsAgain()
        {
            // At 12 wpm a dit is 8000 * 1.2 / 12 = 800 samples.
            CW(12, 0, 700, 50);
            using (FormCW form = Hjaelp.NyForm())
            {
                TextBox tekst = Hjaelp.Find<TextBox>(form, "textBox1");
                Button tx = Hjaelp.Find<Button>(form, "buttonTX");
                tekst.Text = "EEE TTT";
                // Selects characters 4 to 6, "TTT", so only the selection is sent and EEE is not.
                tekst.Select(4, 3);
                tx.PerformClick();
                Assert.False(tx.Enabled);
                Assert.False(tekst.Enabled);
                Assert.False(Hjaelp.Menu(form, "filerToolStripMenuItem").Enabled);
                Assert.False(Hjaelp.Menu(form, "funktionerToolStripMenuItem").Enabled);
                Hjaelp.VentPaaTx(form);
                Assert.True(tekst.Enabled);
                Assert.True(Hjaelp.Menu(form, "filerToolStripMenuItem").Enabled);
                Assert.True(Hjaelp.Menu(form, "funktionerToolStripMenuItem").Enabled);
                // Each T is a dah of three dits, with three dits of silence between characters;
                // Dits trims the trailing silence.
                Assert.Equal("111000111000111", Hjaelp.Dits(12));

                // With nothing to send the sound is empty, and TX still ends.
                tekst.Text = "";
                tx.PerformClick();
                Hjaelp.VentPaaTx(form);
                // The file is empty, so nothing at all was played.
                Assert.Empty(Hjaelp.Lyd());

                // Stop enables the controls at once, while the long sound is still being built.
                tekst.Text = string.Concat(Enumerable.Repeat("PARIS ", 200));
                tx.PerformClick();
                // Pressed at once, while the 1200 characters are still being turned into sound.
                Hjaelp.Find<Button>(form, "buttonStop").PerformClick();
                Assert.True(tx.Enabled);
                Assert.True(tekst.Enabled);
                // Lets the player's device close, so the next test does not read this sound.
                Hjaelp.LydFaerdig();
            }
        }

        [Fact]
        public void TimingFollowsParisWithFarnsworthGaps()
        {
            Send("PARIS ", 12, 0);
            Assert.Equal("10111011101" + "000" + "10111" + "000" + "1011101" + "000" + "101" + "000" + "10101", Hjaelp.Dits(12));
            Assert.Equal(5.0 * Hjaelp.SampleRate, Hjaelp.Lyd().Length);

            // 14 extra dits after each of the four characters and the word: 120 dits, 12 seconds.
            Send("PARIS ", 12, 14);
            // 120 dits of 800 samples each are 96000 samples, 12 seconds at 8000 a second.
            Assert.Equal(12.0 * Hjaelp.SampleRate, Hjaelp.Lyd().Length);

            // A run of spaces and line breaks is one word gap.
            Send("E \r\n  E", 12, 0);
            // One E, a seven-dit gap, then the second E.
            Assert.Equal("10000000" + "1", Hjaelp.Dits(12));
        }

        [Fact]
        public void ProsignIsOneCharacterAndUnknownCharactersAreSkipped()
        {
            Send("<KA>E", 12, 0);
            // The five elements of KA come out as one character with no inner gaps, followed by
            // the three-dit gap before E.
            Assert.Equal("1110101110101110" + "00" + "1", Hjaelp.Dits(12));

            Send("e#E", 12, 0);
            // Lowercase e is sent as E, and # leaves no sound and adds no gap of its own: E, three
            // dits of silence, E.
            Assert.Equal("10001", Hjaelp.Dits(12));
        }

        [Fact]
        public void StopEndsWithoutTxEnded()
        {
            MorseTX.Lydstykke lydstykke = new MorseTX.Lydstykke();
            int ended = 0;
            lydstykke.TxEnded += delegate { ended++; };
            // Stop before anything has been sent must not raise TxEnded.
            lydstykke.Stop();
            lydstykke.CWSendTekst(IntPtr.Zero, string.Concat(Enumerable.Repeat("PARIS ", 200)), 12, 700, 50, 0);
            lydstykke.Stop();
            // Gives a late TxEnded a second to come before the count is checked.
            Thread.Sleep(1000);
            Assert.Equal(0, ended);
            Hjaelp.LydFaerdig();
        }

        [Fact]
        public void IndstilCWChangesWhatTheNextTxSends()
        {
            CW(12, 0, 700, 50);
            using (FormCW form = Hjaelp.NyForm())
            {
                Hjaelp.Svar(() => Hjaelp.Menu(form, "indstilCWToolStripMenuItem").PerformClick(),
                    f =>
                    {
                        // New values are set in the dialog before OK.
                        Hjaelp.Find<NumericUpDown>(f, "numericUpDownWPM").Value = 24;
                        Hjaelp.Find<NumericUpDown>(f, "numericUpDownTone").Value = 1000;
                        Hjaelp.Find<NumericUpDown>(f, "numericUpDownVolume").Value = 80;
                        Hjaelp.Klik(f, "buttonOK");
                    });
                Hjaelp.Svar(() => Hjaelp.Menu(form, "indstilCWToolStripMenuItem").PerformClick(),
                    f =>
                    {
                        // Reopening the dialog shows the 24 that OK stored.
                        Assert.Equal(24, Hjaelp.Find<NumericUpDown>(f, "numericUpDownWPM").Value);
                        Hjaelp.Find<NumericUpDown>(f, "numericUpDownWPM").Value = 5;
                        // Annuller drops the 5, so the TX below still uses 24.
                        Hjaelp.Klik(f, "buttonAnnuller");
                    });

                Hjaelp.Find<TextBox>(form, "textBox1").Text = "T";
                Hjaelp.Find<Button>(form, "buttonTX").PerformClick();
                Hjaelp.VentPaaTx(form);
                // At 24 wpm a dit is 400 samples, and T is one dah of three dits.
                Assert.Equal("111", Hjaelp.Dits(24));
                // The first 1200 samples are the dah, 0.15 seconds.
                short[] dah = Hjaelp.Lyd().Take(3 * 400).ToArray();
                // Volume 80 should give a peak between 0.78 and 0.8 of full scale.
                Assert.InRange(dah.Max(s => (int)s), 0.78 * 32767, 0.8 * 32767);
                // 1000 Hz for 0.15 seconds crosses zero about 300 times.
                int nulgennemgange = Enumerable.Range(1, dah.Length - 1).Count(i => (dah[i - 1] < 0) != (dah[i] < 0));
                // 150 cycles, with two crossings each, give about 300.
                Assert.InRange(nulgennemgange, 295, 305);
            }
        }

        [Fact]
        public void MorsetegnListsTheTable()
        {
            using (FormCW form = Hjaelp.NyForm())
            {
                Hjaelp.Svar(() => Hjaelp.Menu(form, "morsetegnToolStripMenuItem").PerformClick(),
                    f =>
                    {
                        ListBox liste = Hjaelp.Find<ListBox>(f, "listBoxMorsetegn");
                        // One list entry for each table entry, written as the character, three
                        // spaces, then its dots and dashes.
                        Assert.Equal(MorseTX.Lydstykke.Morsetegn.Count, liste.Items.Count);
                        Assert.Contains("A   .-", liste.Items.Cast<string>());
                        Assert.Contains("Ø   ---.", liste.Items.Cast<string>());
                        Hjaelp.Klik(f, "buttonLuk");
                    });
            }
        }
    }
}
