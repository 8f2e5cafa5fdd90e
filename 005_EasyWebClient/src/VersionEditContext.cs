/*
 * Extends VersionInfo with the state of one open editor for a version: the item editor, the editor
 * control type, the execute type and an object identifier built from the version guid. The
 * language context can change only when the version's own Lang is the "any" language; otherwise
 * LangContext always reports Lang and setting it does nothing. Each accepted change goes through
 * language correction or falls back to the project default language, then raises
 * LanguageContextChanged.
 */
using System;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    public class VersionEditContext : VersionInfo, IEditorContext, IEwObjectEditContext
    {

        private readonly IItemEditor _ItemEditor;
        private readonly Type _EditorControlType;
        private readonly EwObjectIdentifier _ObjectIdentifier;
        /// <summary>
        /// Starts as the "any" identifier and is read only while Lang is the "any" language.
        /// </summary>
        private string _LangContext = EwUtils.LangAnyIdentifier;


        /// <summary>
        /// GuidItem is taken from aItemEditor, so aItemEditor must not be null; the note is always
        /// empty.
        /// </summary>
        public VersionEditContext(IItemEditor aItemEditor, Type aEditorControlType, System.Guid aGuidVersion, string aLang, string aVersion, DateTime aCreated, DateTime? aModified, bool aIsActive, EditorExecuteType aExecuteType) :
            base(aItemEditor.GuidItem, aGuidVersion, aLang, aVersion, aCreated, aModified, aIsActive, string.Empty)
        {
            this._ItemEditor = aItemEditor;
            this._EditorControlType = aEditorControlType;
            this.ExecuteType = aExecuteType;
            this._ObjectIdentifier = EwObjectIdentifier.CreateEwVersionObjectIdentifier(aGuidVersion);
        }

        public VersionEditContext(IItemEditor aItemEditor, Type aEditControlType, VersionInfo vi, EditorExecuteType aExecuteType) :
            this(aItemEditor, aEditControlType, vi.GuidVersion, vi.Lang, vi.VersionStr, vi.Created, vi.Modified, vi.IsActive, aExecuteType)
        { }

        public VersionEditContext(IItemEditor aItemEditor, Type aEditControlType, VersionInfo vi, EditorExecuteType aExecuteType, string aLangContext)
            : this(aItemEditor, aEditControlType, vi.GuidVersion, vi.Lang, vi.VersionStr, vi.Created, vi.Modified, vi.IsActive, aExecuteType)
        {
            // Runs after the chained constructor has set Lang, so it is ignored unless Lang is the
            // "any" language.
            this.LangContext = aLangContext;
        }


        public string LangContext
        {
            get { return EwUtils.IsLangAny(this.Lang) ? this._LangContext : this.Lang; }
            set
            {
                // A value that is not a language falls back to Project.Instance.LangDefault; the
                // event fires on every accepted set, even if the value is unchanged.
                if (EwUtils.IsLangAny(this.Lang))
                {
                    if (EwUtils.IsLang(value))
                        this._LangContext = EwUtils.LangCorrection(value);
                    else this._LangContext = Project.Instance.LangDefault;

                    this.DoLanguageContextChanged();
                }
            }
        }

        public event LanguageContextChangedHandler LanguageContextChanged;
        private void DoLanguageContextChanged()
        {
            if (this.LanguageContextChanged != null)
                this.LanguageContextChanged(this);
        }

        public IItemEditor ItemEditor
        {
            get { return this._ItemEditor; }
        }

        public Type EditorControlType
        {
            get { return this._EditorControlType; }
        }

        public string EditorInstanceKey
        {
            // One key per item and version pair, e.g. "ewi_" + item guid + "_" + version guid.
            get { return "ewi_" + this.GuidItem.ToString() + "_" + this.GuidVersion.ToString(); }
        }

        public string EditTitle
        {
            // Version here is the parsed System.Version, so an unparseable version string shows as
            // "0.0".
            get { return ItemEditor.ProjectTreeNode.Name + string.Format(" ({0}, {1})", this.Lang, this.Version); }
        }

        public IEditorsContainer EditorsContainer { get; set; }

        public EditorExecuteType ExecuteType { get; set; }

        public EditorControlCustomBase EditorControl { get; set; }

        public virtual EasyWeb.Interfaces.ItemContentType ContentType
        {
            get
            {
                // Reports NoData when no item editor is attached.
                var retval = EasyWeb.Interfaces.ItemContentType.NoData;
                if (ItemEditor != null)
                    retval = ItemEditor.ProjectTreeNode.ItemEditorType.ContentType;
                return retval;
            }
        }

        public EasyWeb.Interfaces.EwObjectIdentifier ObjectIdentifier { get { return this._ObjectIdentifier; } }
    }
}
