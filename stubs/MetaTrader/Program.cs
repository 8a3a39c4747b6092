// Stand-in for the MetaTrader 4 terminal and its expert advisor (EA), which can't run here.
// It loads VeltaLor.dll and calls its exports (the private static methods of X.TerminalServer) by
// reflection, as MT4 calls them through the DLL's export table, and does the EA's part and no more:
// quotes in, the panel's buttons polled, orders kept in its own list, order-table actions carried out.
//   mono MetaTrader.exe [SYMBOL] [MAGIC] [tester] (defaults EURUSD and 1; tester: as MT4's Strategy Tester, the panel
//                                                  is opened with isTesting and testerSpeed is called after each tick)
// Commands, one a line on standard input:
//   tick BID ASK                 a new quote
//   call EXPORT [ARGS...]        calls that export with symbol and magic put first, prints its answer
//   quit
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

/// <summary>
/// Drives the loaded library's panel exports the way an MT4 expert advisor would, keeping its
/// orders in an in-memory SimOrder list. Quotes read from standard input are passed to setData. A
/// loop that runs every 100 ms polls the buttons and any pending order-table action and applies
/// them to the list. It then resends every order between startSynchronize and endSynchronize.
/// Profit on market orders is counted in points from the current bid and ask.
/// </summary>
class SimOrder
{
    public int ticket;
    public int type; // MT4: 0 Buy, 1 Sell, 2 BuyLimit, 3 SellLimit, 4 BuyStop, 5 SellStop
    public double lots, openPrice, sl, tp;
}

static class Program
{
    const int digits = 5;
    /// <summary>
    /// Symbol properties and the balance are fixed here, whereas in MT4 digits, point and tick
    /// value come from the symbol and the balance changes as orders close.
    /// </summary>
    const double point = 0.00001, pointValue = 1, balance = 10000;
    static readonly CultureInfo inv = CultureInfo.InvariantCulture;
    static Type server;
    static string symbol = "EURUSD";
    static int magic = 1;
    static bool testing;
    static double bid = 1.10000, ask = 1.10020;
    static readonly List<SimOrder> orders = new List<SimOrder>();
    static int nextTicket = 1;

    static int Main(string[] args)
    {
        if (args.Length > 0) symbol = args[0];
        if (args.Length > 1) magic = int.Parse(args[1]);
        testing = args.Length > 2 && args[2] == "tester";
        Assembly dll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VeltaLor.dll"));
        server = dll.GetType("X.TerminalServer");

        int validity = (int)Invoke("CheckValidity", "12345", "Demo Broker", "demo", "donotUpdate");
        Console.WriteLine("CheckValidity: " + validity);
        if (validity == -1) return 1;
        Console.WriteLine("openWindow: " + Export("openWindow", digits, point, 0.01, 100.0, testing, pointValue, 0, "", bid, ask, balance));

        BlockingCollection<string> input = new BlockingCollection<string>();
        Thread reader = new Thread(() => { string line; while ((line = Console.ReadLine()) != null) input.Add(line); });
        reader.IsBackground = true;
        reader.Start();

        while (true)
        {
            string command;
            while (input.TryTake(out command))
                if (!Execute(command.Trim())) { Export("closeWindow"); Environment.Exit(0); }
            OnTimer();
            if ((bool)Export("isClosed")) break;
            Thread.Sleep(100);
        }
        return 0;
    }

