/*
 * Hosts a web page that configures and runs one custom user action on a set of object ids. The
 * static Execute builds the dialog, calls InitByCustomAction and shows it modally.
 * InitByCustomAction sets the title, the size and the storage path, then POSTs the action id and
 * object ids to the project's editor page. Page script talks back through ExternalObject, which
 * can read and write a per-action key/value profile, run the action and close the dialog. The
 * state handlers save and restore size, position and that profile under a path built from the
 * action identifier.
 */
using Tortadex.Application;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using System.Windows.Forms;
using EasyWeb.Client.EwObjects;
using Zenrilin.Web;
using System.Runtime.InteropServices;
using System.Drawing;
using Newtonsoft.Json.Linq;
using System.Security.Permissions;

namespace EasyWeb.Client.Dialogs
{
  public partial class DialogCustomActionHtml : PluginForm
  {
    private DialogCustomActionHtml()
    {
      InitializeComponent();

      // Set before any navigation so the loaded page's script can reach ExternalObject as its
      // external object; script error dialogs are suppressed.
      webBrowser.ObjectForScripting = new ExternalObject(this);
      webBrowser.ScriptErrorsSuppressed = true;
    }

    /// <summary>
    /// Per-action profile values that page script reads and writes; they are loaded from and saved
    /// to form state as a JSON object.
    /// </summary>
    private readonly Dictionary<string, string> _CustomActionProfileData = new Dictionary<string, string>();
    private void SetCustomActionProfileData(string key, string value)
    {
      _CustomActionProfileData[key] = value;
    }
    private string GetCustomActionProfileData(string key)
    {
      // TryGetValue leaves value null for a missing key, and NotNull is then applied to that null.
      string value;
      _CustomActionProfileData.TryGetValue(key, out value);
      return value.NotNull();
    }

    private string _StoragePath;
    private bool _FixedSize;
    private bool _WidthDefined;
    private bool _HeightDefined;
    private Size _Size;

    public EwObjectCustomUserActionInfo ActionInfo { get; private set; }
    public string[] EwObjIdArray { get; private set; }

    private void InitByCustomAction(EwObjectCustomUserActionInfo actionInfo, string[] ewObjIdArray)
    {
      this.ActionInfo = actionInfo;
      this.EwObjIdArray = ewObjIdArray;

      // One storage path per action identifier, so each action keeps its own size, position and
      // profile.
      _StoragePath = "DialogCustomActionHtml/" + ActionInfo.Identifier;

      var resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogCustomActionHtml));
      string caption = "";
      // A missing or failing caption resource is ignored, and the title is left unchanged when the
      // caption is blank.
      try
      {
        caption = resources.GetString("$this.Text");
      }
      catch { }
      if (!string.IsNullOrWhiteSpace(caption))
        this.Text = caption + " '" + actionInfo.DisplayName + "'";

      _FixedSize = !ActionInfo.HtmlDialogWindowResizable;
      _WidthDefined = ActionInfo.HtmlDialogWindowWidth.HasValue;
      _HeightDefined = ActionInfo.HtmlDialogWindowHeight.HasValue;

      // A dimension the action leaves undefined keeps the form's designed size.
      Width = _WidthDefined ? ActionInfo.HtmlDialogWindowWidth.Value : Width;
      Height = _HeightDefined ? ActionInfo.HtmlDialogWindowHeight.Value : Height;
      if (_FixedSize)
        SetMinMaxSize(Width, Height);
      // Kept as the fallback size for OnStateRead when no size has been stored yet.
      _Size = new Size(Width, Height);

      // Must be true before Navigate, or webBrowser_Navigating cancels this first request.
      webBrowser.AllowNavigation = true;

      // Form body sent as the POST, e.g. Identifier "act1" with ids ["5","7"] gives
      // "actionIdentifier=act1&ewObjIdArray=5,7"; the values are joined as they are.
      string reqUriString = "actionIdentifier=" + actionInfo.Identifier +
                            "&ewObjIdArray=" + string.Join(",", ewObjIdArray);
      byte[] postedBytes = System.Text.Encoding.UTF8.GetBytes(reqUriString);

