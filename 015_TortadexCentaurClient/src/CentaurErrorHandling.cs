/*
 * Hooks a handler into ErrorHandlingManager.OnErrorHandling that turns Centaur exceptions into
 * dialogs and marks them handled. Server request failures are sorted by the server's exception
 * class name into a plain message box, an access-denied box or a detailed error box. Client-side
 * Centaur exceptions go straight to an error box. InstanceInit must run before such errors occur,
 * and any other exception type is left for other handlers.
 */
using System;
using System.Text;

using Tortadex.Application;

using Centaur.Client;

using Zenrilin;

namespace Tortadex.CentaurClient
{
	public class CentaurErrorHandling
	{
		internal static void InstanceInit()
		{
			ErrorHandlingManager.OnErrorHandling += new OnErrorHandlingHandler(ErrorHandlingManager_OnErrorHandling);
		}

		static void ErrorHandlingManager_OnErrorHandling(OnErrorHandlingEventArgs e)
		{
			if (e.Exception is CentaurRequestException)
			{
				NamedParams ep = e.GetParams();
				CentaurRequestException apiEx = (CentaurRequestException)e.Exception;

				ep["CentaurResponseCode"] = apiEx.ResponseCode;

				string classStr = Convert.ToString(apiEx.ExceptionParams.GetNullable("exception_class"));

				string aMsgLevel1 = Convert.ToString(apiEx.ExceptionParams.GetNullable("exception_all_messages"));
				// When the server sent no combined message, the client exception's own message
				// plus response code and response text are used instead.
				if (string.IsNullOrEmpty(aMsgLevel1))
					aMsgLevel1 = string.Format("{0} (ResponseCode: {1}, ResponseMessage: {2})", apiEx.Message, apiEx.ResponseCode, apiEx.ResponseMessage);

				string aMsgLevel0 = "Centaur server method error:\r\n\r\n" + aMsgLevel1;

				StringBuilder sbMsgLevel1 = new StringBuilder();
				sbMsgLevel1.AppendLine("Server exception details:");
				sbMsgLevel1.AppendLine(Convert.ToString(apiEx.ExceptionParams.GetNullable("exception_text_full")));

				// EndsWith matches the class name at the end, so a server class name with any
				// namespace prefix still counts.
				if (classStr.EndsWith("CentaurMessageException"))
				{
					ErrorHandlingManager.ShowMessageBox(Convert.ToString(apiEx.ExceptionParams.GetNullable("exception_message")), apiEx.ToString());
					e.Handled = true;
					return;
				}

				if (classStr.EndsWith("CentaurPermException"))
				{
					ErrorHandlingManager.ShowAccessDeniedBox(Convert.ToString(apiEx.ExceptionParams.GetNullable("exception_message")), apiEx.ToString());

					e.Handled = true;
					return;
				}

				ErrorHandlingManager.ShowErrorBox(aMsgLevel0, sbMsgLevel1.ToString(), ep);
				e.Handled = true;
			}
			else if (e.Exception is CentaurClientException)
			{
				string aMsgLevel0 = e.Exception.Message;
				string aMsgLevel1 = e.Exception.ToString();

				ErrorHandlingManager.ShowErrorBox(aMsgLevel0, aMsgLevel1, e.GetParams());

				e.Handled = true;
			}
		}
	}
}
