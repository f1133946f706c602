using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CW.Tests
{
    /// <summary>
    /// Drives the program as a user does: its main window, its menus and the modal dialogs they
    /// open, found by the Name of their controls.
    /// </summary>
    static class Hjaelp
    {
        public static FormCW NyForm()
        {
            FormCW form = new FormCW();
            form.Show();
            return form;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Menu(FormCW form, string name)
        {
            return Alle(Find<MenuStrip>(form, "menuStrip1").Items).Single(i => i.Name == name);
        }

        static IEnumerable<ToolStripMenuItem> Alle(ToolStripItemCollection items)
        {
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Alle(i.DropDownItems)));
        }

        public static ToolStripItem Funktion(FormCW form, string tekst)
        {
            return Menu(form, "funktionerToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == tekst);
        }

        /// <summary>
        /// Runs handling and answers the modal dialogs that it opens in turn, one answer each time
        /// another dialog comes on top, from a timer that ticks inside the dialogs' message loops.
        /// </summary>
        public static void Svar(Action handling, params Action<Form>[] svar)
        {
            Queue<Action<Form>> koe = new Queue<Action<Form>>(svar);
            Form sidst = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (top == null || top == sidst || koe.Count == 0)
                        return;
                    sidst = top;
                    // Run from the message queue, not inside Tick, so that the timer goes on
                    // ticking in a dialog that the answer opens.
                    Action<Form> naeste = koe.Dequeue();
                    top.BeginInvoke((Action)(() => naeste(top)));
                };
                timer.Start();
                handling();
            }
            Assert.Empty(koe);
        }

        public static void Klik(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Presses a message box's button, after checking its text, which Mono's message box
        /// draws itself from its field msgbox_text.
        /// </summary>
        public static Action<Form> Besked(string tekst, string knap)
        {
            return delegate(Form box)
            {
                Assert.Equal(tekst, box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Controls.OfType<Button>().Single(b => b.Text == knap).PerformClick();
            };
        }

        /// <summary>
        /// Pumps the window's messages until TX has ended and its button is enabled again.
        /// </summary>
        public static void VentPaaTx(FormCW form)
        {
            Button tx = Find<Button>(form, "buttonTX");
            DateTime slut = DateTime.Now.AddSeconds(10);
            while (!tx.Enabled && DateTime.Now < slut)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(tx.Enabled);
            LydFaerdig();
        }

        /// <summary>
        /// The stand-in holds back the last half second of a sound until the ALSA device of
        /// Mono's player is closed, which happens when the player is collected, once the sending
        /// thread has ended just after TxEnded.
        /// </summary>
        public static void LydFaerdig()
        {
            Thread.Sleep(100);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// The stand-in for the sound card (stubs/asound.conf) writes what is played here, as
        /// 16-bit mono samples at Lydstykke's 8000 a second.
        /// </summary>
        const string LydFil = "/tmp/cw-lyd.raw";
        public const int SampleRate = 8000;

        /// <summary>
        /// The last sound played.
        /// </summary>
        public static short[] Lyd()
        {
            byte[] bytes = File.ReadAllBytes(LydFil);
            short[] samples = new short[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, samples, 0, samples.Length * 2);
            return samples;
        }

        /// <summary>
        /// The last sound as one '1' (tone) or '0' (silence) a dit, without the trailing silence.
        /// </summary>
        public static string Dits(int wpm)
        {
            short[] lyd = Lyd();
            int dit = (int)(SampleRate * 1.2 / wpm);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i + dit <= lyd.Length; i += dit)
                sb.Append(lyd.Skip(i).Take(dit).Any(s => s != 0) ? '1' : '0');
            return sb.ToString().TrimEnd('0');
        }
    }
}
