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
            bool bygget = frm5Letter.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            // Tekst is read before Dispose, and only groups that were built go to the host, so a
            // closed dialog leaves the host's text as it was.
            ExcerciseEventArgs args = new ExcerciseEventArgs(frm5Letter.Tekst, 0, 0);
            frm5Letter.Dispose();

            if (bygget)
                OnExcerciseReturn(args);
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
