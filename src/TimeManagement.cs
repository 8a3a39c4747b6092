using System;

namespace VeltaLor
{
    /// <summary>
    /// Class that manage data about time management
    /// </summary>
    public class TimeManagement
    {
        /// <summary>
        /// CloseOrders on or off
        /// </summary>
        public bool closeOrdersOn;

        /// <summary>
        /// Day for closing orders
        /// </summary>
        public DateTime closeOrdersDay;

        /// <summary>
        ///  Hour for closing orders
        /// </summary>
        public string closeOrdersHour;


        /// <summary>
        /// OpenBuy on or off
        /// </summary>
        public bool openBuyOn;

        /// <summary>
        /// Day for open buy orders
        /// </summary>
        public DateTime openBuyDay;

        /// <summary>
        /// Hour of for open buy orders
        /// </summary>
        public string openBuyHour;

        /// <summary>
        /// OpenSell on or off
        /// </summary>
        public bool openSellOn;

        /// <summary>
        /// Day for open sell orders
        /// </summary>
        public DateTime openSellDay;

        /// <summary>
        /// Hour for open sell orders
        /// </summary>
        public string openSellHour;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public TimeManagement()
        {
        }

        /// <summary>
        /// Constructor of time management
        /// </summary>
        /// <param name="closeOrdersOn">closing for the day in close orders</param>
        /// <param name="closeOrdersDay">closing day for orders</param>
        /// <param name="closeOrdersHour">closing hour for orders</param>
        /// <param name="openBuyOn">auto open buy or not</param>
        /// <param name="openBuyDay">day for auto open of buy order</param>
        /// <param name="openBuyHour">"hour for auto open of buy order"</param>
        /// <param name="openSellOn">auto open sell or not</param>
        /// <param name="openSellDay">day of the entry for auto open sell</param>
        /// <param name="openSellHour">hour of the entry for auto open sell</param>
        public TimeManagement(bool closeOrdersOn, DateTime closeOrdersDay, string closeOrdersHour, bool openBuyOn, DateTime openBuyDay, string openBuyHour, bool openSellOn, DateTime openSellDay,string openSellHour)
        {
            // Each group has an on flag, a day and an hour, all stored independently. The hours
            // stay as unparsed strings and are never checked against their day, so any time part
            // inside the DateTime is kept next to them. The empty constructor leaves every flag
            // false, every day at DateTime.MinValue and every hour null.
            this.closeOrdersOn = closeOrdersOn;
            this.closeOrdersDay = closeOrdersDay;
            this.closeOrdersHour = closeOrdersHour;
            // The buy group is copied exactly like the close group, even when openBuyOn is false.
            this.openBuyOn = openBuyOn;
            this.openBuyDay = openBuyDay;
            this.openBuyHour = openBuyHour;
            // The sell group follows the same rule as the buy group above.
            this.openSellOn = openSellOn;
            this.openSellDay = openSellDay;
            this.openSellHour = openSellHour;
        }
    }
}
