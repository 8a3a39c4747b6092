/*
 * I don't use getter and setter because of the mt4 strategy for this variable
 * 
 * Je n'utilise pas de getter et de setter a cause de la strategie de mt4 pour cette variable
 */
namespace VeltaLor
{
    /// <summary>
    /// Class that manage data about shortcut
    /// </summary>
    public class Shortcut
    {
        /// <summary>
        /// If this shortcut must be applied
        /// </summary>
        public bool useShortcut;

        /// <summary>
        /// Name of the action
        /// </summary>
        public string actionName;

        /// <summary>
        /// special key
        /// </summary>
        public int specialKey;

        /// <summary>
        /// the basic key
        /// </summary>
        public string key;

        /// <summary>
        /// Constructor of the shortcut
        /// </summary>
        /// <param name="useShortcut">if this shortcut must be applied</param>
        /// <param name="actionName">Name of the action</param>
        /// <param name="specialKey">special key (ctrl,shift,alt or nothing)</param>
        /// <param name="key">key used</param>
        public Shortcut(bool useShortcut, string actionName, int specialKey, string key)
        {
            // Arguments are copied unchecked. Key may be null, and specialKey is not checked
            // against the ctrl, shift, alt or nothing choices. The public fields can also be
            // changed later.
            this.useShortcut = useShortcut;
            this.actionName = actionName;
            this.specialKey = specialKey;
            this.key = key;
        }
    }
}
