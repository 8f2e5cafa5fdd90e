using System.Windows.Forms;

namespace Centaur.Client.Qx;

/// <summary>
/// Message boxes of the Qx screens, over the active window, captioned with the application's
/// product name.
/// </summary>
public static class MessageBoxQx
{
    /// <summary>
    /// Shows an error message with an OK button.
    /// </summary>
    public static void Error(string aMessage)
    {
        MessageBox.Show(Form.ActiveForm, aMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
