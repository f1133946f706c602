using System;
using PluginContracts;

namespace CWExcercise3
{
    /// <summary>
    /// Menu entry that opens the lesson dialog and passes its text and speed settings on to the
    /// host program.
    /// </summary>
    public class Excercise3 : CWPlugin,ICWPlugin
    {
        public string Name
        {
            get { return "Dan øvelser 3..."; }
        }

        #region ICWPlugin Members

        /// <summary>
        /// The lesson is passed on only when the dialog built one; closed without, it leaves the
        /// host's text as it was.
        /// </summary>
        public override void menuDanOvelser_Click(object sender, EventArgs e)
        {
            FormExercise3 f = new FormExercise3();
            bool bygget = f.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            // The values are read before Dispose, while the form is still valid.
            ExcerciseEventArgs args = new ExcerciseEventArgs(f.Tekst, f.WPM, f.Farnsworth);
            f.Dispose();
            if (bygget)
                OnExcerciseReturn(args);
        }

        #endregion

        public override string Tekst
        {
            get
            {
                return base.Tekst + " " + Name;
            }
        }
    }
}
