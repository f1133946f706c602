/*
 * Lists what a plugin exposes: a name, exercise text and speeds, a menu handler, and the
 * ExcerciseReturn event with its raiser.
 */
using System;



namespace PluginContracts
{
    public interface ICWPlugin
    {
        string Name { get; }
        string Tekst {get;} 
        int Farnsworth { get; }
        int Speed { get; }
        void menuDanOvelser_Click(object sender, EventArgs e);     
        event EventHandler<ExcerciseEventArgs> ExcerciseReturn;
        void OnExcerciseReturn(ExcerciseEventArgs eea);         
    }
}
