/*
 * Binds one property of a Windows Forms control to a path in an XML document and copies its value
 * both ways as a string. XmlSimpleBinding reads and writes the property by reflection and converts
 * through XmlConvert for Object, String, Double, Int16, Int32, Int64 and Boolean.
 * XmlSimpleBindingManager is a designer extender provider that keeps one binding per control. Its
 * Save and Load methods run every stored binding against an XmlSimpleNavigator, and Load falls
 * back to each binding's DefaultValue when its path is missing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Xml;
using Zenrilin;
using Zenrilin.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace Zenrilin.Windows.Forms.XmlSimpleBinding
{
	#region XmlSimpleBinding

	/// <summary>
	/// Zakladni binding property z XML
	/// </summary>
	[TypeConverter(typeof(XmlSimpleBindingTypeConverter))]
	public class XmlSimpleBinding
	{
		private Control _control = null;
		private string _controlProperty = null;
		private string _defaultValue = null;
		private string _xmlPropertyPath = null;

		public XmlSimpleBinding()
		{
		}

		public XmlSimpleBinding(Control control)
		{
			_control = control;
		}

		/// <summary>
		/// The GetValue call returns empty while no control is attached, so this constructor does
		/// not throw.
		/// </summary>
		public XmlSimpleBinding(string boundProperty,
			string xmlPropertyPath)
		{
			_controlProperty = boundProperty;
			_xmlPropertyPath = xmlPropertyPath;

			GetValue();
		}

		public XmlSimpleBinding(string boundProperty, string xmlPropertyPath,
			string defaultValue) : this(boundProperty, xmlPropertyPath)
		{
			_defaultValue = defaultValue;
		}

		[
		Browsable(false)
		]
		public Control Control
		{
			get { return _control; }
			set { _control = value; }
		}

		[
		Description("Property name of the bound property of this control")
		]
		public string BoundProperty
		{
			get { return _controlProperty; }

			// Assigns the new name and probes it with GetValue. If the control lacks that public
			// property or its type is unsupported, GetValue throws and the previous name is
			// restored. With no control attached the probe returns empty, and any name is kept.
			set
			{
				string _StoreControlProperty = _controlProperty;

				try
				{
					_controlProperty = value;
					GetValue();
				}
				catch
				{
					_controlProperty = _StoreControlProperty;
				}
			}
		}

		[
		Description("Property default value if no exists in Xml on load")
		]
		public string DefaultValue
		{
			get { return _defaultValue; }
			set { _defaultValue = value; }
		}

		[
		Description("Property name of the xml wrapper object")
		]
		public string XmlPropertyPath
		{
			get { return _xmlPropertyPath; }
			set { _xmlPropertyPath = value; }
		}

		public void SetToNavigator(XmlSimpleNavigator aNavigator)
		{
			// Writes the control's current value, formatted by XmlConvert, under XmlPropertyPath;
			// an incomplete binding writes an empty string.
			aNavigator[XmlPropertyPath] = GetValue();
		}

		public void GetFromNavigator(XmlSimpleNavigator aNavigator)
		{
			// A missing path gives the control DefaultValue, which goes through the same
			// conversion, so it must be valid for the property's type.
			if (aNavigator.Exists(XmlPropertyPath))
			{
				SetValue(aNavigator[XmlPropertyPath]);
			}
			else
			{
				SetDefaultValue();
			}
		}

		public void SetDefaultValue()
		{
			SetValue(DefaultValue);
		}

		/// <summary>
		/// Nastavi retezec s hodnotou
		/// </summary>
		/// <param name="aValue">Retezec s prevedenou hodnotou</param>
		public void SetValue(string aValue)
		{
			// Requires Control and BoundProperty to be set; the name is looked up among the
			// control's public properties.
			PropertyInfo _ControlPropertyInfo =
				this._control.GetType().GetProperty(_controlProperty);

			if (_ControlPropertyInfo == null)
			{
				throw new Exception("No such public property");
			}

			object _PropertyValue = null;

			// Only these exact full type names are accepted, so nullable or enum properties reach
			// default and throw. For example, "true" for CheckBox.Checked is converted to the
			// Boolean true.
			switch(_ControlPropertyInfo.PropertyType.FullName)
			{
				case "System.Object":
				case "System.String":
					_PropertyValue = aValue;
					break;
				case "System.Double":
					// XmlConvert uses the invariant XML format, so "1.5" parses the same
					// regardless of the user's culture.
					_PropertyValue = XmlConvert.ToDouble(aValue);
					break;
				case "System.Int16":
					_PropertyValue = XmlConvert.ToInt16(aValue);
					break;
				case "System.Int32":
					_PropertyValue = XmlConvert.ToInt32(aValue);
					break;
				case "System.Int64":
					_PropertyValue = XmlConvert.ToInt64(aValue);
					break;
				case "System.Boolean":
					_PropertyValue = XmlConvert.ToBoolean(aValue);
					break;
				default:
					throw new Exception("Unsupported property type");
			}

			_ControlPropertyInfo.SetValue(_control, _PropertyValue, null);
		}

		/// <summary>
		/// Ziska retezec s konvertovanou hodnotou
		/// </summary>
		public string GetValue()
		{
			string _ReturnValue = string.Empty;

			// Returns empty without using reflection while the property name or control is
			// missing; the constructors and the BoundProperty setter depend on this.
			if (_controlProperty == null)
			{
				return string.Empty;
			}

			if (_controlProperty == string.Empty)
			{
				return string.Empty;
			}

			if (_control == null)
			{
				return string.Empty;
			}

			PropertyInfo _ControlPropertyInfo =
				this._control.GetType().GetProperty(_controlProperty);

			if (_ControlPropertyInfo == null)
			{
				throw new Exception("No such public property");
			}

			object _PropertyValue = _ControlPropertyInfo.GetValue(_control, null);

			switch(_ControlPropertyInfo.PropertyType.FullName)
			{
				case "System.Object":
				case "System.String":
					// Convert.ToString maps a null property value to an empty string.
					_ReturnValue = Convert.ToString(_PropertyValue);
					break;
				case "System.Double":
					_ReturnValue = XmlConvert.ToString((double)_PropertyValue);
					break;
				case "System.Int16":
					_ReturnValue = XmlConvert.ToString((short)_PropertyValue);
					break;
				case "System.Int32":
					// The unboxing cast matches the declared type, so an Int32 value of 42 becomes
					// "42".
					_ReturnValue = XmlConvert.ToString((int)_PropertyValue);
					break;
				case "System.Int64":
					_ReturnValue = XmlConvert.ToString((long)_PropertyValue);
					break;
				case "System.Boolean":
					_ReturnValue = XmlConvert.ToString((bool)_PropertyValue);
					break;
				default:
					throw new Exception("Unsupported property type");
			}

			return _ReturnValue;
		}
	}
	#endregion

	#region XmlSimpleBindingManager

	/// <summary>
	/// Summary description for XmlSimpleBinding.
	/// </summary>
	[ProvideProperty("XmlSimpleBinding", typeof(Control))]
	public class XmlSimpleBindingManager : System.ComponentModel.Component, IExtenderProvider,
		System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Maps each extended Control to its XmlSimpleBinding; Save and Load walk it in hashtable
		/// order, which is unspecified.
		/// </summary>
		private Hashtable _bindingCollection = new Hashtable();

		public XmlSimpleBindingManager()
		{
		}

		#region Interface IExtenderProvider

		/// <summary>
		/// Designer serialization hook: a binding is persisted only when both its XML path and its
		/// bound property are non-empty.
		/// </summary>
		private bool ShouldSerializeXmlSimpleBinding(Control extendee)
		{
			XmlSimpleBinding _Info = (XmlSimpleBinding) this._bindingCollection[extendee];

			if (_Info == null)
			{
				return false;
			}

			return _Info.XmlPropertyPath != null && _Info.BoundProperty != null &&
				_Info.XmlPropertyPath != "" && _Info.BoundProperty != "";
		}

		/// <summary>
		/// Designer reset hook: removing the entry makes the next GetXmlSimpleBinding call build a
		/// fresh default binding.
		/// </summary>
		private void ResetXmlSimpleBinding(Control extendee)
		{
			if (_bindingCollection.ContainsKey(extendee))
			{
				_bindingCollection.Remove(extendee);
			}
		}

		/// <summary>
		/// Ziska definici vazby
		/// </summary>
		/// <param name="extendee">Control</param>
		[
		Description("Define databinding on XML"),
		Category("Data")
		]
		public XmlSimpleBinding GetXmlSimpleBinding(Control extendee)
		{
			// The getter creates and stores a binding on the first request, so merely reading the
			// property registers the control for Save and Load.
			if (_bindingCollection.ContainsKey(extendee))
			{
				return (XmlSimpleBinding) _bindingCollection[extendee];
			}
			else
			{
				XmlSimpleBinding _NewInfo = new XmlSimpleBinding(extendee);

				// Check boxes default to Checked and every other control to Text; both properties
				// exist, so the probing setter keeps the name.
				_NewInfo.BoundProperty =
					(extendee is CheckBox) ? nameof(CheckBox.Checked) : nameof(Control.Text);

				_bindingCollection[extendee] = _NewInfo;

				return _NewInfo;
			}
		}

		/// <summary>
		/// Attaches the given binding to this control. A binding that lacks a property name or an
		/// XML path removes the control's entry instead of being stored.
		/// </summary>
		public void SetXmlSimpleBinding(Control extendee, object value)
		{
			XmlSimpleBinding _Binding = value as XmlSimpleBinding;
			_Binding.Control = extendee;

			if (_Binding.BoundProperty == null || _Binding.XmlPropertyPath == null)
			{
				_bindingCollection.Remove(extendee);

				return;
			}

			if (_bindingCollection.ContainsKey(extendee))
			{
				_bindingCollection[extendee] = _Binding;
			}
			else
			{
				_bindingCollection.Add(extendee, _Binding);
			}
		}

		public bool CanExtend(object extendee)
		{
			return (extendee is Control);
		}
		#endregion

		#region Interface ISupportInitialize
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
		#endregion

		#region Member methods

		public void SaveToXmlDocument(XmlSimpleNavigator aNavigator)
		{
			foreach (DictionaryEntry _BindingEntry in _bindingCollection)
			{
				((XmlSimpleBinding)_BindingEntry.Value).SetToNavigator(aNavigator);
			}
		}

		public void SaveToXmlDocument(XmlDocument aXmlDocument, string aMainNodePath)
		{
			XmlSimpleNavigator _Navigator =
				new XmlSimpleNavigator(aXmlDocument.SelectSingleNode(aMainNodePath));

			SaveToXmlDocument(_Navigator);
		}

		public void LoadFromXmlDocument(XmlSimpleNavigator aNavigator)
		{
			// Each binding either reads its value from the XML or falls back to its default; an
			// exception from one binding stops the loop for the remaining ones.
			foreach (DictionaryEntry _BindingEntry in _bindingCollection)
			{
				((XmlSimpleBinding)_BindingEntry.Value).GetFromNavigator(aNavigator);
			}
		}

		public void LoadFromXmlDocument(XmlDocument aXmlDocument, string aMainNodePath)
		{
			// The XPath in aMainNodePath selects the node that is wrapped in the navigator used by
			// every binding.
			XmlSimpleNavigator _Navigator =
				new XmlSimpleNavigator(aXmlDocument.SelectSingleNode(aMainNodePath));

			LoadFromXmlDocument(_Navigator);
		}

		#endregion
	}

	#endregion
}
