/*
 * Sends usage events from the client to a Piwik tracker. PluginInitialize runs once. It subscribes
 * to server connects and to application tracker notifications. On each connect, InitTracker builds
 * a fresh tracker and records a "Core/Login" event. TrackEvent starts a short-lived thread for
 * each event, which sets the page URL and context variables and then sends the event, ignoring any
 * error. _TrackerLock guards both _Initialized and _PiwikTracker.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.Application.AppTracker;
using Zenrilin.IO;

namespace EasyWeb.Client
{
  public static class EwAppTracker
  {
    /// <summary>
    /// The background send threads take this lock too. Sends therefore run one at a time and never
    /// overlap a tracker being replaced in InitTracker.
    /// </summary>
    private static readonly object _TrackerLock=new object();
    private static bool _Initialized;
    private static PiwikTracker _PiwikTracker;

    public static void PluginInitialize()
    {
      lock(_TrackerLock)
      {
        if(_Initialized)
        {
          return;
        }
        // The flag is set before any handler is hooked, so a repeated call returns early instead
        // of subscribing the handlers twice.
        _Initialized=true;
        if(CentaurProvider.Instance.Connected)
        {
          InitTracker();
        }
        // This runs on every later connect, so each reconnect builds a new tracker and sends
        // another Login event.
        CentaurProvider.Instance.AfterConnect+=delegate
                                              {
                                                InitTracker();
                                              };
        AppTrackerNotifications.TrackerEvent+=AppTrackerNotificationsOnTrackerEvent;
      }
    }

    private static void InitTracker()
    {
      lock(_TrackerLock)
      {
        _PiwikTracker=CreateTracker();
        TrackEvent(new AppTrackerNotificationEvent{ModuleName="Core",EventPath="Login"});
      }
    }

    private static PiwikTracker CreateTracker()
    {
      string campaignName=Convert.ToString(TortadexApplication.GetApplicationInfoParam("EasyWeb.AppIdentifier"));
      // With no application identifier configured, no tracker is built and _PiwikTracker becomes
      // null.
      if(string.IsNullOrEmpty(campaignName))
      {
        return null;
      }
      var tracker=new PiwikTracker();
      tracker.SetAttributionInfo(new AttributionInfo
                                 {
                                   campaignName=campaignName
                                 });
      tracker.SetAppTrackerSystemVariables();
      // Visit-scope variable slots 1 to 3 hold the application identifier, the connected user name
      // and the server host.
      tracker.SetCustomVariable(1,"Application",campaignName,CustomVar.Scopes.Visit);
      tracker.SetCustomVariable(2,"UserName",CentaurProvider.Instance.CentaurConnection.UserName
                                ,CustomVar.Scopes.Visit);
      string hostNameViaUploaded=null;
      try
      {
        // If the web URL cannot be parsed, the exception is swallowed and AccessViaHost is sent as
        // null.
        hostNameViaUploaded=new Uri(CentaurProvider.Instance.CentaurConnection.CentaurWebUrlBase).Host;
      }
      catch{}
      tracker.SetCustomVariable(3,"AccessViaHost",hostNameViaUploaded
                                ,CustomVar.Scopes.Visit);
      return tracker;
    }

    private static void AppTrackerNotificationsOnTrackerEvent(AppTrackerNotificationEvent appTrackerEvent)
    {
      TrackEvent(appTrackerEvent);
    }

    /// <summary>
    /// Set custom var for tracker event delivery in tracker variable. Does not sent data, only cashes variable for next track event in background thread.
    /// </summary>
    private static void SetTrackerCustomPropertyPage(int varId,KeyValuePair<string,string> context)
    {
      // A context pair is applied only when both key and value are non-empty. Otherwise that page
      // slot is left untouched.
      if(!string.IsNullOrEmpty(context.Key)
        &&!string.IsNullOrEmpty(context.Value))
      {
        _PiwikTracker.SetCustomVariable(varId,context.Key,context.Value,CustomVar.Scopes.Page);
      }
    }

    /// <summary>
    /// Track Piwik Event in background.
    /// </summary>
    /// <param name="appTrackerEvent"></param>
    public static void TrackEvent(AppTrackerNotificationEvent appTrackerEvent)
    {
      lock(_TrackerLock)
      {
        // Events raised before PluginInitialize are dropped.
        if(!_Initialized)
        {
          return;
        }
        // The caller is not held up by network I/O. The thread blocks on the same lock until this
        // method releases it.
        var trackPageProc=new ThreadStart(()=>
                                          {
                                            lock(_TrackerLock)
                                            {
                                              try
                                              {
                                                string url="http://easyweb/"+appTrackerEvent.ModuleName;
                                                url=PathUtils.UrlForceEndSlash(url)+appTrackerEvent.EventPath;
                                                _PiwikTracker.SetUrl(url);
                                                SetTrackerCustomPropertyPage(1,appTrackerEvent.Context1);
                                                SetTrackerCustomPropertyPage(2,appTrackerEvent.Context2);
                                                SetTrackerCustomPropertyPage(3,appTrackerEvent.Context3);
                                                _PiwikTracker.DoTrackPageViewSilent();
                                              }
                                              catch
                                              {
                                              }
                                            }
                                          });
        var trackerThread=new Thread(trackPageProc);
        trackerThread.Start();
      }
    }
  }
}
