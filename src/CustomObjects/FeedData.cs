namespace VeltaLor.CustomObjects
{
    /// <summary>
    /// Last quote and account data sent by the terminal
    /// </summary>
    public class FeedData
    {
        public double bid;
        public double ask;
        public double equity;

        /// <summary>
        /// Price of the account currency in the base currency of the symbol
        /// </summary>
        private double baseTicker = 1;

        public void SetData(double bid, double ask, double equity)
        {
            this.bid = bid;
            this.ask = ask;
            this.equity = equity;
        }

        public void SetData(double bid, double ask, string time, double sumPLinCurrency, int sumPLinPoints, double sumLot, int positionsNumber, double equity, double baseTicker)
        {
            SetData(bid, ask, equity);
            this.baseTicker = baseTicker;
        }

        /// <summary>
        /// Without conversion the factor is 1, so callers multiplying by it leave values unchanged.
        /// With baseTicker 1.25 the factor is 1.25 only when convertCFD is true.
        /// </summary>
        public double getBaseCurrencyTicker(bool convertCFD)
        {
            return convertCFD ? baseTicker : 1;
        }

        /// <summary>
        /// Returns baseTicker regardless of the conversion option; it stays 1 until the long
        /// overload sets it.
        /// </summary>
        public double getTicker()
        {
            return baseTicker;
        }
    }
}
