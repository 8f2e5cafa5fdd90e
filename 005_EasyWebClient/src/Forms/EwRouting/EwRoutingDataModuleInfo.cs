/*
 * Holds the editable routing data for one module as a tree of objects. The tree runs from the
 * module, to its context groups keyed by Guid, to routes, to their sub-routes. Each object is
 * built either from an identifier or from its XML element, and its CreateXElement writes the same
 * element shape back. Display names and IsUsed are not stored: they are looked up on each call
 * through RoutingData.Schema, using the module and route identifiers. Routes reach the routing
 * data through their context group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Zenrilin;
using Zenrilin.Xml;

namespace EasyWeb.Client.Forms.EwRouting
{
  public class EwRoutingDataModuleInfo
  {
    private EwRoutingData _routingData;
    private NamedParams _params;
    private Dictionary<Guid, EwRoutingDataContextGroupInfo> _contextGroups =
      new Dictionary<Guid, EwRoutingDataContextGroupInfo>();

    /// <summary>
    /// Both public constructors chain here, so Params is never null and the owning routing data is
    /// always set.
    /// </summary>
    private EwRoutingDataModuleInfo(EwRoutingData aRoutingData)
    {
      _params = new NamedParams();
      _routingData = aRoutingData;
    }

    public EwRoutingDataModuleInfo(EwRoutingData aRoutingData, string aModuleIdentifier):
      this(aRoutingData)
    {
      ModuleIdentifier = aModuleIdentifier;
    }

    /// <summary>
    /// Builds the module from a Module element. A missing Params element leaves Params empty, and
    /// missing ContextGroups leaves no groups, so elements with these parts omitted still load.
    /// </summary>
    public EwRoutingDataModuleInfo(EwRoutingData aRoutingData, XElement aXelModuleElement):
      this(aRoutingData)
    {
      ModuleIdentifier = aXelModuleElement.GetAttribute("ModuleIdentifier", false);

      var xelParams = aXelModuleElement.Element("Params");
      if (xelParams != null)
      {
        xelParams.NamedParamsLoadStrings(_params);
      }

      _contextGroups = new Dictionary<Guid, EwRoutingDataContextGroupInfo>();
      // Elements() on the sequence flattens ContextGroup children of every ContextGroups element.
      // Groups are keyed by ContextGroupId, so a later group with the same id replaces an earlier
      // one.
      foreach (var xelContextGroup in aXelModuleElement.Elements("ContextGroups").Elements("ContextGroup"))
      {
        var rdcgi = new EwRoutingDataContextGroupInfo(this, xelContextGroup);
        _contextGroups[rdcgi.ContextGroupId] = rdcgi;
      }
    }

    public EwRoutingData RoutingData
    {
      get { return _routingData; }
    }

    public string ModuleIdentifier { get; protected set; }

    public NamedParams Params
    {
      get { return _params; }
    }

    /// <summary>
    /// Delegates to the schema, which returns the module's Name attribute or falls back to
    /// ModuleIdentifier when that name is empty.
    /// </summary>
    public string ModuleName
    {
      get
      {
        return RoutingData.Schema.GetModuleName(ModuleIdentifier);
      }
    }

    public IEnumerable<EwRoutingDataContextGroupInfo> ContextGroupsEnum
    {
      get { return _contextGroups.Values; }
    }

    /// <summary>
    /// Params is always written, even when empty, but ContextGroups only when there is at least one
    /// group. The loading constructor accepts both shapes, so a save followed by a load gives the
    /// same content.
    /// </summary>
    public XElement CreateXElement()
    {
      var xelModule = new XElement("Module");
      xelModule.SetAttributeValue("ModuleIdentifier", ModuleIdentifier);

      var xelModuleParams = new XElement("Params");
      xelModuleParams.NamedParamsSaveStrings(Params);
      xelModule.Add(xelModuleParams);

      if (_contextGroups.Count > 0)
      {
        var xelContextGroups = new XElement("ContextGroups");
        foreach (var cgi in _contextGroups.Values)
        {
          xelContextGroups.Add(cgi.CreateXElement());
        }
        xelModule.Add(xelContextGroups);
      }

      return xelModule;
    }

    internal TreeListItemDataModule TreeListData { get; set; }

    public EwRoutingSchemaModuleInfo SchemaModuleInfo
    {
      get { return RoutingData.Schema.FindModuleInfo(ModuleIdentifier); }
    }

    /// <summary>
    /// True only when the schema knows this module identifier. Data for modules the schema no
    /// longer defines reports false.
    /// </summary>
    public bool IsUsed
    {
      get { return RoutingData.Schema.FindModuleInfo(ModuleIdentifier) != null; }
    }

    /// <summary>
    /// Ignores ModuleIdentifier: a module with no params and no context groups is empty.
    /// </summary>
    public bool IsEmpty
    {
      get { return Params.Count == 0 && _contextGroups.Count == 0; }
    }

    /// <summary>
    /// Compares each stored group to the argument with ==. Matching keys are collected into a list
    /// first, because removing from the dictionary while enumerating it would throw. Returns true
    /// when at least one entry was removed.
    /// </summary>
    public bool RemoveContextGroup(EwRoutingDataContextGroupInfo aDataInfo)
    {
      List<Guid> toRemove = _contextGroups.Select(rcgkvp => new { rcgkvp.Key, rcgkvp.Value }).
        Where(a => a.Value == aDataInfo).Select(a => a.Key).ToList();
      toRemove.ForEach(aItemGuid => _contextGroups.Remove(aItemGuid));
      return toRemove.Count > 0;
    }
  }


  public class EwRoutingDataRouteInfo
  {
    private EwRoutingDataContextGroupInfo _contextGroupInfo;
    private NamedParams _params;
    private List<EwRoutingDataSubRouteInfo> _subRoutes = new List<EwRoutingDataSubRouteInfo>();

    /// <summary>
    /// A new Guid is assigned on every construction and CreateXElement does not write Id, so the
    /// same route gets a different Id after each reload.
    /// </summary>
    private EwRoutingDataRouteInfo(EwRoutingDataContextGroupInfo aContextGroupInfo)
    {
      Id = Guid.NewGuid();
      _params = new NamedParams();
      _contextGroupInfo = aContextGroupInfo;
    }

    public EwRoutingDataRouteInfo(EwRoutingDataContextGroupInfo aContextGroupInfo, 
      string aRouteIdentifier):
      this(aContextGroupInfo)
    {
      RouteIdentifier = aRouteIdentifier;
    }


    /// <summary>
    /// Lang is passed through LangOrAnyCorrection before it is stored. Priority defaults to 0 when
    /// the attribute is absent. Sub-routes keep their document order.
    /// </summary>
    public EwRoutingDataRouteInfo(EwRoutingDataContextGroupInfo aContextGroupInfo, XElement aXelRouteElement) :
      this(aContextGroupInfo)
    {
      RouteIdentifier = aXelRouteElement.GetAttribute("RouteIdentifier", false);
      var xelParams = aXelRouteElement.Element("Params");
      if (xelParams != null)
      {
        xelParams.NamedParamsLoadStrings(_params);
      }

      UrlTemplate = aXelRouteElement.GetAttribute("UrlTemplate", false);
      Lang = EasyWeb.Interfaces.EwUtils.LangOrAnyCorrection(aXelRouteElement.GetAttribute("Lang", false));
      Priority = aXelRouteElement.GetAttributeInt32("Priority", 0);
      Status = aXelRouteElement.GetAttribute("Status", false);

      foreach(var xelSubRoute in aXelRouteElement.Elements("SubRoutes").Elements("SubRoute"))
      {
        EwRoutingDataSubRouteInfo rdsri = new EwRoutingDataSubRouteInfo(xelSubRoute);
        _subRoutes.Add(rdsri);
      }

    }

    protected EwRoutingData RoutingData
    {
      get { return _contextGroupInfo.RoutingData; }
    }

    public EwRoutingDataContextGroupInfo ContextGroupInfo
    {
      get { return _contextGroupInfo; }
    }

    public Guid Id { get; protected set; }

    public string RouteIdentifier { get; protected set; }

    /// <summary>
    /// Derived from the owning context group's module, not stored on the route, so it always
    /// follows the module the route belongs to.
    /// </summary>
    public string ModuleIdentifier
    {
      get { return _contextGroupInfo.ModuleInfo.ModuleIdentifier; }
    }

    public NamedParams Params
    {
      get { return _params; }
    }

    public string ModuleName
    {
      get
      {
        return RoutingData.Schema.GetModuleName(ModuleIdentifier);
      }
    }

    public string RouteName
    {
      get
      {
        return RoutingData.Schema.GetRouteName(ModuleIdentifier, RouteIdentifier);
      }
    }

    public string UrlTemplate { get; set; }

    public string Lang { get; set; }

    public int Priority { get; set; }

    public string Status { get; set; }

    public string LangName
    {
      get { return SharedDataSelectLanguage.GetLangName(Lang); }
    }

    public string GetContextGroupDescription()
    {
      return _contextGroupInfo.ContextDescription;
    }


    /// <summary>
    /// Writes the same attributes and children that the loading constructor reads. SubRoutes is
    /// written only when there is at least one sub-route.
    /// </summary>
    public XElement CreateXElement()
    {
      var xelRoute = new XElement("Route");
      xelRoute.SetAttributeValue("RouteIdentifier", RouteIdentifier);
      xelRoute.SetAttributeValue("UrlTemplate", UrlTemplate);
      xelRoute.SetAttributeValue("Lang", Lang);
      xelRoute.SetAttributeInt32("Priority", Priority);
      xelRoute.SetAttributeValue("Status", Status);

      var xelParams = new XElement("Params");
      xelParams.NamedParamsSaveStrings(Params);
      xelRoute.Add(xelParams);

      if (_subRoutes != null && _subRoutes.Count > 0)
      {
        var xelSubRoutes = new XElement("SubRoutes");
        foreach (var rsr in _subRoutes)
        {
          xelSubRoutes.Add(rsr.CreateXElement());
        }
        xelRoute.Add(xelSubRoutes);
      }

      return xelRoute;
    }

    internal TreeListItemDataRoute TreeListData { get; set; }

    public IEnumerable<EwRoutingDataSubRouteInfo> SubRoutesEnum
    {
      get { return _subRoutes; }
    }


    /// <summary>
    /// Requires both the module and the route identifier to be known to the schema.
    /// </summary>
    public bool IsUsed
    {
      get { return RoutingData.Schema.FindRouteInfo(ModuleIdentifier, RouteIdentifier) != null; }
    }

  }

  /// <summary>
  /// One extra URL template of a route with its own priority. Priority defaults to 0 when the
  /// attribute is absent.
  /// </summary>
  public class EwRoutingDataSubRouteInfo
  {
    public EwRoutingDataSubRouteInfo(XElement aXelSubRoute)
    {
      UrlTemplate = aXelSubRoute.GetAttribute(@"UrlTemplate", false);
      Priority = aXelSubRoute.GetAttributeInt32("Priority", 0);
    }

    public string UrlTemplate { get; set; }

    public int Priority { get; set; }

    public XElement CreateXElement()
    {
      var xelSubRoute = new XElement("SubRoute");
      xelSubRoute.SetAttributeValue("UrlTemplate", UrlTemplate);
      xelSubRoute.SetAttributeInt32("Priority", Priority);
      return xelSubRoute;
    }
  }
}
