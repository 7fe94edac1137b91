/*
 * Each test readies a shown window on a generated clip, picks options through the controls and
 * runs the audio and then the video step as Encode Now would, after writing the two scripts to
 * their temp paths. Results are read back as ffprobe-style stream lists, log files and the command
 * lines the window built. Further tests check how MuxGen takes a delay from an audio file name,
 * and that cancelling stops the running tools.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Encode Now's steps, each on its own thread as encode() starts them, on the window's shown form and the stand-in tools.
public class EncodeTests
{
    static Window ready(string input, string output)
    {
        Window w = new Window();
        // Shown so the form has a window handle, which the cross-thread Invoke in uithread needs
        // once the steps run on their own threads.
        w.form.Show();
        w.load(input);
        // Deleting the output first keeps a file left by an earlier run from passing the checks.
        File.Delete(output);
        w.get<Label>("txt_output").Text = output;
        // Both the shown text and the output field are set, as bt_output_Click would set them.
        w.set("output", output);
        return w;
    }

    static void encode(Window w)
    {
        // audiogen runs before the scripts are written, and audio is encoded before video.
        w.call("audiogen");
        File.WriteAllText(w.get<string>("vavs"), w.get<RichTextBox>("vscript").Text);
        File.WriteAllText(w.get<string>("aavs"), w.get<RichTextBox>("ascript").Text);
        w.thread("AudioEncode");
        w.thread("videoenc");
    }

    [Fact]
    public void Encode_AviWithMp3_AutomaticTwoPassToXviDAvi()
    {
        string output = Path.Combine(Window.media, "auto.avi");
        using (Window w = ready(Window.clip(), output))
        {
            // A 1 MB target on the clip forces a low bitrate, so the automatic two pass has to run
            // its second pass.
            w.get<ComboBox>("txt_filesize").Text = "1";
            encode(w);
            Assert.Equal("codec_name=mpeg4|codec_type=video|width=320|height=480\ncodec_name=mp3|codec_type=audio\n", Window.streams(output));
            Assert.Contains("Your Output is : " + output, File.ReadAllText(w.get<string>("logdir") + "Log.txt"));
            Assert.Contains("-pass2", File.ReadAllText(w.get<string>("logdir") + "Commandline.txt"));
        }
    }

    [Fact]
    public void Encode_Mp4_SinglePassAtBitrate()
    {
        string output = Path.Combine(Window.media, "single.mp4");
        using (Window w = ready(Window.clip(), output))
        {
            w.get<RadioButton>("rad_mp4").Checked = true;
            w.get<ComboBox>("txt_mode").SelectedIndex = 0;
            w.get<TextBox>("txt_bitrate").Text = "300";
            w.get<NumericUpDown>("txt_width").Value = 160;
            w.get<NumericUpDown>("txt_height").Value = 112;
            encode(w);
            Assert.Contains("-single -bitrate 300", w.get<string>("vcmd"));
            Assert.Equal("codec_name=mpeg4|codec_type=video|width=160|height=112\ncodec_name=mp3|codec_type=audio\n", Window.streams(output));
            Assert.Contains("mp4", Window.run("ffprobe", "-v error -show_entries format=format_name -of csv=p=0 \"" + output + "\""));
        }
    }

    [Fact]
    public void Encode_NoAudio_GivesTheVideoAlone()
    {
        string output = Path.Combine(Window.media, "silent.avi");
        using (Window w = ready(Window.clip(), output))
        {
            w.get<RadioButton>("rad_noaudio").Checked = true;
            w.get<ComboBox>("txt_mode").SelectedIndex = 0;
            w.get<RadioButton>("rad_q").Checked = true;
            encode(w);
            Assert.Contains("-single -cq 4", w.get<string>("vcmd"));
            Assert.Equal("codec_name=mpeg4|codec_type=video|width=320|height=480\n", Window.streams(output));
            // A second encode with the same settings ends in an error box, and the encode button
            // is left reading Back.
            Assert.Contains("EasyXviD Error", Window.answer(delegate { encode(w); }));
            Assert.Equal("Back", w.get<Button>("bt_encode").Text);
        }
    }

    [Fact]
    public void Encode_SecondPassOnTheFirstPassStats_IsMuxedToTheOutput()
    {
        string output = Path.Combine(Window.media, "second.avi");
        using (Window w = ready(Window.clip(), output))
        {
            string stats = Path.Combine(Window.media, "clip.stats");
            File.Delete(stats);
            // Mode 1 only writes the stats file, with no output yet; mode 2 then encodes from
            // those stats and muxes.
            w.get<ComboBox>("txt_mode").SelectedIndex = 1;
            w.get<TextBox>("txt_stats").Text = stats;
            encode(w);
            Assert.True(new FileInfo(stats).Length > 0);
            Assert.False(File.Exists(output));
            w.get<ComboBox>("txt_mode").SelectedIndex = 2;
            encode(w);
            Assert.Equal("codec_name=mpeg4|codec_type=video|width=320|height=480\ncodec_name=mp3|codec_type=audio\n", Window.streams(output));
        }
    }

    [Fact]
    public void MuxGen_TakesTheDelayFromDgindexAudioName()
    {
        using (Window w = new Window())
        {
            string tdir = w.get<string>("tdir");
            // An audio file whose name carries DELAY -40ms; MuxGen has to pass the -40 on to both
            // the VirtualDub interleave call and the MP4 mux command line.
            string ac3 = tdir + "vob-XviD T01 DELAY -40ms.ac3";
            File.WriteAllText(tdir + "vob-XviD.avs", "LoadPlugin(\"NicAudio.dll\")\nNicAC3Source(\"" + ac3 + "\",2).Normalize()\n");
            w.set("index", 1);
            w.set("ifile", "vob");
            w.set("audfind", 1);
            w.call("MuxGen");
            string vcf = File.ReadAllText(tdir + "Mux.vcf");
            Assert.Contains("VirtualDub.stream[0].SetSource(\"" + ac3 + "\",0x0203,1);", vcf);
            Assert.Contains("SetInterleave(1,500,1,0,-40);", vcf);
            w.get<RadioButton>("rad_mp4").Checked = true;
            w.call("MuxGen");
            Assert.StartsWith("-delay 2=-40 -add \"" + tdir + "vob-Video.avi\" -add \"" + ac3 + "\"", w.get<string>("mcmd"));
        }
    }

    static bool running(string file)
    {
        // Each /proc entry's cmdline holds a process's arguments separated by NUL bytes, so input
        // + "\0-map" matches a process with -map right after the input. Entries that cannot be
        // read, such as processes that have already exited, count as no match.
        return Directory.GetDirectories("/proc").Any(p => { try { return File.ReadAllText(p + "/cmdline").Contains(file); } catch { return false; } });
    }

    [Fact]
    public void Cancel_StopsTheToolsAndSaysSo()
    {
        // A 60-second 640x480 input keeps the encoder busy long enough to be cancelled mid-run.
        string input = Window.make("long.avi", "-t 60 -s 640x480 -c:v mpeg4 -q:v 2 -c:a libmp3lame");
        using (Window w = ready(input, Path.Combine(Window.media, "cancelled.avi")))
        {
            w.get<RadioButton>("rad_noaudio").Checked = true;
            w.get<ComboBox>("txt_mode").SelectedIndex = 0;
            w.get<NumericUpDown>("txt_width").Value = 640;
            w.call("audiogen");
            File.WriteAllText(w.get<string>("vavs"), w.get<RichTextBox>("vscript").Text);
            Thread video = new Thread(delegate () { w.call("videoenc"); });
            video.Start();
            Assert.True(Window.until(delegate { return Process.GetProcessesByName("EasyXviD-RawEnc").Length > 0 && running(input + "\0-map"); }, 10));
            // The button is given the Cancel text it shows during an encode, before the click.
            w.get<Button>("bt_addjob").Text = "Cancel";
            Window.answer(delegate { w.click("bt_addjob_Click"); });
            // After a short wait, neither the encoder nor any process reading the input may
            // remain, and the video thread must end by itself.
            Thread.Sleep(300);
            Assert.Empty(Process.GetProcessesByName("EasyXviD-RawEnc"));
            Assert.False(running(input));
            Assert.True(Window.until(delegate { return !video.IsAlive; }, 60));
            Assert.Contains("Encoding Cancelled by the User", w.get<RichTextBox>("log").Text);
            Assert.Equal("Encoding Cancelled.", w.get<Label>("label_enc").Text);
        }
    }
}
