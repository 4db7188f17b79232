/*
 * Runs xUnit tests that drive MCIPlayerControl inside a Host, which by default opens host.File
 * under alias 1; the asserts show that file is ten seconds long at 25 frames a second. Send passes
 * a raw MCI command string such as "status 1 mode" and returns the reply, so device state is
 * checked apart from what the control reports. Call invokes private handlers and timer ticks by
 * name through reflection, so the tests need not wait for real events. The tests cover loading,
 * playing, seeking, stepping, sound, video fitting, file sizes and the full-window viewer with its
 * overlay.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MCIControl;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class MCIPlayerControlTests
    {
        [Fact]
        public void OpensAndClosesAMediaFile()
        {
            using (Host host = new Host())
            {
                MCIPlayerControl player = host.Player;
                Assert.True(player.Isloaded);
                Assert.Equal(host.File, player.Caption);
                // One bar step per second, so a ten-second file gives Maximum 10.
                Assert.Equal(TimeSpan.FromSeconds(10), player.TotalLength);
                Assert.Equal(10, player.trackBar1.Maximum);
                Assert.Equal(25, player.FrameRate);

                player.CloseMediaFile();
                Assert.False(player.Isloaded);
                Assert.Equal("", player.Caption);
                // After closing, alias 1 no longer answers like an open, stopped device.
                Assert.NotEqual("stopped", player.GetPlayStatus());

                // The parameterless LoadMediaFile uses the Mediafilename and Alias values set just
                // before it.
                player.Mediafilename = host.File;
                player.Alias = 2;
                Assert.True(player.LoadMediaFile());
                Assert.Equal("stopped", Send("status 2 mode"));

                // A second control opens its own device while the first is open.
                using (Host second = new Host(load: false))
                    Assert.True(second.Player.LoadMediaFile(host.File, 3, false));
            }
        }

        [Fact]
        public void AFileThatIsNotMediaDoesNotLoad()
        {
            // A short text file the MCI driver cannot open as media.
            string text = TempFile("0,0,0");
            using (Host host = new Host(load: false))
            {
                Assert.False(host.Player.LoadMediaFile(text, 1, false));
                // A missing path fails as well, and neither attempt leaves the control loaded.
                Assert.False(host.Player.LoadMediaFile(text + ".missing", 1, false));
                Assert.False(host.Player.Isloaded);
            }
            File.Delete(text);
        }

        [Fact]
        public void PlaysPausesResumesStopsAndRestartsFromTheTick()
        {
            using (Host host = new Host())
            {
                MCIPlayerControl player = host.Player;
                player.Play();
                // The device reports "playing" and "paused", while PlayBackStatus holds the
                // control's own words "pause" and "stop".
                Assert.Equal("playing", player.GetPlayStatus());
                player.Pause_Play();
                Assert.Equal("paused", player.GetPlayStatus());
                Assert.Equal("pause", player.PlayBackStatus);
                player.Pause_Play();
                Assert.Equal("playing", player.GetPlayStatus());
                player.PausePlay();
                player.ResumePlay();
                Assert.Equal("playing", player.GetPlayStatus());
                player.StopPlay();
                Assert.Equal("stopped", player.GetPlayStatus());
                Assert.Equal("stop", player.PlayBackStatus);
                // From stopped, Pause_Play starts playback rather than pausing.
                player.Pause_Play();
                Assert.Equal("playing", player.GetPlayStatus());

                player.SeekPlayPosition(8000);
                player.PlayFromStart();
                Assert.Equal("playing", player.GetPlayStatus());
                // PlayFromStart goes back to zero after the seek to 8000. The upper bound leaves
                // room for the time the test itself takes.
                Assert.InRange(int.Parse(player.GetPlayPos()), 0, 7999);
                player.PlayLoop();
                Assert.Equal("playing", player.GetPlayStatus());

                // The 70 ms tick restarts a device that stopped or paused while the mode is "play".
                player.SeekPlayPosition(3000);
                // The tick is called directly so the test need not wait for the timer.
                Call(player, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("playing", player.GetPlayStatus());
                // Pausing through a raw command leaves the control's mode at play, which the tick
                // then undoes.
                Send("pause 1");
                Call(player, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("playing", player.GetPlayStatus());
            }
        }

        [Fact]
        public void SeeksFromTheBarButtonsAndCalls()
        {
            using (Host host = new Host())
            {
                MCIPlayerControl player = host.Player;
                int changes = 0;
                player.PositionChanged += (sender, e) => changes++;
                player.SeekPlayPosition(4000);
                Assert.Equal("4000", player.GetPlayPos());
                Assert.Equal(TimeSpan.FromSeconds(4), player.CurrentPosition);
                Assert.Equal("10000", player.GetPlayLength());
                // Whole seconds come from dividing milliseconds by 1000, so 6999 sets the bar to
                // 6.
                player.ChangeTrackerValue(6999);
                Assert.Equal(6, player.trackBar1.Value);
                // The seek and the bar update together raised PositionChanged once.
                Assert.Equal(1, changes);

                // A drag seeks to the bar's second and plays.
                player.trackBar1.Value = 3;
                // A drag seeks to the bar's value times 1000 and plays, so the position is at
                // least 3000.
                player.trackBar1_Scroll(null, EventArgs.Empty);
                Assert.Equal("playing", player.GetPlayStatus());
                Assert.InRange(int.Parse(player.GetPlayPos()), 3000, 9999);

                // A click on the middle of the track seeks there, and a paused video stays paused.
                player.PausePlay();
                TrackBar bar = player.trackBar1;
                Call(player, "trackBar1_MouseDown", null, null);
                // The click lands halfway between points 10 pixels in from each end of the bar.
                // With Maximum 10, the expected value is 5.
                Call(player, "trackBar1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 10 + (bar.Width - 20) / 2, 5, 0));
                Assert.Equal(bar.Maximum / 2, bar.Value);
                Assert.Equal("paused", player.GetPlayStatus());
                // Seconds truncates, so the seek to the clicked second matches the bar value.
                Assert.Equal(bar.Value, Seconds(player));

                player.labelToEnd_Click(null, null);
                // To-end seeks 100 ms short of the ten-second length.
                Assert.Equal("9900", player.GetPlayPos());
                Assert.Equal(bar.Maximum, bar.Value);
                player.labelToStart_Click(null, null);
                Assert.Equal("100", player.GetPlayPos());
                // To-start seeks to 100 ms, which the bar shows as second 0. The control's mode
                // stays "pause" through both jumps.
                Assert.Equal(0, bar.Value);
                Assert.Equal("pause", player.PlayBackStatus);
            }
        }

        [Fact]
        public void ConvertsMillisecondRepliesToTimeSpans()
        {
            MCIPlayerControl player = new MCIPlayerControl();
            // 3725500 ms is 1 h 2 min 5.5 s; the TimeSpan arguments are days, hours, minutes,
            // seconds and milliseconds.
            Assert.Equal(new TimeSpan(0, 1, 2, 5, 500), player.ConvertToTimeSpan("3725500"));
            // A reply that is not a number gives zero.
            Assert.Equal(TimeSpan.Zero, player.ConvertToTimeSpan("The device is not open or is not known."));
        }

        /// <summary>
        /// Steps end with a play and a pause, which may let a millisecond pass.
        /// </summary>
        static int Seconds(MCIPlayerControl player)
        {
            // Integer division drops a stray millisecond, so 4001 still reads 4.
            return int.Parse(player.GetPlayPos()) / 1000;
        }

        [Fact]
        public void StepsFastForwardAndReverseAndChangesDeviceSpeed()
        {
            using (Host host = new Host())
            {
                MCIPlayerControl player = host.Player;
                int statusChanges = 0;
                player.PlayBackStatusChanged += (sender, e) => statusChanges++;
                // From 0, fast forward steps once at once to 4 s and leaves the device paused at
                // speed 8.
                player.PlayFastForward();
                Assert.Equal("forward", player.PlayBackStatus);
                Assert.Equal(8, player.GetCurrentSpeed());
                Assert.Equal("paused", player.GetPlayStatus());
                Assert.Equal(4, Seconds(player));
                Call(player, "timerForward_Tick", null, EventArgs.Empty);
                Assert.Equal(8, Seconds(player));
                Call(player, "timerForward_Tick", null, EventArgs.Empty);
                // Each tick adds 4 s, giving 4, then 8, then 12, which is held at the 10-second
                // end. Reaching the end sets the mode to "stop".
                Assert.Equal(10, Seconds(player));
                Assert.Equal("stop", player.PlayBackStatus);

                player.PlayFastReverse();
                Assert.Equal("reverse", player.PlayBackStatus);
                // Reverse from the end steps back 4 s at once, then 6 to 2, then to 0, where the
                // mode stops again.
                Assert.Equal(6, Seconds(player));
                Call(player, "timerReverse_Tick", null, EventArgs.Empty);
                Assert.Equal(2, Seconds(player));
                Call(player, "timerReverse_Tick", null, EventArgs.Empty);
                Assert.Equal(0, Seconds(player));
                Assert.Equal("stop", player.PlayBackStatus);
                // Changes counted are forward, stop, reverse and stop at least.
                Assert.True(statusChanges >= 4);

                // From position 0, three one-second steps return 3000.
                Assert.Equal(3000, player.StepForward(3));
                player.PlayFastForward();
                player.PlayFastForward();
                // A second fast forward while stepping returns to normal play at speed 1.
                Assert.Equal("play", player.PlayBackStatus);
                Assert.Equal("playing", player.GetPlayStatus());
                Assert.Equal(1, player.GetCurrentSpeed());

                player.PlayFastForwardEx();
                // Each PlayFastForwardEx doubles the MCI speed, 1000 to 2000 to 4000.
                // GetCurrentSpeed gives the speed divided by 1000.
                Assert.Equal("2000", player.GetPlaySpeed());
                Assert.Equal(2, player.GetCurrentSpeed());
                player.PlayFastForwardEx();
                Assert.Equal("4000", player.GetPlaySpeed());
                player.PlayForward();
                Assert.Equal("1000", player.GetPlaySpeed());
                Assert.Equal("play", player.PlayBackStatus);

                player.labelSlowMotion_Click(null, null);
                // Slow motion toggles between speed 250 and normal 1000.
                Assert.Equal("250", player.GetPlaySpeed());
                player.labelSlowMotion_Click(null, null);
                Assert.Equal("1000", player.GetPlaySpeed());

                // Closing the file, or a failed open in its place, ends stepping; disposing the
                // control stops its timers.
                player.SeekPlayPosition(0);
                player.PlayFastForward();
                player.CloseMediaFile();
                // Closing while stepping forward sets the mode to "stop" and stops the step timer.
                Assert.Equal("stop", player.PlayBackStatus);
                Assert.False(Timer(player, "timerForward").Enabled);
                Assert.True(player.LoadMediaFile(host.File, 1, false));
                player.SeekPlayPosition(8000);
                player.PlayFastReverse();
                string text = TempFile("0,0,0");
                // A failed load in place of an open file also stops reverse stepping.
                Assert.False(player.LoadMediaFile(text, 1, false));
                File.Delete(text);
                Assert.False(Timer(player, "timerReverse").Enabled);
                host.Form.Dispose();
                // Disposing the host form stops the control's 70 ms timer.
                Assert.False(Timer(player, "timer1").Enabled);
            }
        }

        static Timer Timer(MCIPlayerControl player, string name)
        {
            // Reads a private System.Windows.Forms.Timer field of the control by its name.
            return (Timer)typeof(MCIPlayerControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(player);
        }

        [Fact]
        public void TogglesTheSound()
        {
            using (Host host = new Host())
            {
                host.Player.ToggleAudio();
                // The raw status reply checks that the device itself muted, not just a flag in the
                // control.
                Assert.Equal("off", Send("status 1 audio"));
                host.Player.ToggleAudio();
                Assert.Equal("on", Send("status 1 audio"));
            }
        }

        /// <summary>
        /// The video fills the panel's width or height at 4:3, centred in the other.
        /// </summary>
        static void AssertFitted(MCIPlayerControl player)
        {
            // The reply is x, y, width and height of the video rectangle inside the panel.
            int[] r = Send("where 1 destination").Split(' ').Select(int.Parse).ToArray();
            Size panel = player.pnlVideo.Size;
            Assert.True(r[2] == panel.Width || r[3] == panel.Height);
            // Width times 3 minus height times 4 stays within 4 of zero for 4:3. For example, a
            // 616×300 panel gives 400×300 at x = (616 − 400) / 2 = 108, y = 0.
            Assert.InRange(r[2] * 3 - r[3] * 4, -4, 4);
            Assert.Equal(new[] { (panel.Width - r[2]) / 2, (panel.Height - r[3]) / 2 }, new[] { r[0], r[1] });
        }

        [Fact]
        public void FitsTheVideoAtItsAspectRatio()
        {
            using (Host host = new Host())
            {
                MCIPlayerControl player = host.Player;
                AssertFitted(player);
                // A nonzero x shows the default panel is wider than 4:3, so the video is centred
                // across.
                Assert.NotEqual("0", Send("where 1 destination").Split(' ')[0]);
                int top = player.pnlVideo.Top;
                player.ShowScreenControls = false;
                // Hiding the screen controls moves the video panel up.
                Assert.True(player.pnlVideo.Top < top);
                AssertFitted(player);
                player.Size = new Size(200, 400);
                AssertFitted(player);
                // A tall 200×400 control makes the video fill the width, so it is centred top to
                // bottom instead.
                Assert.NotEqual("0", Send("where 1 destination").Split(' ')[1]);
            }
        }

        [Fact]
        public void FollowsASeekBarSuppliedByTheHost()
        {
            TrackBar bar = new TrackBar();
            using (Host host = new Host(new MCIPlayerControl(bar)))
            {
                host.Form.Controls.Add(bar);
                // The control uses the bar passed to its constructor in place of its own, and sets
                // it up on load.
                Assert.Equal(10, bar.Maximum);
                host.Player.ChangeTrackerValue(7000);
                Assert.Equal(7, bar.Value);
                bar.Value = 2;
                host.Player.trackBar1_Scroll(bar, EventArgs.Empty);
                // The scroll handler seeks to the host bar's second, here at least 2000 ms.
                Assert.InRange(int.Parse(host.Player.GetPlayPos()), 2000, 9999);
            }
        }

        [Fact]
        public void ReadsFileSizes()
        {
            using (Host host = new Host())
            {
                Assert.Equal(new FileInfo(host.File).Length, host.Player.GetFileSizeInBytes());
                // The test file is 88 bytes, shown as "88 B".
                Assert.Equal("88 B", host.Player.GetFileSize());
                host.Player.FilePath = host.File + ".missing";
                // A missing file gives size 0.
                Assert.Equal(0, host.Player.GetFileSizeInBytes());
            }
            MCIPlayerControl player = new MCIPlayerControl();
            Assert.Equal("5 B", player.GetSizeReadable(5));
            // Sizes use powers of 1024: 1536 is 1.5 × 1024, 1572864 is 1.5 × 1048576, and 2L << 30
            // is 2 × 1073741824.
            Assert.Equal("1.5 KB", player.GetSizeReadable(1536));
            Assert.Equal("1.5 MB", player.GetSizeReadable(1572864));
            Assert.Equal("2 GB", player.GetSizeReadable(2L << 30));
            // Negative sizes keep their sign and choose the unit by magnitude.
            Assert.Equal("-5 B", player.GetSizeReadable(-5));
            Assert.Equal("-1.5 MB", player.GetSizeReadable(-1572864));
        }

        [Fact]
        public void ViewerShowsTheVideoWithItsOverlayAndHandsItBack()
        {
            using (Host host = new Host())
            {
                MCIPlayerControl player = host.Player;
                // The window the device draws into before the viewer opens; it must come back
                // after Escape.
                string display = Send("status 1 window handle");
                Call(player, "labelViewer_Click", null, EventArgs.Empty);
                FormViewer viewer = Application.OpenForms.OfType<FormViewer>().Single();
                FormOverlay overlay = viewer._frmOverlay;
                Assert.True(overlay.Visible);
                // Opening the viewer moves the device's output to the viewer window.
                Assert.Equal(viewer.Handle.ToString(), Send("status 1 window handle"));

                viewer.FormViewer_KeyUp(null, new KeyEventArgs(Keys.F11));
                Assert.Equal(FormBorderStyle.None, viewer.FormBorderStyle);
                viewer.FormViewer_KeyUp(null, new KeyEventArgs(Keys.F11));
                Assert.Equal(FormBorderStyle.Sizable, viewer.FormBorderStyle);
                // The message shown for P carries the capture's file name as its third word, saved
                // under the application's start-up folder.
                string capture = MessageShownBy(() => viewer.FormViewer_KeyUp(null, new KeyEventArgs(Keys.P))).Split(' ')[2];
                string jpeg = Path.Combine(Application.StartupPath, capture);
                using (Image image = Image.FromFile(jpeg))
                    Assert.Equal(viewer.Size, image.Size);
                File.Delete(jpeg);

                // The overlay's bar seeks, and follows the video while it plays.
                overlay.trackBar1.Value = 6;
                Call(overlay, "trackBar1_Scroll", null, EventArgs.Empty);
                // The overlay's bar seeks the player and moves the player's bar too.
                Assert.Equal(6, player.trackBar1.Value);
                Assert.InRange(int.Parse(player.GetPlayPos()), 6000, 9999);
                player.SeekPlayPosition(2000);
                Send("play 1");
                Call(player, "timer1_Tick", null, EventArgs.Empty);
                // While playing, the player's tick carries the position into the overlay's bar and
                // status label.
                Assert.Equal(2, overlay.trackBar1.Value);
                Assert.StartsWith("20", overlay.labelPlayStatus.Text);

                Call(overlay, "labelToEnd_Click", null, EventArgs.Empty);
                Assert.Equal("9900", player.GetPlayPos());
                // Space in the viewer resumes play after the overlay's to-end seek.
                viewer.FormViewer_KeyPress(null, new KeyPressEventArgs(' '));
                Assert.Equal("playing", player.GetPlayStatus());
                Call(overlay, "labelAudio_Click", null, EventArgs.Empty);
                Assert.Equal("off", Send("status 1 audio"));

                // Pointer moves show the overlay's panel, and it hides after an idle tick.
                for (int x = 0; x < 11; x++)
                    Call(viewer, "FormViewer_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, x, 0, 0));
                Assert.True(overlay.panel1.Visible);
                Call(overlay, "timer1_Tick", null, EventArgs.Empty);
                Call(overlay, "timer1_Tick", null, EventArgs.Empty);
                // Two ticks with no pointer movement hide the panel.
                Assert.False(overlay.panel1.Visible);

                viewer.FormViewer_KeyPress(null, new KeyPressEventArgs((char)Keys.Escape));
                Assert.False(viewer.IsInit);
                // Escape closes the viewer and hands the video back to its original window.
                Assert.Equal(display, Send("status 1 window handle"));
            }
        }
    }
}