    static object Invoke(string name, params object[] args)
    {
        MethodInfo export = server.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);
        if (export == null) throw new ArgumentException("no export " + name);
        return export.Invoke(null, args);
    }

    static object Export(string name, params object[] args)
    {
        return Invoke(name, new object[] { symbol, magic }.Concat(args).ToArray());
    }

    static bool Execute(string command)
    {
        string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        try
        {
            if (words[0] == "quit") return false;
            if (words[0] == "tick" && words.Length == 3)
            {
                bid = double.Parse(words[1], inv);
                ask = double.Parse(words[2], inv);
                Tick();
            }
            else if (words[0] == "call" && words.Length >= 2)
            {
                MethodInfo export = server.GetMethod(words[1], BindingFlags.NonPublic | BindingFlags.Static);
                if (export == null) { Console.WriteLine("no export " + words[1]); return true; }
                ParameterInfo[] parameters = export.GetParameters();
                object[] values = new object[] { symbol, magic }.Concat(words.Skip(2).Select((word, i) =>
                    Convert.ChangeType(word, parameters[i + 2].ParameterType, inv))).ToArray();
                object answer = export.Invoke(null, values);
                Console.WriteLine(words[1] + ": " + (export.ReturnType == typeof(void) ? "done" : Convert.ToString(answer, inv)));
            }
            else Console.WriteLine("commands: tick BID ASK | call EXPORT [ARGS...] | quit");
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + (e.InnerException ?? e).Message);
        }
        return true;
    }

    static bool IsMarket(SimOrder o) { return o.type < 2; }

    static double ProfitPoints(SimOrder o)
    {
        if (!IsMarket(o)) return 0;
        return Math.Round((o.type == 0 ? bid - o.openPrice : o.openPrice - ask) / point);
    }

    static double Profit(SimOrder o) { return Math.Round(ProfitPoints(o) * pointValue * o.lots, 2); }

    static double Equity() { return balance + orders.Sum(Profit); }

    /// <summary>
    /// Unlike the MT4 trade server, a new quote here only reaches the panel: it never fills a
    /// pending order or closes an order at its stop loss or take profit.
    /// </summary>
    static void Tick()
    {
        List<SimOrder> market = orders.Where(IsMarket).ToList();
        Export("setData", bid, ask, DateTime.Now.ToString("HH:mm:ss"), market.Sum(Profit), (int)market.Sum(ProfitPoints),
            Math.Round(market.Sum(o => o.lots), 2), market.Count, Equity(), 1.0);
        if (testing) Console.WriteLine("testerSpeed: " + Export("testerSpeed"));
    }

    /// <summary>The EA's timer: buttons, order-table actions, orders fed back to the panel</summary>
    static void OnTimer()
    {
        for (int i = 0; i < 8; i++)
        {
            int action = (int)Export("getButtonAction", i);
            if (action == 0) continue;
            if (i <= 1) Open(i, action);
            else if (i == 2) Close("all", o => true);
            else if (i == 3) Close("sells", o => o.type == 1);
            else if (i == 4) Close("buys", o => o.type == 0);
            else if (i == 5) Close("pending sells", o => o.type == 3 || o.type == 5);
            else if (i == 6) Close("pending buys", o => o.type == 2 || o.type == 4);
            else
                Console.WriteLine("settings: TS " + string.Join("/", Enumerable.Range(0, 4).Select(t => Export("getTSValue", t)))
                    + " BE " + string.Join("/", Enumerable.Range(0, 3).Select(t => Export("getBEValue", t)))
                    + " globalSL " + string.Join("/", Enumerable.Range(0, 2).Select(t => Export("getGlobalSLValue", t)))
                    + " globalTP " + string.Join("/", Enumerable.Range(0, 2).Select(t => Export("getGlobalTPValue", t)))
                    + " partialClose '" + Export("getPartialCloseList") + "'"
                    + " times '" + string.Join("|", Enumerable.Range(0, 3).Select(t => Export("getTimeToCloseBuySell", t))) + "'"
                    + " preset '" + Export("getCurrentSettingsName") + "'");
            Export("setButtonAction", i, 0);
        }

        string orderAction = (string)Export("getAction");
        if (orderAction != "")
        {
            Console.WriteLine("action: " + orderAction);
            Apply(orderAction);
            Export("deleteAction");
        }

        Export("startSynchronize");
        foreach (SimOrder o in orders)
            Export("actualizeOrder", o.ticket, o.type, o.lots, o.openPrice, o.sl, o.tp, Profit(o), (int)ProfitPoints(o));
        Export("endSynchronize");
    }

    /// <summary>Opens the order the panel asks for; side 0 = sell, 1 = buy; action -1 = preview only</summary>
    static void Open(int side, int action)
    {
        string name = side == 1 ? "buy" : "sell";
        int sign = side == 1 ? 1 : -1;
        double market = side == 1 ? ask : bid;
        double pending = (double)Export("checkPending", side);
        int pendingType = (int)Export("checkPriceType", 0);
        double sl = (double)Export("getSL", side), tp = (double)Export("getTP", side);
        int slMode = (int)Export("getSLMode"), tpMode = (int)Export("getTPMode");
        double entry = pending == 0 ? market : pendingType == 1 ? pending : market + sign * pending * point;
        double slPoints = slMode == 1 && sl != 0 ? Math.Round(Math.Abs(entry - sl) / point) : slMode == 0 ? sl : 0;
        double lots = (double)Export("getLotSize", (int)slPoints, Equity(), pointValue, side);
        if (slMode == 2 && lots > 0) slPoints = Math.Round(sl / (pointValue * lots));
        double tpPoints = tpMode == 1 && tp != 0 ? Math.Round(Math.Abs(tp - entry) / point) : tpMode == 0 ? tp : lots > 0 ? Math.Round(tp / (pointValue * lots)) : 0;
        int slippage = (int)Export("getSlippage", side), maxSpread = (int)Export("getMaxSpread", side);
        string comment = (string)Export("getComment", side);
        Console.WriteLine(name + ": action " + action + " pending " + pending.ToString(inv) + " (type " + pendingType + ") sl " + sl.ToString(inv)
            + " (mode " + slMode + ") tp " + tp.ToString(inv) + " (mode " + tpMode + ") lots " + Math.Round(lots, 2).ToString(inv)
            + " slippage " + slippage + " maxSpread " + maxSpread + " comment '" + comment + "'");
        if (action == -1 || lots <= 0) return;

        SimOrder order = new SimOrder();
        order.ticket = nextTicket++;
        order.type = pending == 0 ? 1 - side : side == 1 ? (entry > ask ? 4 : 2) : (entry < bid ? 5 : 3);
        order.lots = Math.Round(lots, 2);
        order.openPrice = Math.Round(entry, digits);
        order.sl = slPoints > 0 ? Math.Round(entry - sign * slPoints * point, digits) : 0;
        order.tp = tpPoints > 0 ? Math.Round(entry + sign * tpPoints * point, digits) : 0;
        orders.Add(order);
        Console.WriteLine("opened #" + order.ticket + " type " + order.type + " " + order.lots.ToString(inv) + " lots at " + order.openPrice.ToString(inv)
            + " sl " + order.sl.ToString(inv) + " tp " + order.tp.ToString(inv));
    }

    static void Close(string what, Func<SimOrder, bool> which)
    {
        // Orders are removed without their profit being booked, so, unlike MT4, closing leaves the
        // balance unchanged.
        int closed = orders.RemoveAll(o => which(o));
        Console.WriteLine("closed " + what + ": " + closed);
    }

    /// <summary>Carries out an order-table action: ticket;action;value[;action;value...]</summary>
    static void Apply(string orderAction)
    {
        string[] parts = orderAction.Split(';');
        SimOrder o = orders.Find(x => x.ticket == int.Parse(parts[0]));
        if (o == null) return;
        for (int i = 1; i + 1 < parts.Length; i += 2)
        {
            double value = double.Parse(parts[i + 1], CultureInfo.GetCultureInfo("en-GB"));
            int sign = o.type % 2 == 0 ? 1 : -1;
            switch (parts[i])
            {
                case "close": orders.Remove(o); break;
                case "sl": o.sl = value; break;
                case "tp": o.tp = value; break;
                case "breakeven": o.sl = Math.Round(o.openPrice + sign * value * point, digits); break;
                case "partialclose":
                    o.lots = Math.Round(o.lots * (1 - value / 100), 2);
                    if (o.lots <= 0) orders.Remove(o);
                    break;
                case "reverse":
                    orders.Remove(o);
                    if (IsMarket(o))
                        orders.Add(new SimOrder { ticket = nextTicket++, type = 1 - o.type, lots = o.lots, openPrice = o.type == 0 ? bid : ask });
                    break;
            }
        }
    }
}
