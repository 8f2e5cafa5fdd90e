/*
 * Backs a XAML control whose ContainerIdentifier reads and writes the ComponentContainer element's
 * text, and which always reports IsContainer as true and Position as -1.
 */
namespace EasyWeb.Client.EwComponents
{
  /// <summary>
  /// Lógica de interacción para EwComponentsListContainer.xaml
  /// </summary>
  public partial class EwComponentsListContainer
  {

    public EwComponentsListContainer()
    {
      // Must run before ContainerIdentifier is used, since it creates ComponentContainer.
      InitializeComponent();
    }

    [System.ComponentModel.Category("EasyWeb")]
    [System.ComponentModel.DefaultValue("")]
    public string ContainerIdentifier
    {
      get
      {
        return ComponentContainer.Text;
      }
      set
      {
        ComponentContainer.Text = value;
      }
    }

    public bool IsContainer => true;

    public int Position => -1;
  }
}
