/*
 * Abstract base for a filter condition whose field name is held in the inherited object name and
 * is read from and written to a "FieldName" XML attribute.
 */
using System.Xml.Linq;
using Zenrilin;
using Zenrilin.Xml;

namespace Centaur.Data {
	public abstract class FilterConditionItemBase : DataObject {
		#region Constructors
		/// <summary>
		/// Takes the name from the FieldName attribute and fixes the data type to DataType.Null.
		/// </summary>
		protected FilterConditionItemBase(XElement definitionXml, Params valueParams) : base(definitionXml.GetAttribute("FieldName", false), DataType.Null)
		{
            
        }

        protected FilterConditionItemBase(string aName, DataType aDataType) : base(aName, aDataType)
        {
        }

        #endregion

        #region Publics
        /// <summary>
        /// Defaults to false; derived classes may override it.
        /// </summary>
        public virtual bool SkipThisCondition {
			get { return false; }
		}

		public string FieldName {
			get { return ObjectName; }
			set { ObjectName = value; }
		}
		#endregion

		#region XML Methods

		/// <summary>
		/// Writes the same attribute the XML constructor reads, so the field name survives a save
		/// and reload.
		/// </summary>
		public virtual void SaveToXml(XElement definitionXml, Params valueParams) {
            definitionXml.SetAttributeValue("FieldName", FieldName);
        }
		#endregion
	}
}
