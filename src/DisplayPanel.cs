/*
 * Plain data holders: a panel record with a number, name, visibility, tab position and a list of
 * named enabled flags. The list starts null until a caller assigns one.
 */
using System.Collections.Generic;

namespace VeltaLor
{
    public class DisplayPanel
    {
        public DisplayPanel()
        {

        }
        
        public int number;
        public string name;
        public bool show;
        public List<controlEnabled> controls;
        public int tabNumber;
    }

    public class controlEnabled
    {
        public controlEnabled(string name, bool enabled)
        {
            this.name = name;
            this.enabled = enabled;
        }

        public string name;
        public bool enabled;
    }
}
