/*
 * Relays the saving of a project item version, given as item and version Guids, to handlers of the
 * static ProjectItemVersionSaved event. Code in this assembly raises it by calling
 * DoProjectItemVersionSaved.
 */
using System;

namespace EasyWeb.Client
{
  public static class ProjectNotifications
  {
    public static event ProjectItemNotificationHandler ProjectItemVersionSaved;

    internal static void DoProjectItemVersionSaved(Guid aGuidItem, Guid aGuidVersion)
    {
      // With no subscribers, no argument object is built.
      if (ProjectItemVersionSaved != null)
      {
        var Args = new ProjectItemNotificationArgs(aGuidItem, aGuidVersion);
        ProjectItemVersionSaved(Args);
      }
    }
  }

  public class ProjectItemNotificationArgs : EventArgs
  {
    public Guid GuidItem { get; protected set; }
    public Guid GuidVersion { get; protected set; }

    public ProjectItemNotificationArgs(Guid aGuidItem, Guid aGuidVersion)
    {
      GuidItem = aGuidItem;
      GuidVersion = aGuidVersion;
    }
  }
}
