using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MCIControl;
using Xunit;

// Windows Forms and the one MCI device stand-in are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class TestSupport
    {
        /// <summary>
        /// A file holding only the AVI main header: 320x240 at 25 frames a second.
        /// </summary>
        public static string Avi(int frames)
        {
            string path = Path.GetTempFileName();
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(80);
                writer.Write(Encoding.ASCII.GetBytes("AVI LIST"));
                writer.Write(68);
                writer.Write(Encoding.ASCII.GetBytes("hdrlavih"));
                foreach (int value in new[] { 56, 40000, 0, 0, 0, frames, 0, 1, 0, 320, 240, 0, 0, 0, 0 })
                    writer.Write(value);
            }
            return path;
        }

        public static string TempFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static string Send(string command)
        {
            return MCIPlayerControl._MCISendString(command);
        }

        /// <summary>
        /// Runs the action, closing the message box it shows as soon as the box waits for input,
        /// and gives the box's text (null when none was shown).
        /// </summary>
        public static string MessageShownBy(Action action)
        {
            string text = null;
            EventHandler close = (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (message != null)
                    {
                        text = (string)message.GetValue(form);
                        form.Close();
                        return;
                    }
                }
            };
            Application.Idle += close;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= close;
            }
            return text;
        }
    }

    /// <summary>
    /// A shown form hosting a player that has a 10 s AVI open under alias 1.
    /// </summary>
    sealed class Host : IDisposable
    {
        public readonly Form Form = new Form();
        public readonly MCIPlayerControl Player;
        public readonly string File = TestSupport.Avi(250);

        public Host(MCIPlayerControl player = null, bool load = true)
        {
            Player = player ?? new MCIPlayerControl();
            Form.ClientSize = new Size(500, 400);
            Form.Controls.Add(Player);
            Form.Show();
            Player.Size = new Size(400, 320);
            if (load)
                Assert.True(Player.LoadMediaFile(File, 1, false));
        }

        public void Dispose()
        {
            Player.CloseMediaFile();
            Form.Dispose();
            System.IO.File.Delete(File);
        }
    }
}
