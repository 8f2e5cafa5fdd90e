/*
 * An immutable value that pairs a Keys value with two flags; the constructor sets all three, and
 * read-only getters expose them.
 */
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// State of one key as read by KeyboardInfo.GetKeyState.
    /// </summary>
    public struct KeyStateInfo
    {
        private readonly Keys _Key;
        private readonly bool _IsToggled;
        private readonly bool _IsProcessed;

        /// <summary>
        /// A default instance of the struct, made without this constructor, holds Keys.None with
        /// both flags false.
        /// </summary>
        public KeyStateInfo(Keys aKey, bool aIsToggled, bool aIsProcessed)
        {
            _Key = aKey;
            _IsToggled = aIsToggled;
            _IsProcessed = aIsProcessed;
        }

        public Keys Key
        {
            get { return _Key; }
        }

        public bool IsToggled
        {
            get { return _IsToggled; }
        }

        public bool IsProcessed
        {
            get { return _IsProcessed; }
        }
    }
}
