using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    public class KeyboardInfo
    {
        private KeyboardInfo() { }

        /// <summary>
        /// Bound to Win32 GetKeyState; the int parameter tells it apart from the public Keys
        /// overload.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int vKey);


        public static KeyStateInfo GetKeyState(Keys key)
        {
            // BitConverter puts the low byte first on little-endian Windows.
            byte[] stateKey = BitConverter.GetBytes(GetKeyState((int)key));
            bool isProcessed = (stateKey[1] & 0x80) != 0;
            bool isToggled = (stateKey[0] & 0x01) != 0;
            return new KeyStateInfo(key, isToggled, isProcessed);
        }

        /// <summary>
        /// Натиснули клавишу CONTROL
        /// </summary>
        public static bool KeyControl
        {
            get
            {
                // Control.ModifierKeys reads the same key state, and works where user32 is missing (Mono).
                var shiftState = (Control.ModifierKeys & Keys.Control) != 0 ? -1 : 0;
                // GetKeyState sets the high bit while the key is down, so a pressed key reads as a
                // negative short.
                return shiftState < 0; // control is pressed
            }
        }

        /// <summary>
        /// Natisnuli ALT
        /// </summary>
        public static bool KeyAlt
        {
            get
            {
                // Control.ModifierKeys reads the same key state, and works where user32 is missing (Mono).
                var shiftState = (Control.ModifierKeys & Keys.Alt) != 0 ? -1 : 0;
                return shiftState < 0; // alt is pressed
            }
        }

        /// <summary>
        /// Natisnuli SHIFT
        /// </summary>
        public static bool KeyShift
        {
            get
            {
                // Control.ModifierKeys reads the same key state, and works where user32 is missing (Mono).
                var shiftState = (Control.ModifierKeys & Keys.Shift) != 0 ? -1 : 0;
                return shiftState < 0; // shift is pressed
            }
        }
    }
}
