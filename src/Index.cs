/*
 * Shared static mode values for the main tab and the second tab's buy and sell settings, each
 * starting at -1.
 */
namespace VeltaLor
{
    public static class Index
    {
        public static int mainTabLotMode = -1;
        public static int mainTabSLMode = -1;
        public static int mainTabTPMode = -1;

        public static int tab2LotModeBuy = -1;
        public static int tab2LotModeSell = -1;
        public static int tab2TPMode = -1;
        public static int tab2SLMode = -1;
    }
}
