using System;
using System.ComponentModel;
using System.Windows.Forms;

using Centaur.Data;
using EasyWeb.Client.Components;
using Tortadex.Application;

using DevExpress.XtraEditors;

namespace EasyWeb.Client.News.Editors.NewsPageItem.EditorControl
{
  /// <summary>
  /// Editor stránky
  /// </summary>
  public partial class Editor_NewsPage: EditorControlProjectItemBase
  {
    /// <summary>
    /// Konstruktor
    /// </summary>
    public Editor_NewsPage()
    {
      InitializeComponent();

      // The field initializer runs before this constructor body, so the HTML editor gets the same
      // components manager instance that InternalDataLoad later fills and InternalDataSave writes
      // out.
      htmlEditor.EwComponentsManager = this.EwComponentsManager;
    }


    #region ItemData access actions

    /// <summary>
    /// Kontejner komponent
    /// </summary>
    public EasyWeb.Client.EwComponents.EwComponentsManager EwComponentsManager
    {
      // Readonly and created once per editor, so every consumer shares one instance for the
      // editor's lifetime.
      get { return _EwComponentsManager; }
    }
    /// <summary>
    /// Datový manažer komponent
    /// </summary>
    private readonly EasyWeb.Client.EwComponents.EwComponentsManager _EwComponentsManager = new EasyWeb.Client.EwComponents.EwComponentsManager();

    #endregion


    #region LangContextChanged handler

    /// <summary>
    /// Handler události 
    /// </summary>
    protected override void LangContextChanged()
    {
      // ** Jazykový kontext přepíšu
      ItemDataManager.SetLangContext(this, true, this.LangContext);

      // Aktualizace CSS
      DoSetCss();
    }
    #endregion


    #region Data sets management

    /// <summary>
    /// Jména adresářů, jejichž obsah je stahován do ItemData
    /// </summary>
    protected override string[] InternalDataNamesDownload
    {
      // The names must match InternalDataNamesUpload. "components" is the file name read and
      // written by the components manager in load and save.
      get { return new string[] { string.Empty, "properties", "components" }; }
    }
    /// <summary>
    /// Jména adresářů, jejichž obsah je odesílán do ItemData
    /// </summary>
    protected override string[] InternalDataNamesUpload
    {
      // Kept identical to the download list, so every directory that is loaded is also sent back.
      get { return new string[] { string.Empty, "properties", "components" }; }
    }


    /// <summary>
    /// Datové toky načtení datové sady z ItemData
    /// </summary>
    protected override void InternalDataLoad()
    {
      // Stahuji adresáře
      base.InternalDataLoad();

      // Načítám kontejner komponent
      EwComponentsManager.DataLoadFromNamedFile(ItemDataManager.ComplexData.Files, "components");
      // The container is attached only after the manager has loaded, so it shows the loaded
      // components.
      ewComponentsContainer.AttachComponentsManager(EwComponentsManager);

      // Načítám data prvků , BEZ zachování jazykového kontextu - protože jsou složky LangSetsCache vždy synchronizovány s ItemData
      ItemDataManager.LangContext = LangContext;
      // LangContext is assigned just before this, so the elements load in the editor's current
      // language.
      ItemDataManager.LoadFromComplexData(this, true);

      // Aktualizace CSS
      DoSetCss();

      // Data vlastností
      #region Data vlastností

      edit_Title.EditValue = ItemData.Properties["info/@title"];
      // Each property key here is also written back in InternalDataSave. Keep both lists in step
      // when adding a field.
      edit_HtmlTitle.EditValue = ItemData.Properties["info/@html_title"];
      edit_Comment.EditValue = ItemData.Properties["info/@comment"];
      edit_KeyWords.EditValue = ItemData.Properties["info/@meta_keywords"];
      edit_PageDescription.EditValue = ItemData.Properties["info/@meta_description"];

      #endregion // Data vlastností
    }

    /// <summary>
    /// Datové toky uložení datové sady do ItemData
    /// </summary>
    protected override void InternalDataSave()
    {
      // Data vlastností
      #region Data vlastností

      ItemData.Properties["info/@title"] = Convert.ToString(edit_Title.EditValue);
      // Convert.ToString turns a null EditValue into an empty string, so an empty field is stored
      // as "" and not null.
      ItemData.Properties["info/@html_title"] = Convert.ToString(edit_HtmlTitle.EditValue);
      ItemData.Properties["info/@comment"] = Convert.ToString(edit_Comment.EditValue);
      ItemData.Properties["info/@meta_keywords"] = Convert.ToString(edit_KeyWords.EditValue);
      ItemData.Properties["info/@meta_description"] = Convert.ToString(edit_PageDescription.EditValue);

      #endregion // Data vlastností

      // Data prvků, BEZ udržení LangSet cache - protože spolehlivě nereflektuje .IsModified a tak nedojde ke správnému uložení změn (např. emotikon v komentáři)
      ItemDataManager.SaveToComplexData(this, true);

      // Ukládám kontejner komponent
      EwComponentsManager.DataSaveToNamedFile(ItemDataManager.ComplexData.Files, "components");

      // Odesílám adresáře
      base.InternalDataSave();
    }
    #endregion


    #region Control events handlers

    /// <summary>
    /// Událost po načtení controlu
    /// </summary>
    private void Editor_HtmlPage_Load(object sender, EventArgs e)
    {
      // Nastavují připojit události
      if (!TortadexApplication.DesignMode)
      {
        // Handlers are connected only at run time, not in design mode. They are connected after
        // construction, so they exist before the user can edit anything.
        htmlEditor.ContentChanged += new TextContentEditorNotifyHandler(htmlEditor_ContentChanged);
        EwComponentsManager.Changed += new EventHandler(EwComponentsManager_Changed);
      }

      // Focus do html editoru
      htmlEditor.FocusEditor();
    }


