/*
 * Holds one context group of a routing module. The XML constructor reads the
 * ContextGroupIdentifier attribute, the Params and ContextData children and every Routes/Route
 * element, and CreateXElement writes the same shape back. Routes are kept by their Id, and the
 * owning module supplies the schema that orders and names parameters in ContextDescription and
 * decides whether routes may be removed by language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin;
using Zenrilin.Xml;
using System.Xml.Linq;

namespace EasyWeb.Client.Forms.EwRouting
{
  public class EwRoutingDataContextGroupInfo
  {
    #region fields
    private EwRoutingDataModuleInfo _moduleInfo;
    /// <summary>
    /// Lives only in memory: CreateXElement doesn't write it, so each load gets a new value.
    /// </summary>
    private Guid _contextGroupId = Guid.NewGuid();
    private NamedParams _params;
    private NamedParams _contextData;
    string _contextGroupIdentifier;
    private Dictionary<Guid, EwRoutingDataRouteInfo> _routes = new Dictionary<Guid, EwRoutingDataRouteInfo>();
    #endregion fields

    /// <summary>
    /// Shared by the public constructor so Params and ContextData are never null, even when the XML
    /// lacks those elements.
    /// </summary>
    private EwRoutingDataContextGroupInfo(EwRoutingDataModuleInfo aRoutingDataModuleInfo)
    {
      _contextGroupId = Guid.NewGuid();
      _params = new NamedParams();
      _contextData = new NamedParams();
      _moduleInfo = aRoutingDataModuleInfo;
    }

    public EwRoutingDataContextGroupInfo(EwRoutingDataModuleInfo aRoutingDataModuleInfo, XElement aXelContextGroup)
      : this(aRoutingDataModuleInfo)
    {
      _contextGroupIdentifier = aXelContextGroup.GetAttribute("ContextGroupIdentifier");

      XElement xelRouteParams = aXelContextGroup.Element("Params");
      if (xelRouteParams != null)
        xelRouteParams.NamedParamsLoadStrings(_params);

      XElement xelContextData = aXelContextGroup.Element("ContextData");
      if (xelContextData != null)
        xelContextData.NamedParamsLoadStrings(_contextData);

      // A missing Routes element yields no routes; a later Route with an Id already seen replaces
      // the earlier one.
      foreach (XElement xelRoute in aXelContextGroup.Elements("Routes").Elements("Route"))
      {
        EwRoutingDataRouteInfo route = new EwRoutingDataRouteInfo(this, xelRoute);
        _routes[route.Id] = route;
      }
    }

    /// <summary>
    /// Interni druha struktura
    /// </summary>
    public EwRoutingDataModuleInfo ModuleInfo
    {
      get { return _moduleInfo; }
    }

    /// <summary>
    /// Interni guid
    /// </summary>
    public Guid ContextGroupId
    {
      get { return _contextGroupId; }
    }

    public string ContextGroupIdentifier { get { return _contextGroupIdentifier; } }

    public NamedParams Params { get { return _params; } }
    public NamedParams ContextData { get { return _contextData; } }
    public EwRoutingData RoutingData { get { return _moduleInfo.RoutingData; } }

    public string ContextDescription
    {
      get
      {
        if ((ContextData == null) || (ContextData.Count == 0))
          return EasyWeb.Client.Properties.Resources.EwRoutingDataContextGroupInfo_ContextDescription_Empty;

        // Schema order wins when the group is known, so stored keys the schema doesn't list are
        // left out; without a schema every stored key is shown.
        List<string> ctxItems = new List<string>();
        var cgi = SchemaContextGroupInfo;
        if (cgi != null)
          ctxItems.AddRange(cgi.ParamsNames); // spravne poradi podle Schema ParamsNames
        else
          ctxItems.AddRange(ContextData.Keys);

        // a projdeme..
        List<string> output = new List<string>();
        foreach (var ctxKey in ctxItems)
        {
          var keyDesc = ctxKey;
          object value;
          // A key without a stored value leaves null, which Convert.ToString turns into an empty
          // string.
          ContextData.TryGetValue(ctxKey, out value);
          var valueDesc = Convert.ToString(value);


          var msi = _moduleInfo?.SchemaModuleInfo;
          if (msi != null)
          {
            var pp = msi.FindContextParamProvider(ctxKey);
            if (pp != null)
            {
              keyDesc = pp.Name;
              valueDesc = pp.TranslateValue(valueDesc);
            }
          }

          // For example, ContextData {a: "1", b: "2"} without module schema gives "a: 1, b: 2";
          // where a provider is found, its Name and translated value replace the raw key and
          // value.
          output.Add(String.Format("{0}: {1}", keyDesc, valueDesc));
        }
        return string.Join(", ", output);
      }
    }

    public EwRoutingSchemaContextGroupInfo SchemaContextGroupInfo
    {
      get
      {
        // Null when the module has no schema info.
        var msi = _moduleInfo.SchemaModuleInfo;
        if (msi != null)
          return msi.FindContextGroupInfo(ContextGroupIdentifier);
        return null; // should not be...
      }
    }
    /// <summary>
    /// Pro vycet v TreeListData
    /// </summary>
    public IEnumerable<EwRoutingDataRouteInfo> RoutesEnum
    {
      get
      {
        return _routes.Values;
      }
    }

    /// <summary>
    /// Okamzity zapis routes do XElement
    /// </summary>
    public XElement CreateXElement()
    {
      // Params and ContextData elements are always written, even when empty, while Routes is added
      // only when the group has at least one route.
      XElement xelContextGroup = new XElement("ContextGroup");
      xelContextGroup.SetAttributeValue("ContextGroupIdentifier", ContextGroupIdentifier);
      
      // params & context data
      XElement paramcontextElem = new XElement("Params");
      paramcontextElem.NamedParamsSaveStrings(Params);
      xelContextGroup.Add(paramcontextElem);

      XElement contextDataElem = new XElement("ContextData");
      contextDataElem.NamedParamsSaveStrings(ContextData);
      xelContextGroup.Add(contextDataElem);
      
      // routes
      if (_routes.Count > 0)
      {
        XElement xelRoutes = new XElement("Routes");
        foreach (var route in _routes.Values)
        {
          xelRoutes.Add(route.CreateXElement());
        }
        xelContextGroup.Add(xelRoutes);
      }

      return xelContextGroup;
    }

    /// <summary>
    /// Kvuli vytvareni metody addroute
    /// </summary>
    internal TreeListItemDataContextGroup TreeListData { get; set; }


    /// <summary>
    /// Odstrani jazykove kontextove informace (pokud je mozne)
    /// </summary>
    public bool RemoveContextGroupLang(string aLang)
    {
      // Returns false without touching routes when the schema doesn't mark language as a context
      // variable for this group.
      if (!SchemaContextGroupInfo.LangContextVariable)
        return false; // tj. neni mozne radit

      // Keys are collected into a list first because removing from _routes while enumerating it
      // would throw; the language match ignores case.
      List<Guid> removeRoutesKvp =
      _routes.Select(rkvp => new { rkvp, ri = rkvp.Value })
      .Where(a => StringComparer.OrdinalIgnoreCase.Compare(a.ri.Lang, aLang) == 0)
      .Select(a => a.rkvp.Key).ToList();

      removeRoutesKvp.ForEach(
        (aRouteGuid) => {
          _routes.Remove(aRouteGuid);
        }
        );


      // True only if at least one route was removed.
      return removeRoutesKvp.Count > 0;
    }
  }

}
