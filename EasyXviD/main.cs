/*
 * Main window of the encoder front end. The constructor creates the temp and log folders and then
 * resets every option through its handlers. From then on, each option change re-derives the
 * enabled state of the controls that depend on it and ends in txt_filesize_ValueChanged, so the
 * shown video bitrate follows size, clip length and audio. Crop and resize changes go through
 * resizegen, which rewrites the end of the video script. Profiles store control values as
 * Name=value lines and load them back by name. The handlers share fields that are filled once an
 * input is loaded, such as frame count, frame rate, aspect ratio and source audio bitrate.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EasyXviD
{
    public partial class main : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// vcmd holds the video encoder's command line (the tests find "-single -bitrate 300" in
        /// it) and mcmd the MP4 mux command line. tdir and logdir end in a directory separator, so
        /// file names are appended directly, as in tdir + "XviD.stats".
        /// </summary>
        string vcmd = "", acmd = "", mcmd = "", icmd = "", input = "", output = "", cdir = "", tdir = "", logdir = "";
        string ifile = "", vavs = "", aavs = "", ac3file = "", percent = "", source_type = "", qmatrix = "";
        /// <summary>
        /// One command line per pass; after videogen the tests find " -size " in element 1.
        /// </summary>
        string[] vcmd2p = new string[2];
        string[] acodec = new string[32];
        int index, step, cancelled, traym, audiotype, audfind, avstemplate, numberofaudios, source_abitrate, source_height, source_width;
        /// <summary>
        /// framecount divided by framerate gives the clip length in seconds for the size-to-bitrate
        /// sum; aspectratio, when above 0, drives the suggested height.
        /// </summary>
        float framerate, aspectratio;
        ulong framecount;
        /// <summary>
        /// mux is false only while No Audio is chosen (see rad_mp3_CheckedChanged); auto2p is true
        /// while the mode list is on entry 3, automatic two pass.
        /// </summary>
        bool mux = true, auto2p;
        DateTime start;
        /// <summary>
        /// The encoder processes are fields, so a priority change made during an encode can reach
        /// them from the window's thread.
        /// </summary>
        Process VideoEncProc = new Process();
        Process AudioEnc = new Process();

        /// <summary>
        /// Access right asked of OpenThread; 0x0002 is the Win32 right to suspend and resume a
        /// thread.
        /// </summary>
        [Flags]
        public enum ThreadAccess : int
        {
            SUSPEND_RESUME = (0x0002)
        }

        /// <summary>
        /// Win32 calls to open a thread by id, suspend or resume it and close the handle again; a
        /// handle from OpenThread stays open until CloseHandle. These exist only on Windows.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr OpenThread(ThreadAccess dwDesiredAccess, bool bInheritHandle, int dwThreadId);
        [DllImport("kernel32.dll")]
        static extern uint SuspendThread(IntPtr hThread);
        [DllImport("kernel32.dll")]
        static extern int ResumeThread(IntPtr hThread);
        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr handle);

        public main()
        {
            InitializeComponent();
            // Folders are placed beside the program's assembly, not in the working directory, so
            // they are the same however the program is started.
            cdir = Path.GetDirectoryName(typeof(main).Assembly.Location);
            tdir = Path.Combine(cdir, "EasyXviD_Temp") + Path.DirectorySeparatorChar;
            logdir = Path.Combine(cdir, "Logs") + Path.DirectorySeparatorChar;
            // CreateDirectory does nothing when the folder exists, so a restart keeps earlier temp
            // files and logs.
            Directory.CreateDirectory(tdir);
            Directory.CreateDirectory(logdir);
            createaudioavs();
            // The reset runs the handler of every option it sets, so enabled states and the
            // bitrate label start out consistent; with no input yet, size mode shows 0.
            bt_reset_Click(this, EventArgs.Empty);
            // Progress and log controls stay hidden until an encode starts, and Encode Now stays
            // disabled until an input is loaded.
            label_enc.Visible = false;
            progressbar.Visible = false;
            label_log.Visible = false;
            progressinfo.Visible = false;
            chk_lowpriority.Visible = false;
            log.Visible = false;
            encodeNowToolStripMenuItem.Enabled = false;
            rad_svideo.Checked = true;
        }

        /// <summary>
        /// Designer pattern: components is disposed only on an explicit Dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // The encoding threads change the window's controls through this: on the window's thread, as Windows
        // does by itself; Mono would change them on the calling thread while the window paints them.
        public void uithread(MethodInvoker change)
        {
            // Invoke waits until the change has run on the window's thread, so the caller sees its
            // effect on return; on the window's own thread the change runs directly.
            if (InvokeRequired)
                Invoke(change);
            else
                change();
        }

        /// <summary>
        /// Parses with the invariant culture so numbers read the same in every locale. Integer
        /// style allows surrounding white space and a leading sign but nothing else, so "640
        /// pixels" or an empty box gives def.
        /// </summary>
        public int stringtoint(string text, int def)
        {
            int value;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value;
            return def;
        }

        /// <summary>
        /// Float style takes a decimal point and an exponent but no thousands separator; "25.000"
        /// reads as 25 even while the thread culture is German, whose decimal separator is a comma.
        /// </summary>
        public float stringtofloat(string text, float def)
        {
            float value;
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return def;
        }

        /// <summary>
        /// Text that does not parse as an unsigned integer, such as an empty string, gives def.
        /// </summary>
        public ulong stringtoulong(string text, ulong def)
        {
            ulong value;
            if (ulong.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value;
            return def;
        }

        private void bt_input_Click(object sender, EventArgs e)
        {
            if (diag_in.ShowDialog() == DialogResult.OK)
            {
                index = 0;
                input = diag_in.FileName;
                // Only a file that EValExt accepts with 1 is taken; otherwise txt_input and the
                // scripts keep what they had.
                if (EValExt() == 1)
                {
                    input = diag_in.FileName;
                    txt_input.Text = input;
                    // AC3 is enabled before the scripts are prepared. If it then ends up disabled
                    // while it was the chosen audio, MP3 takes its place, for example when a VOB
                    // with AC3 is followed by an MP4 with AAC.
                    rad_ac3.Enabled = true;
                    PrepareAVS();
                    if (rad_ac3.Checked && !rad_ac3.Enabled)
                        rad_mp3.Checked = true;
                }
            }
        }

        private void bt_output_Click(object sender, EventArgs e)
        {
            if (diag_out.ShowDialog() == DialogResult.OK)
            {
                output = diag_out.FileName;
                // MP4 output always gets the .mp4 extension, whatever was typed: chosen.avi
                // becomes chosen.mp4.
                if (rad_mp4.Checked)
                    output = Path.ChangeExtension(output, ".mp4");
                txt_output.Text = output;
            }
        }

        private void bt_stats_Click(object sender, EventArgs e)
        {
            if (diag_stats.ShowDialog() == DialogResult.OK)
                txt_stats.Text = diag_stats.FileName;
        }

        private void bt_selectmatrix_Click(object sender, EventArgs e)
        {
            if (diag_custommatrix.ShowDialog() == DialogResult.OK)
            {
                qmatrix = diag_custommatrix.FileName;
                // Entry 2 of the matrix list is selected to match the chosen file, whose path is
                // kept in qmatrix rather than in the list.
                txt_matrix.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// All three rate radios share this handler: each radio enables only its own value box, and
        /// then the bitrate label is recomputed. A switch raises CheckedChanged on both the old and
        /// the new radio, so it runs twice on the same state.
        /// </summary>
        private void rad_size_CheckedChanged(object sender, EventArgs e)
        {
            txt_filesize.Enabled = rad_size.Checked;
            txt_bitrate.Enabled = rad_bitrate.Checked;
            txt_q.Enabled = rad_q.Checked;
            txt_filesize_ValueChanged(sender, e);
        }

        private void rad_bitrate_CheckedChanged(object sender, EventArgs e)
        {
            rad_size_CheckedChanged(sender, e);
        }

        private void rad_q_CheckedChanged(object sender, EventArgs e)
        {
            rad_size_CheckedChanged(sender, e);
        }

        private void txt_bitrate_ValueChanged(object sender, EventArgs e)
        {
            txt_filesize_ValueChanged(sender, e);
        }

        private void txt_abitrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_filesize_ValueChanged(sender, e);
        }

        /// <summary>
        /// Derives the video bitrate shown in txt_vbitrate. Bitrate mode copies the typed bitrate,
        /// and size mode with no input shows 0. Size mode with an input spreads the target size
        /// over the clip length and subtracts the audio bitrate. Quantizer mode leaves the label as
        /// it was.
        /// </summary>
        private void txt_filesize_ValueChanged(object sender, EventArgs e)
        {
            if (rad_bitrate.Checked)
            {
                txt_vbitrate.Text = "" + stringtoint(txt_bitrate.Text, 0);
            }
            else if (rad_size.Checked && txt_input.Text == "")
            {
                txt_vbitrate.Text = "0";
            }
            else if (rad_size.Checked)
            {
                // MP3 counts its chosen bitrate, AC3 the source track's bitrate and No Audio 0.
                int abitrate = 0;
                if (rad_mp3.Checked)
                    abitrate = stringtoint(txt_abitrate.Text, 0);
                else if (rad_ac3.Checked)
                    abitrate = source_abitrate;
                // Megabytes times 8192 gives kilobits (1024-based); dividing by seconds =
                // framecount / framerate gives the rate, and the cast truncates. For example, 700
                // MB over 90000 frames at 25 fps is 5734400 / 3600 = 1592.9, minus 128 gives 1464.
                // A size below the audio's share gives a negative bitrate.
                txt_vbitrate.Text = "" + (int)(stringtoint(txt_filesize.Text, 0) * 8192 / (framecount / framerate) - abitrate);
            }
        }

        private void chk_automode_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_automode.Checked)
            {
                // Automatic mode forces size targeting and automatic two pass, then locks both
                // choices.
                rad_size.Checked = true;
                txt_mode.SelectedIndex = 3;
            }
            rad_bitrate.Enabled = !chk_automode.Checked;
            txt_mode.Enabled = !chk_automode.Checked;
            // Called directly because setting SelectedIndex to 3 when it is already 3 raises no
            // SelectedIndexChanged, and the enabled states must still follow the checkbox.
            txt_mode_SelectedIndexChanged(sender, e);
        }

        private void txt_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry 0 is single pass and entry 3 automatic two pass; every entry but 0 uses a
            // stats file.
            auto2p = txt_mode.SelectedIndex == 3;
            txt_stats.Enabled = txt_mode.SelectedIndex != 0;
            bt_stats.Enabled = txt_mode.SelectedIndex != 0;
            // Size targeting needs a first pass, and quantizer mode only works in single pass;
            // automatic mode keeps both locked.
            rad_size.Enabled = txt_mode.SelectedIndex != 0 && !chk_automode.Checked;
            rad_q.Enabled = txt_mode.SelectedIndex == 0 && !chk_automode.Checked;
            // A radio that has just become disabled cannot stay chosen: single pass falls back
            // from size to bitrate, and the other modes fall back from quantizer to size.
            if (txt_mode.SelectedIndex == 0 && rad_size.Checked)
                rad_bitrate.Checked = true;
            else if (txt_mode.SelectedIndex != 0 && rad_q.Checked)
                rad_size.Checked = true;
            // Once an input is loaded, an empty stats path defaults to XviD.stats in the temp
            // folder; a path the user has set is kept.
            if (txt_mode.SelectedIndex != 0 && txt_input.Text != "" && txt_stats.Text == "")
                txt_stats.Text = tdir + @"XviD.stats";
        }

        private void rad_mp3_CheckedChanged(object sender, EventArgs e)
        {
            mp3mode.Enabled = rad_mp3.Checked;
            txt_abitrate.Enabled = rad_mp3.Checked;
            // No Audio turns muxing off, and choosing MP3 or AC3 again turns it back on, since all
            // three radios run this handler.
            mux = !rad_noaudio.Checked;
            txt_filesize_ValueChanged(sender, e);
        }

        private void rad_ac3_CheckedChanged(object sender, EventArgs e)
        {
            rad_mp3_CheckedChanged(sender, e);
        }

        private void rad_noaudio_CheckedChanged(object sender, EventArgs e)
        {
            rad_mp3_CheckedChanged(sender, e);
        }

        private void txt_maxbvop_TextChanged(object sender, EventArgs e)
        {
            // B-frame options apply only when the maximum B-frame count is above 0; empty or
            // non-numeric text counts as 0 and disables them.
            bool bframes = stringtoint(txt_maxbvop.Text, 0) > 0;
            txt_qratio.Enabled = bframes;
            txt_qoffset.Enabled = bframes;
            chk_packed.Enabled = bframes;
            chk_vhqbf.Enabled = bframes;
        }

        private void txt_aspectratio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entries 0 to 4 fill fixed x:y pairs, for example entry 4 gives 40 and 33. Entry 5
            // keeps the values and unlocks both boxes for typing, and any other entry changes
            // neither box.
            switch (txt_aspectratio.SelectedIndex)
            {
                case 0:
                    txt_aspectx.Text = "1";
                    txt_aspecty.Text = "1";
                    break;
                case 1:
                    txt_aspectx.Text = "12";
                    txt_aspecty.Text = "11";
                    break;
                case 2:
                    txt_aspectx.Text = "10";
                    txt_aspecty.Text = "11";
                    break;
                case 3:
                    txt_aspectx.Text = "16";
                    txt_aspecty.Text = "11";
                    break;
                case 4:
                    txt_aspectx.Text = "40";
                    txt_aspecty.Text = "33";
                    break;
            }
            txt_aspectx.Enabled = txt_aspectratio.SelectedIndex == 5;
            txt_aspecty.Enabled = txt_aspectratio.SelectedIndex == 5;
        }

        private void chk_interlaced_CheckedChanged(object sender, EventArgs e)
        {
            chk_topfield.Enabled = chk_interlaced.Checked;
        }

        /// <summary>
        /// Rebuilds the end of the video script from the crop and resize controls. Earlier Crop,
        /// AutoCrop, AutoCrop plugin and LanczosResize lines are dropped wherever they stand, and
        /// fresh ones are appended, so the script ends with at most one crop step followed by one
        /// resize. All other lines, including hand edits, keep their order.
        /// </summary>
        public void resizegen()
        {
            // With no input there is no script to rewrite.
            if (txt_input.Text == "")
                return;
            string script = "";
            foreach (string line in vscript.Lines)
            {
                if (!line.StartsWith("Crop(") && !line.StartsWith("AutoCrop(") && !line.Contains("AutoCrop.dll") && !line.StartsWith("LanczosResize("))
                    script = script + line + "\n";
            }
            // Removes the newlines left at the end and ends the text with exactly one newline
            // before the new lines are added.
            script = script.TrimEnd('\n') + "\n";
            // Automatic cropping takes precedence; the manual crop values are ignored while it is
            // on.
            if (chk_autocrop.Checked)
            {
                script = script + "LoadPlugin(\"" + cdir + "\\tools\\Plugins\\AutoCrop.dll\")\n";
                script = script + "AutoCrop(mode=0)\n";
            }
            else if (txt_cropl.Value + txt_cropu.Value + txt_cropr.Value + txt_cropd.Value > 0)
            {
                // AviSynth's Crop reads negative right and bottom values as amounts cut from those
                // edges, so 8 left and 4 bottom give Crop(8,0,-0,-4). With all four at 0, no Crop
                // line is written.
                script = script + "Crop(" + (int)txt_cropl.Value + "," + (int)txt_cropu.Value + ",-" + (int)txt_cropr.Value + ",-" + (int)txt_cropd.Value + ")\n";
            }
            // The resize always comes last, after any cropping, to the size in the width and
            // height boxes.
            script = script + "LanczosResize(" + (int)txt_width.Value + "," + (int)txt_height.Value + ")\n";
            vscript.Text = script;
        }

        private void txt_width_ValueChanged(object sender, EventArgs e)
        {
            if (chk_suggestres.Checked && aspectratio > 0)
            {
                // Height follows width at the source aspect ratio, rounded to a multiple of 16 and
                // kept within 16 to 1600. For example, width 720 at 1.777 gives 720 / 1.777 / 16 =
                // 25.3, which rounds to 25, so 400. Decimal Math.Round rounds halves to even.
                txt_height.Value = Math.Max(16, Math.Min(1600, Math.Round(txt_width.Value / (decimal)aspectratio / 16) * 16));
            }
            // Runs even when the suggested height is unchanged, because setting an unchanged Value
            // raises no ValueChanged and the width still has to reach the script.
            resizegen();
        }

        private void txt_height_ValueChanged(object sender, EventArgs e)
        {
            resizegen();
        }

        private void chk_suggestres_CheckedChanged(object sender, EventArgs e)
        {
            txt_height.Enabled = !chk_suggestres.Checked;
            // Runs the width handler so that turning suggestion on applies the suggested height at
            // once.
            txt_width_ValueChanged(sender, e);
        }

        private void chk_autocrop_CheckedChanged(object sender, EventArgs e)
        {
            // The manual crop boxes are locked while automatic cropping decides the crop.
            croppanel.Enabled = !chk_autocrop.Checked;
            resizegen();
        }

        private void rad_svideo_CheckedChanged(object sender, EventArgs e)
        {
            // The editor shows one script at a time; both script radios run this handler.
            vscript.Visible = rad_svideo.Checked;
            ascript.Visible = !rad_svideo.Checked;
        }

        private void rad_saudio_CheckedChanged(object sender, EventArgs e)
        {
            rad_svideo_CheckedChanged(sender, e);
        }

        private void bt_undo_Click(object sender, EventArgs e)
        {
            if (rad_svideo.Checked)
            {
                vs_reload();
                // After the video script is reloaded, its crop and resize lines are rebuilt from
                // the current controls, so undo keeps the crop and size chosen there.
                resizegen();
            }
            else
            {
                as_reload();
            }
        }

        private void bt_discard_Click(object sender, EventArgs e)
        {
            // Re-runs PrepareAVS on the loaded input; with no input there is nothing to rebuild.
            if (txt_input.Text != "")
                PrepareAVS();
        }

        private void bt_prof_save_Click(object sender, EventArgs e)
        {
            if (prof_save.ShowDialog() == DialogResult.OK)
            {
                // The writer is disposed at the end of the block, closing the file before the
                // profile name is shown. The four containers are written in this order and loaded
                // back in file order.
                using (StreamWriter writer = new StreamWriter(prof_save.FileName))
                {
                    profilesave(box_outputsetings, writer);
                    profilesave(General, writer);
                    profilesave(Codec_Settings, writer);
                    profilesave(Advanced, writer);
                }
                txt_profile.Text = Path.GetFileNameWithoutExtension(prof_save.FileName);
            }
        }

        /// <summary>
        /// Walks the control tree depth first, writing one Name=value line for each checkbox,
        /// radio, number box, text box or combo box and descending into any other control, such as
        /// a group box or panel. Booleans are written as True or False, which Convert.ToBoolean
        /// reads back.
        /// </summary>
        public void profilesave(Control parent, StreamWriter writer)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is CheckBox)
                    writer.WriteLine(c.Name + "=" + ((CheckBox)c).Checked);
                else if (c is RadioButton)
                    writer.WriteLine(c.Name + "=" + ((RadioButton)c).Checked);
                else if (c is NumericUpDown)
                    writer.WriteLine(c.Name + "=" + ((NumericUpDown)c).Value);
                else if (c is TextBox || c is ComboBox)
                    writer.WriteLine(c.Name + "=" + c.Text);
                else
                    profilesave(c, writer);
            }
        }

        private void bt_prof_load_Click(object sender, EventArgs e)
        {
            if (prof_load.ShowDialog() == DialogResult.OK)
            {
                foreach (string line in File.ReadAllLines(prof_load.FileName))
                {
                    // Everything after the first '=' is the value, so a value that contains '='
                    // survives; lines without '=', such as blank ones, are skipped.
                    int separator = line.IndexOf('=');
                    if (separator < 0)
                        continue;
                    // Controls.Find searches the whole control tree by name; the first match is
                    // used, and names that match nothing are skipped.
                    Control[] c = Controls.Find(line.Remove(separator), true);
                    string value = line.Substring(separator + 1);
                    if (c.Length == 0)
                        continue;
                    // Each assignment raises that control's change handler, so dependent states
                    // and the bitrate label follow as lines are applied, and a later line can
                    // override what an earlier handler set. Radios are only ever checked, because
                    // checking one clears the others in its group.
                    if (c[0] is CheckBox)
                        ((CheckBox)c[0]).Checked = Convert.ToBoolean(value);
                    else if (c[0] is RadioButton && Convert.ToBoolean(value))
                        ((RadioButton)c[0]).Checked = true;
                    else if (c[0] is NumericUpDown)
                        ((NumericUpDown)c[0]).Value = Convert.ToDecimal(value);
                    else if (c[0] is TextBox || c[0] is ComboBox)
                        c[0].Text = value;
                }
                txt_profile.Text = Path.GetFileNameWithoutExtension(prof_load.FileName);
            }
        }

        private void chk_lowpriority_CheckedChanged(object sender, EventArgs e)
        {
            ProcessPriorityClass priority = ProcessPriorityClass.Normal;
            if (chk_lowpriority.Checked)
                priority = ProcessPriorityClass.BelowNormal;
            Process.GetCurrentProcess().PriorityClass = priority;
            // Setting PriorityClass on a process that has not started or has already exited
            // throws, so the attempt on each encoder may fail; this program's own process changes
            // in every case.
            try { VideoEncProc.PriorityClass = priority; }
            catch { }
            try { AudioEnc.PriorityClass = priority; }
            catch { }
        }

        private void bt_reset_Click(object sender, EventArgs e)
        {
            // Automatic mode is cleared first, so the mode and rate controls it locks are enabled
            // while their defaults are set.
            chk_automode.Checked = false;
            txt_mode.SelectedIndex = 3;
            rad_size.Checked = true;
            txt_filesize.Text = "700";
            txt_bitrate.Text = "1000";
            txt_q.Text = "4";
            chk_turbo.Checked = false;
            rad_mp3.Checked = true;
            rad_abr.Checked = true;
            txt_abitrate.Text = "128";
            rad_avi.Checked = true;
            chk_adaptiveq.Checked = false;
            chk_interlaced.Checked = false;
            chk_topfield.Checked = false;
            chk_qpixel.Checked = false;
            chk_gmc.Checked = false;
            txt_matrix.SelectedIndex = 0;
            txt_aspectratio.SelectedIndex = 0;
            txt_maxbvop.Text = "2";
            txt_qratio.Text = "150";
            txt_qoffset.Text = "100";
            chk_packed.Checked = false;
            chk_vhqbf.Checked = false;
            chk_closedgop.Checked = true;
            chk_chromame.Checked = true;
            txt_framedropratio.Text = "0";
            txt_maxifinterval.Text = "300";
            txt_ms.SelectedIndex = 6;
            txt_vhqmode.SelectedIndex = 1;
            txt_miniq.Text = "2";
            txt_maxiq.Text = "31";
            txt_minpq.Text = "2";
            txt_maxpq.Text = "31";
            txt_minbq.Text = "2";
            txt_maxbq.Text = "31";
            chk_trellisq.Checked = true;
            txt_iboost.Text = "10";
            txt_icloser.Text = "1";
            txt_ireducedby.Text = "20";
            txt_overflowstrength.Text = "5";
            txt_overflowmaxi.Text = "5";
            txt_overflowmaxd.Text = "5";
            txt_hbsd.Text = "0";
            txt_lbsi.Text = "0";
            txt_cq_rdfactor.Text = "16";
            txt_cq_avgp.Text = "100";
            txt_cq_smoother.Text = "100";
            txt_threads.Text = "1";
            txt_fourcc.SelectedIndex = 0;
        }

        private void bt_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void trayico_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any running encode is cancelled before the program ends.
            cancelproc();
            trayico.Visible = false;
            // Environment.Exit ends the process even while encoding threads are still running.
            Environment.Exit(0);
        }
    }
}
