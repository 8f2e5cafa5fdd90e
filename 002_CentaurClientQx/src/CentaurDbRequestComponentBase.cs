/*
 * Base component holding what Centaur request components share: the module provider and
 * error-handling mode that go into a request, and the response code and message that a derived
 * class copies back after executing. The fields are protected so subclasses such as
 * CentaurDataQuery write them directly, while callers see the response values only through
 * read-only properties. Its attributes keep it off the designer toolbox and group the properties
 * under Centaur categories in the property grid.
 */
using Centaur.Client.TransportProtocol;
using System.ComponentModel;
using Centaur.Data;
using Zenrilin;
using Zenrilin.Data;

namespace Centaur.Client.Qx
{
    [ToolboxItem(false), DesignerCategory("code")]
    public class CentaurDbRequestComponentBase : Component
    {
        protected CentaurModuleProvider _ModuleProvider;
        protected int _ResponseCode;
        protected CentaurErrorHandling _ErrorHandling = CentaurErrorHandling.Continue;
        protected string _ResponseMessage = "";

        public CentaurDbRequestComponentBase(IContainer container)
        {
            container.Add(this);
        }

        public CentaurDbRequestComponentBase()
            : base()
        { }

        [Category("Centaur")]
        [DefaultValue(null)]
        public CentaurModuleProvider ModuleProvider
        {
            get
            {
                return _ModuleProvider;
            }
            set
            {
                _ModuleProvider = value;
            }
        }

        [Category("Centaur")]
        [DefaultValue(CentaurErrorHandling.Continue)]
        public CentaurErrorHandling ErrorHandling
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

        [Category("Centaur Request")]
        [Browsable(true)]
        [DefaultValue(0)]
        public int ResponseCode
        {
            get
            {
                return _ResponseCode;
            }
        }
        [Category("Centaur Request")]
        [Browsable(true)]
        [DefaultValue("")]
        public string ResponseMessage
        {
            get
            {
                return _ResponseMessage;
            }
        }

    }
}
