/*
 * I don't use getter and setter because of the mt4 strategy for this variable
 * 
 * Je n'utilise pas de getter et de setter a cause de la strategie de mt4 pour cette variable
 */
namespace VeltaLor
{
    /// <summary>
    /// Class that manage data about partial close order
    /// </summary>
    public class PartialClose
    {
        /// <summary>
        /// If this partial close must be applied
        /// </summary>
        public bool isUsed;
        
        /// <summary>
        /// SL or TP
        /// </summary>
        public string SLTP;
        
        /// <summary>
        /// percent of the position that will be close when the tick is reach
        /// </summary>
        public double percent;

        /// <summary>
        /// Pip count where the order will be close
        /// </summary>
        public double pips;

        /// <summary>
        /// Constructor of partial close
        /// </summary>
        /// <param name="isUsed">is this will be used or not</param>
        /// <param name="pips">pip count</param>
        /// <param name="percent">percent of position that will be close</param>
        public PartialClose(bool isUsed,string SLTP, double pips, double percent)
        {
            // Values are stored as given, with no range check on pips or percent and no check that
            // SLTP is one of two values.
            this.isUsed = isUsed;
            this.SLTP = SLTP;
            this.pips = pips;
            this.percent = percent;
        }

        /// <summary>
        /// ToString method
        /// </summary>
        /// <returns>string : state + percent + pips</returns>
        override
        public string ToString()
        {
            // SLTP is left out, so pips 20 and percent 50 print as "True 50 20".
            return this.isUsed + " " + this.percent + " " + this.pips;
        }

        /// <summary>
        /// getter to get the partial close in mt4 variable format
        /// </summary>
        /// <returns> 'pipCount:percent' </returns>
        public string getMt4StringFormat()
        {
            // A disabled close becomes an empty string, so it drops out of the mt4 value.
            // Otherwise pips 20 and percent 50 give "20:50". The number text follows the current
            // culture's decimal separator.
            if (!this.isUsed) return "";
            else return this.pips+":"+this.percent;
        }
    }
}
