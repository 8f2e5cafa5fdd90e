/*
 * Extends Form with ShowDialogOnTop, which shows a form modally over the workbench main window, or
 * with no owner when there is no workbench. Tool window border styles are swapped for their dialog
 * counterparts and the taskbar button is hidden for the modal call. The finally block puts the
 * border style, taskbar flag and owner back even when ShowDialog throws.
 */
using System.Windows.Forms;


using Zenrilin;
using Zenrilin.Localization;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;
using Zenrilin.Utils;
using Zenrilin.IO;

using Tortadex.Application;
using Tortadex.Application.StateStorage;

using log4net;
using log4net.Core;

namespace Tortadex.Application
{
  public static class IcarusApplicationHelper {
    public static DialogResult ShowDialogOnTop(this Form form) {
      DialogResult result;
      bool shown = form.ShowInTaskbar;
      FormBorderStyle borderstyle = form.FormBorderStyle;
      Form owner = form.Owner;
      try {
        if (form.FormBorderStyle == FormBorderStyle.FixedToolWindow) {
          form.FormBorderStyle = FormBorderStyle.FixedDialog;
        }
        if (form.FormBorderStyle == FormBorderStyle.SizableToolWindow) {
          form.FormBorderStyle = FormBorderStyle.Sizable;
        }
        form.ShowInTaskbar = false;
        IWin32Window owner2 = null;
        if (TortadexApplication.Workbench != null) {
          owner2 = TortadexApplication.Workbench.MainWindow;
        }
        result = form.ShowDialog(owner2);
      }
      finally {
        form.ShowInTaskbar = shown;
        form.FormBorderStyle = borderstyle;
        form.Owner = owner;
      }
      return result;
    }
  }
}