    /// <summary>
    /// Událost při změně EwComponentsManager
    /// </summary>
    private void EwComponentsManager_Changed(object sender, EventArgs e)
    {
      // Označuji že došlo ke změně
      IsModifiedSet();
    }

    /// <summary>
    /// Událost při změně obsahu v html Editoru
    /// </summary>
    private void htmlEditor_ContentChanged(ITextContentEditor aSender)
    {
      // Označuji že došlo ke změně
      IsModifiedSet();
    }

    /// <summary>
    /// Událost po změně hodnoty v polích
    /// </summary>
    private void edit_ValueChanged(object sender, EventArgs e)
    {
      // Označuji že došlo ke změně
      IsModifiedSet();
    }
    #endregion


    #region Tools panels

    /// <summary>
    /// Zavedení oken v režimu Aktivní
    /// </summary>
    protected override void StateActive()
    {
      // Standardní postup
      EasyWeb.Client.Project.Instance.ConstructEditorToolPanels(this.panelsContainer, new string[] { "projectBrowser" });
    }
    /// <summary>
    /// Zavedení oken v režimu Neaktivní
    /// </summary>
    protected override void StateInactive()
    {
      // Odpojím okna
      this.panelsContainer.ClearPanels();
    }
    #endregion


    #region Css changes management

    /// <summary>
    /// Provede úpravu stylu CSS podle aktuálních hodnot relací
    /// </summary>
    private void DoSetCss()
    {
      // ** Zjišťuji stavy
      // Odkaz na styl nebo prázdný string
      Params resolvedRelations = ResolveRelations();
      // Stores the latest resolution whenever the styles are recomputed.
      _ResolvedRelations = resolvedRelations;
      // Convert.ToString maps a null relation value to an empty string, and Trim removes stray
      // whitespace before the comparison with the current reference.
      string wStyleReference = Convert.ToString(resolvedRelations["style"]).Trim();
      // The version stays Guid.Empty when the relation has no "style_version" or when its text
      // does not parse as a Guid.
      Guid wGuid = Guid.Empty;
      // A missing version and an unparsable one are handled the same way, so a damaged value never
      // stops the editor from loading.
      if (resolvedRelations.Contains("style_version"))
      {
        // Jestliže je v relacích hodnota, pokusím se ji načíst a ignoruji jakoukoliv chybu (Není-li Guid prázdný je současně styl neprázdný a tedy existuje odkaz vně, styl může být i nevalidný)
        try { wGuid = new Guid(Convert.ToString(resolvedRelations["style_version"])); }
        catch { wGuid = Guid.Empty; }
      }

      // ** Pokud pro styl existují určité změny, nastavuji je
      if ((_EditHtmlStyles.StyleReference != wStyleReference) || (_EditHtmlStyles.GuidVersion != wGuid))
      {
        // Načítání stylů, jestliže styl není definován, je k dispozici prázdný seznam stylů
        _EditHtmlStyles.GuidVersion = wGuid;
        // The styles are reloaded only when the reference or the version differs from the last
        // load. The version is compared as well, so a newer stylesheet under the same reference is
        // still picked up.
        _EditHtmlStyles.StyleReference = wStyleReference;
        // Both the reference and the version are set first, because LoadStyles reads them.
        _EditHtmlStyles.LoadStyles();
      }

      // ** Nastavuji všem bez ohledu na změny aby mohlo dojít k aktualizaci stylú v Contentu
      htmlEditor.EditHtmlStyles = _EditHtmlStyles;
    }
    /// <summary>
    /// Datové uložiště pro práci se styly elementů
    /// </summary>
    private readonly EditHtmlStyles _EditHtmlStyles = new EditHtmlStyles();
    #endregion


    #region Relations management

    /// <summary>
    /// Sesbírá relace prvku a vrátí jejich aktuální hodnotu
    /// </summary>
    private Params ResolveRelations()
    {
      Params wParams = new Params();
      // The language is passed in because the relations resolve per language. LangContextChanged
      // calls DoSetCss again for this reason.
      wParams["lang"] = LangContext;
      // Relace
      wParams["newspagestyle"] = Convert.ToString(depItem_NewsPageStyle.SelectedValue);
      wParams["style"] = Convert.ToString(depItem_Style.SelectedValue);
      wParams["menu"] = Convert.ToString(depItem_Menu.SelectedValue);
      wParams["template"] = Convert.ToString(depItem_Template.SelectedValue);

      // DoSetCss reads "style" and "style_version" from the returned Params.
      return ObjectExecuteFunction("resolve_relations", wParams);
    }
    /// <summary>
    /// Naposledy vypočtené relace stránky
    /// </summary>
    private Params _ResolvedRelations;


    /// <summary>
    /// Událost po změně dependence
    /// </summary>
    private void depItem_Template_MemberDataChanged(Control aSender)
    {
      // Aktualizuji CSS
      DoSetCss();
    }

    /// <summary>
    /// Událost po změně dependence
    /// </summary>
    private void depItem_Style_MemberDataChanged(Control aSender)
    {
      // Aktualizuji CSS
      DoSetCss();
    }
    #endregion


    #region Override properties

    /// <summary>
    /// Příznak toho zda editor potřebuje zobrazit button pro změnu jazykového kontextu
    /// </summary>
    public override bool ForceShowLanguageContextChangeTool
    {
      // Chci vidět vždy button pro změnu jazykového kontextu, na této stránce mám editor, který ho využívá
      get { return true; }
    }
    #endregion
  }
}
