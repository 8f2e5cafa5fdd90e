/*
 * Generates a named server report, addressed as module:identifier, and exposes the output it
 * produces. ExecuteGenerateReport sends one request through the CentaurParamsService created in
 * CodeInit. That request carries the full identifier as its only line and postprocess and xml_data
 * as params, and the OnSerializeSuffix handler adds the component's own Params. The Output
 * properties then read named params from that service's last response, returning empty values when
 * a param is absent. Every constructor calls CodeInit, so the service exists before any execute or
 * output read.
 */
using System;
using System.ComponentModel;
using Centaur.Data;
using Zenrilin.Data.Transport;
using Zenrilin.Data;

namespace Centaur.Client.Qx;

[ToolboxItem(true)]
[DesignerCategory("code")]
public class QxReport : QxRequestComponentBase
{
    /// <summary>
    /// A single service serves all report runs; the Output properties read its response, so they
    /// reflect only the most recent ExecuteGenerateReport.
    /// </summary>
    private CentaurParamsService _ParamService;
    private string _ReportIdentifier = "";
    private string _XmlData = "";
    private bool _Postprocess = true;
    private readonly Params _Params = new Params();

    public QxReport(IContainer container)
    {
        container.Add(this);
        CodeInit();
    }

    public QxReport()
    {
        CodeInit();
    }

    public QxReport(QxModuleProvider aModuleProvider, string aReportIdentifier)
    {
        CodeInit();
        QxModuleProvider = aModuleProvider;
        ReportIdentifier = aReportIdentifier;
    }

    public QxReport(ICentaurConnection aConnection, string aQxModuleName, string aReportIdentifier)
    {
        CodeInit();
        Connection = aConnection;
        QxModuleName = aQxModuleName;
        ReportIdentifier = aReportIdentifier;
    }

    /// <summary>
    /// Splits at the first ':', so "sales:invoice" gives module "sales" and report "invoice"; input
    /// without ':' throws.
    /// </summary>
    public QxReport(ICentaurConnection aConnection, string aQxObjectFullIdentifier)
    {
        CodeInit();
        Connection = aConnection;
        int num = aQxObjectFullIdentifier.IndexOf(':');
        if (num != -1)
        {
            QxModuleName = aQxObjectFullIdentifier.Substring(0, num);
            ReportIdentifier = aQxObjectFullIdentifier.Substring(num + 1);
            return;
        }

        throw new CentaurClientException("QxObjectFullIdentifier must contain ':' char for separate Module mame and Object identifier");
    }

    private void CodeInit()
    {
        _ParamService = new CentaurParamsService();
        // Hooks the serialization suffix event so the component's Params are sent with every
        // request of this service.
        _ParamService.OnSerializeSuffix += _ParamService_OnSerializeSuffix;
    }

    [Category("Centaur")]
    [Browsable(true)]
    [DefaultValue(CentaurErrorHandling.Exceptions)]
    public override CentaurErrorHandling ErrorHandling
    {
        get
        {
            return base.ErrorHandling;
        }
        set
        {
            base.ErrorHandling = value;
        }
    }

    [Category("Qx Report")]
    [DefaultValue(true)]
    public bool Postprocess
    {
        get
        {
            return _Postprocess;
        }
        set
        {
            _Postprocess = value;
        }
    }

    [Category("Qx Report")]
    [DefaultValue("")]
    public string ReportIdentifier
    {
        get
        {
            return _ReportIdentifier;
        }
        set
        {
            _ReportIdentifier = value;
        }
    }

    [Category("Qx Report")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Params Params
    {
        get
        {
            return _Params;
        }
    }

    [Category("Qx Object")]
    public string QxObjectIdentifierFull
    {
        get
        {
            return GetQxModuleName() + ":" + _ReportIdentifier;
        }
    }

    private bool ShouldSerializeParams()
    {
        return _Params.Count > 0;
    }

    public void ExecuteGenerateReport()
    {
        if (CheckQxModule())
        {
            _ParamService.ErrorHandling = ErrorHandling;
            _ParamService.Connection = GetConnection();
            _ParamService.Action = "qx_system:qx_report_generate";
            _ParamService.Lines = new string[1] { QxObjectIdentifierFull };
            // Service params are cleared on each run so postprocess and xml_data are not added
            // twice on repeated calls; the component's own Params are kept apart and sent through
            // the suffix handler.
            _ParamService.Params.Clear();
            string value = "";
            // Postprocess is sent as text: "true" when enabled, an empty string when disabled.
            if (_Postprocess)
            {
                value = "true";
            }

            _ParamService.Params.Add("postprocess", DataType.String, value);
            _ParamService.Params.Add("xml_data", DataType.String, _XmlData);
            _ParamService.ExecuteRequest();
            SetResponse(_ParamService.ResponseCode, _ParamService.ResponseMessage);
            // With ErrorHandling set to exceptions a failed request throws before this; otherwise
            // the failure is left in ResponseCode/ResponseMessage and the event is not raised.
            if (ResponseCode == 0)
            {
                DoReportGeneratedSuccessfully();
            }
        }
    }

    public event ReportGeneratedSuccessfullyHandler ReportGeneratedSuccessfully;

    /// <summary>
    /// Raised with only the sender; handlers read the results from the Output properties.
    /// </summary>
    protected void DoReportGeneratedSuccessfully()
    {
        if (ReportGeneratedSuccessfully != null)
        {
            ReportGeneratedSuccessfully(this);
        }
    }

    /// <summary>
    /// Writes the whole Params collection into the request as one serializable object.
    /// </summary>
    private void _ParamService_OnSerializeSuffix(ITransportWriter writer)
    {
        writer.WriteSerializable(_Params);
    }

    [Browsable(false)]
    public byte[] OutputBinary
    {
        get
        {
            byte[] array = null;
            // A missing bin_output param yields an empty array rather than null; a present one is
            // cast to byte[].
            Param param = _ParamService.Response.Params.FindParam("bin_output");
            if (param != null)
            {
                array = (byte[])param.Value;
            }
            else
            {
                array = new byte[0];
            }

            return array;
        }
    }

    [Browsable(false)]
    public string OutputBinaryFormat
    {
        get
        {
            string result = null;
            // A missing param gives string.Empty; a present param whose value is null gives null
            // after the cast.
            Param param = _ParamService.Response.Params.FindParam("bin_format");
            if (param != null)
            {
                result = (string)param.Value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }
    }

    [Browsable(false)]
    public string OutputBinaryInfo
    {
        get
        {
            string result = null;
            Param param = _ParamService.Response.Params.FindParam("bin_info");
            if (param != null)
            {
                result = (string)param.Value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }
    }

    [Browsable(false)]
    public string OutputText
    {
        get
        {
            string result = string.Empty;
            Param param = _ParamService.Response.Params.FindParam("text_output");
            if (param != null)
            {
                result = (string)param.Value;
            }

            return result;
        }
    }

    [Browsable(false)]
    public string OutputTextFormat
    {
        get
        {
            string result = null;
            Param param = _ParamService.Response.Params.FindParam("text_format");
            if (param != null)
            {
                result = (string)param.Value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }
    }

    [Browsable(false)]
    public string OutputTitle
    {
        get
        {
            string result = null;
            Param param = _ParamService.Response.Params.FindParam("title");
            if (param != null)
            {
                result = (string)param.Value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }
    }
}
