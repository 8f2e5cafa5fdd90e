using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin;
using Zenrilin.Xml;
using System.Xml.Linq;
using EasyWeb.Interfaces;
using System.Collections;
using System.Windows.Forms;
using Zenrilin.Utils;

namespace EasyWeb.Client.Forms.EwRouting
{
  public class EwRoutingData
  {
    #region fields
    private bool _loadedSuccessfully = false;
    private Dictionary<string, EwRoutingDataModuleInfo> _modules = new Dictionary<string, EwRoutingDataModuleInfo>(StringComparer.OrdinalIgnoreCase);
    private EwRoutingSchemaData _schema;

    /// <summary>
    ///  seznam XElementu, ktere neumime interpertet - proto se na ne nesaheme a ulozime zpet beze zmeny
    /// </summary>
    private List<XElement> _untouchableElements = new List<XElement>();
    #endregion fields

    public EwRoutingData()
    {
      NamedDataFile ndf = Project.Instance.ProjectInfoDownloadData("routing");
      if (ndf != null) // pokud ne, nedelame nic a je empty
      {
        XDocument xd = XDocument.Parse(ndf.DataAsString);
        LoadData(xd);
      }
    }

    public EwRoutingData(XDocument xDocument)
    {
      LoadData(xDocument);
    }

    /// <summary>
    /// Pomocne overeni pro ulozeni do souboru - kdyby chybelo, nenecham do souboru nac velkyho ulozit
    /// </summary>
    public bool LoadedSuccessfully { get { return _loadedSuccessfully; } }

    /// <summary>
    /// Nacteni dat z XDokumentu
    /// </summary>
    /// <param name="xDocument"></param>
    private void LoadData(XDocument xDocument)
    {
      // The flag is cleared first, so an exception part way through the load leaves it false and
      // CheckLoadedSuccessfully then refuses a save.
      _loadedSuccessfully = false;
      var xRoot = xDocument.Root;

      if (xRoot == null || xRoot.Name.LocalName != "EwRouting")
        throw new EasyWebClientException(EasyWeb.Client.Properties.Resources.Exceptoion_EwRoutingData_LoadData);

      // Module keys ignore case; if the same identifier appears twice, the later element replaces
      // the earlier one.
      _modules = new Dictionary<string, EwRoutingDataModuleInfo>(StringComparer.OrdinalIgnoreCase);

      foreach (var xelem in xRoot.Elements())
      {
        // The tag name is matched ignoring case. Every other element is kept verbatim so it
        // survives a save.
        if (xelem.Name.LocalName.ToLowerInvariant() == "module")
        {
          var module = new EwRoutingDataModuleInfo(this, xelem);
          _modules[module.ModuleIdentifier] = module;
        }
        // ulozime si prvek beze zmeny, aby se neztratil
        else
          _untouchableElements.Add(xelem);
      }

      _loadedSuccessfully = true;
    }

    /// <summary>
    /// Vyvola vyjimku, pokud nejsou data spravne nactena - kvuli jeich ukladani napr.
    /// </summary>
    internal void CheckLoadedSuccessfully()
    {
      if (!_loadedSuccessfully)
        throw new EasyWebClientException(EasyWeb.Client.Properties.Resources.Exception_EwRoutingData_CheckLoadedSuccessfully);
    }

    /// <summary>
    /// Schema pro data
    /// </summary>
    public EwRoutingSchemaData Schema
    {
      get
      {
        if (_schema == null)
          throw new EasyWebClientException(EasyWeb.Client.Properties.Resources.Exception_EwRoutingData_Schema);

        return _schema;
      }
      set
      {
        _schema = value;
      }
    }

    /// <summary>
    /// Pro vycet v TreeListData
    /// </summary>
    public IEnumerable<EwRoutingDataModuleInfo> ModulesEnum
    {
      get
      {
        return _modules.Values;
      }
    }

    public XDocument CreateXDocument()
    {
      XDocument xd = new XDocument();
      XElement xroot = new XElement("EwRouting");
      xd.Add(xroot);

      // prvni pridame nedotknutelne prvky...
      foreach (var xe in _untouchableElements)
      {
        // Each kept element is added as a fresh parsed copy, so the saved document never shares
        // nodes with _untouchableElements.
        XElement e = XElement.Parse(xe.ToString());
        xroot.Add(e);
      }

      // ...a pak data
      foreach (var mod in _modules.Values)
        if (!mod.IsEmpty)
          xroot.Add(mod.CreateXElement());

      return xd;
    }

    public void RemoveModule(string aModuleIdentifier)
    {
      _modules.Remove(aModuleIdentifier);

      // Odeber Expandstate podle modulu
      foreach (var el in _untouchableElements)
        if (el.Name == "ExpandState")
          el.Elements("Module").Where(elm => {
            return StringComparer.OrdinalIgnoreCase.Compare(elm.GetAttribute("ModuleIdentifier"), aModuleIdentifier) == 0;
          }).ForEach(e =>
          {
            e.Remove();
          });
    }
  }

}
