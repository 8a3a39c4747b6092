/*
 * Holds one trade order's values and raises PropertyChanged with the property name each time a
 * setter runs, so bound views can refresh. Two public flags sit beside the notified values. One
 * marks the order closed. The other silences notifications for stop-loss changes only, while the
 * new value is still stored. Profit is rounded to two decimals when assigned through its property
 * but not in the constructor.
 */
using System;
using System.ComponentModel;

namespace VeltaLor
{
    public class Order : INotifyPropertyChanged
    {
        /// <summary>
        /// Writes the fields directly, so no notification fires during construction and profit
        /// stays unrounded, e.g. 10.456 stays 10.456 until it is set through Profit.
        /// </summary>
        public Order(int ticket, OrderType type, double lot, double openPrice, double stopLoss, double takeProfit, DateTime openTime, double profit, int profitPips)
        {
            _ticket = ticket;
            _type = type;
            _lot = lot;
            _openPrice = openPrice;
            _stopLoss = stopLoss;
            _takeProfit = takeProfit;
            _openTime = openTime;
            _profit = profit;
            _profitPips = profitPips;

            this.isClose = false;
            _breakEvenPips = 0;
        }
        
        /// <summary>
        /// Leaves every field at its default: ticket and lot 0, the OrderType value of zero,
        /// isClose false and break-even 0.
        /// </summary>
        public Order()
        {
        }

        private int _ticket;
        private OrderType _type;
        private double _lot;
        private double _openPrice;
        private double _stopLoss;
        private double _takeProfit;
        private DateTime _openTime;
        private double _profit;
        private int _profitPips;
        
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// While true, StopLoss assignments still store the value but raise nothing. Every other
        /// property notifies regardless.
        /// </summary>
        public bool isEdited = false;
        public bool isClose;
        private int _breakEvenPips;

        /// <summary>
        /// Raises only when a handler is attached. Setters call it even when the assigned value
        /// equals the old one, so listeners see a notification for every assignment.
        /// </summary>
        private void OnNotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public int Ticket
        {
            get { return _ticket; }
            set
            {
                _ticket = value;
                this.OnNotifyPropertyChanged("Ticket");
            }
        }

        public OrderType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                this.OnNotifyPropertyChanged("Type");                
            }
        }

        public double Lot
        {
            get { return _lot; }
            set
            {
                _lot = value;
                this.OnNotifyPropertyChanged("Lot");
            }
        }

        public double OpenPrice
        {
            get { return _openPrice; }
            set
            {
                _openPrice = value;
                this.OnNotifyPropertyChanged("OpenPrice");
            }
        }

        public double StopLoss
        {
            get { return _stopLoss; }
            set
            {
                _stopLoss = value;
                if(!isEdited)
                    this.OnNotifyPropertyChanged("StopLoss");
            }
        }

        public double TakeProfit
        {
            get { return _takeProfit; }
            set
            {
                _takeProfit = value;
                this.OnNotifyPropertyChanged("TakeProfit");
            }
        }

        public DateTime OpenTime
        {
            get { return _openTime; }
            set
            {
                _openTime = value;
                this.OnNotifyPropertyChanged("OpenTime");
            }
        }

        public double Profit
        {
            get { return _profit; }
            set
            {
                // Rounds to two decimals with midpoints going away from zero, e.g. 0.125 becomes
                // 0.13 and -0.125 becomes -0.13, where banker's rounding would give 0.12 and
                // -0.12. The notification follows the rounded store.
                _profit = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                this.OnNotifyPropertyChanged("Profit");
            }
        }

        public int ProfitPips
        {
            get { return _profitPips; }
            set
            {
                _profitPips = value;
                this.OnNotifyPropertyChanged("ProfitPips");
            }
        }

        public int BreakEvenPips
        {
            get { return _breakEvenPips; }
            set
            {
                _breakEvenPips = value;
                this.OnNotifyPropertyChanged("BreakEvenPips");
            }
        }
    }
}
