/*
 * Loads the routing schema from XML and answers lookups about its modules, routes, context groups
 * and context parameter providers. The XML comes either from the
 * "ew_routing:routing_xml_meta_load" call, with the text taken from its "xml" param, or from a
 * given XDocument. Loading builds one module info per RoutingModule element. Each module info
 * indexes its Route, ContextGroup and ContextParamProvider children in dictionaries that ignore
 * case. Find methods return null for unknown identifiers, and the name getters fall back to the
 * identifier itself. Most info objects keep their XElement and read names, flags and metadata from
 * it on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Centaur.Client;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Xml;

namespace EasyWeb.Client.Forms.EwRouting
{
  public class EwRoutingSchemaData
  {
    /// <summary>
    /// Set true only as the last step of LoadData, so it stays false when loading throws partway.
    /// </summary>
    private bool _LoadedSuccessfully;

    private Dictionary<string, EwRoutingSchemaModuleInfo> _SchemaModules;

    /// <summary>
    /// The server reply is parsed as XML text; if it is not well-formed XML, XDocument.Parse throws
    /// before LoadData runs.
    /// </summary>
    public EwRoutingSchemaData()
    {
      var aritRouting = ModuleIndex.GetQxModule().ExecuteParams("ew_routing:routing_xml_meta_load");
      var xDoc = XDocument.Parse(Convert.ToString(aritRouting.Params["xml"]));
      LoadData(xDoc);
    }

    public EwRoutingSchemaData(XDocument aXDoc)
    {
      LoadData(aXDoc);
    }

    public bool LoadedSuccessfully
    {
      get { return _LoadedSuccessfully; }
    }

    /// <summary>
    /// Resets the flag first and requires a root whose local name is EwRoutingSchema; any namespace
    /// on it is ignored. Modules are keyed by identifier without regard to case, so "News" and
    /// "news" collide and the later one wins.
    /// </summary>
    private void LoadData(XDocument aXDoc)
    {
      _LoadedSuccessfully = false;
      
      var xelRoot = aXDoc.Root;
      if (xelRoot == null || xelRoot.Name.LocalName != "EwRoutingSchema") 
      {
        throw new EasyWebClientException(Properties.Resources.Exception_EwRoutingSchemaData_LoadData);
      }

      _SchemaModules = new Dictionary<string, EwRoutingSchemaModuleInfo>(StringComparer.OrdinalIgnoreCase);
      var rmxelEnum = from xelRoutingModule in xelRoot.Elements("RoutingModule")
                      select xelRoutingModule;
      foreach (var rmxel in rmxelEnum)
      {
        EwRoutingSchemaModuleInfo rmsi = new EwRoutingSchemaModuleInfo(rmxel);
        _SchemaModules[rmsi.ModuleIdentifier] = rmsi;
      }

      _LoadedSuccessfully = true;
    }

    /// <summary>
    /// Guard that the lookup methods call first, so a schema that failed to load throws instead of
    /// returning empty answers.
    /// </summary>
    private void CheckLoadedSuccessfully()
    {
      if (!_LoadedSuccessfully)
      {
        throw new EasyWebClientException(Properties.Resources.Exception_EwRoutingSchemaData_CheckLoadedSuccessfully);
      }
    }

    /// <summary>
    /// TryGetValue leaves result null when the identifier is absent. A null identifier makes the
    /// dictionary throw ArgumentNullException.
    /// </summary>
    public EwRoutingSchemaModuleInfo FindModuleInfo(string aModuleIdentifier)
    {
      CheckLoadedSuccessfully();
      
      EwRoutingSchemaModuleInfo result;
      _SchemaModules.TryGetValue(aModuleIdentifier, out result);
      return result;
    }

    /// <summary>
    /// Example: for "News" with no such module, or a module whose Name attribute is empty, the
    /// result is "News" itself.
    /// </summary>
    public string GetModuleName(string aModuleIdentifier)
    {
      CheckLoadedSuccessfully();
      
      string name = String.Empty;
      EwRoutingSchemaModuleInfo mi = FindModuleInfo(aModuleIdentifier);
      if (mi != null)
      {
        name = mi.ModuleName;
      }
      if (String.IsNullOrEmpty(name))
      {
        name = aModuleIdentifier;
      }
      return name;
    }


    /// <summary>
    /// Chains the module lookup and the module's own lookup, and returns null when either
    /// identifier is unknown.
    /// </summary>
    public EwRoutingSchemaContextGroupInfo FindContextGroupInfo(string aModuleIdentifier, string aContextGroupIdentifier)
    {
      CheckLoadedSuccessfully();
      
      EwRoutingSchemaModuleInfo mi = FindModuleInfo(aModuleIdentifier);
      return (mi == null) ? null : mi.FindContextGroupInfo(aContextGroupIdentifier);
    }

    public EwRoutingSchemaRouteInfo FindRouteInfo(string aModuleIdentifier, string aRouteIdentifier)
    {
      CheckLoadedSuccessfully();

      EwRoutingSchemaModuleInfo mi = FindModuleInfo(aModuleIdentifier);
      return (mi == null) ? null : mi.FindRouteInfo(aRouteIdentifier);
    }

    /// <summary>
    /// Same fallback as GetModuleName: the route identifier is returned when the route is unknown
    /// or has an empty Name.
    /// </summary>
    public string GetRouteName(string aModuleIdentifier, string aRouteIdentifier)
    {
      CheckLoadedSuccessfully();

      string name = String.Empty;
      EwRoutingSchemaRouteInfo ri = FindRouteInfo(aModuleIdentifier, aRouteIdentifier);
      if (ri != null)
      {
        name = ri.RouteName;
      }
      if (String.IsNullOrEmpty(name))
      {
        name = aRouteIdentifier;
      }
      return name;
    }

    public IEnumerable<EwRoutingSchemaModuleInfo> ModulesEnum
    {
      get { return _SchemaModules.Values; }
    }
  }

  /// <summary>
  /// Only the identifier is read at construction. Name, flags, params and editor metadata are read
  /// from the stored element on each access.
  /// </summary>
  public class EwRoutingSchemaContextGroupInfo
  {
    private XElement _dataElement;
    private EwRoutingSchemaModuleInfo _moduleInfo;

    public EwRoutingSchemaContextGroupInfo(EwRoutingSchemaModuleInfo aModuleInfo, XElement aContextGroupSchemaElement)
    {
      _moduleInfo = aModuleInfo;
      _dataElement = aContextGroupSchemaElement;
      ContextGroupIdentifier = _dataElement.GetAttribute("Identifier", false);
    }

    public EwRoutingSchemaModuleInfo ModuleInfo
    {
      get { return _moduleInfo; }
    }

    public string ContextGroupIdentifier { get; set; }

    public string ContextGroupName
    {
      get { return _dataElement.GetAttribute("Name", false); }
    }

    public bool LangContextVariable
    {
      get { return _dataElement.GetAttributeBoolean("LangContextVariable", false); }
    }

    public bool IsVariable
    {
      get { return _dataElement.GetAttributeBoolean("IsVariable", false); }
    }

    public XElement EditorMetaData
    {
      get { return _dataElement.Element("EditorMetaData"); }
    }

    /// <summary>
    /// Splits the Params attribute on ';' and drops empty parts. For example, "lang;;site;" gives
    /// ["lang", "site"].
    /// </summary>
    public String[] ParamsNames
    {
      get {
        return (_dataElement.GetAttribute("Params", false).NotNull()).
        Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries); 
      }
    }

    /// <summary>
    /// Resolves each name in ParamsNames against the owning module's providers, in attribute order.
    /// Names with no matching provider are skipped, so the array can be shorter than ParamsNames.
    /// </summary>
    public EwRoutingSchemaContextParamProviderInfo[] GetParamProviders()
    {
      List<EwRoutingSchemaContextParamProviderInfo> result = new List<EwRoutingSchemaContextParamProviderInfo>();

      foreach (string identifier in ParamsNames)
      {
        EwRoutingSchemaContextParamProviderInfo pp = ModuleInfo.FindContextParamProvider(identifier);
        if (pp != null)
        {
          result.Add(pp);
        }
      }

      return result.ToArray();
    }

  }


  /// <summary>
  /// ToString returns Name, so a list showing these items displays the readable name while Value
  /// holds the stored value.
  /// </summary>
  public class EwRoutingContextParamValueItem
  {
    public EwRoutingContextParamValueItem(XElement aValueItemElement)
    {
      Name = aValueItemElement.GetAttribute("Name", false);
      Value = aValueItemElement.GetAttribute("Value", false);
    }
    
    /// <summary>
    /// The value comes first and the name second, which is the reverse of the property order.
    /// </summary>
    public EwRoutingContextParamValueItem(string aValue, string aName)
    {
      Value = aValue;
      Name = aName;
    }

    public string Name { get; set; }

    public string Value { get; set; }

    public override string ToString()
    {
      return Name;
    }
  }

  public class EwRoutingSchemaContextParamProviderInfo
  {
    private XElement _dataElement;
    private EwRoutingSchemaModuleInfo _moduleInfo;

    public EwRoutingSchemaContextParamProviderInfo(EwRoutingSchemaModuleInfo aModuleInfo, XElement aContextGroupSchemaElement)
    {
      _moduleInfo = aModuleInfo;
      _dataElement = aContextGroupSchemaElement;
      Identifier = _dataElement.GetAttribute("Identifier", false);
    }

    public EwRoutingSchemaModuleInfo ModuleInfo
    {
      get { return _moduleInfo; }
    }

    public string Identifier { get; set; }

    public string Name
    {
      get { return _dataElement.GetAttribute("Name", false); }
    }

    public EwRoutingContextParamType ParamType
    {
      // Falls back to EwRoutingContextParamType.String when the attribute is absent.
      get { return _dataElement.GetAttributeEnum("ParamType", EwRoutingContextParamType.String); }
    }

    public EwRoutingContextParamValueItem[] GetValues()
    {
      List<EwRoutingContextParamValueItem> values = new List<EwRoutingContextParamValueItem>();
      foreach (XElement xelValueItem in _dataElement.Elements("ValueItem"))
      {
        values.Add(new EwRoutingContextParamValueItem(xelValueItem));
      }

      return values.ToArray();
    }

    /// <summary>
    /// Scans the ValueItem children in order and compares Value without regard to case. It returns
    /// the Name of the first match, or the input unchanged. Example: with Value="en"
    /// Name="English", both "EN" and "en" give "English", while "de" gives "de".
    /// </summary>
    public string TranslateValue(string aValue)
    {
      foreach (XElement xelValueItem in _dataElement.Elements("ValueItem"))
      {
        if (StringComparer.OrdinalIgnoreCase.Compare(xelValueItem.GetAttribute("Value", false), aValue) == 0)
        {
          return xelValueItem.GetAttribute("Name", false);
        }
      }

      return aValue;
    }

  }

  /// <summary>
  /// Builds three dictionaries from the direct Route, ContextGroup and ContextParamProvider
  /// children. Each is keyed by its identifier without regard to case, and a repeated identifier
  /// keeps only the last element.
  /// </summary>
  public class EwRoutingSchemaModuleInfo
  {
    private XElement _dataElement;
    private Dictionary<string, EwRoutingSchemaRouteInfo> _schemaRoutes;
    private Dictionary<string, EwRoutingSchemaContextGroupInfo> _schemaContextGroups;
    private Dictionary<string, EwRoutingSchemaContextParamProviderInfo> _schemaContextParamProviders;

    public EwRoutingSchemaModuleInfo(XElement aModuleSchemaElement)
    {
      _schemaRoutes = new Dictionary<string, EwRoutingSchemaRouteInfo>(StringComparer.OrdinalIgnoreCase);
      _schemaContextGroups = new Dictionary<string, EwRoutingSchemaContextGroupInfo>(StringComparer.OrdinalIgnoreCase);
      _schemaContextParamProviders = new Dictionary<string, EwRoutingSchemaContextParamProviderInfo>(StringComparer.OrdinalIgnoreCase);

      _dataElement = aModuleSchemaElement;
      ModuleIdentifier = _dataElement.GetAttribute("Identifier", false);

      foreach (var xelRoute in _dataElement.Elements("Route"))
      {
        EwRoutingSchemaRouteInfo rri = new EwRoutingSchemaRouteInfo(this, xelRoute);
        _schemaRoutes[rri.RouteIdentifier] = rri;
      }

      foreach (var xelContextGroup in _dataElement.Elements("ContextGroup"))
      {
        EwRoutingSchemaContextGroupInfo cgi= new EwRoutingSchemaContextGroupInfo(this, xelContextGroup);
        _schemaContextGroups[cgi.ContextGroupIdentifier] = cgi;
      }

      foreach (var xelContextParamProvider in _dataElement.Elements("ContextParamProvider"))
      {
        EwRoutingSchemaContextParamProviderInfo cpp = new EwRoutingSchemaContextParamProviderInfo(this, xelContextParamProvider);
        _schemaContextParamProviders[cpp.Identifier] = cpp;
      }

    }

    public string ModuleIdentifier { get; set; }

    public string ModuleName
    {
      get { return _dataElement.GetAttribute("Name", false); }
    }

    public EwRoutingSchemaRouteInfo FindRouteInfo(string aRouteIdentifier)
    {
      EwRoutingSchemaRouteInfo result;
      _schemaRoutes.TryGetValue(aRouteIdentifier, out result);
      return result;
    }

    /// <summary>
    /// Example: route "detail" with an empty or missing Name returns "detail".
    /// </summary>
    public string GetRouteName(string aRouteIdentifier)
    {
      string name = String.Empty;
      EwRoutingSchemaRouteInfo ri = FindRouteInfo(aRouteIdentifier);
      if (ri != null)
      {
        name = ri.RouteName;
      }
      if (String.IsNullOrEmpty(name))
      {
        name = aRouteIdentifier;
      }
      return name;
    }

    public EwRoutingSchemaContextGroupInfo FindContextGroupInfo(string aContextGroupIdentifier)
    {
      EwRoutingSchemaContextGroupInfo result;
      _schemaContextGroups.TryGetValue(aContextGroupIdentifier, out result);
      return result;
    }

    /// <summary>
    /// Same fallback rule as GetRouteName, applied to context groups.
    /// </summary>
    public string GetContextGroupName(string aContextGroupIdentifier)
    {
      string name = String.Empty;
      EwRoutingSchemaContextGroupInfo cgi = FindContextGroupInfo(aContextGroupIdentifier);
      if (cgi != null)
      {
        name = cgi.ContextGroupName;
      }
      if (String.IsNullOrEmpty(name))
      {
        name = aContextGroupIdentifier;
      }
      return name;
    }
    
    public XElement EditorMetaData
    {
      get { return _dataElement.Element("EditorMetaData"); }
    }

    public bool HasContextGroups
    {
      get { return _schemaContextGroups.Count > 0; }
    }

    /// <summary>
    /// True when at least one context group has IsVariable set; a module with only fixed groups
    /// gives false.
    /// </summary>
    public bool HasContextGroupsVariable
    {
      get { return GetContextGroupsInfo(true).Length > 0; }
    }


    public string[] GetContextGroupsIdentifiers()
    {
      return _schemaContextGroups.Keys.ToArray();
    }

    /// <summary>
    /// With true, only groups whose IsVariable attribute is set are returned; with false, every
    /// group is returned. The lookup always succeeds here because the keys come from the same
    /// dictionary.
    /// </summary>
    public EwRoutingSchemaContextGroupInfo[] GetContextGroupsInfo(bool aOnlyVariableContextGroups)
    {
      List<EwRoutingSchemaContextGroupInfo> result = new List<EwRoutingSchemaContextGroupInfo>();

      foreach (string contextGroupIdentifier in _schemaContextGroups.Keys)
      {
        EwRoutingSchemaContextGroupInfo contextGroupInfo = FindContextGroupInfo(contextGroupIdentifier);
        if (contextGroupInfo != null)
        {
          if (contextGroupInfo.IsVariable || !aOnlyVariableContextGroups)
          {
            result.Add(contextGroupInfo);
          }
        }
      }

      return result.ToArray();
    }

    public EwRoutingSchemaContextParamProviderInfo FindContextParamProvider(string aParamIdentifier)
    {
      EwRoutingSchemaContextParamProviderInfo result;
      _schemaContextParamProviders.TryGetValue(aParamIdentifier, out result);
      return result;
    }
  }

  /// <summary>
  /// Identifier, ContextGroupIdentifier and SubPriority are read once at construction, with
  /// SubPriority 0 when absent. Name and editor metadata are read from the element on each access.
  /// </summary>
  public class EwRoutingSchemaRouteInfo
  {
    private XElement _dataElement;
    private EwRoutingSchemaModuleInfo _moduleInfo;

    public EwRoutingSchemaRouteInfo(EwRoutingSchemaModuleInfo aModuleInfo, XElement aRouteSchemaElement)
    {
      _moduleInfo = aModuleInfo;
      _dataElement = aRouteSchemaElement;
      RouteIdentifier = _dataElement.GetAttribute("Identifier", false);
      ContextGroupIdentifier = _dataElement.GetAttribute("ContextGroupIdentifier", false);
			SubPriority = _dataElement.GetAttributeInt32("SubPriority", 0);
    }

    public EwRoutingSchemaModuleInfo ModuleInfo
    {
      get { return _moduleInfo; }
    }

    public string RouteIdentifier { get; protected set; }

    public string ContextGroupIdentifier { get; protected set; }

		public int SubPriority { get; protected set; }

    public string RouteName
    {
      get { return _dataElement.GetAttribute("Name", false); }
    }

    public XElement EditorMetaData
    {
      get { return _dataElement.Element("EditorMetaData"); }
    }
  }

}
