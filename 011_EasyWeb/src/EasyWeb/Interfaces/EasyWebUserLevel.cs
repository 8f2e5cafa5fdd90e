namespace EasyWeb.Interfaces
{
    /// <summary>
    /// User levels, from the lowest; the User_Level_* names are the older names of the two upper
    /// levels.
    /// </summary>
    public enum EasyWebUserLevel
    {
        User = 0,
        AdvancedUser = 1,
        WebMaster = 2,

        User_Level_Admin = AdvancedUser,
        User_Level_SuperAdmin = WebMaster
    }
}
