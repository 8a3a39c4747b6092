namespace VeltaLor
{
    /// <summary>
    /// MT4 order types, in MT4's order
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// Underlying values run 0 to 5 in declaration order, so inserting or moving a member
        /// renumbers those after it.
        /// </summary>
        Buy,
        Sell,
        BuyLimit,
        SellLimit,
        BuyStop,
        SellStop
    }
}
