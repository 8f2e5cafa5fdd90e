// Stand-in for the DevExpress WinForms suite: Localizer and StringId, the texts the editors show.
namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        ColorTabCustom,
        ColorTabWeb,
        ColorTabSystem
    }

    /// <summary>Gives the English text of each StringId; Active can be replaced by a translation.</summary>
    public class Localizer
    {
        static Localizer _Active = new Localizer();

        public static Localizer Active
        {
            get { return _Active; }
            set { _Active = value ?? new Localizer(); }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.ColorTabCustom: return "Custom";
                case StringId.ColorTabWeb: return "Web";
                case StringId.ColorTabSystem: return "System";
                default: return id.ToString();
            }
        }
    }
}
