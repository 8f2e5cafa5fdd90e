/*
 * Relation provider whose configuration travels as a serialized string. CheckConfiguration checks
 * that string and CreateFieldEdit builds a field editor from it. The provider also offers a
 * configuration control and a multi-select flag.
 */
using Tortadex.SharedItems.FieldEditors;

namespace EasyWeb.Client.Interfaces.UserObjectRelations
{
    public interface IUserObjectRelationProvider
    {
        string Identifier { get; }

        string Name { get; }

        bool MultiSelect { get; }

        RelationConfigurationControl CreateConfigControl();

        FieldEditBase CreateFieldEdit(string configurationSerialized);

        bool CheckConfiguration(string configurationSerialized);
    }
}
