/*
 * Startup checks: the window's title and the menu entries the plugins add, the exercise event of
 * CWPlugin, StringExtras.Reverse in both assemblies and the key filters in Utils. The assembly
 * attribute turns off parallel running for all tests in this assembly, since they share settings,
 * the sound file and the temp file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CW.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowListsBothPlugins()
        {
            // Made but not shown; the menus can still be found.
            using (FormCW form = new FormCW())
            {
                Assert.Equal("CW - v. 1.0.0", form.Text);
                MenuStrip menu = (MenuStrip)form.Controls.Find("menuStrip1", true)[0];
                ToolStripMenuItem funktioner = (ToolStripMenuItem)menu.Items.Find("funktionerToolStripMenuItem", false)[0];
                // Sorted, so the check does not depend on the order the plugins are loaded.
                Assert.Equal(new[] { "Dan 5-bogstavsgrupper...", "Dan øvelser 3..." },
                    funktioner.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));
            }
        }

        [Fact]
        public void CWPluginDefaultExerciseIsRaised()
        {
            PluginContracts.CWPlugin plugin = new PluginContracts.CWPlugin();
            PluginContracts.ExcerciseEventArgs args = null;
            plugin.ExcerciseReturn += (s, e) => args = e;
            // Called directly with a null sender, as no menu is involved.
            plugin.menuDanOvelser_Click(null, EventArgs.Empty);
            Assert.Equal("Øvetekst", args.Tekst);
            Assert.Equal(20, args.WPM);
            Assert.Equal(10, args.Farnsworth);
        }

        [Fact]
        public void StringExtrasReverse()
        {
            Assert.Equal("CBA", Libraries.StringExtras.Reverse("ABC"));
            Assert.Equal("CBA", PluginContracts.StringExtras.Reverse("ABC"));
            Assert.Equal("", Libraries.StringExtras.Reverse(""));
        }

        [Fact]
        public void UtilsKeyFilters()
        {
            // OkTal is true for a digit to accept; OkChar is true for a key to reject.
            Assert.True(Utils.OkTal(new KeyPressEventArgs('7')));
            Assert.False(Utils.OkTal(new KeyPressEventArgs('A')));
            Assert.False(Utils.OkChar(new KeyPressEventArgs('q')));
            Assert.False(Utils.OkChar(new KeyPressEventArgs('Ø')));
            Assert.True(Utils.OkChar(new KeyPressEventArgs('%')));
            // Backspace counts as a key to keep, like a letter.
            Assert.False(Utils.OkChar(new KeyPressEventArgs('\b')));
        }
    }
}
