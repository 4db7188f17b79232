/*
 * Models one timed record of a play track, made of a time key, a direction flag and a swing
 * strength. The Direction and Swing setters throw on out-of-range values, so a stored record
 * always holds valid ones. NumericDictionary keeps such records sorted by their time key.
 */
using System;
using System.Collections.Generic;
using CsvFile;

namespace NumericDataGen
{
    public class NumericData
    {
        public NumericData() { }

        public NumericData(long seconds, int direction, int swing)
        {
            Seconds = seconds;
            Direction = direction;
            Swing = swing;
        }

        public long Seconds { get; set; }

        /// <summary>
        /// Only 0 or 1 is accepted, and anything else throws before the backing field changes. A
        /// default-constructed record therefore starts at 0.
        /// </summary>
        public int Direction { 
            get { return _direction; }
            set {
                if (value == 1 || value == 0)
                {
                    _direction = value;
                }
                else throw new Exception("Ether 1 or 0 is accepted");
            }
        }
        private int _direction;

        /// <summary>
        /// Accepts 0 through 100 inclusive. For example, 101 or -1 throws and leaves the old value
        /// in place.
        /// </summary>
        public int Swing
        {
            get { return _swing; }
            set
            {
                if (value >= 0 && value <= 100)
                {
                    _swing = value;
                }
                else { throw new Exception("Swing value must be between 0 & 100"); }
            }
        }
        private int _swing;
    }

    public class NumericDictionary : SortedDictionary<long, NumericData> { }
}
