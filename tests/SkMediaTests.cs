using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using CalneRia;
using Xunit;

public class SkMediaTests
{
    // Runs what the worker posts on the test's own thread, so its exceptions fail the test.
    class Posted : SynchronizationContext
    {
        public readonly BlockingCollection<SendOrPostCallback> Callbacks = new BlockingCollection<SendOrPostCallback>();

        public override void Post(SendOrPostCallback d, object state)
        {
            Callbacks.Add(x => d(state));
        }
    }

    [Fact]
    public void PlayerStringSavesOneSpokenClipPerWord()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
        ProcessStartInfo start = new ProcessStartInfo("python3", Path.Combine(root, "stubs", "tts", "tts_server.py") + " 0")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        using (Process server = Process.Start(start))
        {
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(server.StandardOutput.ReadLine()));
            string hello = Path.Combine(SkPath.软件临时目录, "Voice", "hello.mp3");
            string world = Path.Combine(SkPath.软件临时目录, "Voice", "world.mp3");
            File.Delete(hello);
            File.Delete(world);
            Posted posted = new Posted();
            // The message windows must not put WinForms' own context in place of the test's.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(posted);
            try
            {
                SkMedia media = new SkMedia();
                media.PlayerString(media.到语音文本枚举("hello world"));
                // Two progress reports, then the completion that plays the last clip.
                for (int i = 0; i < 3; i++)
                {
                    SendOrPostCallback callback;
                    Assert.True(posted.Callbacks.TryTake(out callback, 20000));
                    callback(null);
                }

                // With the service gone the run fails: its error is shown and no earlier clip is played.
                server.Kill();
                server.WaitForExit();
                media.PlayerString(media.到语音文本枚举("again"));
                SendOrPostCallback completed;
                Assert.True(posted.Callbacks.TryTake(out completed, 20000));
                completed(null);
                Form shown = Application.OpenForms.Cast<Form>().Single(f => f.Text == "语音转换失败");
                shown.Close();

                // A text with no words asks for nothing and has nothing to play.
                media.PlayerString(media.到语音文本枚举(" "));
                Assert.True(posted.Callbacks.TryTake(out completed, 20000));
                completed(null);
            }
            finally
            {
                if (!server.HasExited) server.Kill();
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
            // Each clip is saved as the service sent it: MPEG audio frames.
            Assert.Equal(0xFF, File.ReadAllBytes(hello)[0]);
            Assert.Equal(0xFF, File.ReadAllBytes(world)[0]);
        }
    }

    [Fact]
    public void LongRunsAreCutIntoPiecesOfNinetyNine()
    {
        var pieces = new SkMedia().到语音文本枚举("a  " + new string('x', 120) + " ");
        Assert.Equal(new object[] { "a", new string('x', 99), new string('x', 21) }, pieces.ToArray());
    }
}
