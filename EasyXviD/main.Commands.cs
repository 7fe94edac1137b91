/*
 * Builds the command lines and scripts for the external video encoder, audio pipeline, indexer and
 * muxer, then runs the encode. videoenc calls MuxGen, which writes a VirtualDub script or the
 * MP4Box argument string mcmd. It then calls videogen, which works out the target size and fills
 * vcmd, or vcmd2p for automatic two-pass. Each command line is piped into a hidden cmd.exe, and
 * the method blocks on a videoprogress thread until that pass ends, then muxes. The methods share
 * state through fields: cancelled, percent, mux, auto2p, ac3file, and audfind and audiotype, which
 * audiogen sets. indexvideo either starts rundgindex on its own thread or calls encode directly.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;
using MediaInfoLib;

namespace EasyXviD
{
	public partial class main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the whole encode and mux sequence and reports through the log, the progress bar and
		/// the tray icon; control updates go through uithread. Any exception in the steps ends in
		/// the catch block below.
		/// </summary>
		public void videoenc()
		{
			// MuxGen must run before videogen: it sets ac3file, which videogen reads to size the
			// audio, and it writes Mux.vcf and mcmd for the mux step.
			MuxGen();
			videogen();
			step = 2;
			try {
				percent = "";
				// auto2p is read only after videogen has run, because videogen sets it when the
				// mode list is on automatic two-pass.
				if (!auto2p) {
					if (cancelled == 0) {
						// Commandline.txt is overwritten on each run and keeps only the latest
						// command line.
						using (StreamWriter writer = new StreamWriter(logdir + "Commandline.txt")) {
							writer.WriteLine("Single/First Only/Second Only Pass Command Line: ");
							writer.Write(vcmd);
						}
						// The encoder command is written to cmd.exe's standard input rather than
						// passed as arguments. Redirecting any stream needs UseShellExecute set to
						// false.
						VideoEncProc.StartInfo.FileName = "cmd.exe";
						VideoEncProc.StartInfo.RedirectStandardOutput = true;
						VideoEncProc.StartInfo.RedirectStandardInput = true;
						VideoEncProc.StartInfo.RedirectStandardError = true;
						VideoEncProc.StartInfo.CreateNoWindow = true;
						VideoEncProc.StartInfo.UseShellExecute = false;
						uithread(delegate {
							log.Text = log.Text + "\n" + DateTime.Now + " - Video to XviD Encoding Started.\n";
							label_enc.Text = "Encoding. Please Wait .. 0 % Completed";
						});
						VideoEncProc.Start();
						if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked) {
							VideoEncProc.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
						}
						VideoEncProc.StandardInput.AutoFlush = true;
						VideoEncProc.StandardInput.WriteLine(vcmd);
						// Closing standard input leaves cmd.exe with nothing more to run, so it
						// exits once the encoder line finishes.
						VideoEncProc.StandardInput.Close();
						uithread(delegate { progressbar.Value = 0; });
						// videoprogress runs on its own thread, but Join blocks here until it
						// returns, so each pass finishes before the next step starts.
						System.Threading.Thread t1 = new System.Threading.Thread(videoprogress);
						t1.IsBackground = true;
						t1.Start();
						t1.Join();
						percent = "";
						uithread(delegate {
							Text = "EasyXviD";
							percent = "";
							progressbar.Value = 100;
							label_enc.Text = "Video Encoding Completed.";
							log.Text = log.Text + "\n" + DateTime.Now + " - XviD Encoding Completed.";
						});
						// Close frees the process handle so the same VideoEncProc object can be
						// started again for a later run.
						VideoEncProc.Close();
					}
					// cancelled is checked again after the encode, so a cancel during encoding
					// skips the mux and the output step.
					if (cancelled == 0) {
						// Mode index 1 is first-pass-only: videogen gives it no -avi output, so
						// there is nothing to mux.
						if (txt_mode.SelectedIndex != 1 && mux && cancelled == 0) {
							uithread(delegate { log.Text = log.Text + "\n" + DateTime.Now + " - Multiplexing Audio and Video.. Please Wait.."; });
							Process VideoMuxProc = new Process();
							// For AVI output, VirtualDub replays the Mux.vcf script written by
							// MuxGen. Otherwise MP4Box runs with mcmd.
							if (rad_avi.Checked) {
								VideoMuxProc.StartInfo.FileName = cdir + "\\tools\\VDub\\EasyXviD-VDub.exe";
								VideoMuxProc.StartInfo.Arguments = "/s\"" + tdir + "Mux.vcf\" /x";
							} else {
								VideoMuxProc.StartInfo.FileName = cdir + "\\tools\\EasyXviD-MP4Box.exe";
								VideoMuxProc.StartInfo.Arguments = mcmd;
							}
							VideoMuxProc.StartInfo.UseShellExecute = false;
							VideoMuxProc.StartInfo.CreateNoWindow = true;
							VideoMuxProc.Start();
							if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked) {
								VideoMuxProc.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
							}
							// The mux runs with no progress reporting; this thread waits until it
							// exits.
							VideoMuxProc.WaitForExit();
							VideoMuxProc.Close();
						}
						uithread(delegate {
							log.Text = log.Text + "\n" + DateTime.Now + " - All Encoding Processes Completed. ";
							log.Text = log.Text + "\n - - - ";
							if (mux) {
								log.Text = log.Text + "\nYour Output is : " + output;
							} else {
								File.Move(tdir + ifile + "-Video.avi", output);
								log.Text = log.Text + "\nYour Output is : " + output;
							}
							log.Text = log.Text + "\n - - - ";
						});
						// On this path Log.txt is written only when the run was not cancelled. It
						// holds the log text followed by the input information.
						using (StreamWriter writer = new StreamWriter(logdir + "Log.txt")) {
							writer.Write(log.Text);
							writer.WriteLine("");
							writer.Write(inputinfo.Text);
						}
					} else {
						uithread(delegate {
							progressbar.Value = 0;
							label_enc.Text = "Encoding Cancelled.";
						});
					}
				} else {
					// The two-pass path logs both command lines before checking cancelled.
					using (StreamWriter writer = new StreamWriter(logdir + "Commandline.txt")) {
						writer.WriteLine("First Pass Command Line: ");
						writer.Write(vcmd2p[0]);
						writer.WriteLine("Second Pass Command Line: ");
						writer.Write(vcmd2p[1]);
					}
					// First pass: its command comes from vcmd2p[0], built by videogen with case i
					// = 0.
					if (cancelled == 0) {
						VideoEncProc.StartInfo.FileName = "cmd.exe";
						VideoEncProc.StartInfo.RedirectStandardOutput = true;
						VideoEncProc.StartInfo.RedirectStandardInput = true;
						VideoEncProc.StartInfo.RedirectStandardError = true;
						VideoEncProc.StartInfo.CreateNoWindow = true;
						VideoEncProc.StartInfo.UseShellExecute = false;
						uithread(delegate {
							log.Text = log.Text + "\n" + DateTime.Now + " - Video to XviD Encoding Started.\n";
							log.Text = log.Text + "\n" + DateTime.Now + " - 1st Pass Encoding Started.\n";
							label_enc.Text = "Encoding. Please Wait .. 0 % Completed";
						});
						VideoEncProc.Start();
						if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked) {
							VideoEncProc.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
						}
						VideoEncProc.StandardInput.AutoFlush = true;
						VideoEncProc.StandardInput.WriteLine(vcmd2p[0]);
						VideoEncProc.StandardInput.Close();
						uithread(delegate { progressbar.Value = 0; });
						System.Threading.Thread t1 = new System.Threading.Thread(videoprogress);
						t1.IsBackground = true;
						t1.Start();
						t1.Join();
						percent = "";
						uithread(delegate {
							Text = "EasyXviD";
							progressbar.Value = 100;
							label_enc.Text = "1st Pass Encoding Completed.";
							log.Text = log.Text + "\n" + DateTime.Now + " - 1st Pass Encoding Completed.";
						});
						VideoEncProc.Close();
					}
					// The second pass reuses VideoEncProc with the same start settings and runs
					// only if the first pass was not cancelled.
					if (cancelled == 0) {
						VideoEncProc.StartInfo.FileName = "cmd.exe";
						VideoEncProc.StartInfo.RedirectStandardOutput = true;
						VideoEncProc.StartInfo.RedirectStandardInput = true;
						VideoEncProc.StartInfo.RedirectStandardError = true;
						VideoEncProc.StartInfo.CreateNoWindow = true;
						VideoEncProc.StartInfo.UseShellExecute = false;
						uithread(delegate {
							log.Text = log.Text + "\n" + DateTime.Now + " - 2nd Pass Encoding Started.\n";
							label_enc.Text = "Encoding. Please Wait .. 0 % Completed";
						});
						VideoEncProc.Start();
						if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked) {
							VideoEncProc.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
						}
						VideoEncProc.StandardInput.AutoFlush = true;
						VideoEncProc.StandardInput.WriteLine(vcmd2p[1]);
						VideoEncProc.StandardInput.Close();
						uithread(delegate { progressbar.Value = 0; });
						// Each pass gets a new progress thread, because a Thread object cannot be
						// started twice.
						System.Threading.Thread t1 = new System.Threading.Thread(videoprogress);
						t1.IsBackground = true;
						t1.Start();
						t1.Join();
						percent = "";
						uithread(delegate {
							Text = "EasyXviD";
							progressbar.Value = 100;
							label_enc.Text = "Video Encoding Completed.";
							log.Text = log.Text + "\n" + DateTime.Now + " - 2nd Pass Encoding Completed.";
						});
						VideoEncProc.Close();
					}
					// The mode check used in single mode is not needed here, because the automatic
					// second pass always writes the -Video.avi file.
					if (mux && cancelled == 0) {
						uithread(delegate { log.Text = log.Text + "\n" + DateTime.Now + " - Multiplexing Audio and Video.. Please Wait.."; });
						Process VideoMuxProc = new Process();
						if (rad_avi.Checked) {
							VideoMuxProc.StartInfo.FileName = cdir + "\\tools\\VDub\\EasyXviD-VDub.exe";
							VideoMuxProc.StartInfo.Arguments = "/s\"" + tdir + "Mux.vcf\" /x";
						} else {
							VideoMuxProc.StartInfo.FileName = cdir + "\\tools\\EasyXviD-MP4Box.exe";
							VideoMuxProc.StartInfo.Arguments = mcmd;
						}
						VideoMuxProc.StartInfo.UseShellExecute = false;
						VideoMuxProc.StartInfo.CreateNoWindow = true;
						VideoMuxProc.Start();
						if (chk_lowpriority.CheckState == System.Windows.Forms.CheckState.Checked) {
							VideoMuxProc.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
						}
						VideoMuxProc.WaitForExit();
						VideoMuxProc.Close();
					}
					if (cancelled == 0) {
						uithread(delegate {
							log.Text = log.Text + "\n" + DateTime.Now + " - All Encoding Processes Completed. ";
							log.Text = log.Text + "\n - - - ";
							if (mux) {
								log.Text = log.Text + "\nYour Output is : " + output;
							} else {
								File.Move(tdir + ifile + "-Video.avi", output);
								log.Text = log.Text + "\nYour Output is : " + output;
							}
							log.Text = log.Text + "\n - - - ";
						});
					} else {
						uithread(delegate {
							progressbar.Value = 0;
							label_enc.Text = "Encoding Cancelled.";
						});
					}
					// Unlike the single-mode path, this Log.txt is written even after a cancel.
					using (StreamWriter writer = new StreamWriter(logdir + "Log.txt")) {
						writer.Write(log.Text);
						writer.WriteLine("");
						writer.Write(inputinfo.Text);
					}
				}
				if (cancelled == 0) {
					uithread(delegate {
						// The balloon stays for 5000 ms. The button text changes to Back, which is
						// also set in the error handler.
						trayico.ShowBalloonTip(5000, "EasyXviD", "All Encoding Processes Completed", ToolTipIcon.Info);
						bt_encode.Text = "Back";
					});
				}
				percent = "";
			} catch (Exception error) {
				uithread(delegate {
					bt_encode.Text = "Back";
					System.Windows.Forms.MessageBox.Show("" + error, "EasyXviD Error");
				});
			}
		}

		/// <summary>
		/// Builds acmd, the audio pipeline in which AudioHost renders the audio of the .avs script
		/// to stdout and lame encodes it to MP3. It also sets audfind (0 for the MP3 file, 1 for
		/// the AC3 source file), which MuxGen uses. It sets audiotype (0 none, 1 AC3, 2 ABR or VBR,
		/// 3 CBR), which videogen uses for its overhead estimate.
		/// </summary>
		public void audiogen()
		{
			acmd = "\"" + cdir + "\\tools\\audio\\AudioHost.exe\" ";
			// When index is 1, the audio script is the one made by indexing. Otherwise aavs keeps
			// whatever value it already holds.
			if (index == 1) {
				aavs = tdir + ifile + "-XviD.avs";
			}
			// The trailing "|" pipes AudioHost's stdout into the command appended next.
			acmd = acmd + "--script \"" + aavs + "\" - |";
			// AC3 audio is passed through unencoded, so acmd is emptied.
			if (rad_ac3.Checked) {
				audfind = 1;
				acmd = "";
				audiotype = 1;
			} else if (rad_mp3.Checked) {
				audfind = 0;
				// Example with ABR at 128: the encoder part reads "lame.exe" -
				// "<tdir><ifile>-Audio.mp3" --abr 128, with "-" meaning stdin.
				acmd = acmd + "\"" + cdir + "\\tools\\audio\\lame.exe\" - \"" + tdir + ifile + "-Audio.mp3\" ";
				if (rad_abr.Checked) {
					acmd = acmd + "--abr " + txt_abitrate.Text;
					audiotype = 2;
				} else if (rad_cbr.Checked) {
					acmd = acmd + "-b " + txt_abitrate.Text;
					audiotype = 3;
				} else {
					acmd = acmd + "--vbr-new -B " + txt_abitrate.Text;
					audiotype = 2;
				}
			} else {
				acmd = "";
				mux = false;
				audiotype = 0;
			}
		}
		/// <summary>
		/// Works out the video size budget cv2p in KiB, then builds the encoder command line or
		/// lines from the form settings.
		/// </summary>
		public void videogen()
		{
			float audp2cv = 0f;
			string audp2cf = "";
			// The audio size comes from the AC3 source or the encoded MP3. A missing file counts
			// as 0 bytes, and so does the no-audio option.
			if (rad_ac3.Checked) {
				audp2cf = ac3file;
			} else {
				audp2cf = tdir + ifile + "-Audio.mp3";
			}
			if (File.Exists(audp2cf)) {
				FileInfo f = new FileInfo(audp2cf);
				audp2cv = f.Length;
			} else {
				audp2cv = 0;
			}
			if (rad_noaudio.Checked) {
				audp2cv = 0;
			}
			// Target in MB, converted to bytes, minus audio bytes, divided by 1024 to give KiB.
			// Example: 700 MB with 50,000,000 audio bytes gives (734003200 − 50000000) / 1024 ≈
			// 667971.9 KiB.
			double cv2p = (stringtoint(txt_filesize.Text, 0) * 1024f * 1024f - audp2cv) / 1024;
			try {
				float fps = 0;
				ulong vtf = 0;
				MediaInfo tf = new MediaInfo();
				tf.Option("Internet", "No");
				tf.Option("Complete");
				// The duration is read from the audio file. If that file is missing or MediaInfo
				// gives no usable PlayTime, the conversion throws, and the empty catch leaves cv2p
				// without the overhead deduction.
				tf.Open(audp2cf);
				string len = tf.Get(StreamKind.General, 0, "PlayTime");
				tf.Close();
				fps = framerate;
				// A rate between 28 and 31 on a source that is not progressive is counted as
				// 23.976 fps for the frame count.
				if (fps > 28 && fps < 31 && source_type != "Progressive") {
					fps = 23.976f;
				}
				// PlayTime is in milliseconds. Example: 5,400,000 ms at 23.976 fps gives 129470
				// frames (truncated from 129470.4), and tfsec comes back to about 5399.98 s.
				vtf = (ulong)((Convert.ToDouble((len)) / 1000) * fps);
				double tfsec = vtf / fps;
				double ep1out = 0;
				double ep2out = 0;
				// 16 bytes of container overhead per frame, in KiB: 129470 × 16 / 1024 ≈ 2023 KiB.
				double avpout = fps * tfsec * 16 / 1024;
				// Audio overhead is 40 bytes per video frame for type 2, and 24 bytes per second
				// for types 1 and 3. In the example, type 2 gives about 5057 KiB, so the AVI total
				// is about 7080 KiB.
				if (audiotype == 2) {
					ep2out = 40 * fps * tfsec / 1024;
				} else if (audiotype == 3) {
					ep2out = 24 * tfsec / 1024;
				} else if (audiotype == 1) {
					ep2out = 24 * tfsec / 1024;
				} else if (audiotype == 0) {
					ep2out = 0;
				}
				// AVI adds the audio and per-frame overheads. MP4 uses a flat per-frame figure:
				// 10.3 bytes with B-frames allowed, 4.3 without.
				if (rad_avi.Checked) {
					ep1out = ep2out + avpout;
				} else if ((txt_maxbvop.Text != "0")) {
					ep1out = fps * tfsec * 10.3f / 1024;
				} else {
					ep1out = fps * tfsec * 4.3f / 1024;
				}
				cv2p = cv2p - ep1out;
			} catch {
			}
			// Mode index 3 is automatic two-pass. The other modes build one command in vcmd.
			if (txt_mode.SelectedIndex != 3) {
				vcmd = "\"" + cdir + "\\tools\\video\\EasyXviD-RawEnc.exe\"";
				vcmd = vcmd + " -type 2 -i \"" + vavs + "\"";
				vcmd = (vcmd + (" -max_key_interval " + txt_maxifinterval.Text));
				vcmd = (vcmd + (" -max_bframes " + stringtoint(txt_maxbvop.Text, 0)));
				// B-frame quantizer, VHQ and packed options are added only when the maximum
				// B-frame count is above 0.
				if (stringtoint(txt_maxbvop.Text, 0) > 0) {
					vcmd = (vcmd + (" -bquant_ratio " + txt_qratio.Text));
					vcmd = (vcmd + (" -bquant_offset " + txt_qoffset.Text));
					if (chk_vhqbf.Checked) {
						vcmd = vcmd + " -bvhq";
					}
					if ((chk_packed.Checked == false)) {
						vcmd = vcmd + " -nopacked";
					}
				}
				if ((chk_turbo.Checked)) {
					vcmd = vcmd + " -turbo";
				}
				vcmd = (vcmd + (" -quality " + txt_ms.SelectedIndex));
				vcmd = (vcmd + (" -vhqmode " + txt_vhqmode.SelectedIndex));
				if ((chk_qpixel.Checked)) {
					vcmd = vcmd + " -qpel";
				}
				if ((chk_gmc.Checked)) {
					vcmd = vcmd + " -gmc";
				}
				// The -interlaced value is 2 when top field first is checked and 1 otherwise.
				if ((chk_interlaced.Checked)) {
					vcmd = vcmd + " -interlaced";
					if ((chk_topfield.Checked)) {
						vcmd = vcmd + " 2";
					} else {
						vcmd = vcmd + " 1";
					}
				}
				if ((chk_closedgop.Checked == false)) {
					vcmd = vcmd + " -noclosed_gop";
				}
				if ((chk_adaptiveq.Checked)) {
					vcmd = vcmd + " -lumimasking";
				}
				if ((chk_chromame.Checked == false)) {
					vcmd = vcmd + " -nochromame";
				}
				if ((chk_trellisq.Checked == false)) {
					vcmd = vcmd + " -notrellis";
				}
				vcmd = (vcmd + (" -drop " + txt_framedropratio.Text));
				vcmd = (vcmd + (" -threads " + txt_threads.Text));
				vcmd = (vcmd + (" -par " + txt_aspectx.Text + ":" + txt_aspecty.Text));
				// The container overhead has already been taken out of cv2p above.
				vcmd = vcmd + " -overhead 0";
				// Index 2 points the encoder at the custom matrix file in qmatrix. Any other index
				// adds no matrix option.
				switch (txt_matrix.SelectedIndex) {
					case 0:
						vcmd = vcmd + " -qtype 0";
						break;
					case 1:
						vcmd = vcmd + " -qtype 1";
						break;
					case 2:
						vcmd = vcmd + " -qmatrix \"" + qmatrix + "\"";
						break;
				}
				// Case 0 is single pass, at a bitrate or at a constant quantizer. Case 1 writes
				// only the stats file and no video. Case 2 reads the stats for the second pass.
				switch (txt_mode.SelectedIndex) {
					case 0:
						vcmd = vcmd + " -single";
						if (rad_bitrate.Checked) {
							vcmd = (vcmd + (" -bitrate " + txt_vbitrate.Text));
						} else {
							vcmd = (vcmd + (" -cq " + txt_q.Text));
						}
						vcmd = (vcmd + (" -reaction " + txt_cq_rdfactor.Text));
						vcmd = (vcmd + (" -averaging " + txt_cq_avgp.Text));
						vcmd = (vcmd + (" -smoother " + txt_cq_smoother.Text));
						vcmd = vcmd + " -avi \"" + tdir + ifile + "-Video.avi\" -progress";
						vcmd = (vcmd + (" -imin " + txt_miniq.Text));
						vcmd = (vcmd + (" -imax " + txt_maxiq.Text));
						vcmd = (vcmd + (" -bmin " + txt_minbq.Text));
						vcmd = (vcmd + (" -bmax " + txt_maxbq.Text));
						vcmd = (vcmd + (" -pmin " + txt_minpq.Text));
						vcmd = (vcmd + (" -pmax " + txt_maxpq.Text));
						break;
					case 1:
						vcmd = (vcmd + ("  -pass1 \"" + txt_stats.Text + "\""));
						vcmd = vcmd + " -progress";
						break;
					case 2:
						vcmd = (vcmd + (" -pass2 \"" + txt_stats.Text + "\""));
						// When the bitrate box is disabled, the size target is used, truncated to
						// whole KiB; 660891.6 becomes 660891.
						if ((txt_bitrate.Enabled)) {
							vcmd = (vcmd + (" -bitrate " + txt_vbitrate.Text));
						} else {
							vcmd = (vcmd + (" -size " + (int)cv2p));
						}
						vcmd = (vcmd + (" -kboost " + txt_iboost.Text));
						vcmd = (vcmd + (" -kthresh " + txt_icloser.Text));
						vcmd = (vcmd + (" -kreduction " + txt_ireducedby.Text));
						vcmd = (vcmd + (" -ostrength " + txt_overflowstrength.Text));
						vcmd = (vcmd + (" -oimprove " + txt_overflowmaxi.Text));
						vcmd = (vcmd + (" -odegrade " + txt_overflowmaxd.Text));
						vcmd = (vcmd + (" -chigh " + txt_hbsd.Text));
						vcmd = (vcmd + (" -clow " + txt_lbsi.Text));
						vcmd = (vcmd + (" -imin " + txt_miniq.Text));
						vcmd = (vcmd + (" -imax " + txt_maxiq.Text));
						vcmd = (vcmd + (" -bmin " + txt_minbq.Text));
						vcmd = (vcmd + (" -bmax " + txt_maxbq.Text));
						vcmd = (vcmd + (" -pmin " + txt_minpq.Text));
						vcmd = (vcmd + (" -pmax " + txt_maxpq.Text));
						vcmd = vcmd + " -avi \"" + tdir + ifile + "-Video.avi\" -progress";
						break;
				}
			} else {
				// Each iteration rebuilds the shared options from scratch, so both passes get the
				// same settings and differ only in the pass-specific part.
				auto2p = true;
				for (int i = 0; i <= 1; i++) {
					vcmd = "\"" + cdir + "\\tools\\video\\EasyXviD-RawEnc.exe\"";
					vcmd = vcmd + " -type 2 -i \"" + vavs + "\"";
					vcmd = (vcmd + (" -max_key_interval " + txt_maxifinterval.Text));
					vcmd = (vcmd + (" -max_bframes " + stringtoint(txt_maxbvop.Text, 0)));
					if (stringtoint(txt_maxbvop.Text, 0) > 0) {
						vcmd = (vcmd + (" -bquant_ratio " + txt_qratio.Text));
						vcmd = (vcmd + (" -bquant_offset " + txt_qoffset.Text));
						if (chk_vhqbf.Checked) {
							vcmd = vcmd + " -bvhq";
						}
						if ((chk_packed.Checked == false)) {
							vcmd = vcmd + " -nopacked";
						}
					}
					if ((chk_turbo.Checked)) {
						vcmd = vcmd + " -turbo";
					}
					vcmd = (vcmd + (" -quality " + txt_ms.SelectedIndex));
					vcmd = (vcmd + (" -vhqmode " + txt_vhqmode.SelectedIndex));
					if ((chk_qpixel.Checked)) {
						vcmd = vcmd + " -qpel";
					}
					if ((chk_gmc.Checked)) {
						vcmd = vcmd + " -gmc";
					}
					if ((chk_interlaced.Checked)) {
						vcmd = vcmd + " -interlaced";
						if ((chk_topfield.Checked)) {
							vcmd = vcmd + " 2";
						} else {
							vcmd = vcmd + " 1";
						}
					}
					if ((chk_closedgop.Checked == false)) {
						vcmd = vcmd + " -noclosed_gop";
					}
					if ((chk_adaptiveq.Checked)) {
						vcmd = vcmd + " -lumimasking";
					}
					if ((chk_chromame.Checked == false)) {
						vcmd = vcmd + " -nochromame";
					}
					if ((chk_trellisq.Checked == false)) {
						vcmd = vcmd + " -notrellis";
					}
					vcmd = (vcmd + (" -drop " + txt_framedropratio.Text));
					vcmd = (vcmd + (" -threads " + txt_threads.Text));
					vcmd = (vcmd + (" -par " + txt_aspectx.Text + ":" + txt_aspecty.Text));
					vcmd = vcmd + " -overhead 0";
					switch ((txt_matrix.SelectedIndex)) {
						case 0:
							vcmd = vcmd + " -qtype 0";
							break;
						case 1:
							vcmd = vcmd + " -qtype 1";
							break;
						case 2:
							vcmd = vcmd + " -qmatrix \"" + qmatrix + "\"";
							break;
					}
					switch (i) {
						case 0:
							// The first pass always runs at constant quantizer 2 and writes the
							// stats file that the second pass reads.
							vcmd = vcmd + " -cq 2 -pass1 \"" + txt_stats.Text + "\"";
							vcmd = vcmd + " -progress";
							break;
						case 1:
							vcmd = (vcmd + (" -pass2 \"" + txt_stats.Text + "\""));
							if ((txt_bitrate.Enabled)) {
								vcmd = (vcmd + (" -bitrate " + txt_vbitrate.Text));
							} else {
								vcmd = (vcmd + (" -size " + (int)cv2p));
							}
							vcmd = (vcmd + (" -kboost " + txt_iboost.Text));
							vcmd = (vcmd + (" -kthresh " + txt_icloser.Text));
							vcmd = (vcmd + (" -kreduction " + txt_ireducedby.Text));
							vcmd = (vcmd + (" -ostrength " + txt_overflowstrength.Text));
							vcmd = (vcmd + (" -oimprove " + txt_overflowmaxi.Text));
							vcmd = (vcmd + (" -odegrade " + txt_overflowmaxd.Text));
							vcmd = (vcmd + (" -chigh " + txt_hbsd.Text));
							vcmd = (vcmd + (" -clow " + txt_lbsi.Text));
							vcmd = (vcmd + (" -imin " + txt_miniq.Text));
							vcmd = (vcmd + (" -imax " + txt_maxiq.Text));
							vcmd = (vcmd + (" -bmin " + txt_minbq.Text));
							vcmd = (vcmd + (" -bmax " + txt_maxbq.Text));
							vcmd = (vcmd + (" -pmin " + txt_minpq.Text));
							vcmd = (vcmd + (" -pmax " + txt_maxpq.Text));
							vcmd = vcmd + " -avi \"" + tdir + ifile + "-Video.avi\" -progress";
							break;
					}
					// vcmd2p needs at least two slots. After the loop, vcmd still holds the
					// second-pass line.
					vcmd2p[i] = vcmd;
				}
			}
		}
		/// <summary>
		/// When index is 1, builds icmd for the indexer and runs rundgindex on a foreground thread,
		/// which keeps the process alive until that thread ends. Otherwise it goes straight to
		/// encode.
		/// </summary>
		public void indexvideo()
		{
			if (index == 1) {
				icmd = "";
				icmd = icmd + "-AIF=[" + input + "] -IA=5 -FO=0 -TN=1 -OM=1 -DRC=2 -DSD=1 -OF=";
				icmd = icmd + "[" + tdir + ifile + "-XviD] -AT=[" + cdir;
				// avstemplate chooses the audio script template. The AC3 choice resets it to 0, so
				// it applies to one run only.
				if (avstemplate == 0) {
					icmd = icmd + "//tools//video//dgindex//EasyXviD-Audio.avs]";
				} else {
					icmd = icmd + "//tools//video//dgindex//EasyXviD-AC3Audio.avs]";
					avstemplate = 0;
				}
				icmd = icmd + " -MINIMIZE -EXIT";
				Thread DGThread = new Thread(rundgindex);
				DGThread.IsBackground = false;
				DGThread.Start();
			} else {
				encode();
			}
		}

		/// <summary>
		/// Finds the audio source and its delay, then prepares the mux: the Mux.vcf script for AVI,
		/// or the mcmd argument string for MP4. audp3 stays "0" unless index is 1.
		/// </summary>
		public void MuxGen()
		{
			string audp3 = "0";
			ac3file = "";
			if ((index == 1)) {
				aavs = tdir + ifile + "-XviD.avs";
				using (System.IO.StreamReader reader = new System.IO.StreamReader(aavs)) {
					string temp = "";
					// Reads lines until one names an audio source. If the end of the file is
					// reached first, temp is null and Contains throws.
					do {
						temp = reader.ReadLine();
					} while (!(temp.Contains("DirectShowSource") || temp.Contains("NicAC3Source")));
					// Takes the text between the first and the last double quote on that line as
					// the audio file path.
					ac3file = temp.Remove(temp.LastIndexOf("\""));
					ac3file = ac3file.Remove(0, ac3file.IndexOf("\"") + 1);
				}
				// The delay is the token before the last "ms." in the path. For example, "...\x
				// -120ms.ac3" gives -120. A path without "ms." makes Remove throw.
				audp3 = ac3file.Remove(ac3file.LastIndexOf("ms."));
				audp3 = audp3.Remove(0, audp3.LastIndexOf(" ") + 1);
			}
			if ((rad_avi.Checked)) {
				// The VirtualDub script uses escaped string literals, so backslashes are doubled
				// here. This also changes ac3file, which videogen reads later.
				ac3file = ac3file.Replace("\\", "\\\\");
				using (System.IO.StreamWriter writer = new System.IO.StreamWriter(tdir + "Mux.vcf")) {
					string tdirv = tdir.Replace("\\", "\\\\");
					string outputv = txt_output.Text.Replace("\\", "\\\\");
					writer.WriteLine("VirtualDub.Open(\"" + tdirv + ifile + "-Video.avi\",0,0);");
					writer.WriteLine("VirtualDub.RemoveInputStreams();");
					// audfind, set by audiogen, decides whether the MP3 made by lame or the
					// original AC3 file is the audio source.
					if ((audfind == 0)) {
						writer.WriteLine("VirtualDub.stream[0].SetSource(\"" + tdirv + ifile + "-Audio.mp3" + "\",0x0202,1);");
					} else {
						writer.WriteLine("VirtualDub.stream[0].SetSource(\"" + ac3file + "\",0x0203,1);");
					}
					writer.WriteLine("VirtualDub.stream[0].DeleteComments(1);");
					writer.WriteLine("VirtualDub.stream[0].AdjustChapters(1);");
					writer.WriteLine("VirtualDub.stream[0].SetMode(0);");
					// audp3 is passed as the final SetInterleave argument, so the audio is offset
					// by the delay taken from the file name.
					writer.WriteLine("VirtualDub.stream[0].SetInterleave(1,500,1,0," + audp3 + ");");
					writer.WriteLine("VirtualDub.stream[0].SetClipMode(1,1);");
					writer.WriteLine("VirtualDub.stream[0].SetConversion(0,0,0,0,0);");
					writer.WriteLine("VirtualDub.stream[0].SetVolume();");
					writer.WriteLine("VirtualDub.stream[0].SetCompression();");
					writer.WriteLine("VirtualDub.stream[0].EnableFilterGraph(0);");
					writer.WriteLine("VirtualDub.stream[0].filters.Clear();");
					writer.WriteLine("VirtualDub.video.DeleteComments(1);");
					writer.WriteLine("VirtualDub.video.AdjustChapters(1);");
					writer.WriteLine("VirtualDub.video.SetDepth(24,24);");
					writer.WriteLine("VirtualDub.video.SetMode(0);");
					writer.WriteLine("VirtualDub.video.SetFrameRate(0,1);");
					writer.WriteLine("VirtualDub.video.SetIVTC(0,0,-1,0);");
					writer.WriteLine("VirtualDub.video.SetCompression();");
					writer.WriteLine("VirtualDub.video.filters.Clear();");
					writer.WriteLine("VirtualDub.SaveAVI(\"" + outputv + "\");");
					writer.WriteLine("VirtualDub.Close();");
				}
			} else {
				// MP4Box applies the delay to track 2, the audio, which is added after the video.
				mcmd = "-delay 2=" + audp3 + " ";
				mcmd = mcmd + "-add \"" + tdir + ifile + "-Video.avi\"";
				if (audfind == 0) {
					mcmd = mcmd + " -add \"" + tdir + ifile + "-Audio.mp3\"";
				} else {
					mcmd = mcmd + " -add \"" + ac3file + "\"";
				}
				mcmd = mcmd + " \"" + txt_output.Text + "\"";
			}
		}
	}
}
