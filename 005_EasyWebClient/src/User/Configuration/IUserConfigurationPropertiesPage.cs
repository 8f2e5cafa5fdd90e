/*
 * User configuration page: tree path, name, position index, data file names and a validation
 * message, on top of IItemComplexDataMember.
 */
using EasyWeb.Client.Components;

namespace EasyWeb.Client.User.Configuration
{
    public interface IUserConfigurationPropertiesPage : IItemComplexDataMember
    {
        string PageTreePath { get; }
        string PageName { get; }
        int PosIndex { get; }

        string[] DataFileNames { get; }
        string ValidationMessage { get; }
    }
}
