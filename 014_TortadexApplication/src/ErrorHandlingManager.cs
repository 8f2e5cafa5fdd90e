namespace Tortadex.Application
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Zenrilin;

	/// <summary>
	/// Provides centralized management of application exceptions, including error handling, reporting, and user notification.
	/// </summary>
	/// <remarks>
	/// The ErrorHandlingManager enables applications to intercept and handle exceptions through the OnErrorHandling event, while also providing
	/// standardized methods for displaying error messages to users. It supports multiple application types (WinForms and WPF) and allows customization
	/// of error reporting parameters. Use this class to ensure consistent exception handling behavior across your application and to simplify
	/// error reporting workflows. The manager also exposes events for before error reporting and general error reporting, allowing for extensibility
	/// and integration with external logging or analytics systems.
	/// </remarks>
	public static class ErrorHandlingManager
	{
		/// <summary>
		/// Occurs when an error is being handled, allowing subscribers to provide custom error handling logic or reporting.
		/// </summary>
		/// <remarks>
		/// Subscribe to this event to intercept and process errors before they are reported or propagated. Custom event handlers can log errors, notify users, or implement additional
		/// recovery strategies. This event is typically raised by the error handling framework to enable centralized error management and extensibility.
		/// </remarks>
		public static event OnErrorHandlingHandler OnErrorHandling;

		/// <summary>
		/// Determines whether a specified exception is handled by the registered error handlers.
		/// </summary>
		/// <remarks>
		/// This method is typically used to inspect and escalate exceptions in custom error handling pipelines. If <paramref name="aErrorReportParams"/> is <see langword="null"/>,
		/// a new instance of <see cref="NamedParams"/> is used.
		/// </remarks>
		/// <param name="aException">The exception to be evaluated by the error handling logic.</param>
		/// <param name="aErrorReportParams">A collection of parameters associated with the error report.</param>
		/// <returns><see langword="true"/> if the exception was handled by a registered handler; otherwise, <see langword="false"/>.</returns>
		internal static bool DoErrorHandling(System.Exception aException, NamedParams aErrorReportParams)
		{
			// Stays false when nobody subscribes or no handler sets Handled, so the caller falls
			// back to showing the error to the user.
			bool allHandled = false;
			if (OnErrorHandling != null)
			{
				// The invocation list is walked by hand so that the loop can stop at the first
				// handler that sets Handled; a plain multicast call would run every handler and
				// only the last one's choice would count.
				var eventHandlerMethods = OnErrorHandling.GetInvocationList();
				// One args object is shared by all handlers, so a handler sees any Handled flag or
				// parameter changes made by the handlers before it.
				var e = new OnErrorHandlingEventArgs(aException, aErrorReportParams);

				foreach (var eventHandlerItem in eventHandlerMethods)
				{
					var eventHandlerMethod = eventHandlerItem as OnErrorHandlingHandler;
					if (eventHandlerMethod != null)
					{
						// An exception thrown by a handler is not caught here and propagates to
						// the caller, which skips the remaining handlers and the dialog.
						eventHandlerMethod(e);
						if (e.Handled)
						{
							allHandled = true;
							// Handlers after the first one that sets Handled are never invoked.
							break;
						}
					}
				}
			}
			return allHandled;
		}

		/// <summary>
		/// Processes the specified exception using the registered error handlers and, if none handles it, shows it to the user.
		/// </summary>
		/// <param name="aException">The exception to be processed.</param>
		public static void DoException(System.Exception aException)
		{
			// Passing null makes GetErrorReportParams start from an empty collection that
			// ErrorReportBefore subscribers can fill.
			DoExceptionInternal(aException, null);
		}

		/// <summary>
		/// Processes the specified exception with the given error report parameters.
		/// </summary>
		/// <remarks>The error report parameters are first passed to the subscribers of <see cref="ErrorReportBefore"/>.
		/// If no error handler marks the exception as handled, a user message exception is shown as a plain message box,
		/// any other exception in an exception box.</remarks>
		/// <param name="aException">The exception to be processed.</param>
		/// <param name="aErrorReportParams">An optional collection of parameters for the error report.</param>
		internal static void DoExceptionInternal(System.Exception aException, NamedParams aErrorReportParams)
		{
			// The ErrorReportBefore subscribers run before the error handlers, so every
			// OnErrorHandling handler already sees the enriched parameters.
			var errorReportParams = GetErrorReportParams(aErrorReportParams);
			// A handler that sets Handled suppresses both the log-free message box and the
			// exception box.
			if (false == DoErrorHandling(aException, errorReportParams))
			{
				var userMessageException = aException as IcarusUserMessageException;
				if (userMessageException != null)
				{
					// A user message exception shows only its Message; no details, no report
					// parameters and no abort option are offered.
					ShowMessageBox(userMessageException.Message);
					return;
				}
				// The already enriched parameters are passed on so ShowExceptionBoxInternal does
				// not raise ErrorReportBefore a second time.
				ShowExceptionBoxInternal(null, aException, errorReportParams);
			}
		}


		/// <summary>
		/// Determines the type of unhandled exception that occurred within an application domain or user interface framework.
		/// </summary>
		/// <remarks>Use this enumeration to distinguish between unhandled exceptions that originate from different parts of an application.
		/// This can help with diagnostics and targeted error handling, especially in applications that use multiple UI
		/// frameworks.</remarks>
		public enum UnhandledExceptionType
		{
			/// <summary>
			/// The exception was not handled within the application domain.
			/// </summary>
			AppDomain,
			/// <summary>
			/// The exception was not handled on a Windows Forms thread.
			/// </summary>
			WindowsForms,
			/// <summary>
			/// The exception was not handled by the WPF dispatcher.
			/// </summary>
			Wpf,
			// Names used by the start-up code for the same sources.
			CurrentDomainUnhandledException = AppDomain,
			ApplicationThreadException = WindowsForms,
			CurrentWpfApplicationDispatcherUnhandledException = Wpf
		}

		/// <summary>
		/// Handles an unhandled exception that occurred in a specified application context, logging the error and processing
		/// it according to the exception type.
		/// </summary>
		/// <remarks>This method is intended for top-level exception handling scenarios where an exception escapes all
		/// other error handling mechanisms. It should be used to log critical errors and apply consistent exception
		/// processing across different application types. This method does not rethrow the exception.</remarks>
		/// <param name="aException">The exception that was not handled by the application and needs to be processed or logged.</param>
		/// <param name="aType">The type of application in which the unhandled exception occurred. Indicates the context, such as WPF, Windows Forms, or
		/// AppDomain.</param>
		public static void DoUnhandledException(System.Exception aException, UnhandledExceptionType aType)
		{
			var message = $"Unhandled exception - {aType}";
			// Logging happens before any handler runs, so an unhandled exception is logged even
			// when a subscriber later marks it as handled.
			Logger.Write(LogLevel.Error, message, aException);
			// The source kind is stored under "UnhandledExceptionSource" so handlers and the
			// report can tell unhandled exceptions apart from ones passed to DoException.
			var param = new NamedParams("UnhandledExceptionSource", aType);

			DoExceptionInternal(aException, param);
		}

		/// <summary>
		/// Displays a message box to the user with the specified message and detail text.
		/// </summary>
		/// <remarks>Use this method to notify users of important information or prompt them for confirmation. The dialog is
		/// shown on top of other application windows and can optionally display detailed technical information for advanced
		/// users.</remarks>
		/// <param name="aTextMessages">The primary message to display in the message box. Cannot be null or empty.</param>
		/// <param name="aTextDetails">Additional detailed information to display in the message box. Can be null or empty if no additional details are
		/// required.</param>
		public static void ShowMessageBox(string aTextMessages, string aTextDetails)
		{
			IcarusApplicationHelper.ShowDialogOnTop(new UserMessageBox(aTextMessages, aTextDetails));
		}

		/// <summary>
		/// Displays a modal message box containing the specified message text to the user.
		/// </summary>
		/// <remarks>Use this method to notify users of important information or prompt for simple user input. The
		/// message box is displayed on top of other application windows and appears as a standard modal dialog. The method
		/// blocks until the user closes the message box.</remarks>
		/// <param name="aTextMessages">The message text to display in the message box. Cannot be null or empty.</param>
		public static void ShowMessageBox(string aTextMessages)
		{
			IcarusApplicationHelper.ShowDialogOnTop(new UserMessageBox(aTextMessages));
		}

		/// <summary>
		/// Displays an extended message box to the user with the specified message and additional details.
		/// </summary>
		/// <remarks>Use this method to notify users of important information or prompt them for acknowledgment. The
		/// message box is shown modally and appears on top of other application windows. The method blocks execution until the
		/// user closes the dialog.</remarks>
		/// <param name="aTextMessages">The primary message text to display in the message box. Cannot be null or empty.</param>
		/// <param name="aTextDetails">Additional detailed information to display below the main message. Can be null or empty if no additional details are
		/// needed.</param>
		public static void ShowMessageBoxExtended(string aTextMessages, string aTextDetails)
		{
			IcarusApplicationHelper.ShowDialogOnTop(new UserMessageBoxExtended(aTextMessages, aTextDetails));
		}

		/// <summary>
		/// Displays a modal message box containing the specified message text to the user.
		/// </summary>
		/// <remarks>Use this method to notify users of important information or prompt for simple user input. The
		/// message box is displayed on top of other application windows and appears as a standard modal dialog. The method
		/// blocks until the user closes the message box.</remarks>
		/// <param name="aTextMessages">The message text to display in the message box. Cannot be null or empty.</param>
		public static void ShowMessageBoxExtended(string aTextMessages)
		{
			IcarusApplicationHelper.ShowDialogOnTop(new UserMessageBoxExtended(aTextMessages));
		}

		/// <summary>
		/// Displays an error message box to the user with the specified message and detailed information.
		/// </summary>
		/// <remarks>Use this method to notify users of errors or important issues that require attention. The detailed
		/// information can be used to provide technical details for troubleshooting or logging purposes.</remarks>
		/// <param name="aTextMessages">The main message text to display in the error box. Cannot be null or empty.</param>
		/// <param name="aTextDetails">Additional details or technical information to display in the error box. Can be null or empty.</param>
		public static void ShowErrorBox(string aTextMessages, string aTextDetails)
		{
			ShowErrorBoxInternal(aTextMessages, aTextDetails, null);
		}

		/// <summary>
		/// Displays an error message box containing the specified message, detailed information, and optional error report
		/// parameters.
		/// </summary>
		/// <remarks>Use this method to present error messages to users with additional context or diagnostic
		/// information. The error report parameters can be used to customize the content of the message box, such as
		/// including user actions or application state.</remarks>
		/// <param name="aTextMessages">The main message to display in the error box. This text summarizes the error.</param>
		/// <param name="aTextDetails">Additional details about the error. This can include technical information for diagnostics. </param>
		/// <param name="aErrorReportParams">An optional collection of parameters that provide context or actions related to the error report. Can be an
		/// empty collection if no specific parameters are needed.</param>
		public static void ShowErrorBox(string aTextMessages, string aTextDetails, NamedParams aErrorReportParams)
		{
			ShowErrorBoxInternal(aTextMessages, aTextDetails, aErrorReportParams);
		}

		/// <summary>
		/// Displays an error message box with detailed error information and prompts the user to choose an action.
		/// </summary>
		/// <remarks>If the user selects the Abort option in the error dialog, the application will be terminated. Use
		/// this method to present critical errors that require immediate user attention and decision.</remarks>
		/// <param name="aTextMessages">The main message to display in the error box. This text typically summarizes the error.</param>
		/// <param name="aTextDetails">Additional details about the error. This text is shown in the expanded error report section of the dialog.</param>
		/// <param name="aErrorReportParams">An optional collection of parameters used to customize the error report. If null, default parameters are used.</param>
		internal static void ShowErrorBoxInternal(string aTextMessages, string aTextDetails, NamedParams aErrorReportParams)
		{
			// The parameter chain only raises ErrorReportBefore when the caller supplied no
			// parameters; supplied parameters are used as given.
			aErrorReportParams = aErrorReportParams ?? GetErrorReportParams();

			var eDialogResult = IcarusApplicationHelper.ShowDialogOnTop(new ExceptionBox(aTextMessages, aTextDetails, aErrorReportParams));
			// Only Abort ends the application; every other dialog result returns to the caller,
			// which continues running.
			if (eDialogResult == System.Windows.Forms.DialogResult.Abort)
			{
				// Application.Exit asks the message loops to close and returns; code after this
				// call in the caller's stack still runs.
				System.Windows.Forms.Application.Exit();
			}
		}
		
		/// <summary>
		/// Displays an error message box containing the specified message and exception details to the user.
		/// </summary>
		/// <remarks>Use this method to present error information in a standardized dialog box, simplifying error
		/// reporting and feedback for end users.</remarks>
		/// <param name="aTextMessages">The user-friendly message to display in the error box.</param>
		/// <param name="aException">The exception whose details will be shown in the error box.</param>
		public static void ShowErrorBox(string aTextMessages, System.Exception aException)
		{
			// A null exception throws a NullReferenceException here instead of showing a dialog.
			ShowErrorBox(aTextMessages, aException.ToString());
		}

		/// <summary>
		/// Displays an exception box containing detailed information about the specified exception and aggregates messages
		/// from all inner exceptions.
		/// </summary>
		/// <remarks>This method presents a unified error message that includes the message from the provided
		/// exception and all nested inner exceptions, enabling users and support staff to quickly identify the root cause of
		/// an error. The error information is also formatted for clarity and completeness in the exception box.</remarks>
		/// <param name="aException">The exception to display. The exception's message and details, as well as all messages from its inner
		/// exceptions, will be shown in the exception box.</param>
		public static void ShowExceptionBox(System.Exception aException)
		{
			ShowExceptionBoxInternal(null, aException, null);
		}

		/// <summary>
		/// Displays an exception box containing information about the specified exception, including messages from all
		/// inner exceptions.
		/// </summary>
		/// <remarks>The exception box presents the full exception chain, allowing users to view detailed error
		/// information from both the provided exception and its inner exceptions. The full exception details are also included
		/// for further inspection or support purposes.</remarks>
		/// <param name="aCustomMessagePrefix">An optional message to display at the beginning of the exception box. This can be used to provide context or
		/// additional information about the error.</param>
		/// <param name="aException">The exception to display. The exception box will include messages from this exception and all nested inner
		/// exceptions.</param>
		public static void ShowExceptionBox(string aCustomMessagePrefix, System.Exception aException)
		{
			ShowExceptionBoxInternal(aCustomMessagePrefix, aException, null);
		}

		/// <summary>
		/// Displays an error box containing information about the specified exception, including custom messages from all
		/// exceptions in the inner exception chain.
		/// </summary>
		/// <remarks>Use this method to present detailed exception information to users, including messages from nested
		/// exceptions, which can help with troubleshooting and support. The error box is modal and blocks until the user closes
		/// it.</remarks>
		/// <param name="aCustomMessagePrefix">An optional message to display at the beginning of the exception details. If null or empty, no prefix is shown.</param>
		/// <param name="aException">The exception to display. The error box will include messages from this exception and all nested inner exceptions.</param>
		/// <param name="aErrorReportParams">Additional parameters for customizing the error report, such as logging or reporting options. If null, default
		/// parameters are used.</param>
		internal static void ShowExceptionBoxInternal(string aCustomMessagePrefix, System.Exception aException, NamedParams aErrorReportParams)
		{
			// Same rule as in ShowErrorBoxInternal: the event runs once here, and the non-null
			// result stops it from running again there.
			aErrorReportParams = aErrorReportParams ?? GetErrorReportParams();

			var sbTextMessages = new StringBuilder();
			if (false == string.IsNullOrEmpty(aCustomMessagePrefix))
			{
				// The prefix is separated from the exception messages by one blank line.
				sbTextMessages.AppendLine(aCustomMessagePrefix);
				sbTextMessages.AppendLine();
			}
			var excep = aException;
			var list = new List<System.Exception>();
			// Each message is followed by "\r\n- ", so the chain reads as "outer\r\n- inner\r\n-
			// innermost".
			do
			{
				list.Add(excep);
				sbTextMessages.Append(excep.Message);
				sbTextMessages.Append("\r\n- ");
				excep = excep.InnerException;
			} while (list.Contains(excep) == false && excep != null);

			// Removes the trailing "\r\n- " left after the last message; it is always exactly 4
			// characters because the loop runs at least once.
			sbTextMessages.Remove(sbTextMessages.Length - 4, 4);


			// The details carry the full ToString of the outermost exception, which already
			// includes the inner exceptions and stack traces.
			ShowErrorBoxInternal(sbTextMessages.ToString(), aException.ToString(), aErrorReportParams);
		}

		/// <summary>
		/// Displays an access denied message box with the specified message to the user.
		/// </summary>
		/// <param name="aMessage">The message to display in the access denied message box. Cannot be null or empty.</param>
		public static void ShowAccessDeniedBox(string aMessage)
		{
			ShowAccessDeniedBox(aMessage, string.Empty);
		}

		/// <summary>
		/// Displays an access denied dialog, showing the specified message and the details of the provided exception.
		/// </summary>
		/// <param name="aMessage">The message to display in the access denied dialog. This should provide context about the denied access.</param>
		/// <param name="aException">The exception that caused the access denial. The exception's details are shown in the dialog if not null; otherwise, no
		/// details are displayed.</param>
		public static void ShowAccessDeniedBox(string aMessage, System.Exception aException)
		{
			var detail = string.Empty;
			if (aException != null)
			{
				detail = aException.ToString();
			}
			ShowAccessDeniedBox(aMessage, detail);
		}

		/// <summary>
		/// Displays an access denied dialog with the specified message and detail text to the user.
		/// </summary>
		/// <param name="aMessage">The main message to display in the access denied dialog. This should clearly explain why access was denied.</param>
		/// <param name="aDetailText">Additional details about the access denial that can be used for troubleshooting or support purposes.</param>
		public static void ShowAccessDeniedBox(string aMessage, string aDetailText)
		{
			// The access-denied dialog is disposed here after closing; the other dialogs shown by
			// this class are not wrapped in using.
			using (var accessDeniedBox = new AccessDeniedBox(aMessage, aDetailText))
			{
				IcarusApplicationHelper.ShowDialogOnTop(accessDeniedBox);
			}
		}

		/// <summary>
		/// Occurs immediately before an error report is submitted, allowing subscribers to inspect or modify the report
		/// parameters.
		/// </summary>
		/// <remarks>Subscribe to this event to review or modify error report parameters before they are used. This can
		/// be used to add contextual information, filter sensitive data, or implement custom logging. The event provides an
		/// opportunity to intervene in the error reporting process for advanced scenarios.</remarks>
		public static event OnErrorReportBeforeHandler ErrorReportBefore;

		/// <summary>
		/// Retrieves a collection of error report parameters used for error handling and reporting operations.
		/// </summary>
		/// <remarks>This method notifies subscribers of the error report creation event, allowing for custom
		/// parameter retrieval or modification. The returned parameters may include application state or runtime information
		/// relevant to error analysis and reporting.</remarks>
		/// <param name="aErrorReportParams">An optional existing collection of error report parameters to include. If not provided, a new collection is
		/// created.</param>
		/// <returns>A NamedParams instance containing error report parameters, which may include both existing and
		/// newly generated values.</returns>
		private static NamedParams GetErrorReportParams(NamedParams aErrorReportParams = null)
		{
			// With null parameters the args create an empty NamedParams on first access, so the
			// method never returns null.
			var evArgs = new OnErrorReportBeforeEventArgs(aErrorReportParams);
			if (ErrorReportBefore != null)
			{
				foreach (var eventHandlerItem in ErrorReportBefore.GetInvocationList())
				{
					// Each subscriber is isolated: an exception in one is swallowed so the
					// remaining subscribers still run and the error being reported is not replaced
					// by a new one.
					try
					{
						var eventHandlerMethod = eventHandlerItem as OnErrorReportBeforeHandler;
						eventHandlerMethod?.Invoke(evArgs);
					}
					catch
					{ }
				}
			}

			// Returns the same collection the subscribers changed, not a copy.
			return evArgs.GetParams();
		}

		/// <summary>
		/// Occurs when an error report is submitted, allowing subscribers to handle or log the error information.
		/// </summary>
		/// <remarks>Subscribe to this event to receive notifications when an error report is generated. This can be
		/// useful for custom error logging, diagnostics, or integration with external monitoring tools. The event is
		/// triggered internally whenever an error report is created.</remarks>
		public static event OnErrorReportHandler ErrorReport;


		/// <summary>
		/// Invokes the error reporting mechanism to handle the specified application error parameters.
		/// </summary>
		/// <remarks>Use this method to centralize error reporting and handling throughout the application. Subscribers to the error reporting mechanism can
		/// receive notifications and process the error information as needed, such as logging or alerting.</remarks>
		/// <param name="aParams">An object containing details about the error to report.</param>
		internal static void InvokeErrorReport(NamedParams aParams)
		{
			var evArgs = new OnErrorReportEventArgs(aParams);
			// The delegate is copied first so an unsubscribe between the null check and the call
			// cannot cause a NullReferenceException.
			var eventHandlerMethod = ErrorReport;
			if (eventHandlerMethod != null)
			{
				eventHandlerMethod(evArgs);
			}
		}
	}
}
