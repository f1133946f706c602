using System;

namespace ContestCw
{
    /// <summary>
    /// The CW values that TX sends with. They are kept in the program's settings, so the setup
    /// dialog, TX and the exercise plug-ins share one set, and they are there after a restart.
    /// </summary>
    public class CWMain
    {
        public int WPM
        {
            get { return CW.Properties.Settings.Default.WPM; }
            set { CW.Properties.Settings.Default.WPM = value; }
        }

        public int Farnsworth
        {
            get { return CW.Properties.Settings.Default.Farnsworth; }
            set { CW.Properties.Settings.Default.Farnsworth = value; }
        }

        public int Tone
        {
            get { return CW.Properties.Settings.Default.Tone; }
            set { CW.Properties.Settings.Default.Tone = value; }
        }

        public int Volume
        {
            get { return CW.Properties.Settings.Default.Volume; }
            set { CW.Properties.Settings.Default.Volume = value; }
        }
    }
}
