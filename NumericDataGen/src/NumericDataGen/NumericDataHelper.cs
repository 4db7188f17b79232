/*
 * Keeps two time-sorted record lists and moves them between CSV files and WinForms controls:
 * PlayList is loaded for playback, and EditList collects captured edits. Time keys are tenths of a
 * second. The loader takes keys from the first column as written, while playback and capture
 * multiply a seconds value by 10. Playback puts a record onto a track bar centred at 101, with
 * direction choosing the side and swing the distance, and capture reverses that mapping into
 * EditList. WriteNumericData saves EditList in the same column layout that LoadNumericData reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CsvFile;

namespace NumericDataGen
{
    public class NumericDataHelper
    {
        /// <summary>
        /// Uses integer division of the last sorted key by 10, so a last key of 1234 gives 123
        /// seconds. An empty list gives 0.
        /// </summary>
        public int LastSecond {
            get {
                if (PlayList.Count > 0)
                {
                    return Convert.ToInt32(PlayList.Last().Key) / 10;
                }
                else return 0;
            }
        }
        public NumericDictionary PlayList = new NumericDictionary();
        public NumericDictionary EditList = new NumericDictionary();
        /// <summary>
        /// Whole-second key from the previous time-based UpdateTrackBar call. The value -1 means
        /// none yet, so the first call can apply the whole-second record.
        /// </summary>
        private int previousSecond = -1;

        public NumericDataHelper()
        {
        }

        public bool LoadNumericData(string filename)
        {
            // Resets playback memory and both lists so that records from an earlier file never mix
            // with this one.
            previousSecond = -1;
            PlayList.Clear();
            EditList.Clear();

            try
            {
                List<string> columns = new List<string>();
                using (CsvFileReader reader = new CsvFileReader(filename, EmptyLineBehavior.NoColumns))
                {
                    long seconds = 0;
                    double tempDouble = 0;
                    int direction = 0, swing = 0;

                    // A row with fewer than three columns makes the indexing throw, and the catch
                    // then reports the error and returns false.
                    while (reader.ReadRow(columns))
                    {
                        // TryParse leaves 0 on unparseable text. Otherwise the value is rounded to
                        // a whole key, so "12.6" becomes key 13.
                        double.TryParse(columns[0], out tempDouble);
                        seconds = Convert.ToInt32(Math.Round(tempDouble));
                        int.TryParse(columns[1], out direction);
                        int.TryParse(columns[2], out swing);
                        // Add throws on a repeated key, so a duplicate time aborts the load, as
                        // does a direction or swing out of range. Each list gets its own object,
                        // so edits never alter the playback records.
                        PlayList.Add(seconds, new NumericData(seconds, direction, swing));
                        EditList.Add(seconds, new NumericData(seconds, direction, swing));
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("ファイルの読み取りエラー {0}.\r\n\r\n{1}", filename, e.Message));

            }
            return false;
        }

        public void UpdateTrackBar(double seconds, TrackBar trackBar, TextBox txtNumDataPlayTime, Label lblPlaySwing)
        {
            // Builds two candidate keys: the whole second in tenths, and the time rounded to the
            // nearest tenth. For example, 3.46 s gives 30 and 35.
            var wholeSecond = Convert.ToInt32(Math.Truncate(seconds) * 10);
            var decimalSecond = Convert.ToInt32(Math.Round(seconds, 1) * 10);

            // The whole-second record is applied only when the truncated key changes, so later
            // ticks within the same second do not reapply it.
            if (PlayList.ContainsKey(wholeSecond) && wholeSecond != previousSecond)
            {
                UpdateTrackBar(PlayList[wholeSecond], trackBar, txtNumDataPlayTime, lblPlaySwing);
            }
            // Runs after the whole-second step, so when both keys exist the tenth-precision record
            // is the one left on screen.
            if (PlayList.ContainsKey(decimalSecond))
            {
                UpdateTrackBar(PlayList[decimalSecond], trackBar, txtNumDataPlayTime, lblPlaySwing);
            }
            previousSecond = wholeSecond;
        }

        public void UpdateTrackBar(NumericData data, TrackBar trackBar, TextBox txtNumDataPlayTime, Label lblPlaySwing)
        {
            if (data == null) return;

            // Centre 101 means no swing; direction 0 moves left and 1 moves right, so swing 30
            // gives 71 or 131. The bar must accept 1 through 201, or setting Value throws.
            if (data.Direction == 0)
            {
                trackBar.Value = 101 - data.Swing;
            }
            else
            {
                trackBar.Value = 101 + data.Swing;
            }
            lblPlaySwing.Text = data.Swing.ToString();
            // Turns the key in tenths back into seconds for display, so 35 shows "3.5 s".
            txtNumDataPlayTime.Text = (Convert.ToDouble(data.Seconds) / 10).ToString() + " s";
        }

        /// <summary>
        /// Reverses the playback mapping. The bar position becomes a record at the current time
        /// rounded to a tenth, and that record replaces any existing one at the same key in
        /// EditList.
        /// </summary>
        public void CaptureEditTrack(double seconds, TrackBar trackBar, Label lblEditSwing)
        {
            var data = new NumericData();
            data.Seconds = Convert.ToInt32(Math.Round(seconds, 1) * 10);

            // Centre is stored as direction 0 with swing 0, and 140 gives direction 1 with swing
            // 39. A bar value above 201 or below 1 makes the Swing setter throw.
            if (trackBar.Value == 101)
            {
                data.Direction = 0;
                data.Swing = 0;
            }
            else if (trackBar.Value > 101)
            {
                data.Direction = 1;
                data.Swing = trackBar.Value - 101;
            }
            else if (trackBar.Value < 101)
            {
                data.Direction = 0;
                data.Swing = 101 - trackBar.Value;
            }
            lblEditSwing.Text = data.Swing.ToString();
            if (EditList.ContainsKey(data.Seconds))
            {
                EditList[data.Seconds] = data;
            }else EditList.Add(data.Seconds, data);

        }

        public bool WriteNumericData(string filename)
        {
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(filename))
                {
                    // mustbe start with 0sec
                    if (!EditList.ContainsKey(0))
                    {
                        List<string> columns = new List<string>();
                        columns.Add("0");
                        columns.Add("0");
                        columns.Add("0");
                        writer.WriteRow(columns);
                    }
                    // SortedDictionary enumerates in ascending key order, so rows come out
                    // time-ordered. Keys are written as tenths, which is what the loader reads
                    // back.
                    foreach (var data in EditList)
                    {
                        List<string> columns = new List<string>();
                        columns.Add(Convert.ToDouble(data.Value.Seconds).ToString());
                        columns.Add(data.Value.Direction.ToString());
                        columns.Add(data.Value.Swing.ToString());

                        writer.WriteRow(columns);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Error writing to {0}.\r\n\r\n{1}", filename, e.Message));
            }
            return false;
        }

        /// <summary>
        /// Starts a fresh edit holding only a neutral record at time zero, leaving PlayList
        /// untouched.
        /// </summary>
        public bool InitializeEditData()
        {
            EditList.Clear();
            EditList.Add(0, new NumericData(0, 0, 0));
            return true;
        }
    }
}
