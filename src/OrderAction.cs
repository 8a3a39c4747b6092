/*
 * Pairs an order ticket with named numeric actions and flattens them into one semicolon-separated
 * line.
 */
using System.Collections.Generic;
using System.Globalization;

namespace VeltaLor
{
    public class OrderAction
    {
        public OrderAction()
        {
        }
        
        public int ticket;
        //action; value 
        public Dictionary<string, double> actions = new Dictionary<string,double>();
        
        /// <summary>
        /// Emits ticket;key;value per entry in dictionary order, with en-GB decimal points: ticket
        /// 42 with {sl: 1.5} gives "42;sl;1.5", and no entries gives "42".
        /// </summary>
        public string actionsToString()
        {
            string r = ticket.ToString();
            
            foreach(string key in actions.Keys)
            {
                r += ";" + key + ";" + actions[key].ToString(CultureInfo.CreateSpecificCulture("en-GB"));
            }
            
            return r;
        }
    }
}
