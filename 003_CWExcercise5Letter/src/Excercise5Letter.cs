using System;
using PluginContracts;



namespace CWExcercise5Letter
{
	public class Excercise5Letter:CWPlugin,ICWPlugin
	{
        #region ICWPlugin Members

	    public string Name
	    {
	        get { return "Dan 5-bogstavsgrupper..."; }
	    }

        public override void menuDanOvelser_Click(object sender, EventArgs e)
        {

            Form5Letter frm5Letter = new Form5Letter();
            frm5Letter.ShowDialog();
            // Tekst is read before Dispose, and whether the dialog was cancelled is not checked,
            // so a closed dialog passes an empty text to the host.
            ExcerciseEventArgs excerciseReturn = new ExcerciseEventArgs(frm5Letter.Tekst, 0, 0);
            frm5Letter.Dispose();

            OnExcerciseReturn(excerciseReturn);
        }

        public override String Tekst
        {
            get
            {
              // Appends this plug-in's display name to the base menu text.
              return base.Tekst + " " + Name;
            }

        }
        #endregion
    }
}
