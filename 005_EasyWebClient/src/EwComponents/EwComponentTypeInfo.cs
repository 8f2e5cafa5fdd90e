/*
 * Describes one registered component type, filled either from a type and editor class string or
 * from a data row with ComponentType, EditorClass, Name, BaseName, Description and Category
 * columns. The editor class string is resolved to a Type again on each read of EditorType. Editor
 * creates an instance from that Type once and caches it, so Icon and Flags both read from that
 * single shared editor. When no editor can be made, Icon falls back to null and Flags to None.
 */
using System;
using System.Data;
using EasyWeb.Interfaces.EwComponents;
using System.Drawing;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.EwComponents
{
    public class EwComponentTypeInfo
    {
        private IEwComponentEditor _Editor;

        public EwComponentTypeInfo(string aComponentType, string aClassEditor)
        {
            this.ComponentType = aComponentType;
            this.EditorClass = aClassEditor;
        }

        /// <summary>
        /// Convert.ToString turns DBNull column values into empty strings, so these properties are
        /// empty rather than null when a column holds no data; a row without one of these columns
        /// throws from the indexer.
        /// </summary>
        internal EwComponentTypeInfo(DataRow aDataRow)
        {
            this.ComponentType = Convert.ToString(aDataRow["ComponentType"]);
            this.EditorClass = Convert.ToString(aDataRow["EditorClass"]);
            this.Name = Convert.ToString(aDataRow["Name"]);
            this.BaseName = Convert.ToString(aDataRow["BaseName"]);
            this.Description = Convert.ToString(aDataRow["Description"]);
            this.Category = Convert.ToString(aDataRow["Category"]);
        }

        public string ComponentType { get; protected set; }

        public string EditorClass { get; protected set; }

        public string Name { get; protected set; }

        public string BaseName { get; protected set; }

        public string Category { get; protected set; }

        public string Description { get; protected set; }

        /// <summary>
        /// Resolved on every read. An empty class name gives null, and so does a name that
        /// Type.GetType cannot find (it is called without throwing and case sensitive). A found
        /// type that does not implement IEwComponentEditor throws.
        /// </summary>
        public Type EditorType
        {
            get
            {
                Type typeOk = null;
                if (!string.IsNullOrEmpty(this.EditorClass))
                {
                    Type type = Type.GetType(this.EditorClass, false, false);
                    if (type != null && !typeof(IEwComponentEditor).IsAssignableFrom(type))
                        throw new Exception(Properties.Resources.Exception_EwComponentTypeInfo_EditorType);
                    typeOk = type;
                }
                return typeOk;
            }
        }

        /// <summary>
        /// Swallows the exception from EditorType, so an editor class of the wrong type counts as
        /// no editor here instead of failing Editor, Icon and Flags.
        /// </summary>
        protected bool IsEditorTypeOk
        {
            get
            {
                try
                {
                    return this.EditorType != null;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Created on first read through Activator.CreateInstance, which needs a public
        /// parameterless constructor, and then kept. While no editor type is available the field
        /// stays null, so every later read repeats the type lookup.
        /// </summary>
        public IEwComponentEditor Editor
        {
            get
            {
                if (this._Editor != null)
                    return this._Editor;
                if (this.IsEditorTypeOk)
                    this._Editor = (IEwComponentEditor)Activator.CreateInstance(this.EditorType);
                return this._Editor;
            }
        }

        public Image Icon
        {
            get
            {
                IEwComponentEditor editor = this.Editor;
                if (editor != null)
                    return editor.Icon;
                return null;
            }
        }

        public EwComponentEditorFlags Flags
        {
            get
            {
                IEwComponentEditor editor = this.Editor;
                if (editor != null)
                    return editor.Flags;
                return EwComponentEditorFlags.None;
            }
        }
    }
}
