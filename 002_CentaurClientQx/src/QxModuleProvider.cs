/*
 * Designer component that holds the connection and module name shared by Qx request components;
 * when a component has this provider set, both values are taken from here instead of from the
 * component itself.
 */
using System.ComponentModel;

namespace Centaur.Client.Qx;

[ToolboxItem(true)]
[DesignerCategory("code")]
public class QxModuleProvider : Component
{
    [Category("Centaur")]
    [DefaultValue(null)]
    public ICentaurConnection Connection { get; set; }

    [Category("Centaur")]
    [DefaultValue("")]
    public string ModuleName { get; set; }

    public QxModuleProvider(string aModuleName)
    {
        ModuleName = aModuleName;
    }

    public QxModuleProvider()
        : this(string.Empty)
    {
    }

    public QxModuleProvider(IContainer container)
        : this(string.Empty)
    {
        container.Add(this);
    }
}
