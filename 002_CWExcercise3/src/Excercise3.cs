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
        /// The dialog result is not checked. If the dialog is closed without building a lesson,
        /// Tekst is empty and WPM and Farnsworth stay 0, and these values are still passed on.
        /// </summary>
        public override void menuDanOvelser_Click(object sender, EventArgs e)
        {
            FormExercise3 f = new FormExercise3();
            f.ShowDialog();
            // The values are read before Dispose, while the form is still valid.
            ExcerciseEventArgs args = new ExcerciseEventArgs(f.Tekst, f.WPM, f.Farnsworth);
            f.Dispose();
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
