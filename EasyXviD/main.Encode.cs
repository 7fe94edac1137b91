/*
 * Runs the main form's encode pipeline. The Encode button saves the edited video and audio
 * AviSynth scripts and hands off to indexvideo. After that, encode() moves through stages chosen
 * by the shared step field: 0 starts audio encoding, 1 starts video encoding and 2 marks a cancel.
 * The bt_encode caption also acts as state: "Encode Now", "Pause", "Resume", "Back" and "Encoding"
 * decide what a click or an encode() call does. bgthread probes the input with MediaInfo and
 * writes per-file scripts, and postmediagen loads them back into the editors. External tools run
 * as child processes that the progress loops read and that pause, resume and cancel find by
 * process name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using MediaInfoLib;

namespace EasyXviD
{
    public partial class main : System.Windows.Forms.Form
    {
        private void bt_encode_Click(object sender, EventArgs e)
        {
			// A negative bitrate is only challenged when the caption reads Encode Now, so Pause,
			// Resume and Back clicks skip this prompt. Answering No returns before any script is
			// written.
			if (Convert.ToInt32(txt_vbitrate.Text) < 0 && bt_encode.Text == "Encode Now")
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("Entered Bitrate or Target Size is not Possible.\n  Are you sure you want to Continue? ", "EasyXviD Warning", MessageBoxButtons.YesNo);
                if (result == DialogResult.No) { return; }
            }
            // Matrix choice 2 needs qmatrix filled by the Select Matrix button. While it is still
            // empty the encode is refused outright, with no Yes/No choice.
            if (txt_matrix.SelectedIndex == 2 && qmatrix == "")
            {
                System.Windows.Forms.MessageBox.Show("You have Selected Custom Matrix under Codec Settings\nBut no Custom Matrix has yet been selected. Please use the 'Select Matrix' button. ", "EasyXviD Error");
                return;
            }

            if (txt_input.Text != "")
            {
                // Only a start caption reaches the setup path. Pause, Resume and Back go to
                // encode(), which dispatches on that same caption.
                if (bt_encode.Text != "Pause" && bt_encode.Text != "Resume" && bt_encode.Text != "Back")

                {
                    try
                    {
                        // Clears the counter that cancelproc increments, so AudioEncode's
                        // cancelled == 0 checks pass for this run.
                        cancelled = 0;
                        // Lowers the priority of the first process named EasyXviD that is found.
                        // encode() later sets it again from the low priority checkbox.
                        Process[] processes = System.Diagnostics.Process.GetProcessesByName("EasyXviD"); //Process priority
                        processes[0].PriorityClass = ProcessPriorityClass.BelowNormal;

                        // audiogen runs first. The editor contents are then saved, so any hand
                        // edits in vscript and ascript are what the tools read.
                        audiogen();
                        StreamWriter s_writer = new StreamWriter(vavs);
                        s_writer.Write(vscript.Text);
                        s_writer.Close();
                        // For index 1 inputs the audio script is a shared template under
                        // tools\video\dgindex, chosen by whether the first audio track is exactly
                        // "AC3". The editor text overwrites that template file. Other inputs write
                        // to the per-file aavs that bgthread set.
                        if (index == 1)
                        {
                            if (acodec[0] == "AC3")
                            {
                                aavs = cdir + "//tools//video//dgindex//EasyXviD-AC3Audio.avs";
                            }
                            else
                            {
                                aavs = cdir + "//tools//video//dgindex//EasyXviD-Audio.avs";
                            }
                            StreamWriter sa_writer = new StreamWriter(aavs);
                            sa_writer.Write(ascript.Text);
                            sa_writer.Close();
                        }
                        else
                        {
                            StreamWriter sa_writer = new StreamWriter(aavs);
                            sa_writer.Write(ascript.Text);
                            sa_writer.Close();
                        }
                        // Swaps the settings panels for the progress view. The Back branch of
                        // encode() undoes each of these changes.
                        box_files.Visible = false;
                        box_outputsetings.Visible = false;
                        box_options.Visible = false;
                        bt_jobcenter.Visible = false;
                        bt_reset.Visible = false;
                        label_enc.Visible = true;
                        progressbar.Visible = true;
                        label_log.Visible = true;
                        progressinfo.Visible = true;
                        chk_lowpriority.Visible = true;
                        log.Visible = true;
                        label_log.Refresh();
                        label_enc.Refresh();
                        progressbar.Refresh();
                        log.Refresh();
                        // The menu item and the Add Job button are relabelled so the same controls
                        // act as Pause and Cancel while the encode runs.
                        encodeNowToolStripMenuItem.Text = "Pause";
                        bt_addjob.Text = "Cancel";
                        log.Text = System.DateTime.Now + " - Started Encoding.. \n";
                        // start is the time TimeCount subtracts from, so it must be set before the
                        // timer thread starts.
                        start = DateTime.Now;
                        // The timer thread keeps running until bt_encode reads Back, which Cancel
                        // in bt_addjob_Click sets.
                        Thread TimeThread = new Thread(TimeCount);
                        TimeThread.Priority = ThreadPriority.BelowNormal;
                        TimeThread.Start();
                        // indexvideo continues the pipeline from here, with both scripts now on
                        // disk.
                        indexvideo();
                    }
                    catch (System.Exception error)
                    {
                        // Any failure during setup is shown as the full exception text, and the UI
                        // stays in whatever state it had reached.
                        System.Windows.Forms.MessageBox.Show("" + error);
                    }

                }
                else
                {

                    // Pause, Resume and Back clicks go straight to encode(), which reads
                    // bt_encode.Text to pick the action.
                    encode();
                    return;

                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please Input a file to Encode", "EasyXviD Error");
            }
        }



        private void bt_addjob_Click(object sender, EventArgs e)
        {
            // Add Job only acts as a cancel while its caption reads Cancel; any other caption does
            // nothing here.
            if (bt_addjob.Text == "Cancel")
            {
                // Setting Back first ends the TimeCount loop. It also makes the next bt_encode
                // click run the reset branch of encode().
                bt_encode.Text = "Back";
                try
                {
                    // Reset to 0 so that after cancelproc increments it the counter is 1, which
                    // AudioEncode reads as cancelled.
                    cancelled = 0;
                    Thread cancelthread = new Thread(cancelproc);
                    cancelthread.IsBackground = false;
                    log.Text = log.Text + "\n" + System.DateTime.Now + " - Cancelling.... Please Wait.";
                    // The log and the MediaInfo report are saved to Log.txt in logdir before any
                    // tool is killed. The file therefore ends at the Cancelling line.
                    using (StreamWriter writer = new StreamWriter(logdir + "Log.txt"))
                    {
                        writer.Write(log.Text);
                        writer.WriteLine("");
                        writer.Write(inputinfo.Text);
                    }
                    // Join blocks this click handler until cancelproc has gone through every tool
                    // name. Only then is the cancelled message logged and the balloon shown.
                    cancelthread.Start();
                    cancelthread.Join();
                    log.Text = log.Text + "\n" + System.DateTime.Now + " - Encoding Cancelled by the User"; 
                    trayico.ShowBalloonTip(5000, "EasyXviD", "Encoding Processes Cancelled", ToolTipIcon.Info);
                    this.Text = "EasyXviD";
                }
                catch
                {
                }

            }

        }

        /// <summary>
        /// Each mouse move over the tray icon starts a new thread that refreshes the tooltip text
        /// through trayicoinfo.
        /// </summary>
        private void trayico_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                Thread trayicoinfothread = new Thread(trayicoinfo);
                trayicoinfothread.Start();
            }
            catch
            {
            }

        }

        private void minimizeToTrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // traym tracks tray state: 0 means the window is shown, and 1 means it is hidden
                // from both screen and taskbar. The menu caption flips to match.
                if (traym == 0)
                {
                    minimizeToTrayToolStripMenuItem.Text = "Restore From Tray";
                    traym = 1;
                    this.ShowInTaskbar = false;
                    this.Hide();
                }
                else
                {
                    minimizeToTrayToolStripMenuItem.Text = "Minimize To Tray";
                    traym = 0; this.Show(); this.ShowInTaskbar = true;
                }
            }
            catch
            {
            }
        }

        private void encodeNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu item shares the button handler, so it follows the same caption-driven
                // state.
                bt_encode_Click(sender, e);
            }
            catch
            {
            }
        }



        private void rad_avi_CheckedChanged(object sender, EventArgs e)
        {
            if (txt_output.Text != "")
            {
                // Only the extension is replaced, e.g. movie.mp4 becomes movie.avi, and the output
                // field is synced to the textbox. With an empty textbox nothing changes.
                txt_output.Text = Path.ChangeExtension(txt_output.Text, ".avi");
                output = txt_output.Text;
            }
        }

        private void rad_mp4_CheckedChanged(object sender, EventArgs e)
        {
            if (txt_output.Text != "")
            {
                txt_output.Text = Path.ChangeExtension(txt_output.Text, ".mp4");
                output = txt_output.Text;
            }
        }

        /// <summary>
        /// Maps the input extension to index. 1 is for MPEG-1/2 stream types, whose video script
        /// reads a -XviD.d2v index. 2 is for types opened directly. Tests use EndsWith without a
        /// dot, so order matters: movie.m2ts is caught by the "ts" test first, which gives 1 either
        /// way.
        /// </summary>
        public int EValExt()
        {
            // This lowercases the input field itself, so later EndsWith checks in bgthread and
            // as_reload also see the lowercase path.
            input = input.ToLower();
            if (input.EndsWith("avi"))
                index = 2;

            else if (input.EndsWith("d2v"))
                index = 2;

            //MPEG 1-2 Types
            else if (input.EndsWith("vob"))
                index = 1;

            else if (input.EndsWith("dat"))
                index = 1;

            else if (input.EndsWith("mp4"))
                index = 2;

            else if (input.EndsWith("mpg"))
                index = 1;

            else if (input.EndsWith("mpeg"))
                index = 1;

            else if (input.EndsWith("m1v"))
                index = 1;

            else if (input.EndsWith("m2v"))
                index = 1;

            else if (input.EndsWith("mpv"))
                index = 1;

            else if (input.EndsWith("tp"))
                index = 1;

            else if (input.EndsWith("ts"))
                index = 1;

            else if (input.EndsWith("trp"))
                index = 1;

            else if (input.EndsWith("m2ts"))
                index = 1;

            else if (input.EndsWith("pva"))
                index = 1;

            else if (input.EndsWith("vro"))
                index = 1;

            else if (input.EndsWith("divx"))
                index = 2;

            else if (input.EndsWith("wmv"))
                index = 2;

            else if (input.EndsWith("asf"))
                index = 2;
            else if (input.EndsWith("rm"))
                index = 2;

            else if (input.EndsWith("rmvb"))
                index = 2;

            else if (input.EndsWith("mov"))
                index = 2;

            else if (input.EndsWith("mkv"))
                index = 2;

            else if (input.EndsWith("ogm"))
                index = 2;

            else
            {
                // An unknown extension only shows a message; index is not assigned in this branch.
                System.Windows.Forms.MessageBox.Show("Invalid File Format.\nPlease Input a Valid File Format", "EasyXviD Error Notification");
            }

            // Returns 0 only when index is still 0, otherwise 1.
            if (index == 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Rebuilds the video editor from the vavs file, ending every line with \n whatever line
        /// endings the file had. Nothing happens when input is empty.
        /// </summary>
        public void vs_reload()
        {
            if (input != "")
            {
                vscript.Clear();
                String line;
                using (StreamReader reader = new StreamReader(vavs))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        vscript.Text = vscript.Text + (line + "\n");
                    }
                }
            }
        }

        /// <summary>
        /// Does the same reload for the audio editor from aavs, except that a missing or unreadable
        /// file is reported in a message box instead of thrown.
        /// </summary>
        public void as_reload()
        {
            if (input != "")
            {
                ascript.Clear();
                try
                {
                    String line;
                    using (StreamReader reader = new StreamReader(aavs))
                    {
                        while ((line = reader.ReadLine()) != null)
                        {

                            ascript.Text = ascript.Text + (line + "\n");
                        }
                    }
                }
                catch (System.Exception error)
                {
                    // For D2V inputs bgthread points aavs at an .avs named after the D2V and never
                    // writes it, so this message explains how to supply that file.
                    if (input.EndsWith("d2v"))
                    {
                        string p = "It seems like you have a D2V Input\n";
                        p += "In that case if you haven't actually given the original input file through EasyXviD\n";
                        p += "This Error is likely to appear.\n";
                        p += "Solution : Create an AVS file for audio in the same folder as D2V file(..\\EasyXviD_Temp) with the same name as the D2V\n";
                        p += "\nOr The Best Solution is to Load the Original File in EasyXviD..\n";
                        p += "Then fire it up in EasyXviD.Things shold work well then.";
                        System.Windows.Forms.MessageBox.Show("Audio Script File Not Found.\n" + p, "EasyXviD Error Notification");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Audio Script File Not Found.\n" + error, "EasyXviD Error Notification");
                    }
                }

            }
        }
        /// <summary>
        /// Writes the two shared audio templates used for index 1 inputs: one decodes AC3 through
        /// NicAudio and normalizes, the other uses DirectShow. Both hold the literal token __aud__
        /// where a source path would go.
        /// </summary>
        public void createaudioavs()
        {
            using (StreamWriter writer = new StreamWriter(cdir + "//tools//video//dgindex//EasyXviD-AC3Audio.avs"))
            {
                writer.WriteLine("LoadPlugin(\"" + cdir + "\\tools\\plugins\\NicAudio.dll\")");
                writer.WriteLine("NicAC3Source(\"__aud__\",2).Normalize()");
            }
            using (StreamWriter writer = new StreamWriter(cdir + "//tools//video//dgindex//EasyXviD-Audio.avs"))
            {
                writer.WriteLine("DirectShowSource(\"__aud__\",audio=true)");
            }
        }    
		
        /// <summary>
        /// Runs bgthread on its own thread but joins it at once. The caller therefore waits for
        /// probing and script writing before postmediagen loads the results into the form. Failures
        /// are swallowed.
        /// </summary>
        public void PrepareAVS()
        {
            try
            {
                Thread bgthreadthr = new Thread(bgthread);
                bgthreadthr.Start();
                bgthreadthr.Join();
                postmediagen();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Probes the input with MediaInfo, stores stream facts in shared fields and writes the
        /// AviSynth scripts that vavs and aavs point to. Its choices depend on index and on the
        /// lowercased input, so EValExt must have run first.
        /// </summary>
        public void bgthread()
        {
            try
            {
                MediaInfo i = new MediaInfo();
                // "Internet No" keeps MediaInfo offline. "Complete" makes Inform() return the full
                // report that is shown in inputinfo and saved to Log.txt on cancel.
                i.Option("Internet", "No");
                i.Option("Complete");
                i.Open(txt_input.Text);
                audiotracks.Items.Clear();

                // Every audio track's codec is stored in acodec, but only the first track is
                // listed in audiotracks and has its bitrate read.
                numberofaudios = i.Count_Get(StreamKind.Audio);
                for (int loop1 = 0; loop1 < numberofaudios; loop1++)
                {
                    acodec[loop1] = i.Get(StreamKind.Audio, (uint)loop1, "Codec");
                    if (loop1 == 0)
                    {
                        // MediaInfo gives bit rate in bits per second, so 448000 becomes 448 Kbps
                        // through integer division.
                        source_abitrate = (stringtoint(i.Get(StreamKind.Audio, (uint)loop1, "BitRate"), 0) / 1000);
                        audiotracks.Items.Add("Track " + (loop1 + 1) + " - " + acodec[loop1] + " - " + source_abitrate + " Kbps", true);
                        // For index 2 inputs an AC3 codec is stored with a trailing space. Later
                        // comparisons with exactly "AC3" then fail, so the AC3 template is not
                        // chosen for them. The list entry above was added before this change.
                        if (acodec[loop1] == "AC3" && index == 2) acodec[loop1] = "AC3 ";
                    }
                }

                // The AC3 output option stays available only for index 1 inputs whose first track
                // is exactly "AC3".
                if (acodec[0] != "AC3" || index == 2)
                {
                    rad_ac3.Enabled = false;
                }
                // Video facts come from the first video stream. framerate later sets the fps
                // written into DirectShowSource and decides whether Telecide and Decimate are
                // added.
                framerate = stringtofloat(i.Get(StreamKind.Video, 0, "FrameRate"), 25);
                aspectratio = stringtofloat(i.Get(StreamKind.Video, 0, "AspectRatio"), 1);
                framecount = stringtoulong(i.Get(StreamKind.Video, 0, "FrameCount"), 200000);
                source_height = (stringtoint(i.Get(StreamKind.Video, 0, "Height"), 400));
                source_width = (stringtoint(i.Get(StreamKind.Video, 0, "Width"), 640));
                // ifile names the per-file scripts and the -XviD.d2v index used below.
                ifile = (i.Get(StreamKind.General, 0, "FileName"));
                inputinfo.Text = i.Inform();
                // source_type is later compared with "Progressive" to choose the Telecide options.
                // Any other value, including empty, takes the non-progressive branch.
                source_type = i.Get(StreamKind.Video, 0, "Interlacement");
                i.Close();

                // Per-file script paths are built from tdir and the MediaInfo file name, so each
                // input gets its own -Video.avs and -Audio.avs.
                vavs = (tdir + ifile + "-Video.avs");
                aavs = (tdir + ifile + "-Audio.avs");
                if (index == 2)
                {
                    // A D2V input is opened with MPEG2Source through DGDecode rather than
                    // DirectShowSource.
                    if (input.EndsWith("d2v"))
                    {
                        using (StreamWriter writer = new StreamWriter(vavs))
                        {
                            writer.WriteLine("\nLoadPlugin(\"" + cdir + "\\tools\\Plugins\\DGDecode.dll\")");
                            writer.WriteLine("\nLoadPlugin(\"" + cdir + "\\tools\\Plugins\\RemoveGrainSSE2.dll\")");
                            writer.WriteLine("MPEG2Source(\"" + input + "\")");
                            writer.WriteLine("RemoveGrain(mode=2)");
                        }
                    }
                    else
                    {
                        using (StreamWriter writer = new StreamWriter(vavs))
                        {
                            // The frame rate is formatted with the invariant culture, so the
                            // script gets a dot, e.g. 23.976 rather than 23,976 under a
                            // comma-decimal locale.
                            writer.WriteLine("DirectShowSource(\"" + input + "\",fps=" + framerate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",audio=false)");
                            writer.WriteLine("\nLoadPlugin(\"" + cdir + "\\tools\\Plugins\\RemoveGrainSSE2.dll\")");
                            writer.WriteLine("ConvertToYV12()");
                            writer.WriteLine("RemoveGrain(mode=2)");
                        }
                    }
                    if (input.EndsWith("d2v"))
                    {
                        // For D2V no audio script is written. aavs points at an .avs named after
                        // the D2V in tdir that must already exist; as_reload reports it if
                        // missing.
                        aavs = (tdir + "\\" + ifile + ".avs");
                    }
                    else
                    {
                        using (StreamWriter writer = new StreamWriter(aavs))
                        {
                            writer.WriteLine("DirectShowSource(\"" + input + "\",fps=" + framerate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",audio=true)");
                        }
                    }
                }
                else
                {
                    // Index 1 inputs read the -XviD.d2v file in tdir, which must exist by the time
                    // the script is run. FunkyDeBlock is applied to every such source.
                    using (StreamWriter writer = new StreamWriter(vavs))
                    {
                        writer.WriteLine("\nLoadPlugin(\"" + cdir + "\\tools\\Plugins\\DGDecode.dll\")");
                        writer.WriteLine("\nImport(\"" + cdir + "\\tools\\Plugins\\FunkyDeblock.txt\")");
                        writer.WriteLine("\nLoadPlugin(\"" + cdir + "\\tools\\Plugins\\RemoveGrainSSE2.dll\")");
                        writer.WriteLine("MPEG2Source(\"" + tdir + ifile + "-XviD.d2v\")");
                        writer.WriteLine("\nFunkyDeBlock()");
                        // Above 25 fps the Decomb chain is added: 29.97 fps gets Telecide,
                        // Decimate and RemoveGrain, while 25 fps gets none of them. The
                        // progressive branch differs only by post=0 on Telecide.
                        if (source_type == "Progressive")
                        {
                            if (framerate > 25)
                            {
                                writer.WriteLine("\nLoadPlugin(\"" + cdir + "\\tools\\Plugins\\Decomb.dll\")");
                                writer.WriteLine("Telecide(post=0)");
                                writer.WriteLine("Decimate()");
                                writer.WriteLine("RemoveGrain(mode=2)");
                            }
                        }
                        else
                        {
                            if (framerate > 25)
                            {
                                writer.WriteLine("\nLoadPlugin(\"" + cdir + "\\tools\\Plugins\\Decomb.dll\")");
                                writer.WriteLine("Telecide()");
                                writer.WriteLine("Decimate()");
                                writer.WriteLine("RemoveGrain(mode=2)");
                            }
                        }

                    }
                    // avstemplate = 1 records that the AC3 template is in use. The listed MPEG
                    // extensions use the DirectShow template, and anything else gets its own
                    // DirectShowSource script in aavs.
                    if (acodec[0] == "AC3")
                    {
                        avstemplate = 1;
                        aavs = cdir + "//tools//video//dgindex//EasyXviD-AC3Audio.avs";
                    }
                    else if (input.EndsWith("vob") || input.EndsWith("mpeg") || input.EndsWith("mpg") || input.EndsWith("ts") || input.EndsWith("dat") || input.EndsWith("tp"))
                    {
                        aavs = cdir + "//tools//video//dgindex//EasyXviD-Audio.avs";
                    }
                    else
                    {
                        using (StreamWriter writer = new StreamWriter(aavs))
                        {
                            writer.WriteLine("DirectShowSource(\"" + input + "\",audio=true)");
                        }
                    }
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show("Exception Occurred : " + error);
            }
        }

        /// <summary>
        /// Loads both generated scripts into the editors and applies defaults for the new input.
        /// Any failure is swallowed, leaving the Encode menu item in its previous enabled state.
        /// </summary>
        public void postmediagen()
        {
            try
            {
                vs_reload();

                as_reload();
                // Modes other than the first get the XviD.stats path in tdir.
                if (txt_mode.SelectedIndex != 0)
                {
                    txt_stats.Text = tdir + @"XviD.stats";
                }

                txt_filesize.SelectedIndex = 1;
                // Widths above 640 up to 720 are capped, so 704 or 720 become 640. Any other
                // width, such as 1280 or 480, is kept as is.
                if (source_width > 640 && source_width <= 720)
                {
                    txt_width.Value = 640;
                }
                else
                {
                    txt_width.Value = source_width;
                }

                // Called directly so the width handler runs even when Value already had this value
                // and ValueChanged did not fire.
                txt_width_ValueChanged(this, EventArgs.Empty);
                encodeNowToolStripMenuItem.Enabled = true;

            }

            catch
            {

            }
        }

        /// <summary>
        /// Runs on its own thread from bt_addjob_Click. It increments cancelled and sets step to 2,
        /// which keeps encode() out of its step 0 and step 1 branches. It then kills every running
        /// process under each tool name; a kill that throws is ignored and the next is tried.
        /// </summary>
        public void cancelproc()
        {
            try
            {
                bt_addjob.Enabled = false;
                cancelled++;
                step = 2;
                // A name with no running process yields an empty array, and the Length check skips
                // it.
                Process[] tools = System.Diagnostics.Process.GetProcessesByName("AudioHost");
                if (tools.Length > 0)
                    foreach (Process p in tools)
                    {
                        try { p.Kill(); } catch { }
                    }

                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-DGIndex");
                if (tools.Length > 0)
                    foreach (Process p in tools)
                    {
                        try { p.Kill(); } catch { }
                    }

                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-RawEnc");
                if (tools.Length > 0)
                    foreach (Process p in tools)
                    { try { p.Kill(); } catch { } }

                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-VDub");
                if (tools.Length > 0)
                    foreach (Process p in tools)
                    {
                        try { p.Kill(); } catch { }
                    }

                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-MP4Box");
                if (tools.Length > 0)
                    foreach (Process p in tools)
                    {
                        try { p.Kill(); } catch { }
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks the tooltip text from the button caption and the shared percent string. For
        /// example, percent "42 %" gives "Current Encode : 42 % Completed", while an empty or
        /// single-space percent falls back to the generic in-progress text.
        /// </summary>
        public void trayicoinfo()
        {
            uithread(delegate
            {
                if (bt_encode.Text == "Encode Now" || bt_encode.Text == "Back")
                    trayico.Text = "EasyXviD - No Encodes in Progress";
                else if (bt_encode.Text == "Resume")
                    trayico.Text = "EasyXviD - Encode Paused";
                else if (percent == "" || percent == " ")
                    trayico.Text = "EasyXviD - Encode in Progress";
                else
                    trayico.Text = "EasyXviD - Current Encode : " + percent + " Completed";
            });
        }

        /// <summary>
        /// Refreshes the elapsed time about once a second until Cancel sets the caption to Back.
        /// Parts are not zero padded, so 3725 seconds shows as 1:2:5.
        /// </summary>
        public void TimeCount()
        {
            while (bt_encode.Text != "Back")
            {
                System.DateTime endt = System.DateTime.Now;
                System.TimeSpan td = endt - start;
                uithread(delegate { progressinfo.Text = "Time Elapsed : " + td.Hours + ":" + td.Minutes + ":" + td.Seconds; });
                Thread.Sleep(1000);
            }

        }

        /// <summary>
        /// Advances or controls the pipeline from step and bt_encode.Text, tested in this order:
        /// step 1 starts video encoding, Pause suspends the tools, Resume resumes them, step 0
        /// starts audio encoding, and Back resets the form.
        /// </summary>
        public void encode()
        {
            Process[] processes = System.Diagnostics.Process.GetProcessesByName("EasyXviD");

            // Re-applies priority from the checkbox on every call, replacing the BelowNormal set
            // when the encode started.
            if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked)
                processes[0].PriorityClass = ProcessPriorityClass.BelowNormal;
            else
                processes[0].PriorityClass = ProcessPriorityClass.Normal;

            if (step == 1)
            {
                // videoenc runs on a background thread at lowest priority, so it does not keep the
                // process alive after the form closes.
                Thread VideoEncThr = new Thread(videoenc);
                VideoEncThr.IsBackground = true;
                VideoEncThr.Priority = ThreadPriority.Lowest;
                VideoEncThr.Start();
            }
            else if (bt_encode.Text == "Pause")
            {
                // Captions flip first, so the next click takes the Resume branch.
                this.bt_encode.Text = "Resume";
                encodeNowToolStripMenuItem.Text = "Resume";
                // Pausing suspends every thread of the first AudioHost, EasyXviD-DGIndex and
                // EasyXviD-RawEnc process found, through Win32 OpenThread and SuspendThread. Each
                // thread handle is closed in finally even if suspending throws.
                Process[] tools = System.Diagnostics.Process.GetProcessesByName("AudioHost");
                if (tools.Length > 0)
                {
                    Process process = tools[0];
                    foreach (ProcessThread entry in process.Threads)
                    {
                        IntPtr pOpenThread = IntPtr.Zero;
                        try
                        {
                            pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, entry.Id);
                            SuspendThread(pOpenThread);
                        }
                        finally
                        {
                            if (pOpenThread != IntPtr.Zero)
                            {
                                CloseHandle(pOpenThread);
                            }
                        }
                    }
                }
                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-DGIndex");
                if (tools.Length > 0)
                {
                    Process process = tools[0];
                    foreach (ProcessThread entry in process.Threads)
                    {
                        IntPtr pOpenThread = IntPtr.Zero;
                        try
                        {
                            pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, entry.Id);
                            SuspendThread(pOpenThread);
                        }
                        finally
                        {
                            if (pOpenThread != IntPtr.Zero)
                            {
                                CloseHandle(pOpenThread);
                            }
                        }
                    }
                }
                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-RawEnc");
                if (tools.Length > 0)
                {
                    Process process = tools[0];
                    foreach (ProcessThread entry in process.Threads)
                    {
                        IntPtr pOpenThread = IntPtr.Zero;
                        try
                        {
                            pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, entry.Id);
                            SuspendThread(pOpenThread);
                        }
                        finally
                        {
                            if (pOpenThread != IntPtr.Zero)
                            {
                                CloseHandle(pOpenThread);
                            }
                        }
                    }
                }
            }
            else if (bt_encode.Text == "Resume")
            {
                // Mirrors the Pause branch with ResumeThread. Win32 keeps a suspend count per
                // thread, so one Resume undoes one Pause.
                this.bt_encode.Text = "Pause";
                encodeNowToolStripMenuItem.Text = "Pause";
                Process[] tools = System.Diagnostics.Process.GetProcessesByName("AudioHost");
                if (tools.Length > 0)
                {
                    Process process = tools[0];
                    foreach (ProcessThread entry in process.Threads)
                    {
                        IntPtr pOpenThread = IntPtr.Zero;
                        try
                        {
                            pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, entry.Id);
                            ResumeThread(pOpenThread);
                        }
                        finally
                        {
                            if (pOpenThread != IntPtr.Zero)
                            {
                                CloseHandle(pOpenThread);
                            }
                        }
                    }
                }
                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-DGIndex");
                if (tools.Length > 0)
                {
                    Process process = tools[0];
                    foreach (ProcessThread entry in process.Threads)
                    {
                        IntPtr pOpenThread = IntPtr.Zero;
                        try
                        {
                            pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, entry.Id);
                            ResumeThread(pOpenThread);
                        }
                        finally
                        {
                            if (pOpenThread != IntPtr.Zero)
                            {
                                CloseHandle(pOpenThread);
                            }
                        }
                    }
                }
                tools = System.Diagnostics.Process.GetProcessesByName("EasyXviD-RawEnc");
                if (tools.Length > 0)
                {
                    Process process = tools[0];
                    foreach (ProcessThread entry in process.Threads)
                    {
                        IntPtr pOpenThread = IntPtr.Zero;
                        try
                        {
                            pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, entry.Id);
                            ResumeThread(pOpenThread);
                        }
                        finally
                        {
                            if (pOpenThread != IntPtr.Zero)
                            {
                                CloseHandle(pOpenThread);
                            }
                        }
                    }
                }
            }
            else if (step == 0)
            {
                // Starts audio encoding. The caption is set through uithread because encode() is
                // also called from worker threads such as AudioEncode and rundgindex.
                Thread AudioEncThr = new Thread(AudioEncode);
                AudioEncThr.IsBackground = true;
                uithread(delegate
                {
                    this.bt_encode.Text = "Pause";
                    encodeNowToolStripMenuItem.Text = "Pause";
                });
                AudioEncThr.Priority = ThreadPriority.Lowest;
                AudioEncThr.Start();
            }
            else if (bt_encode.Text == "Back")
            {
                // Back restores the pre-encode layout and sets step to 0, so the next Encode Now
                // starts again from audio.
                try
                {
                    this.bt_encode.Text = "Encode Now";
                    encodeNowToolStripMenuItem.Text = "Encode Now";
                    bt_addjob.Enabled = true;
                    box_files.Visible = true;
                    box_outputsetings.Visible = true;
                    box_options.Visible = true;
                    bt_jobcenter.Visible = true;
                    bt_reset.Visible = true;
                    label_enc.Visible = false;
                    label_enc.Text = "Starting..";
                    progressbar.Visible = false;
                    label_log.Visible = false;
                    progressbar.Value = 0;
                    progressinfo.Visible = false;
                    progressinfo.Text = "";
                    this.Text = "EasyXviD";
                    chk_lowpriority.Visible = false;
                    log.Visible = false;
                    bt_addjob.Text = "Add Job";
                    log.Text = "";
                    step = 0;
                }
                catch (System.Exception error)
                {
                    System.Windows.Forms.MessageBox.Show("" + error, "EasyXviD Error");
                }
                try
                {
                    // bgthread runs again to re-probe the input and rewrite its scripts, joined so
                    // the reset is complete before encode() returns.
                    Thread bgthreadthr = new Thread(bgthread);
                    bgthreadthr.Start();
                    bgthreadthr.Join();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the audio command acmd through cmd.exe with redirected streams and waits on
        /// audioprogress until it ends. Unless cancelled, it then sets step to 1 and calls encode()
        /// to start video. AudioEnc is a shared Process field that audioprogress reads.
        /// </summary>
        public void AudioEncode()
        {

            percent = "";
            AudioEnc.StartInfo.FileName = "cmd.exe";
            AudioEnc.StartInfo.RedirectStandardOutput = true;
            AudioEnc.StartInfo.RedirectStandardInput = true;
            AudioEnc.StartInfo.RedirectStandardError = true;
            AudioEnc.StartInfo.CreateNoWindow = true;
            AudioEnc.StartInfo.UseShellExecute = false;
            AudioEnc.Start();
            if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked)
                AudioEnc.PriorityClass = ProcessPriorityClass.BelowNormal;
            AudioEnc.StandardInput.AutoFlush = true;
            // Closing standard input after the single command line lets cmd.exe exit once acmd
            // finishes, which ends audioprogress's HasExited loop.
            AudioEnc.StandardInput.WriteLine(acmd);
            AudioEnc.StandardInput.Close();
            try
            {
                // cancelled is tested twice because Cancel can arrive while audioprogress is
                // running. The second test decides between starting video and showing the
                // cancelled state.
                if (cancelled == 0)
                {
                    uithread(delegate
                    {
                        if (rad_mp3.Checked)
                            log.Text = log.Text + System.DateTime.Now + " - Encoding Audio... \n";
                        progressbar.Value = 0;
                    });
                    Thread audioprogressthr = new Thread(audioprogress);
                    audioprogressthr.IsBackground = true;
                    audioprogressthr.Start();
                    audioprogressthr.Join();
                }
                if (cancelled == 0)
                {
                    try
                    {
                        uithread(delegate
                        {
                            this.Text = "EasyXviD";
                            progressbar.Value = 100;
                            percent = "";
                            if (rad_mp3.Checked)
                            {
                                label_enc.Text = "Audio Encoding Completed.";
                                log.Text = log.Text + "\n" + System.DateTime.Now + " - Audio Encoding Completed.";
                            }
                        });
                        // step must be 1 before encode() is called so that it takes the video
                        // branch.
                        step = 1;
                        encode();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    uithread(delegate
                    {
                        progressbar.Value = 0;
                        label_enc.Text = "Encoding Cancelled.";
                    });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the audio encoder's stderr line by line while it runs. Lines with % that don't
        /// mention LAME are progress: " 45.7%" trims to 45.7 and the bar gets 45. Other lines are
        /// appended to the log. A progress line that does not parse throws into the outer catch,
        /// which ends monitoring.
        /// </summary>
        public void audioprogress()
        {
            try
            {
                while (AudioEnc.HasExited == false)
                {
                    string hari = AudioEnc.StandardError.ReadLine();
                    if (hari != null)
                    {
                        if (hari.Contains("%") && !hari.Contains("LAME"))
                        {
                            hari = hari.Trim();
                            hari = hari.Trim('%');
                            int bri = (int)Convert.ToDouble(hari);
                            uithread(delegate
                            {
                                progressbar.Value = bri;
                                label_enc.Text = "Encoding. Please Wait .. " + bri + " % Completed";
                                this.Text = "EasyXviD - " + bri + " % (Audio)";
                            });
                            // percent is stored with " %" appended, which is the form trayicoinfo
                            // shows.
                            percent = bri + " %";
                        }
                        else
                        {
                            try { uithread(delegate { log.Text = log.Text + "\n" + hari; }); }
                            catch { }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the same loop for the video encoder. Lines without % go to the log. Otherwise the
        /// four characters after the first "(" are the value: "( 45%..." gives " 45%", trimmed to "
        /// 45" and shown as 45.
        /// </summary>
        public void videoprogress()
        {
            try
            {
                while (VideoEncProc.HasExited == false)
                {
                    string hari = VideoEncProc.StandardError.ReadLine();
                    hari.Trim();
                    if (hari.Contains("%") == false)
                        uithread(delegate { log.Text = log.Text + "\n" + hari; });
                    else
                    {
                        percent = hari.Substring((hari.IndexOf("(") + 1), 4);
                        percent = percent.Trim('%');
                        uithread(delegate
                        {
                            label_enc.Text = "Encoding. Please Wait .. " + percent + "% Completed";
                            progressbar.Value = System.Convert.ToInt32(percent);
                            this.Text = "EasyXviD - " + percent + " % (Video)";
                        });
                        percent += " %";
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs DGIndex with the icmd arguments in a visible window and blocks this thread until it
        /// exits. It then logs completion and calls encode(), which dispatches on step.
        /// </summary>
        public void rundgindex()
        {
            Process DGindex = new Process();
            DGindex.StartInfo.FileName = cdir + "\\tools\\video\\dgindex\\EasyXviD-DGIndex.exe";
            DGindex.StartInfo.CreateNoWindow = false;
            DGindex.StartInfo.UseShellExecute = false;
            DGindex.StartInfo.Arguments = icmd;
            // The caption becomes Pause while indexing, so a click reaches encode()'s Pause
            // branch, which suspends EasyXviD-DGIndex.
            uithread(delegate { bt_encode.Text = "Pause"; });
            DGindex.Start();
            if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked)
                DGindex.PriorityClass = ProcessPriorityClass.BelowNormal;
            try
            {
                uithread(delegate { log.Text = log.Text + System.DateTime.Now + " - Indexing using DGIndex.. \n"; });
                DGindex.WaitForExit();
                uithread(delegate
                {
                    log.Text = log.Text + System.DateTime.Now + " - Indexing Completed.. \n";
                    bt_encode.Text = "Encoding";
                });
                encode();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show("" + error);
            }
        }
    }
}
