/*
 * Exercises the NumericDataGen program end to end: start-up through its entry point, opening and
 * saving play files, CSV reading and writing, and range checks on play data. WithMainWindow shows
 * a real frmMain with a generated 10 s AVI loaded. PlayAt then seeks, plays and runs the player's
 * private tick handler directly, so the slider, labels and recording update at once instead of
 * waiting for the timer. Some tests reach private Windows Forms state by reflection: Application's
 * message filter list and the X11 back end's static mouse button state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CsvFile;
using MCIControl;
using NumericDataGen;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class NumericDataGenTests
    {
        /// <summary>
        /// Searches every nested control, not just direct children; Single throws when the name
        /// matches no control or more than one, and the cast throws on a wrong type.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the test on the main window as Program.Main sets it up, shown with a 10 s video open.
        /// </summary>
        static void WithMainWindow(Action<frmMain> test)
        {
            // 250 frames at 40000 µs each (25 fps) gives the 10 s the later seeks to 2000–6000 ms
            // rely on.
            string video = Avi(250);
            frmMain main = new frmMain();
            try
            {
                main.Show();
                Assert.True(Find<MCIPlayerControl>(main, "mciPlayerControl1").LoadMediaFile(video, frmMain.VideoAlias, false));
                test(main);
            }
            finally
            {
                // Runs even when the test throws, so no window or temp video is left for the next
                // test.
                main.Close();
                File.Delete(video);
            }
        }

        /// <summary>
        /// Plays from the given time and lets the player's 70 ms tick report the position.
        /// </summary>
        static void PlayAt(frmMain main, int milliseconds)
        {
            MCIPlayerControl player = Find<MCIPlayerControl>(main, "mciPlayerControl1");
            player.SeekPlayPosition(milliseconds);
            player.Play();
            // Invoking the handler with a null sender makes the position report happen
            // synchronously, before the caller's asserts run.
            Call(player, "timer1_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void StartsTheMainWindow()
        {
            string text = null;
            int[] iconAndSwing = null;
            int filters = 0;
            // Runs once the message loop that Main starts is idle; it records the window's state,
            // then closes the window, which ends that loop so the Invoke below returns.
            EventHandler close = (sender, e) =>
            {
                frmMain shown = Application.OpenForms.OfType<frmMain>().Single();
                TrackBar swing = Find<TrackBar>(shown, "trackBar");
                text = shown.Text;
                iconAndSwing = new[] { shown.Icon.Width, swing.Minimum, swing.Value, swing.Maximum };
                // Counts registered filters whose type is named MouseMessageFilter; start-up must
                // add exactly one.
                filters = ((ArrayList)typeof(Application).GetField("message_filters", BindingFlags.NonPublic | BindingFlags.Static)
                    .GetValue(null)).OfType<IMessageFilter>().Count(filter => filter.GetType().Name == "MouseMessageFilter");
                shown.Close();
            };
            Application.Idle += close;
            try
            {
                // Passing null arguments only works if Main takes no parameters.
                typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                // Unhooked so later tests' windows are not closed by this handler.
                Application.Idle -= close;
            }
            Assert.Equal("NumericDataGen", text);
            // The slider runs from 1 to 201 and starts at 101, its middle.
            Assert.Equal(new[] { 32, 1, 101, 201 }, iconAndSwing);
            Assert.Equal(1, filters);
            Assert.Equal(16, IconHelper.BitmapToIcon(new Bitmap(16, 16)).Width);
        }

        [Fact]
        public void StartsOrLoadsAPlayFile()
        {
            using (frmVorzeEdit edit = new frmVorzeEdit())
            using (frmMain main = new frmMain())
            {
                edit.Show();
                // New file sets DialogResult.No, which makes OpenPlayFile start an empty
                // recording.
                Find<Button>(edit, "btnNewFile").PerformClick();
                Assert.Equal(DialogResult.No, edit.DialogResult);
                // Added only to show that opening a new file clears EditList down to its key 0
                // entry.
                main.numericDataHelper.EditList.Add(5, new NumericData(5, 1, 50));
                Assert.True(main.OpenPlayFile(edit.DialogResult, null));
                Assert.Equal(new long[] { 0 }, main.numericDataHelper.EditList.Keys);

                Find<Button>(edit, "btnEditFile").PerformClick();
                Assert.Equal(DialogResult.Yes, edit.DialogResult);
                // Times are in tenths of a second: 12.6 becomes key 13, and LastSecond is 1
                // because 13 tenths is 1.3 s.
                string csv = TempFile("0,0,0\n12.6,1,30\n");
                Assert.True(main.OpenPlayFile(edit.DialogResult, csv));
                Assert.Equal(new long[] { 0, 13 }, main.numericDataHelper.PlayList.Keys);
                Assert.Equal(1, main.numericDataHelper.LastSecond);

                File.WriteAllText(csv, "0,0,0\n5,1,150\n");
                // A swing of 150 fails with a message naming the 0–100 range.
                string message = MessageShownBy(() => Assert.False(main.OpenPlayFile(DialogResult.Yes, csv)));
                Assert.Contains("Swing value must be between 0 & 100", message);
                // A row with only two fields is rejected too, with some message shown.
                File.WriteAllText(csv, "0,0\n");
                Assert.NotNull(MessageShownBy(() => Assert.False(main.OpenPlayFile(DialogResult.Yes, csv))));
                File.Delete(csv);
            }
        }

        [Fact]
        public void ThePlayFileMovesTheSwingSliderWhileTheVideoPlays()
        {
            // Direction 1, swing 40 at 3.0 s; direction 0, swing 20 at 3.5 s.
            string csv = TempFile("0,0,0\n30,1,40\n35,0,20\n");
            WithMainWindow(main =>
            {
                main.OpenPlayFile(DialogResult.Yes, csv);
                PlayAt(main, 3000);
                // Direction 1 moves the slider above centre: 101 + 40 = 141.
                Assert.Equal(141, Find<TrackBar>(main, "trackBar").Value);
                Assert.Equal("40", Find<Label>(main, "lblPlaySwing").Text);
                Assert.Equal("3 s", Find<TextBox>(main, "txtNumDataPlayTime").Text);
                PlayAt(main, 3500);
                // Direction 0 moves it below: 101 − 20 = 81.
                Assert.Equal(81, Find<TrackBar>(main, "trackBar").Value);
            });
            File.Delete(csv);
        }

        [Fact]
        public void HoldingTheSwingSliderRecordsItWhileTheVideoPlays()
        {
            // Static field the X11 back end reads as the current mouse buttons; setting it makes
            // the slider look held.
            FieldInfo mouseState = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("MouseState", BindingFlags.NonPublic | BindingFlags.Static);
            WithMainWindow(main =>
            {
                main.OpenPlayFile(DialogResult.No, null);
                TrackBar swing = Find<TrackBar>(main, "trackBar");
                // Puts the cursor over the slider's centre so the press below lands on it.
                Cursor.Position = swing.PointToScreen(new Point(swing.Width / 2, swing.Height / 2));
                Message press = Message.Create(swing.Handle, 0x201, IntPtr.Zero, IntPtr.Zero);
                // The message is fed straight to a new filter instead of going through the message
                // loop.
                new MouseMessageFilter().PreFilterMessage(ref press);
                mouseState.SetValue(null, MouseButtons.Left);
                try
                {
                    // 131 is 30 above centre, so it is recorded at 2.0 s (key 20) as direction 1,
                    // swing 30.
                    swing.Value = 131;
                    PlayAt(main, 2000);
                    // 87 is 14 below centre, recorded at 4.5 s (key 45) as direction 0, swing 14.
                    swing.Value = 87;
                    PlayAt(main, 4500);
                }
                finally
                {
                    // Reset in finally so no later test sees the button still held.
                    mouseState.SetValue(null, MouseButtons.None);
                }
                Assert.Equal("14", Find<Label>(main, "lblEditSwing").Text);
                NumericDictionary edits = main.numericDataHelper.EditList;
                Assert.Equal(new long[] { 0, 20, 45 }, edits.Keys);
                Assert.Equal(new[] { 1, 30 }, new[] { edits[20].Direction, edits[20].Swing });
                Assert.Equal(new[] { 0, 14 }, new[] { edits[45].Direction, edits[45].Swing });

                // Once the button is up, playing no longer records.
                PlayAt(main, 6000);
                // Key 60 would be 6.0 s.
                Assert.False(edits.ContainsKey(60));
            });
        }

        [Fact]
        public void SavesTheRecordingAndReadsItBack()
        {
            string csv = Path.GetTempFileName();
            NumericDataHelper helper = new NumericDataHelper();
            helper.EditList.Add(13, new NumericData(13, 1, 30));
            helper.EditList.Add(45, new NumericData(45, 0, 14));
            // The file starts with a 0,0,0 row even though only keys 13 and 45 were added.
            Assert.True(helper.WriteNumericData(csv));
            Assert.Equal(new[] { "0,0,0", "13,1,30", "45,0,14" }, File.ReadAllLines(csv));
            Assert.True(helper.LoadNumericData(csv));
            Assert.Equal(new long[] { 0, 13, 45 }, helper.PlayList.Keys);
            Assert.Equal(14, helper.PlayList[45].Swing);

            // A path inside a directory that does not exist; the write fails and the message names
            // the path.
            string unwritable = Path.Combine(csv + ".missing", "play.csv");
            Assert.Contains(unwritable, MessageShownBy(() => Assert.False(helper.WriteNumericData(unwritable))));
            File.Delete(csv);
        }

        [Fact]
        public void ReadsAndWritesCsvRows()
        {
            string path = Path.GetTempFileName();
            using (CsvFileWriter writer = new CsvFileWriter(path))
            {
                // Fields holding a comma or quote are quoted, with inner quotes doubled.
                writer.WriteRow(new List<string> { "plain", "a,b", "say \"hi\"" });
                // An empty row becomes an empty line, so each EmptyLineBehavior below reacts
                // differently to it.
                writer.WriteRow(new List<string>());
                writer.WriteRow(new List<string> { "", "last" });
            }
            Assert.Equal(new[] { "plain,\"a,b\",\"say \"\"hi\"\"\"", "", ",last" }, File.ReadAllLines(path));

            // Each row as its field count, then its fields.
            Dictionary<EmptyLineBehavior, string> expected = new Dictionary<EmptyLineBehavior, string>
            {
                { EmptyLineBehavior.NoColumns, "3:plain|a,b|say \"hi\" 0: 2:|last" },
                { EmptyLineBehavior.EmptyColumn, "3:plain|a,b|say \"hi\" 1: 2:|last" },
                { EmptyLineBehavior.Ignore, "3:plain|a,b|say \"hi\" 2:|last" },
                { EmptyLineBehavior.EndOfFile, "3:plain|a,b|say \"hi\"" },
            };
            // NoColumns yields a row with no fields, EmptyColumn one empty field, Ignore skips the
            // line, EndOfFile stops reading there.
            foreach (KeyValuePair<EmptyLineBehavior, string> behavior in expected)
            {
                List<string> rows = new List<string>();
                // Reused for every row; the counts show ReadRow refills it rather than appending.
                List<string> columns = new List<string>();
                using (CsvFileReader reader = new CsvFileReader(path, behavior.Key))
                {
                    while (reader.ReadRow(columns))
                        rows.Add(columns.Count + ":" + string.Join("|", columns));
                }
                Assert.Equal(behavior.Value, string.Join(" ", rows));
            }
            File.Delete(path);
        }

        [Fact]
        public void PlayDataTakesOnlyDirectionsAndSwingsInRange()
        {
            Assert.Equal(100, new NumericData(0, 1, 100).Swing);
            Assert.Equal(0, new NumericData(0, 0, 0).Swing);
            // Direction must be 0 or 1 and swing 0 to 100 inclusive; Assert.Throws demands exactly
            // Exception, not a subclass.
            Assert.Throws<Exception>(() => new NumericData(0, 2, 10));
            Assert.Throws<Exception>(() => new NumericData(0, 0, -1));
            Assert.Throws<Exception>(() => new NumericData(0, 1, 101));
        }
    }
}
