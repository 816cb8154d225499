// Stand-in for SpeechLib, the SAPI 5 COM interop. The program only has it speak a .wav file; this
// plays the file with paplay or aplay when one is installed, and does nothing otherwise.
using System;
using System.Diagnostics;
using System.IO;

namespace SpeechLib
{
    public interface ISpeechBaseStream { }

    public enum SpeechStreamFileMode { SSFMOpenForRead = 0 }

    public enum SpeechVoiceSpeakFlags { SVSFIsFilename = 4 }

    public class SpFileStreamClass : ISpeechBaseStream
    {
        internal string FileName;
        public void Open(string FileName, SpeechStreamFileMode FileMode, bool DoEvents) { this.FileName = FileName; }
        public void Close() { FileName = null; }
    }

    public class SpVoiceClass
    {
        public int SpeakStream(ISpeechBaseStream Stream, SpeechVoiceSpeakFlags Flags)
        {
            foreach (string player in new[] { "paplay", "aplay" })
                foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(':'))
                    if (File.Exists(Path.Combine(dir, player)))
                    {
                        using (Process p = Process.Start(new ProcessStartInfo(player, "\"" + ((SpFileStreamClass)Stream).FileName + "\"") { UseShellExecute = false }))
                            p.WaitForExit();
                        return 1;
                    }
            return 1;
        }
    }
}
