/*
 * Drives the main window through the Window helper, which reads and sets the form's fields and
 * controls and calls its methods by name. Each test loads a generated clip or none, changes
 * options the way a user would and checks the state the handlers leave behind. The tests cover
 * start-up defaults, input analysis and scripts, error boxes, the size-to-bitrate sum, mode and
 * audio rules, tray hiding, the codec switches, crop and resize lines, script undo, profiles,
 * reset, priority and culture-independent parsing.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void Start_OpensOnTheDefaults()
    {
        using (Window w = new Window())
        {
            w.form.Show();
            Application.DoEvents();
            Assert.False(w.get<Label>("label_enc").Visible);
            Assert.False(w.get<RichTextBox>("log").Visible);
            Assert.True(w.get<GroupBox>("box_options").Visible);
            // The script tab is selected so that the editors' Visible reflects their own setting
            // rather than a hidden parent tab.
            w.get<TabControl>("Options").SelectedIndex = 4;
            Assert.True(w.get<RichTextBox>("vscript").Visible);
            Assert.False(w.get<RichTextBox>("ascript").Visible);
            Assert.False(w.get<ToolStripMenuItem>("encodeNowToolStripMenuItem").Enabled);
            Assert.Equal("Automatic Two Pass", w.get<ComboBox>("txt_mode").Text);
            Assert.True(w.get<RadioButton>("rad_size").Checked);
            // With no input loaded, size mode shows 0 kbps.
            Assert.Equal("0", w.get<Label>("txt_vbitrate").Text);
            string cdir = w.get<string>("cdir");
            Assert.True(File.Exists(cdir + "/tools/video/dgindex/EasyXviD-Audio.avs"));
            Assert.True(Directory.Exists(w.get<string>("tdir")) && Directory.Exists(w.get<string>("logdir")));
            w.form.Hide();
        }
    }

    [Fact]
    public void InputSelect_AnalysesTheFileAndWritesBothScripts()
    {
        using (Window w = new Window())
        {
            string clip = Window.clip();
            w.load(clip);
            Assert.Equal(clip, w.get<Label>("txt_input").Text);
            // The input's first audio track is listed with its codec and bitrate, its analysis
            // shows the video format, and the video script ends with a resize to the source's own
            // 320x480.
            Assert.Equal("Track 1 - MPA1L3 - 64 Kbps", w.get<CheckedListBox>("audiotracks").Items[0]);
            Assert.Contains("MPEG-4 Visual", w.get<RichTextBox>("inputinfo").Text);
            Assert.StartsWith("DirectShowSource(\"" + clip + "\",fps=25,", w.get<RichTextBox>("vscript").Text);
            Assert.EndsWith("LanczosResize(320,480)\n", w.get<RichTextBox>("vscript").Text);
            Assert.Contains("audio=true", w.get<RichTextBox>("ascript").Text);
            Assert.Equal(w.get<string>("tdir") + "XviD.stats", w.get<TextBox>("txt_stats").Text);
            Assert.True(w.get<ToolStripMenuItem>("encodeNowToolStripMenuItem").Enabled);
        }
    }

    [Fact]
    public void Mistakes_AreToldAndChangeNothing()
    {
        using (Window w = new Window())
        {
            string text = Path.Combine(Window.media, "notes.txt");
            File.WriteAllText(text, "not a video");
            // A text file is refused with the error box, and nothing about the input changes.
            Assert.Contains("EasyXviD Error Notification", w.load(text));
            Assert.Equal("", w.get<Label>("txt_input").Text);
            Assert.Equal("", w.get<RichTextBox>("vscript").Text);
            // Encode Now without an input gives an error and leaves the button's text alone.
            Assert.Contains("EasyXviD Error", Window.answer(delegate { w.click("bt_encode_Click"); }));
            Assert.Equal("Encode Now", w.get<Button>("bt_encode").Text);
        }
    }

    [Fact]
    public void OutputSelect_FollowsTheContainer()
    {
        using (Window w = new Window())
        {
            w.get<RadioButton>("rad_mp4").Checked = true;
            w.get<SaveFileDialog>("diag_out").FileName = Path.Combine(Window.media, "chosen.avi");
            Window.answer(delegate { w.click("bt_output_Click"); });
            Assert.Equal(Path.Combine(Window.media, "chosen.mp4"), w.get<Label>("txt_output").Text);
            w.get<RadioButton>("rad_avi").Checked = true;
            Assert.Equal(Path.Combine(Window.media, "chosen.avi"), w.get<string>("output"));
        }
    }

    [Fact]
    public void VideoBitrate_FollowsSizeDurationAndAudio()
    {
        using (Window w = new Window())
        {
            w.load(Window.clip());
            // Clip length in seconds, as txt_filesize_ValueChanged computes it.
            double seconds = w.get<ulong>("framecount") / w.get<float>("framerate");
            w.get<ComboBox>("txt_filesize").Text = "1";
            // 1 MB is 8192 kilobits spread over the clip, minus the default 128 kbps MP3; then
            // minus 64 after the audio bitrate changes, and minus nothing with No Audio.
            Assert.Equal("" + (int)(8192 / seconds - 128), w.get<Label>("txt_vbitrate").Text);
            w.get<ComboBox>("txt_abitrate").Text = "64";
            Assert.Equal("" + (int)(8192 / seconds - 64), w.get<Label>("txt_vbitrate").Text);
            w.get<RadioButton>("rad_noaudio").Checked = true;
            Assert.Equal("" + (int)(8192 / seconds), w.get<Label>("txt_vbitrate").Text);
            w.get<ComboBox>("txt_filesize").Text = "0";
            // A 0 MB target leaves no room for video, so the bitrate is 0 or below.
            Assert.True(Convert.ToInt32(w.get<Label>("txt_vbitrate").Text) <= 0);
            w.get<ComboBox>("txt_filesize").Text = "";
            w.get<TextBox>("txt_maxbvop").Text = "";
            // With empty size and B-frame boxes, videogen still writes a -size option and
            // -max_bframes 0 into the second pass's command line.
            w.call("videogen");
            Assert.Contains(" -size ", w.get<string[]>("vcmd2p")[1]);
            Assert.Contains(" -max_bframes 0 -", w.get<string[]>("vcmd2p")[1]);
            w.get<RadioButton>("rad_mp3").Checked = true;
            // Once MP3 is chosen again, the empty size reads as 0 and the 128 kbps audio drives
            // the bitrate below 0.
            Assert.True(Convert.ToInt32(w.get<Label>("txt_vbitrate").Text) < 0);
            w.get<RadioButton>("rad_bitrate").Checked = true;
            w.get<TextBox>("txt_bitrate").Text = "777";
            Assert.Equal("777", w.get<Label>("txt_vbitrate").Text);
            Assert.True(w.get<TextBox>("txt_bitrate").Enabled);
            Assert.False(w.get<ComboBox>("txt_filesize").Enabled);
            Assert.False(w.get<TextBox>("txt_q").Enabled);
        }
    }

    [Fact]
    public void Modes_OfferOnlyWhatTheirPassesUse()
    {
        using (Window w = new Window())
        {
            ComboBox mode = w.get<ComboBox>("txt_mode");
            // Single pass allows no size target and no stats file, so the chosen size target falls
            // back to bitrate.
            mode.SelectedIndex = 0;
            Assert.False(w.get<RadioButton>("rad_size").Enabled);
            Assert.True(w.get<RadioButton>("rad_bitrate").Checked);
            Assert.False(w.get<TextBox>("txt_stats").Enabled);
            w.get<RadioButton>("rad_q").Checked = true;
            // Multi-pass allows no quantizer mode, so quantizer falls back to size, and the stats
            // controls unlock.
            mode.SelectedIndex = 1;
            Assert.False(w.get<RadioButton>("rad_q").Enabled);
            Assert.True(w.get<RadioButton>("rad_size").Checked);
            Assert.True(w.get<Button>("bt_stats").Enabled);
            // Automatic mode forces entry 3 and locks the mode list and both rate radios; clearing
            // it unlocks them again.
            w.get<CheckBox>("chk_automode").Checked = true;
            Assert.Equal(3, mode.SelectedIndex);
            Assert.False(mode.Enabled);
            Assert.False(w.get<RadioButton>("rad_bitrate").Enabled);
            Assert.False(w.get<RadioButton>("rad_size").Enabled);
            w.get<CheckBox>("chk_automode").Checked = false;
            Assert.True(mode.Enabled && w.get<RadioButton>("rad_size").Enabled);
        }
    }

    [Fact]
    public void Audio_Mp3OptionsOnlyWithMp3_AndMuxComesBackAfterNoAudio()
    {
        using (Window w = new Window())
        {
            w.get<RadioButton>("rad_noaudio").Checked = true;
            // audiogen is run so mux can be read after an audio step with No Audio chosen.
            w.call("audiogen");
            Assert.False(w.get<bool>("mux"));
            Assert.False(w.get<GroupBox>("mp3mode").Enabled);
            Assert.False(w.get<ComboBox>("txt_abitrate").Enabled);
            w.get<RadioButton>("rad_mp3").Checked = true;
            Assert.True(w.get<bool>("mux"));
            Assert.True(w.get<GroupBox>("mp3mode").Enabled);
        }
    }

    [Fact]
    public void Ac3_GivesWayToMp3WhenTheNextInputHasNone()
    {
        using (Window w = new Window())
        {
            // A VOB with an AC3 track enables AC3; a following MP4 with AAC disables it and moves
            // the choice to MP3.
            w.load(Window.make("ac3.vob", "-t 2 -c:v mpeg2video -c:a ac3 -f vob"));
            Assert.True(w.get<RadioButton>("rad_ac3").Enabled);
            w.get<RadioButton>("rad_ac3").Checked = true;
            w.load(Window.make("aac.mp4", "-t 2 -c:v mpeg4 -c:a aac"));
            Assert.False(w.get<RadioButton>("rad_ac3").Enabled);
            Assert.True(w.get<RadioButton>("rad_mp3").Checked);
        }
    }

    // The window's frames on the X display that are mapped, by xdotool.
    static int onscreen()
    {
        // xdotool prints one window id per line; empty entries are dropped, so no match counts as
        // 0.
        return Window.run("xdotool", "search --onlyvisible --name \"^EasyXviD$\"").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
    }

    [Fact]
    public void MinimizeToTray_HidesTheWindowAndRestoreShowsIt()
    {
        using (Window w = new Window())
        {
            w.form.Show();
            // Mapping and unmapping on the X display happen after the call returns, so each state
            // is awaited for up to 5 seconds.
            Assert.True(Window.until(delegate { return onscreen() == 1; }, 5));
            w.click("minimizeToTrayToolStripMenuItem_Click");
            Assert.True(Window.until(delegate { return onscreen() == 0; }, 5));
            Assert.Equal("Restore From Tray", w.get<ToolStripMenuItem>("minimizeToTrayToolStripMenuItem").Text);
            w.click("minimizeToTrayToolStripMenuItem_Click");
            Assert.True(Window.until(delegate { return onscreen() == 1; }, 5));
            w.form.Hide();
        }
    }

    [Fact]
    public void CodecSettings_FollowTheirSwitches()
    {
        using (Window w = new Window())
        {
            // Maximum B-frames 0 locks the B-frame options, and 1 unlocks them.
            w.get<TextBox>("txt_maxbvop").Text = "0";
            Assert.False(w.get<TextBox>("txt_qratio").Enabled);
            Assert.False(w.get<CheckBox>("chk_vhqbf").Enabled);
            w.get<TextBox>("txt_maxbvop").Text = "1";
            Assert.True(w.get<CheckBox>("chk_packed").Enabled);
            ComboBox aspect = w.get<ComboBox>("txt_aspectratio");
            // Aspect preset 4 fills 40:33 and keeps the boxes locked; entry 5 unlocks them for
            // typing.
            aspect.SelectedIndex = 4;
            Assert.Equal("40:33", w.get<TextBox>("txt_aspectx").Text + ":" + w.get<TextBox>("txt_aspecty").Text);
            Assert.False(w.get<TextBox>("txt_aspectx").Enabled);
            aspect.SelectedIndex = 5;
            Assert.True(w.get<TextBox>("txt_aspecty").Enabled);
            w.get<CheckBox>("chk_interlaced").Checked = true;
            Assert.True(w.get<CheckBox>("chk_topfield").Enabled);
        }
    }

    [Fact]
    public void VideoScript_EndsWithCropAndResize()
    {
        using (Window w = new Window())
        {
            w.load(Window.clip());
            RichTextBox vscript = w.get<RichTextBox>("vscript");
            w.get<NumericUpDown>("txt_cropl").Value = 8;
            w.get<NumericUpDown>("txt_cropd").Value = 4;
            w.get<NumericUpDown>("txt_width").Value = 256;
            // Cropping 8 left and 4 bottom at width 256 leaves the height at 480 while suggestion
            // is off.
            Assert.EndsWith("RemoveGrain(mode=2)\nCrop(8,0,-0,-4)\nLanczosResize(256,480)\n", vscript.Text);
            w.get<CheckBox>("chk_autocrop").Checked = true;
            Assert.False(w.get<Panel>("croppanel").Enabled);
            // Automatic cropping replaces the manual crop line with the plugin load and the
            // AutoCrop call.
            Assert.DoesNotContain("Crop(8", vscript.Text);
            Assert.Contains("tools\\Plugins\\AutoCrop.dll\")\nAutoCrop(", vscript.Text);
            w.get<CheckBox>("chk_suggestres").Checked = true;
            // 192 is 12 × 16, so the clip's aspect ratio makes 256 / aspectratio / 16 round to 12.
            Assert.Equal(192, w.get<NumericUpDown>("txt_height").Value);
            Assert.False(w.get<NumericUpDown>("txt_height").Enabled);
            Assert.EndsWith("LanczosResize(256,192)\n", vscript.Text);
        }
    }

    [Fact]
    public void ScriptEditor_UndoAndDiscardGoBackToTheFiles()
    {
        using (Window w = new Window())
        {
            w.load(Window.clip());
            RichTextBox vscript = w.get<RichTextBox>("vscript");
            string fresh = vscript.Text;
            vscript.Text = "Version()\n";
            // Undo brings back the script as it was loaded; for the audio script, the audio=true
            // source line returns.
            w.click("bt_undo_Click");
            Assert.Equal(fresh, vscript.Text);
            w.get<RadioButton>("rad_saudio").Checked = true;
            RichTextBox ascript = w.get<RichTextBox>("ascript");
            ascript.Text = "Version()\n";
            w.click("bt_undo_Click");
            Assert.Contains("audio=true", ascript.Text);
            // Discard rebuilds from the input, not from the script file on disk, so editing that
            // file changes nothing.
            File.WriteAllText(w.get<string>("vavs"), "Version()\n");
            w.click("bt_discard_Click");
            Assert.Equal(fresh, vscript.Text);
        }
    }

    [Fact]
    public void Profile_SavedOptionsLoadBack()
    {
        using (Window w = new Window())
        {
            string profile = Path.Combine(Window.media, "Mine.easyx");
            File.Delete(profile);
            // Single pass at 900 with CBR, quarter pixel and no B-frames are saved, the options
            // are reset, and all are expected back after loading.
            w.get<ComboBox>("txt_mode").SelectedIndex = 0;
            w.get<TextBox>("txt_bitrate").Text = "900";
            w.get<RadioButton>("rad_cbr").Checked = true;
            w.get<CheckBox>("chk_qpixel").Checked = true;
            w.get<TextBox>("txt_maxbvop").Text = "0";
            w.get<TextBox>("txt_iboost").Text = "25";
            w.get<SaveFileDialog>("prof_save").FileName = profile;
            Window.answer(delegate { w.click("bt_prof_save_Click"); });
            w.click("bt_reset_Click");
            // A blank line at the end checks that lines without '=' are skipped.
            File.AppendAllText(profile, "\n");
            w.get<OpenFileDialog>("prof_load").FileName = profile;
            Window.answer(delegate { w.click("bt_prof_load_Click"); });
            Assert.Equal("Single Pass", w.get<ComboBox>("txt_mode").Text);
            // The bitrate label shows 900 because loading the values runs the same handlers as
            // typing them.
            Assert.Equal("900", w.get<Label>("txt_vbitrate").Text);
            Assert.True(w.get<RadioButton>("rad_cbr").Checked);
            Assert.True(w.get<CheckBox>("chk_qpixel").Checked);
            Assert.False(w.get<TextBox>("txt_qratio").Enabled);
            Assert.Equal("25", w.get<TextBox>("txt_iboost").Text);
            Assert.Equal("Mine", w.get<ComboBox>("txt_profile").Text);
        }
    }

    [Fact]
    public void Reset_LeavesNoBoxEmpty()
    {
        using (Window w = new Window())
        {
            w.get<TextBox>("txt_maxbvop").Text = "";
            w.get<TextBox>("txt_cq_smoother").Text = "";
            w.get<ComboBox>("txt_ms").SelectedIndex = 0;
            w.get<CheckBox>("chk_trellisq").Checked = false;
            w.click("bt_reset_Click");
            Assert.Equal("2", w.get<TextBox>("txt_maxbvop").Text);
            Assert.Equal("100", w.get<TextBox>("txt_cq_smoother").Text);
            Assert.Equal(6, w.get<ComboBox>("txt_ms").SelectedIndex);
            Assert.True(w.get<CheckBox>("chk_trellisq").Checked);
            // Every text and combo box in the group boxes of both tabs must hold a value after the
            // reset.
            foreach (string page in new string[] { "Codec_Settings", "Advanced" })
                foreach (Control box in w.get<TabPage>(page).Controls[0].Controls)
                    foreach (Control c in box.Controls)
                        if (c is TextBox || c is ComboBox)
                            Assert.NotEqual("", c.Text);
        }
    }

    [Fact]
    public void LowPriority_MovesThisProcessAtOnce()
    {
        using (Window w = new Window())
        {
            // The priority of this process changes as soon as the box is checked or cleared,
            // without an encode running.
            w.get<CheckBox>("chk_lowpriority").Checked = true;
            Assert.Equal(ProcessPriorityClass.BelowNormal, Process.GetCurrentProcess().PriorityClass);
            w.get<CheckBox>("chk_lowpriority").Checked = false;
            Assert.Equal(ProcessPriorityClass.Normal, Process.GetCurrentProcess().PriorityClass);
        }
    }

    [Fact]
    public void MediaInfoNumbers_ReadTheSameInEveryCulture()
    {
        using (Window w = new Window())
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes a comma as the decimal separator, so a culture-bound parse or
            // format would turn 29.97 fps into something else.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                w.load(Window.make("ntsc.avi", "-t 2 -r 30000/1001 -c:v mpeg4 -c:a libmp3lame"));
                // The frame rate goes into both scripts with a point, as AviSynth reads it.
                Assert.StartsWith("DirectShowSource(\"" + w.get<string>("input") + "\",fps=29.97,audio=false)", w.get<RichTextBox>("vscript").Text);
                Assert.Contains(",fps=29.97,audio=true)", w.get<RichTextBox>("ascript").Text);
                Assert.Equal(25f, w.call("stringtofloat", "25.000", 1f));
                Assert.Equal(4049, w.call("stringtoint", "4049", 0));
                Assert.Equal(200000UL, w.call("stringtoulong", "", 200000UL));
                // Text with a trailing word does not parse, so the default comes back.
                Assert.Equal(640, w.call("stringtoint", "640 pixels", 640));
            }
            finally
            {
                // The thread and default cultures are restored even when a check fails, so later
                // tests run in the original culture.
                Thread.CurrentThread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }
    }
}
