using System.Xml.Linq;

namespace Tortadex.Application
{
    /// <summary>
    /// Handler named in application/config_handlers/handler@class of the application configuration;
    /// TortadexApplication.Initialize creates it and passes it its handler element.
    /// </summary>
    public interface IMainConfigHandler
    {
        void Configure(XElement aHandlerElement);
    }
}
