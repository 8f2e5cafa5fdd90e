using System.ComponentModel;

namespace EasyWeb.Client.Standard.PartsContainer
{
  public class ContainerPartControlBase : Tortadex.Application.UserControlWithState
  {
    [Category("EasyWeb")]
    public System.Drawing.Image Icon { get; set; }

    [Category("EasyWeb")]
    public string Caption { get; set; }

    [Category("EasyWeb")]
    public bool CloseButtonVisible { get; set; }

    [Category("EasyWeb")]
    public int Priority { get; set; }

    [Category("EasyWeb")]
    public bool AllowExpandCollapse { get; set; }

    [Category("EasyWeb")]
    public bool SkipControlVisible { get; set; }

    [Category("EasyWeb")]
    public bool AllowDragAndDrop { get; set; }

    [Category("EasyWeb")]
    public virtual string FilterCaptionInfo { get; protected set; }
  }
}
