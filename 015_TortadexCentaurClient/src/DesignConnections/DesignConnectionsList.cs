/*
 * Empty Windows Forms window whose constructor adds no controls or logic.
 */
using System.Windows.Forms;

namespace Tortadex.CentaurClient.DesignConnections
{
  public class DesignConnectionsList : Form
  {
    public DesignConnectionsList()
    {
    }
    
  }
}
