// Stand-in for the DevExpress WinForms suite: KeyShortcut, a key combination bound to a button or item.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public KeyShortcut()
            : this(Keys.None)
        {
        }

        public Keys Key { get; private set; }

        public bool IsExist
        {
            get { return Key != Keys.None; }
        }

        public override string ToString()
        {
            return IsExist ? new KeysConverter().ConvertToString(Key) : string.Empty;
        }
    }
}
