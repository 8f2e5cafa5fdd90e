using Zenrilin.Windows.Forms;
using Tortadex.Application;
using Newtonsoft.Json.Linq;
namespace EasyWeb.Client.Dialogs
{
  partial class DialogCustomActionHtml
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ModuleIndex moduleIndex;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogCustomActionHtml));
      this.webBrowser = new System.Windows.Forms.WebBrowser();
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      this.Lang_ExecuteActionConfirm = new Zenrilin.Windows.Forms.LocalizableString();
      this.SuspendLayout();
      // 
      // webBrowser
      // 
      this.webBrowser.AllowWebBrowserDrop = false;
      resources.ApplyResources(this.webBrowser, "webBrowser");
      this.webBrowser.IsWebBrowserContextMenuEnabled = false;
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.WebBrowserShortcutsEnabled = false;
      this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
      // 
      // Lang_ExecuteActionConfirm
      // 
      resources.ApplyResources(this.Lang_ExecuteActionConfirm, "Lang_ExecuteActionConfirm");
      // 
      // DialogCustomActionHtml
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.webBrowser);
      this.Name = "DialogCustomActionHtml";
      this.RemeberSize = true;
      this.OnStateRead += new OnStateReadHandler(this.DialogCustomActionHtml_OnStateRead);
      this.OnStateWrite += new OnStateWriteHandler(this.DialogCustomActionHtml_OnStateWrite);
      this.ResumeLayout(false);

    }

    #endregion

    private Zenrilin.Windows.Forms.LocalizableString Lang_ExecuteActionConfirm;
    private System.Windows.Forms.WebBrowser webBrowser;
  }
}
