/*
 * Base plugin whose overridable properties supply exercise text and speeds. A menu click packs
 * Tekst, Speed (as the WPM value) and Farnsworth into event args, then raises ExcerciseReturn so
 * subscribers receive the exercise.
 */
using System;

namespace PluginContracts
{
    public class CWPlugin
    {
        public virtual string Tekst { get { return "Øvetekst"; } }
        public virtual int Farnsworth { get { return 10; } }
        public virtual int Speed { get { return 20; } }

        public event EventHandler<ExcerciseEventArgs> ExcerciseReturn;
        
        public virtual void menuDanOvelser_Click(object sender, EventArgs e)
        {
            // The event carries the Speed and Farnsworth properties, by default 20 and 10.
            ExcerciseEventArgs eea = new ExcerciseEventArgs(Tekst, Speed, Farnsworth);
            OnExcerciseReturn(eea);
        }
 
     
        public virtual void OnExcerciseReturn(ExcerciseEventArgs eea)
        {
            // With no subscribed handler the call does nothing instead of invoking a null
            // delegate.
            if (ExcerciseReturn != null)
                ExcerciseReturn(this, eea);
        }
    }
}
