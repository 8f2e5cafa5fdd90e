/*
 * Color-to-text formats; Hex aliases Hexadecimal, and Name is set to 3, so NameStrict becomes 4.
 */
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using System.ComponentModel.Design;

namespace Zenrilin.Windows.Forms.DevExpress
{
    public enum ColorTextFormat { Original, Hexadecimal, Hex = Hexadecimal, Name = 3, NameStrict }
}
