using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EasyXviD;
using Xunit;

// The real form, its controls and handlers reached by name, and media made with ffmpeg.
public class Window : IDisposable
{
    public static readonly string media = Path.Combine(Path.GetTempPath(), "easyxvid-tests");
    public readonly main form;

    static Window()
    {
        Directory.CreateDirectory(media);
    }

    public Window()
    {
        form = new main();
    }

    public T get<T>(string name)
    {
        // An unknown name gives a null field and so a NullReferenceException rather than a clear
        // message.
        return (T)typeof(main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public void set(string name, object value)
    {
        typeof(main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
    }

    public object call(string name, params object[] args)
    {
        return typeof(main).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
    }

    public void click(string handler)
    {
        // Handlers receive the form itself as sender.
        call(handler, form, EventArgs.Empty);
    }

    // Handles the window's messages until done, for at most the given seconds; gives done.
    public static bool until(Func<bool> done, double seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // Checked once more, so a condition met right at the deadline still counts.
        return done();
    }

    // Runs the step on its own thread, as the program does, handling the window's messages till it ends.
    public void thread(string step)
    {
        Thread t = new Thread(delegate () { call(step); });
        t.Start();
        Assert.True(until(delegate { return !t.IsAlive; }, 300), step + " did not end");
    }

    // Runs action; every dialog or message box it opens is answered with its default button. Gives their titles.
    public static List<string> answer(Action action)
    {
        List<string> titles = new List<string>();
        // A Forms timer ticks on the UI thread whenever messages are pumped, including inside a
        // modal dialog's loop, so it can answer dialogs that action blocks on.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 200;
        timer.Tick += delegate
        {
            // Copied first, because closing a form changes Application.OpenForms and would break
            // enumerating it directly.
            foreach (Form open in new ArrayList(Application.OpenForms))
            {
                if (open is main)
                    continue;
                titles.Add(open.Text);
                if (open.AcceptButton != null)
                    open.AcceptButton.PerformClick();
                else
                    open.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return titles;
    }

    // Input Select, the dialog answered with file.
    public List<string> load(string file)
    {
        get<OpenFileDialog>("diag_in").FileName = file;
        return answer(delegate { click("bt_input_Click"); });
    }

    public static string run(string program, string arguments)
    {
        Process p = new Process();
        p.StartInfo.FileName = program;
        p.StartInfo.Arguments = arguments;
        p.StartInfo.UseShellExecute = false;
        p.StartInfo.RedirectStandardOutput = true;
        p.Start();
        // Output is read to the end before waiting, so a child filling the pipe cannot deadlock
        // against WaitForExit.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    // A media file made once with ffmpeg from its lavfi sources and codec options.
    public static string make(string name, string options)
    {
        string file = Path.Combine(media, name);
        // Kept in the temp folder across runs; delete the file to rebuild it after changing
        // options.
        if (!File.Exists(file))
            run("ffmpeg", "-v error -y -f lavfi -i testsrc=size=320x240:rate=25 -f lavfi -i sine=frequency=440:sample_rate=44100 " + options + " \"" + file + "\"");
        return file;
    }

    public static string clip()
    {
        return make("Clip.AVI", "-t 4 -c:v mpeg4 -c:a libmp3lame");
    }

    public static string streams(string file)
    {
        return run("ffprobe", "-v error -show_entries stream=codec_type,codec_name,width,height -of compact=p=0 \"" + file + "\"");
    }

    public void Dispose()
    {
        form.Dispose();
    }
}
