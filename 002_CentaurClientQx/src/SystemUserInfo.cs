namespace Centaur.Client.Qx
{
  /// <summary>
  /// A system user (an account of type user) as qx_system:system_users_list returns it.
  /// </summary>
  public class SystemUserInfo
  {
    public SystemUserInfo(int aIntUserId, string aUserClass, string aUserName)
    {
      IntUserId = aIntUserId;
      UserClass = aUserClass;
      UserName = aUserName;
    }

    /// <summary>
    /// The numeric id of the user's UID ("u:ID:class").
    /// </summary>
    public int IntUserId { get; private set; }

    public string UserClass { get; private set; }

    public string UserName { get; private set; }

    public override string ToString()
    {
      return UserName;
    }
  }
}
