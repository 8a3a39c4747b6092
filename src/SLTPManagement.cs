namespace VeltaLor
{
    /// <summary>
    /// Class that manage data about sl tp management
    /// </summary>
    public class SLTPManagement
    {
        /// <summary>
        /// TS activation (or not)
        /// </summary>
        public bool TSon;
        /// <summary>
        /// Pip count to start TS
        /// </summary>
        public int TSStart;
        /// <summary>
        /// Pip count to distance position from market
        /// </summary>
        public int TSDistance;
        /// <summary>
        /// Minimum pip count to move sl or tp
        /// </summary>
        public int TSStep;

        /// <summary>
        /// BE activation (or not)
        /// </summary>
        public bool BEon;
        /// <summary>
        /// Pip count to start BE
        /// </summary>
        public int BEStart;
        /// <summary>
        /// Pip count to add to the position of the trade
        /// </summary>
        public int BEDistance;

        /// <summary>
        /// GlobalSL acticvation (or not)
        /// </summary>
        public bool GlobalSLon;
        /// <summary>
        /// Pip count to set the sl when a buy/sell order is open
        /// </summary>
        public double GlobalSLValue;

        /// <summary>
        /// GlobalTP acticvation (or not)
        /// </summary>
        public bool GlobalTPon;
        /// <summary>
        /// Pip count to set the tp when a buy/sell order is open
        /// </summary>
        public double GlobalTPValue;

        /// <summary>
        /// Constructor of the SLTPManagement class
        /// </summary>
        /// <param name="TSon">Trailing start on or not</param>
        /// <param name="TSStart">Pip count to start trailing</param>
        /// <param name="TSDistance">Pip count to distance the position</param>
        /// <param name="TSStep">Pip count to move the order</param>
        /// <param name="BEon">Break-Even on or not</param>
        /// <param name="BEStart">Pip count to start Break-Even</param>
        /// <param name="BEDistance">Pip count to distance the position</param>
        /// <param name="GlobalSLon">GlobalStop-Loss on or not</param>
        /// <param name="GlobalSLValue">value of the pip count for the Sl</param>
        /// <param name="GlobalTPon">GlobaltakeProfit on or not</param>
        /// <param name="GlobalTPValue">value of the pip count for the Tp</param>
        public SLTPManagement(bool TSon, int TSStart, int TSDistance, int TSStep, bool BEon, int BEStart, int BEDistance, bool GlobalSLon, double GlobalSLValue, bool GlobalTPon, double GlobalTPValue)
        {
            // Each parameter is copied to the field of the same name, so the assignment order has
            // no effect. No range checks are made, so negative, zero or very large pip counts are
            // stored as given. The parameterless constructor leaves every switch false and every
            // count at 0.
            this.TSon = TSon;
            this.TSStart = TSStart;
            this.TSDistance = TSDistance;
            this.TSStep = TSStep;
            // The SL and TP values are doubles, while the trailing and break-even counts are whole
            // numbers. The default preset in SettingsManager lists these eleven values in the
            // constructor's parameter order, with -100 for the SL value and 100 for the TP value.
            this.GlobalSLon = GlobalSLon;
            this.GlobalSLValue = GlobalSLValue;
            this.GlobalTPon = GlobalTPon;
            this.GlobalTPValue = GlobalTPValue;
            this.BEon = BEon;
            this.BEStart = BEStart;
            this.BEDistance = BEDistance;
        }

        /// <summary>
        /// Empty constructor of SLTPManagement
        /// </summary>
        public SLTPManagement()
        {
        }
    }
}
