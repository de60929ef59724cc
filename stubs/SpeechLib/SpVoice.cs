// Stand-in for SAPI's COM interop assembly SpeechLib, which has no Linux build. It holds only
// the members the program calls and speaks through espeak-ng: into the WAV file named by the
// environment variable SPEECH_WAV when that is set, else to the sound device.
using System;
using System.Diagnostics;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFlagsAsync = 1
    }

    public interface SpVoice
    {
        int Rate { get; set; }
        int Volume { get; set; }
        int Speak(string Text, SpeechVoiceSpeakFlags Flags);
        bool WaitUntilDone(int msTimeout);
    }

    public class SpVoiceClass : SpVoice
    {
        private Process speaking;

        // SAPI rate, -10 to 10.
        public int Rate { get; set; }

        // SAPI volume, 0 to 100.
        public int Volume { get; set; } = 100;

        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            // SAPI's rate doubles speed ten steps up and halves it ten steps down; espeak-ng
            // speaks 175 words a minute by default and takes its amplitude from 0 to 200.
            int wordsPerMinute = (int)Math.Round(175 * Math.Pow(2, Rate / 10.0));
            var info = new ProcessStartInfo("espeak-ng")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                Arguments = "-s " + wordsPerMinute + " -a " + Volume + " --stdin"
            };
            string wav = Environment.GetEnvironmentVariable("SPEECH_WAV");
            if (!string.IsNullOrEmpty(wav)) info.Arguments += " -w \"" + wav + "\"";
            speaking = Process.Start(info);
            speaking.StandardInput.Write(Text);
            speaking.StandardInput.Close();
            return 1;
        }

        public bool WaitUntilDone(int msTimeout)
        {
            speaking.WaitForExit();
            return true;
        }
    }
}
