using Tortadex.Application.Dialogs;
using System;
using System.Reflection;
using Zenrilin;
using Tortadex;


namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// Single DetailEditor information
	/// </summary>
	public class DetailEditorInfo : IDetailEditorExecuteInfo
	{
		private readonly Type _EditorClass;
		private readonly DetailEditorAttribute _Attribute;
		private readonly PluginModule _PluginModule;
		private readonly MethodInfo _ExecuteMethod;
		private readonly MethodInfo _DeleteMethod;

		/// <summary>
		/// Looks up the optional DetailEditorExecute and DetailDelete methods once, matching exact
		/// parameter types and declared on the editor class itself. Either may be null, and the
		/// error appears only when it is used.
		/// </summary>
		public DetailEditorInfo(PluginModule aModule, Type aEditorClass, DetailEditorAttribute aAttribute)
		{
			_PluginModule = aModule;
			_EditorClass = aEditorClass;
			_Attribute = aAttribute;

			var paramTypes = new Type[]
				{
					typeof(DetailEditorInfo), 
					typeof(DetailEditorAction), 
					typeof(NamedParams)
				};

			_ExecuteMethod = _EditorClass.GetMethod("DetailEditorExecute"
				, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Static
				, null, paramTypes, null);

			paramTypes = new Type[]
				{
					typeof(DetailEditorInfo),
					typeof(NamedParams)
				};

			_DeleteMethod = _EditorClass.GetMethod("DetailDelete"
				, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Static
				, null, paramTypes, null);

			KeyFields = _Attribute.KeyFields;
			// Read once here, so a resource-based name is fixed at construction.
			DisplayName = _Attribute.InfoName;
		}

		/// <summary>
		/// Parent module name
		/// </summary>
		public string ModuleName { get { return _PluginModule.Name; } }

		/// <summary>
		/// Name of data class, which is maintained by DetailEditor 
		/// </summary>
		public string DataClassName { get { return _Attribute.DataClassName; } }

		/// <summary>
		/// Name, displayed in user inetface
		/// </summary>
		public string DisplayName { get; protected set; }

		/// <summary>
		/// Array with key fields
		/// </summary>
		public string[] KeyFields { get; set; }

		/// <summary>
		/// DetailEditorAttribute, which is used to define this DetailEditor
		/// </summary>
		public DetailEditorAttribute Attribute { get { return _Attribute; } }

		/// <summary>
		/// Detail editor execute method
		/// </summary>
		public DetailEditorCallType CallType { get { return _Attribute.CallType; } }

		/// <summary>
		/// Execute action
		/// </summary>
		/// <param name="aAction">Execute action - must be DetailEditorAction.Create or DetailEditorAction.Update</param>
		/// <returns>True, if executed action was accepted</returns>
		public bool Execute(DetailEditorAction aAction)
		{
			return Execute(aAction, null as DetailEditorFormExecuteType?);
		}

		/// <summary>
		/// Execute action with specific form execute type
		/// </summary>
		/// <param name="aAction">Execute action - must be DetailEditorAction.Create or DetailEditorAction.Update</param>
		/// <param name="aFormExecuteType">Specific DetailEditor form execute type (dialog/mdi form)</param>
		/// <returns>True, if executed action was accepted</returns>
		public bool Execute(DetailEditorAction aAction, DetailEditorFormExecuteType? aFormExecuteType)
		{
			return Execute(aAction, aFormExecuteType, null);
		}

		/// <summary>
		/// Execute action with execute state params
		/// </summary>
		/// <param name="aAction">Execute action - must be DetailEditorAction.Create or DetailEditorAction.Update</param>
		/// <param name="aParams">Execute state params</param>
		/// <returns>True, if executed action was accepted</returns>
		public bool Execute(DetailEditorAction aAction, NamedParams aParams)
		{
			return Execute(aAction, null, aParams);
		}

		/// <summary>
		/// Execute action with execute state params and specified form execute type
		/// </summary>
		/// <param name="aAction">Execute action - must be DetailEditorAction.Create or DetailEditorAction.Update</param>
		/// <param name="aFormExecuteType">Specific DetailEditor form execute type (dialog/mdi form)</param>
		/// <param name="aParams">Execute state params</param>
		/// <returns>True, if executed action was accepted</returns>
		public bool Execute(DetailEditorAction aAction, DetailEditorFormExecuteType? aFormExecuteType, NamedParams aParams)
		{
			// Static-method editors cannot choose dialog or MDI mode, so a form type is rejected
			// before the missing-method check.
			if (CallType == DetailEditorCallType.StaticMethod)
			{
				if (aFormExecuteType.HasValue)
				{
					throw new Exception("Can't call DetailEditor with specific DetailEditorFormExecuteType through static method!");
				}

				if (_ExecuteMethod == null)
				{
					throw new TortadexException("Can't execute PluginAction with params by static method DetailEditorExecute() - " + DataClassName);
				}

				var parms = new object[] { this, aAction, aParams };

				// Invoked with a null target, so DetailEditorExecute must be static even though
				// instance methods are also found; it must return bool or the cast fails.
				return (bool)_ExecuteMethod.Invoke(null, parms);
			}

			return TortadexApplication.ExecuteDetailEditorForm(this, _EditorClass, aAction, aFormExecuteType, aParams);
		}

		/// <summary>
		/// Delete item after asking user with "Are you sure?" question
		/// </summary>
		public bool DeleteWithConfirm(NamedParams aParams)
		{
			if (!RecordDeleteDialog.Ask(DisplayName, false))
			{
				return false;
			}

			return Delete(aParams);
		}

		/// <summary>
		/// Delete item in DetailEditor form class
		/// </summary>
		public bool Delete(NamedParams aParams)
		{
			if (aParams == null)
			{
				throw new ArgumentNullException("aParams");
			}

			// Every key field must be present and non-null. With no key fields, any non-null
			// params pass.
			foreach (var fieldName in KeyFields)
			{
				if (!aParams.ContainsAndNotNull(fieldName))
				{
					throw new Exception("All key fields have to be defined for Delete operation!");
				}
			}

			if (_DeleteMethod == null)
			{
				throw new TortadexException(string.Format("Detail editor type '{0}': {1}, not support delete operation!", DataClassName, DisplayName));
			}

			var parms = new object[] { this, aParams };
			// Any exception thrown by the delete method surfaces as TargetInvocationException, and
			// then no Deleted event is raised. Its return value is ignored.
			_DeleteMethod.Invoke(null, parms);
			DoItemUpdated(DataClassItemUpdateType.Deleted, aParams);
			return true;
		}

		/// <summary>
		/// Occured when item of this data class was updated by some detail editor or delete operation
		/// </summary>
		public event OnDataClassItemUpdatedHandler ItemUpdated;

		/// <summary>
		/// Invoke item updated event
		/// </summary>
		public void DoItemUpdated(DataClassItemUpdateType aUpdateType, NamedParams aData, NamedParams aDataBefore = null)
		{
			if (ItemUpdated != null)
			{
				var ei = new DataClassItemUpdatedEventArgs();
				ei.DetailEditorInfo = this;
				ei.DataClassName = DataClassName;
				ei.ItemData = aData;
				var keyFields = KeyFields;
				// ItemId is taken only for a single-field key, e.g. KeyFields {"Id"} with Id=5
				// gives ItemId 5; composite keys leave it null.
				if (keyFields.Length == 1 && aData != null)
				{
					ei.ItemId = aData[keyFields[0]];
				}
				ei.ItemDataBefore = aDataBefore;
				ei.UpdateType = aUpdateType;
				ItemUpdated(this, ei);
			}
		}

		/// <summary>
		/// Invoke item updated event
		/// </summary>
		public void DoItemUpdated(DataClassItemUpdateType aUpdateType, object aItemId)
		{
			if (ItemUpdated != null)
			{
				var ei = new DataClassItemUpdatedEventArgs();
				ei.DetailEditorInfo = this;
				ei.DataClassName = DataClassName;
				ei.ItemId = aItemId;
				ei.UpdateType = aUpdateType;
				ItemUpdated(this, ei);
			}
		}


		/// <summary>
		/// Get object for executing drag and drop
		/// </summary>
		public DragDropDataClassItemInfo GetDragDropObject(NamedParams aData)
		{
			var dataObject = new DragDropDataClassItemInfo(DataClassName);
			dataObject.DetailEditorInfo = this;
			dataObject.ItemData = aData;
			return dataObject;
		}

		/// <summary>
		/// Get object for executing drag and drop
		/// </summary>
		public DragDropDataClassItemInfo GetDragDropObject(object aItemId)
		{
			var dataObject = new DragDropDataClassItemInfo(DataClassName);
			dataObject.DetailEditorInfo = this;
			dataObject.ItemId = aItemId;
			return dataObject;
		}
	}
}
