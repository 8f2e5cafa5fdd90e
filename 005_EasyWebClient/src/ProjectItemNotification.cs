/*
 * Declares the handler signature that receives project item notification arguments.
 */
namespace EasyWeb.Client
{
	public delegate void ProjectItemNotificationHandler(ProjectItemNotificationArgs e);
}
