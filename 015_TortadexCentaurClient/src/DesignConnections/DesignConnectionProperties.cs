/*
 * Empty Windows Forms window whose constructor adds no controls or logic.
 */
using System.Windows.Forms;
using Zenrilin;

namespace Tortadex.CentaurClient.DesignConnections
{
  public class DesignConnectionProperties : Form
  {
    public DesignConnectionProperties()
    {
    }
    
  }
}
