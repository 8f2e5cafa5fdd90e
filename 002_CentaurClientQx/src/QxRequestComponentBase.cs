/*
 * Base for Qx request components: it resolves the connection and module name, keeps the
 * error-handling mode and stores the code and message of the last request. An attached
 * QxModuleProvider takes precedence over the component's own Connection and QxModuleName. Derived
 * classes call CheckQxModule before sending and SetResponse afterwards.
 */
using System.ComponentModel;

namespace Centaur.Client.Qx;

[ToolboxItem(false)]
[DesignerCategory("code")]
public class QxRequestComponentBase : Component
{
    private ICentaurConnection _Connection;

    private QxModuleProvider _QxModuleProvider;

    private string _QxModuleName = string.Empty;

    private CentaurErrorHandling _ErrorHandling = CentaurErrorHandling.Exceptions;

    private int _ResponseCode;

    private string _ResponseMessage;

    public QxRequestComponentBase(IContainer container)
    {
        container.Add(this);
    }

    public QxRequestComponentBase()
    {
    }

    /// <summary>
    /// RefreshProperties.All makes the property grid re-query every property after this value
    /// changes.
    /// </summary>
    [Category("Centaur")]
    [DefaultValue(null)]
    [RefreshProperties(RefreshProperties.All)]
    public QxModuleProvider QxModuleProvider
    {
        get
        {
            return _QxModuleProvider;
        }
        set
        {
            _QxModuleProvider = value;
        }
    }

    [Category("Centaur")]
    [DefaultValue(null)]
    [RefreshProperties(RefreshProperties.All)]
    public ICentaurConnection Connection
    {
        get
        {
            return _Connection;
        }
        set
        {
            _Connection = value;
        }
    }

    public ICentaurConnection GetConnection()
    {
        // A provider wins even when its Connection is null; the component's own Connection is then
        // ignored.
        if (_QxModuleProvider != null)
        {
            return _QxModuleProvider.Connection;
        }

        if (_Connection != null)
        {
            return _Connection;
        }

        return null;
    }

    [DefaultValue("")]
    [Category("Centaur")]
    [RefreshProperties(RefreshProperties.All)]
    public string QxModuleName
    {
        get
        {
            return _QxModuleName;
        }
        set
        {
            _QxModuleName = value;
        }
    }

    /// <summary>
    /// Designer convention: QxModuleName is written to generated code only when it is non-empty.
    /// </summary>
    private bool ShouldSerializeQxModuleName()
    {
        return !string.IsNullOrEmpty(_QxModuleName);
    }

    public string GetQxModuleName()
    {
        // With a provider attached, its ModuleName is returned even if empty, so a provider with
        // no name fails CheckQxModule even when QxModuleName is set.
        if (_QxModuleProvider != null)
        {
            return _QxModuleProvider.ModuleName;
        }
        if (_QxModuleName != string.Empty)
        {
            return _QxModuleName;
        }
        return string.Empty;
    }

    [Category("Centaur")]
    [Browsable(false)]
    [DefaultValue(CentaurErrorHandling.Exceptions)]
    public virtual CentaurErrorHandling ErrorHandling
    {
        get
        {
            return _ErrorHandling;
        }
        set
        {
            _ErrorHandling = value;
        }
    }

    [Browsable(false)]
    public int ResponseCode
    {
        get
        {
            return _ResponseCode;
        }
    }

    [Browsable(false)]
    public string ResponseMessage
    {
        get
        {
            return _ResponseMessage;
        }
    }

    protected void SetResponse(int responseCode, string responseMessage)
    {
        _ResponseCode = responseCode;
        _ResponseMessage = responseMessage;
    }

    /// <summary>
    /// Code -1 means neither a provider nor a connection is attached; it is passed to
    /// CentaurError.DoExceptions with the current error handling. Code -2 means there is no module
    /// name and is only recorded. A provider whose Connection is null still passes the first check.
    /// </summary>
    public bool CheckQxModule()
    {
        if (_QxModuleProvider == null && _Connection == null)
        {
            _ResponseCode = -1;
            _ResponseMessage = "Internal error: QxComponent not atached to QxModuleProvider or CentaurConnection!";
            CentaurError.DoExceptions(_ErrorHandling, _ResponseCode, _ResponseMessage);
            return false;
        }
        if (GetQxModuleName() == string.Empty)
        {
            _ResponseCode = -2;
            _ResponseMessage = "Internal error: QxComponent naven't defined QxModuleName by QxModuleProvider or directly by QxModlueName property!";
            return false;
        }
        return true;
    }
}
