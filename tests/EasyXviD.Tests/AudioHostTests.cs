/*
 * Runs AudioHost.exe from the tools/audio folder under the test's base directory, with AviSynth
 * scripts written next to the test media. The WAV it writes to stdout is checked field by field
 * against the source's length, rate and channel count, and its stderr messages and exit code are
 * checked for the two ways it gives up.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// AudioHost.exe as EasyXviD runs it, from its tools folder, on the avifil32 stand-in.
public class AudioHostTests
{
    static int audiohost(string arguments, Stream wav, out string messages)
    {
        Process p = new Process();
        p.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools/audio/AudioHost.exe");
        p.StartInfo.Arguments = arguments;
        p.StartInfo.UseShellExecute = false;
        p.StartInfo.RedirectStandardOutput = true;
        p.StartInfo.RedirectStandardError = true;
        p.Start();
        // Stderr is read in the background while stdout is copied, so neither pipe can fill up and
        // stall the child before it exits.
        System.Threading.Tasks.Task<string> error = p.StandardError.ReadToEndAsync();
        p.StandardOutput.BaseStream.CopyTo(wav);
        p.WaitForExit();
        messages = error.Result;
        return p.ExitCode;
    }

    static string script(string name, string line)
    {
        string avs = Path.Combine(Window.media, name);
        File.WriteAllText(avs, line + "\n");
        return avs;
    }

    [Fact]
    public void Script_AudioIsWrittenAsWav()
    {
        string source = Window.make("stereo48.avi", "-t 3 -ar 48000 -ac 2 -c:v mpeg4 -c:a pcm_s16le");
        string avs = script("stereo48.avs", "DirectShowSource(\"" + source + "\",fps=25,audio=true)");
        MemoryStream wav = new MemoryStream();
        string messages;
        Assert.Equal(0, audiohost("--script \"" + avs + "\"", wav, out messages));
        // The header is the standard 44-byte WAV layout. Three seconds of 16-bit stereo at 48000
        // Hz is 3 × 48000 × 4 = 576000 data bytes, the RIFF size counts 36 header bytes more, and
        // the skips pass over tags, format and byte-rate fields.
        BinaryReader header = new BinaryReader(new MemoryStream(wav.ToArray()));
        header.ReadBytes(4);
        Assert.Equal(36 + 3 * 48000 * 4u, header.ReadUInt32());
        header.ReadBytes(14);
        Assert.Equal(2, header.ReadUInt16());
        Assert.Equal(48000u, header.ReadUInt32());
        header.ReadBytes(12);
        Assert.Equal(3 * 48000 * 4u, header.ReadUInt32());
        Assert.Equal(44 + 3 * 48000 * 4, wav.Length);
        Assert.Contains("%\t", messages);
        Assert.Contains("Done!", messages);
    }

    [Fact]
    public void NoScript_PrintsItsMessageAndExits1()
    {
        string messages;
        Assert.Equal(1, audiohost("", new MemoryStream(), out messages));
        Assert.Contains("AudioHost will now Quit.", messages);
    }

    [Fact]
    public void MissingSource_PrintsItsMessageAndExits1()
    {
        string avs = script("missing.avs", "DirectShowSource(\"" + Path.Combine(Window.media, "nothing.avi") + "\",audio=true)");
        string messages;
        Assert.Equal(1, audiohost("--script \"" + avs + "\"", new MemoryStream(), out messages));
        Assert.Contains("Unable To Open Given AVS Script.", messages);
    }
}
