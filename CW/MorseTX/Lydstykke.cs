using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Text;
using System.Threading;

namespace MorseTX
{
    /// <summary>
    /// Turns text into Morse code as a sound clip (a 16-bit mono PCM WAV in memory) and plays it
    /// on a background thread. TxEnded is raised when the sound has ended by itself, never after
    /// Stop.
    /// </summary>
    public class Lydstykke
    {
        const int SampleRate = 8000;

        /// <summary>
        /// The characters that can be sent and their signs; FormMorsetegn lists the same table.
        /// </summary>
        public static readonly Dictionary<char, string> Morsetegn = new Dictionary<char, string>
        {
            { 'A', ".-" }, { 'B', "-..." }, { 'C', "-.-." }, { 'D', "-.." }, { 'E', "." },
            { 'F', "..-." }, { 'G', "--." }, { 'H', "...." }, { 'I', ".." }, { 'J', ".---" },
            { 'K', "-.-" }, { 'L', ".-.." }, { 'M', "--" }, { 'N', "-." }, { 'O', "---" },
            { 'P', ".--." }, { 'Q', "--.-" }, { 'R', ".-." }, { 'S', "..." }, { 'T', "-" },
            { 'U', "..-" }, { 'V', "...-" }, { 'W', ".--" }, { 'X', "-..-" }, { 'Y', "-.--" },
            { 'Z', "--.." }, { 'Æ', ".-.-" }, { 'Ø', "---." }, { 'Å', ".--.-" }, { 'É', "..-.." },
            { 'Ü', "..--" }, { 'Ñ', "--.--" },
            { '1', ".----" }, { '2', "..---" }, { '3', "...--" }, { '4', "....-" }, { '5', "....." },
            { '6', "-...." }, { '7', "--..." }, { '8', "---.." }, { '9', "----." }, { '0', "-----" },
            { '.', ".-.-.-" }, { ',', "--..--" }, { '?', "..--.." }, { '/', "-..-." }, { '=', "-...-" },
            { '-', "-....-" }, { ':', "---..." }, { ';', "-.-.-." }, { '(', "-.--." }, { ')', "-.--.-" },
            { '"', ".-..-." }, { '\'', ".----." }, { '!', "-.-.--" }, { '_', "..--.-" },
            { '$', "...-..-" }, { '@', ".--.-." }, { '+', ".-.-." }
        };

        public delegate void TxEndedHandler(object o, EventArgs e);
        public event TxEndedHandler TxEnded;

        /// <summary>
        /// The player of the sound now being sent; null when nothing is sent.
        /// </summary>
        SoundPlayer m_player;
        readonly object m_lock = new object();

        /// <summary>
        /// Returns at once; the sound is built and played on a background thread. The window
        /// handle is not needed by this player.
        /// </summary>
        public void CWSendTekst(IntPtr handle, string tekst, int wpm, int tone, int volume, int farnsworth)
        {
            Stop();
            SoundPlayer player = new SoundPlayer();
            lock (m_lock)
                m_player = player;

            Thread thread = new Thread(delegate()
            {
                player.Stream = new MemoryStream(LavWav(tekst, wpm, tone, volume, farnsworth));
                lock (m_lock)
                {
                    if (m_player != player)
                        return;
                }
                player.PlaySync();
                lock (m_lock)
                {
                    // Stopped while playing: Stop has already taken the player away.
                    if (m_player != player)
                        return;
                    m_player = null;
                }
                if (TxEnded != null)
                    TxEnded(this, EventArgs.Empty);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Ends the sound at once; no TxEnded follows. Does nothing when nothing is sent.
        /// </summary>
        public void Stop()
        {
            SoundPlayer player;
            lock (m_lock)
            {
                player = m_player;
                m_player = null;
            }
            if (player != null)
                player.Stop();
        }

        static string Tegn(char c)
        {
            string tegn;
            return Morsetegn.TryGetValue(char.ToUpper(c), out tegn) ? tegn : "";
        }

        /// <summary>
        /// One dit lasts 1200/wpm ms and a dah three dits, with one dit between the elements of a
        /// character, three between characters and seven between words; farnsworth adds extra
        /// dits to the last two. A run of spaces and line breaks is one word gap. Text between &lt;
        /// and &gt; is a prosign, its letters sent as one character. A character with no sign is
        /// skipped. Tone is the frequency in Hz and volume per cent of full scale.
        /// </summary>
        static byte[] LavWav(string tekst, int wpm, int tone, int volume, int farnsworth)
        {
            // One '1' (tone) or '0' (silence) per dit.
            StringBuilder forloeb = new StringBuilder();
            string pause = "";
            for (int i = 0; i < tekst.Length; i++)
            {
                string tegn = "";
                int slut;
                if (char.IsWhiteSpace(tekst[i]))
                {
                    pause = new string('0', 6 + farnsworth);
                    continue;
                }
                if (tekst[i] == '<' && (slut = tekst.IndexOf('>', i)) > i)
                {
                    foreach (char c in tekst.Substring(i + 1, slut - i - 1))
                        tegn += Tegn(c);
                    i = slut;
                }
                else
                    tegn = Tegn(tekst[i]);
                if (tegn == "")
                    continue;

                forloeb.Append(pause);
                foreach (char element in tegn)
                    forloeb.Append(element == '-' ? "1110" : "10");
                pause = new string('0', 2 + farnsworth);
            }
            forloeb.Append(pause);

            int dit = (int)(SampleRate * 1.2 / wpm);
            int samples = forloeb.Length * dit;
            MemoryStream ms = new MemoryStream(44 + 2 * samples);
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write(36 + 2 * samples);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1);              // PCM
            w.Write((short)1);              // mono
            w.Write(SampleRate);
            w.Write(2 * SampleRate);        // bytes a second
            w.Write((short)2);              // bytes a sample
            w.Write((short)16);             // bits a sample
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(2 * samples);

            double amplitude = 32767 * volume / 100.0;
            int rampe = SampleRate / 200;   // 5 ms rise and fall, so the tone does not click
            for (int start = 0, slut; start < forloeb.Length; start = slut)
            {
                slut = start;
                while (slut < forloeb.Length && forloeb[slut] == forloeb[start])
                    slut++;
                int laengde = (slut - start) * dit;
                for (int n = 0; n < laengde; n++)
                {
                    double s = 0;
                    if (forloeb[start] == '1')
                        s = amplitude * Math.Min(1.0, Math.Min(n, laengde - n) / (double)rampe) * Math.Sin(2 * Math.PI * tone * n / SampleRate);
                    w.Write((short)s);
                }
            }
            return ms.ToArray();
        }
    }
}
