namespace Tortadex.Client.UsersManager
{
    /// <summary>
    /// The module's identifiers on the server: the action that opens the users manager. The
    /// server's action list (icarus:get_actions_list) names the action by this GUID, with its menu
    /// path, to the users it is granted to.
    /// </summary>
    public partial class ModuleIndex
    {
        /// <summary>
        /// The server action of FormUsers (users and groups, their groups and permissions).
        /// </summary>
        public const string cActionUsersManager = "{04BAF681-C195-48AE-AC5C-F87D940BE98D}";
    }
}
