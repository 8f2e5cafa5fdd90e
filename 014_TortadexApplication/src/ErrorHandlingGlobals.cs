namespace Tortadex.Application
{
	using Zenrilin;
	using Zenrilin.Composition;

	/// <summary>
	/// Provides an abstract base class for event arguments used in error handling scenarios.
	/// </summary>
	/// <remarks>Inherit from this class to implement custom event arguments that carry error parameters and
	/// enumerate error-related data. This base class ensures that all derived event arguments expose a consistent way to
	/// access error parameters and associated information, simplifying error handling and diagnostics across different
	/// event types.</remarks>
	public abstract class OnErrorHandlingEventArgsBase : System.EventArgs
	{
		private NamedParams _Params;
		protected NamedParams Params
		{
			get
			{
				// A null collection is replaced by an empty one on first access, so derived args
				// never expose null parameters.
				return _Params ?? (_Params = new NamedParams());
			}
			set
			{
				_Params = value;
			}
		}
		/// <summary>
		/// Returns an enumerable collection of all parameter names and their associated values for the current context.
		/// </summary>
		/// <remarks>Use this method to iterate over all available parameters.
		/// This can be useful for debugging, logging, or dynamically processing parameters in a generic way.</remarks>
		/// <returns>An IEnumerable of KeyValuePair&lt;string, object&gt; representing the parameter names and their corresponding
		/// values. The collection is empty if no parameters are present.</returns>
		public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> EnumerateAllParams()
		{
			// Yields pairs lazily; changing Params while enumerating follows the rules of the
			// NamedParams enumerator.
			foreach (var item in Params)
			{
				yield return new System.Collections.Generic.KeyValuePair<string, object>(item.Key, item.Value);
			}
		}

		/// <summary>
		/// Retrieves the value associated with the specified parameter name, or null if the parameter does not exist.
		/// </summary>
		/// <param name="aParamName">The name of the parameter whose value is to be retrieved. Cannot be null.</param>
		/// <returns>The value associated with the specified parameter name, or null if the parameter is not found.</returns>
		public object GetParam(string aParamName)
		{
			object retVal;
			// A missing name leaves retVal at its default, so callers cannot tell a missing name
			// from one stored with a null value.
			Params.TryGetValue(aParamName, out retVal);
			return retVal;
		}
	}

	/// <summary>
	/// Provides event data for error handling events in an application.
	/// </summary>
	/// <remarks>Use this event argument class to detect whether the error has already been handled
	/// by other code.<br/> If no handler marks the error as handled, the generic error-handling procedure
	/// shows the error to the user after the event has been raised.</remarks>
	public class OnErrorHandlingEventArgs : OnErrorHandlingEventArgsBase
	{
		private readonly System.Exception _Exception;

		/// <summary>
		/// Initializes a new instance of the <see cref="OnErrorHandlingEventArgs"/> class using the specified exception and error report parameters.
		/// </summary>
		/// <remarks>This constructor allows the caller to provide additional diagnostic information that can be
		/// used for reporting and handling errors. It is typically used when initiating exception handling events to ensure
		/// that relevant context is available.</remarks>
		/// <param name="aException">The exception to be handled. This is the primary error that triggered the event.</param>
		/// <param name="aErrorReportParams">The collection of named parameters used specifically for the error report.</param>
		public OnErrorHandlingEventArgs(System.Exception aException, NamedParams aErrorReportParams)
		{
			// The collection is stored by reference, so changes a handler makes through derived
			// members reach the same object the caller holds.
			this.Params = aErrorReportParams;
			Handled = false;
			_Exception = aException;
		}

		/// <summary>
		/// Gets the exception that is handled by this error handler.
		/// </summary>
		/// <remarks>
		/// This exception instance can be used to inspect the error that triggered the handler.
		/// </remarks>
		/// <value>An <see cref="System.Exception"/> representing the error that occurred.</value>
		public System.Exception Exception
		{
			get { return _Exception; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the event has been handled.
		/// If set to true, the event will not be passed to further handlers and
		/// the generic error handling is skipped.
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// Retrieves all named parameters currently associated with some error-handling mechanism.
		/// </summary>
		/// <remarks>
		/// Use this method to obtain a collection of named parameters
		/// for further inspection, logging, or debugging purposes.
		/// </remarks>
		/// <returns>A collection of named parameters.</returns>
		public NamedParams GetParams()
		{
			// Builds a new NamedParams from the current pairs, so changes to the returned object
			// do not affect these args or later handlers.
			var retVal = new NamedParams(this.EnumerateAllParams());
			return retVal;
		}

	}

	/// <summary>
	/// Provides data for the event that occurs before an error report is submitted, allowing for the customization of report parameters.
	/// </summary>
	/// <remarks>Use this event argument class to access, modify, or add parameters to an error report before it is used.
	/// Event handlers can update or add entries to the collection of parameters, ensuring that the report contains
	/// the desired contextual information.</remarks>
	public class OnErrorReportBeforeEventArgs : OnErrorHandlingEventArgsBase
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="OnErrorReportBeforeEventArgs"/> class using the specified error report arguments.
		/// </summary>
		/// <remarks>This constructor is typically used to encapsulate error reporting information before an
		/// error report event occurs. It allows for consistent handling and propagation of error parameters throughout
		/// error processing workflows.</remarks>
		/// <param name="aErrorReportParams">	The collection of named parameters used to specify the error report.
		 /// This collection may contain context or diagnostic information relevant to the error.</param>
		public OnErrorReportBeforeEventArgs(NamedParams aErrorReportParams)
		{
			// Stored by reference; SetParam writes into the caller's collection when one was
			// supplied.
			this.Params = aErrorReportParams;
		}

		/// <summary>
		/// Sets or updates the value of a named parameter used in the error report.
		/// </summary>
		/// <remarks>
		/// If a parameter with the specified name already exists, its value is updated.
		/// Otherwise, a new parameter is added.
		/// </remarks>
		/// <param name="aName">	The name of the parameter to be set or updated.</param>
		/// <param name="aValue">	The value to assign to the specified parameter.</param>
		public void SetParam(string aName, string aValue)
		{
			// The indexer adds a missing name or overwrites an existing one, so a later
			// subscriber's value wins.
			Params[aName] = aValue;
		}

		/// <summary>
		/// Retrieves the parameters used for error reporting.
		/// </summary>
		/// <remarks>
		/// The returned parameters object can be inspected to obtain detailed information
		/// about error reports.
		/// </remarks>
		/// <returns>A <see cref="NamedParams"/> object containing error report parameters.</returns>
		internal NamedParams GetParams()
		{
			// Returns the live collection, not a copy, so GetErrorReportParams hands on exactly
			// what subscribers wrote.
			return Params;
		}
		
	}

	/// <summary>
	/// Provides data for error reporting events, encapsulating parameters that describe the error context.
	/// </summary>
	/// <remarks>Use this class to pass additional error information to event handlers. The parameters
	/// can include details such as user actions, timestamps, or application state that may assist with
	/// error analysis and reporting.</remarks>
	public class OnErrorReportEventArgs : OnErrorHandlingEventArgsBase
	{
		public OnErrorReportEventArgs(NamedParams aParams)
		{
			// The parameters are stored by reference; subscribers can only read them through
			// GetParam and EnumerateAllParams.
			this.Params = aParams;
		}

	}
}
