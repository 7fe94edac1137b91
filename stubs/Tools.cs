// Stand-in for the Windows tools EasyXviD runs from its tools folder. One program, built once and
// laid out under four names; it acts by the name it is started under, handing the work on to
// Debian's ffmpeg (each ffmpeg is killed with the tool that started it, through setpriv):
//   EasyXviD-RawEnc  the XviD raw encoder (xvid_encraw): -type 2 -i x.avs, -single/-pass1/-pass2
//   EasyXviD-DGIndex DGIndex: -AIF=[input] -OF=[base] -AT=[template]: .d2v, audio demux, .avs
//   EasyXviD-VDub    VirtualDub: /s"Mux.vcf" /x: muxes the script's video and audio to AVI
//   EasyXviD-MP4Box  MP4Box: -delay 2=<ms> -add <video> -add <audio> <output>: muxes to MP4
// Only the video script's source, Crop and LanczosResize are rendered; other filters and options are accepted and left out.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace EasyXviDTools
{
	/// <summary>
	/// Main picks a handler by the file name the entry assembly was started under, and any
	/// unrecognised name falls back to the encoder. The handlers pass work to each other only
	/// through files. The index file's third line holds the input path, which the encoder reads
	/// back when the script calls MPEG2Source. A first pass renames ffmpeg's -0.log stats onto the
	/// given name, and a second pass copies them back so ffmpeg can find them. Both muxers share
	/// mux, which turns a millisecond delay into an -itsoffset on the audio input.
	/// </summary>
	class Tools
	{
		static int Main(string[] args)
		{
			string name = Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly().Location);
			if (name == "EasyXviD-DGIndex")
				return dgindex(String.Join(" ", args));
			if (name == "EasyXviD-VDub")
				return vdub(args);
			if (name == "EasyXviD-MP4Box")
				return mp4box(args);
			return rawenc(args);
		}

		// Runs ffmpeg; with a duration, prints its progress as "(NNN%)" lines on standard error.
		static int ffmpeg(string arguments, double duration)
		{
			Process p = new Process();
			p.StartInfo.FileName = "setpriv";
			p.StartInfo.Arguments = "--pdeathsig KILL ffmpeg -nostdin -v error -y " + arguments + (duration > 0 ? " -progress pipe:1" : "");
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.RedirectStandardOutput = duration > 0;
			p.Start();
			if (duration > 0)
			{
				string line;
				int shown = -1;
				while ((line = p.StandardOutput.ReadLine()) != null)
				{
					int percent = shown;
					if (line.StartsWith("out_time_us=") && !line.EndsWith("N/A"))
						percent = (int)Math.Min(99, Math.Max(0, Convert.ToInt64(line.Substring(12)) / 10000.0 / duration));
					else if (line == "progress=end")
						percent = 100;
					if (percent != shown)
						Console.Error.WriteLine("Encoding ({0,3}%)", percent);
					shown = percent;
				}
			}
			p.WaitForExit();
			return p.ExitCode;
		}

		static string probe(string file, string entries)
		{
			Process p = new Process();
			p.StartInfo.FileName = "ffprobe";
			p.StartInfo.Arguments = "-v error " + entries + " -of default=nw=1 \"" + file + "\"";
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.RedirectStandardOutput = true;
			p.Start();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}

		static double seconds(string text)
		{
			double value;
			return Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		static int rawenc(string[] args)
		{
			string avs = "", avi = "", pass1 = "", pass2 = "", rate = "", bitrate = "", size = "", options = "";
			bool progress = false;
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "-i": avs = args[++i]; break;
					case "-avi": avi = args[++i]; break;
					case "-pass1": pass1 = args[++i]; break;
					case "-pass2": pass2 = args[++i]; break;
					case "-bitrate": bitrate = args[++i]; break;
					case "-size": size = args[++i]; break;
					case "-cq": rate = " -qscale:v " + args[++i]; break;
					case "-max_bframes": options += " -bf " + args[++i]; break;
					case "-max_key_interval": options += " -g " + args[++i]; break;
					case "-progress": progress = true; break;
				}
			}
			string source = "", filters = "";
			foreach (string line in File.ReadAllLines(avs))
			{
				Match m = Regex.Match(line, "(\\w*)Source\\(\"([^\"]*)\"");
				if (m.Success && source == "")
					source = m.Groups[1].Value == "MPEG2" ? File.ReadAllLines(m.Groups[2].Value)[2] : m.Groups[2].Value;
				m = Regex.Match(line, "^\\s*Crop\\((\\d+),(\\d+),(-?\\d+),(-?\\d+)\\)");
				if (m.Success)
				{
					int l = Convert.ToInt32(m.Groups[1].Value), t = Convert.ToInt32(m.Groups[2].Value);
					int w = Convert.ToInt32(m.Groups[3].Value), h = Convert.ToInt32(m.Groups[4].Value);
					filters += ",crop=" + (w > 0 ? "" + w : "iw-" + (l - w)) + ":" + (h > 0 ? "" + h : "ih-" + (t - h)) + ":" + l + ":" + t;
				}
				m = Regex.Match(line, "^\\s*LanczosResize\\((\\d+),(\\d+)\\)");
				if (m.Success)
					filters += ",scale=" + m.Groups[1].Value + ":" + m.Groups[2].Value + ":flags=lanczos";
			}
			double duration = seconds(Regex.Match(probe(source, "-show_entries format=duration"), "duration=(\\S+)").Groups[1].Value);
			if (size != "" && duration > 0)
				bitrate = "" + (int)(Convert.ToDouble(size) * 8192 / 1000 / duration);
			if (bitrate != "")
				rate = " -b:v " + bitrate + "k";
			string stats = pass1 != "" ? pass1 : pass2;
			if (pass2 != "")
				File.Copy(pass2, pass2 + "-0.log", true);
			string command = "-i \"" + source + "\" -map 0:v:0 -an" + (filters != "" ? " -vf " + filters.Substring(1) : "")
				+ " -c:v libxvid" + options + rate;
			if (stats != "")
				command += " -pass " + (pass1 != "" ? 1 : 2) + " -passlogfile \"" + stats + "\"";
			command += pass1 != "" ? " -f null -" : " -f avi \"" + avi + "\"";
			int code = ffmpeg(command, progress ? duration : 0);
			if (pass1 != "" && code == 0)
			{
				File.Delete(pass1);
				File.Move(pass1 + "-0.log", pass1);
			}
			if (pass2 != "")
				File.Delete(pass2 + "-0.log");
			return code;
		}

		static int dgindex(string arguments)
		{
			string input = Regex.Match(arguments, "-AIF=\\[(.*?)\\]").Groups[1].Value;
			string output = Regex.Match(arguments, "-OF=\\[(.*?)\\]").Groups[1].Value;
			string template = Regex.Match(arguments, "-AT=\\[(.*?)\\]").Groups[1].Value;
			// The index file holds only a header, a count and the input path, unlike DGIndex,
			// whose .d2v also indexes the stream's frames.
			File.WriteAllText(output + ".d2v", "DGIndexProjectFile16\n1\n" + input + "\n");
			string audio = probe(input, "-select_streams a:0 -show_entries stream=codec_name,start_time");
			string video = probe(input, "-select_streams v:0 -show_entries stream=start_time");
			string aud = "";
			int code = 0;
			if (audio != "")
			{
				string ext = Regex.Match(audio, "codec_name=(\\S+)").Groups[1].Value == "ac3" ? "ac3" : "mpa";
				long delay = (long)Math.Round(1000 * (seconds(Regex.Match(audio, "start_time=(\\S+)").Groups[1].Value) - seconds(Regex.Match(video, "start_time=(\\S+)").Groups[1].Value)));
				aud = output + " T01 DELAY " + delay + "ms." + ext;
				code = ffmpeg("-i \"" + input + "\" -map 0:a:0 -c copy -f " + (ext == "ac3" ? "ac3" : "mp2") + " \"" + aud + "\"", 0);
			}
			File.WriteAllText(output + ".avs", File.ReadAllText(template).Replace("__aud__", aud).Replace("__vid__", output + ".d2v"));
			return code;
		}

		static int vdub(string[] args)
		{
			string script = "";
			foreach (string arg in args)
				if (arg.StartsWith("/s"))
					script = File.ReadAllText(arg.Substring(2)).Replace("\\\\", "\\");
			// Only the Open, SetSource, SetInterleave and SaveAVI calls are read from the job
			// script and the other commands are ignored, unlike VirtualDub, which runs every
			// command in the script.
			return mux(Regex.Match(script, "VirtualDub\\.Open\\(\"(.*?)\"").Groups[1].Value,
				Regex.Match(script, "SetSource\\(\"(.*?)\"").Groups[1].Value,
				Regex.Match(script, "SetInterleave\\(.*,(-?\\d+)\\)").Groups[1].Value,
				Regex.Match(script, "SaveAVI\\(\"(.*?)\"").Groups[1].Value);
		}

		static int mp4box(string[] args)
		{
			string video = "", audio = "", delay = "0";
			for (int i = 0; i < args.Length - 1; i++)
			{
				if (args[i] == "-delay")
					delay = args[++i].Substring(args[i].IndexOf('=') + 1);
				else if (args[i] == "-add" && video == "")
					video = args[++i];
				else if (args[i] == "-add")
					audio = args[++i];
			}
			return mux(video, audio, delay, args[args.Length - 1]);
		}

		static int mux(string video, string audio, string delay, string output)
		{
			string offset = (Convert.ToInt64(delay) / 1000.0).ToString(CultureInfo.InvariantCulture);
			return ffmpeg("-i \"" + video + "\" -itsoffset " + offset + " -i \"" + audio + "\" -map 0:v -map 1:a -c copy \"" + output + "\"", 0);
		}
	}
}
