/*
 * Collects sub view controls for a host from two sources: controls the caller passes in, and
 * plugin views that SubViewsManager creates for the placement identifier and master object. It
 * then sorts them and lets a derived class build a holder for each one. The placement identifier
 * and master object must be set before any control is added. Once InitSubViewControls has
 * finished, any further adding, loading or setting throws. InitSubViewControls adds the external
 * controls, loads plugin views once, sorts by position index then caption, and calls
 * CreateSubViewControls. Enumerating the host yields the stored placement entries as placement
 * info interfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTab;
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.SubViews
{
  public abstract class SubViewHostControllerBase<TSubViewControl, THolderControl> : IEnumerable<ISubViewControlPlacementInfo<TSubViewControl, THolderControl>>, ISubViewControlsHostInitiator<TSubViewControl>, IDisposable
    where TSubViewControl : class, ISubViewControl
    where THolderControl : class
  {
    /// <summary>
    /// Holds placement entries in insertion order until InitSubViewControls replaces the list with
    /// a sorted copy.
    /// </summary>
    private List<SubViewControlPlacementDataInternal<TSubViewControl, THolderControl>> _SubViewControlInfosList = new List<SubViewControlPlacementDataInternal<TSubViewControl, THolderControl>>();
    private string _SubViewPlacementIdentifier;
    private string _MasterObject;
    private bool _PluginViewsLoaded;
    private bool _ControlsCreated;

    protected SubViewHostControllerBase()
    {
    }

    protected abstract void CreateSubViewControls();

    public string SubViewPlacementIdentifier
    {
      get
      {
        return _SubViewPlacementIdentifier;
      }
      set
      {
        // The identifier feeds the plugin lookup, so it is locked as soon as any entry, external
        // or plugin, has been added.
        if (_SubViewControlInfosList.Count > 0)
          throw new EasyWebClientException(Properties.Resources.Exception_SubViewHostControllerBase_SubViewPlacementIdentifier);
        CheckNotSubViewControlsCreated();
        _SubViewPlacementIdentifier = value;
      }
    }

    public string MasterObject
    {
      get
      {
        return _MasterObject;
      }
      set
      {
        if (_SubViewControlInfosList.Count > 0)
          throw new EasyWebClientException(Properties.Resources.Exception_SubViewHostControllerBase_MasterObject);
        CheckNotSubViewControlsCreated();
        _MasterObject = value;
      }
    }

    private void CheckNotSubViewControlsCreated()
    {
      if (_ControlsCreated)
        throw new EasyWebClientException(Properties.Resources.Exception_SubViewHostControllerBase_CheckNotSubViewControlsCreated);
    }

    internal IEnumerable<SubViewControlPlacementDataInternal<TSubViewControl, THolderControl>> SubViewControlInfosList
    {
      get
      {
        return _SubViewControlInfosList;
      }
    }

    public ISubViewControlPlacementInfo<TSubViewControl, THolderControl>[] SubViewControlsInfos
    {
      get
      {
        // Builds a new array on each call, so the caller gets a snapshot rather than a live view
        // of the list.
        return _SubViewControlInfosList.Cast<ISubViewControlPlacementInfo<TSubViewControl, THolderControl>>().ToArray();
      }
    }

    public int SubViewControlsCount
    {
      get
      {
        return _SubViewControlInfosList.Count;
      }
    }

    public void LoadPluginViews()
    {
      CheckNotSubViewControlsCreated();
      // The flag turns repeat calls into no-ops, so InitSubViewControls can call this after a
      // caller already has without adding duplicate plugin entries.
      if (_PluginViewsLoaded)
        return;
      _PluginViewsLoaded = true;
      foreach (ISubViewControlInfo<TSubViewControl> controlInfo in SubViewsManager.CreateControls<TSubViewControl>(SubViewPlacementIdentifier, MasterObject))
      {
        SubViewControlPlacementDataInternal<TSubViewControl, THolderControl> placementDataInternal = new SubViewControlPlacementDataInternal<TSubViewControl, THolderControl>(controlInfo);
        _SubViewControlInfosList.Add(placementDataInternal);
      }
    }

    public void AddSubViewControl(TSubViewControl externalSubViewControl, string caption = null, int? posIndex = null)
    {
      CheckNotSubViewControlsCreated();
      if (!posIndex.HasValue)
        posIndex = _SubViewControlInfosList.Count == 0 ? new int?(-999) : new int?(_SubViewControlInfosList.Max(o => o.PosIndex) + 1);
      SubViewControlPlacementDataInternal<TSubViewControl, THolderControl> placementDataInternal = new SubViewControlPlacementDataInternal<TSubViewControl, THolderControl>(externalSubViewControl, caption, posIndex);
      _SubViewControlInfosList.Add(placementDataInternal);
    }

    public void AddSubViewControls(TSubViewControl[] externalSubViewControls)
    {
      foreach (TSubViewControl externalSubViewControl in externalSubViewControls)
        AddSubViewControl(externalSubViewControl);
    }

    public void InitSubViewControls(TSubViewControl[] externalSubViewControls = null)
    {
      CheckNotSubViewControlsCreated();
      if (externalSubViewControls != null)
        AddSubViewControls(externalSubViewControls);
      LoadPluginViews();
      // OrderBy is stable, so entries with equal index and caption keep their insertion order. The
      // sort must come before CreateSubViewControls, which builds holders in list order.
      _SubViewControlInfosList = _SubViewControlInfosList.OrderBy(o => o.PosIndex).ThenBy(o => o.Caption).ToList();
      CreateSubViewControls();
      // Set only after creation returns, so if CreateSubViewControls throws, the setup methods
      // stay callable.
      _ControlsCreated = true;
    }

    /// <summary>
    /// Returns an enumerator that iterates through the SubViewControlsInfos.
    /// </summary>
    /// <returns>
    /// A <see cref="System.Collections.Generic.IEnumerator{T}"/> that can be used to iterate through the SubViewControlInfos.
    /// </returns>
    public IEnumerator<ISubViewControlPlacementInfo<TSubViewControl, THolderControl>> GetEnumerator()
    {
      return _SubViewControlInfosList.Cast<ISubViewControlPlacementInfo<TSubViewControl, THolderControl>>().GetEnumerator();
    }

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    /// <returns>
    /// An <see cref="System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
    /// </returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Provides ability to be used in using().
    /// </summary>
    public virtual void Dispose()
    {
    }
  }
}