      QueryString extraQs = new QueryString();
      // The session id travels in the query string, and the action data travels in the POST body.
      extraQs["centaur_session"] = Project.Instance.CentaurSessionId;
      webBrowser.Navigate(new Uri(HtmlBrowseHelper.ProjectHttpEditorBrowseRootPath + "ew_objects/custom_action" + extraQs.Make()),
                          "",
                          postedBytes,
                          "Content-Type: application/x-www-form-urlencoded");
      webBrowser.Focus();

    }

    private void SetMinMaxSize(int width, int height)
    {
      // With neither dimension defined nothing is set, so a non-resizable action without a size
      // stays resizable.
      if (_WidthDefined || _HeightDefined)
      {
        var size = new Size(_WidthDefined ? width : 0, _HeightDefined ? height : 0);
        MinimumSize = size;

        // An undefined dimension ranges from 0 up to the primary screen; e.g. a width of 600 alone
        // gives a minimum of 600x0 and a maximum of 600 by the screen height.
        size = new Size(_WidthDefined ? width : System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, _HeightDefined ? height : System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
        MaximumSize = size;
      }
    }

    private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
      // Only the first navigation goes through: it clears AllowNavigation, so every later link or
      // redirect from the page is cancelled.
      e.Cancel = !webBrowser.AllowNavigation;
      if (!e.Cancel)
        webBrowser.AllowNavigation = false;
    }

    /// <summary>
    /// ComVisible is needed for the WebBrowser to expose this object to page script.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class ExternalObject
    {
      private readonly DialogCustomActionHtml _Parent;

      public ExternalObject(DialogCustomActionHtml parent)
      {
        _Parent = parent;
      }

      public void Close()
      {
        _Parent.Close();
      }

      /// <summary>
      /// With RequireConfirm set, the action runs only on Yes; No and Cancel both skip it.
      /// </summary>
      private void Execute(Action act)
      {
        bool shouldExec = true;
        if (_Parent.ActionInfo.RequireConfirm)
        {
          shouldExec = MessageBox.Show(string.Format(Properties.Resources.ExternalObject_Execute_ConfirmMessage, _Parent.ActionInfo.DisplayName, _Parent.ActionInfo.Description),
                                       Properties.Resources.ExternalObject_Execute_ConfirmCaption,
                                       MessageBoxButtons.YesNoCancel,
                                       MessageBoxIcon.Question,
                                       MessageBoxDefaultButton.Button1) == DialogResult.Yes;

        }
        if (shouldExec)
          act();
      }

      public void RunWebScript(string jsonData)
      {
        Execute(() =>
        {
          EwObjectsManager.ExecuteCustomUserActionFromHtmlDialog(EwObjectCustomUserActionRunType.ScriptSimple,
                                                                 _Parent.ActionInfo,
                                                                 _Parent.EwObjIdArray,
                                                                 jsonData);
          // The dialog closes only after the action call returns.
          _Parent.Close();
        });
      }

      public void RunWebScriptWithReport(string jsonData)
      {
        Execute(() =>
        {
          EwObjectsManager.ExecuteCustomUserActionFromHtmlDialog(EwObjectCustomUserActionRunType.ScriptWithReport,
                                                                 _Parent.ActionInfo,
                                                                 _Parent.EwObjIdArray,
                                                                 jsonData);
          _Parent.Close();
        });
      }

      public string GetUserProfileData(string key)
      {
        return _Parent.GetCustomActionProfileData(key);
      }

      public void SetUserProfileData(string key, string value)
      {
        _Parent.SetCustomActionProfileData(key, value);
      }

      /// <summary>
      /// Resolves the type by name, requires it to implement IEwObjectCustomUserActionExecutable,
      /// constructs it with ctorParams and returns its Execute result; any other type makes this
      /// method throw.
      /// </summary>
      public string Execute(string typeFullName, string executeParams, params object[] ctorParams)
      {
        var tp = Type.GetType(typeFullName);

        if (tp != null && 
            typeof(IEwObjectCustomUserActionExecutable).IsAssignableFrom(tp))
        {
          var obj = (IEwObjectCustomUserActionExecutable)Activator.CreateInstance(tp, ctorParams);
          return obj.Execute(executeParams, _Parent);
        }

        throw new System.Exception("Type of '" + typeFullName + "' couldn'tbe created!");
      }
    }

    /// <summary>
    /// Восстановление состояния класса
    /// </summary>
    /// <param name="e">Интерфейс он-лайн доступа к состоянию класса</param>
    private void DialogCustomActionHtml_OnStateRead(StateReadWriteEventArgs e)
    {
      // Relies on _StoragePath and _Size set by InitByCustomAction; the stored values win over the
      // action's defaults.
      int width = e.StateReadWrite.ReadInt(_StoragePath, "width", _Size.Width);
      int height = e.StateReadWrite.ReadInt(_StoragePath, "height", _Size.Height);

      int x = e.StateReadWrite.ReadInt(_StoragePath, "x", Location.X);
      int y = e.StateReadWrite.ReadInt(_StoragePath, "y", Location.Y);
      // The form is moved only when the stored position differs from the current one.
      if (x != Location.X || y != Location.Y)
        this.Location = new Point(x, y);

      Width = width;
      Height = height;
      // Bounds are applied again after the restore, because a fixed-size form must keep the
      // restored size as its limits.
      if (_FixedSize)
        SetMinMaxSize(Width, Height);

      string customActionProfileData = e.StateReadWrite.ReadString(_StoragePath, "custom_action_profile_data", "");
      try
      {
        // Text that is not a JSON object fails to parse, and the catch keeps the current profile;
        // loaded keys overwrite existing ones.
        var jobj = JObject.Parse(customActionProfileData);
        foreach (var kvp in jobj)
          _CustomActionProfileData[kvp.Key] = kvp.Value.ToString();
      }
      catch { }
    }

    /// <summary>
    /// Сохранение состояния класса
    /// </summary>
    /// <param name="e">Интерфейс он-лайн доступа к состоянию класса</param>
    private void DialogCustomActionHtml_OnStateWrite(StateReadWriteEventArgs e)
    {
      e.StateReadWrite.Write(_StoragePath, "width", Width);
      e.StateReadWrite.Write(_StoragePath, "height", Height);
      e.StateReadWrite.Write(_StoragePath, "x", Location.X);
      e.StateReadWrite.Write(_StoragePath, "y", Location.Y);

      // Each profile entry is stored as a string property, which matches how OnStateRead reads
      // them back.
      JObject jobj = new JObject();
      foreach (var kvp in _CustomActionProfileData)
        jobj[kvp.Key] = kvp.Value;
      e.StateReadWrite.Write(_StoragePath, "custom_action_profile_data", jobj.ToString());
    }

    /// <summary>
    /// Execute html dialog
    /// </summary>
    public static void Execute(EwObjectCustomUserActionInfo actionInfo, string[] ewObjIdArray)
    {
      // The dialog is disposed when ShowDialog returns, so ActionInfo is reachable only while it
      // is shown.
      using (DialogCustomActionHtml dlg = new DialogCustomActionHtml())
      {
        dlg.InitByCustomAction(actionInfo, ewObjIdArray);
        dlg.ShowDialog();
      }
    }
  }
}
