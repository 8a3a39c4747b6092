using System.Collections.Generic;

namespace VeltaLor
{
    /// <summary>
    /// Orders the display panels by their number
    /// </summary>
    public class DisplayPanelComparer : IComparer<DisplayPanel>
    {
        /// <summary>
        /// Ascending by number; panels with equal numbers compare as equal.
        /// </summary>
        public int Compare(DisplayPanel x, DisplayPanel y)
        {
            return x.number.CompareTo(y.number);
        }
    }
}
