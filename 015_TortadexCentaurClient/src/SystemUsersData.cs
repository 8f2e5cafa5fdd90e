using Centaur.Client.Qx;
using System.Windows.Forms;
using Tortadex.Application;

namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Pomocná třída pro usnadnění práce se systémovými uživateli.
  /// </summary>
  public static class SystemUsersData
  {
    /// <summary>
    /// Vrací aktuální seznam systémových uživatelů.
    /// </summary>
    /// <param name="aUserClass">
    /// Volitelný filtr na kategorii systémových uživatelů.
    /// </param>
    public static Centaur.Client.Qx.SystemUserInfo[] GetUsers(string aUserClass = null)
    {
      // The optional class, null by default, is passed straight to SystemUsers.
      return Centaur.Client.Qx.SystemUsers.GetUsers(CentaurProvider.Connection, aUserClass);
    }

    /// <summary>
    /// Vrací informaci o systémovém uživateli s daným ID z aktuálního seznamu systémových uživatelů nebo Null.
    /// </summary>
    public static Centaur.Client.Qx.SystemUserInfo FindUserInfo(int aIntUserId)
    {
      // The null is cast to string to select the overload whose third parameter is a string.
      return Centaur.Client.Qx.SystemUsers.FindUserInfo(CentaurProvider.Connection, aIntUserId, (string)null);
    }

  }
}
