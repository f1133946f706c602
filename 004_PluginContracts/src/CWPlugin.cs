using System;

namespace PluginContracts
{
    public class CWPlugin
    {
        public virtual string Tekst { get { return "Øvetekst"; } }
        public virtual int Farnsworth { get { return 0; } }
        public virtual int Speed { get { return 0; } }

        public event EventHandler<ExcerciseEventArgs> ExcerciseReturn;
        
        public virtual void menuDanOvelser_Click(object sender, EventArgs e)
        {
            // The event carries fixed values 20 and 10, not the Speed and Farnsworth properties,
            // which default to 0.
            ExcerciseEventArgs eea = new ExcerciseEventArgs(Tekst, 20, 10);
            OnExcerciseReturn(eea);
        }
 
     
        public virtual void OnExcerciseReturn(ExcerciseEventArgs eea)
        {
            // Without subscribers the event is null, so raising it would throw; with none attached
            // nothing happens.
            if (ExcerciseReturn != null)
                ExcerciseReturn(this, eea);
        }
    }
}
