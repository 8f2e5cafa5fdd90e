// Stand-in for the DevExpress WinForms suite: the editor registry (EditorRegistrationInfo, EditorClassInfo, UserRepositoryItemAttribute).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>
    /// Names a static method of a repository item class that registers its editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName)
        {
            RegisterMethodName = registerMethodName;
        }

        public string RegisterMethodName { get; private set; }
    }

    /// <summary>
    /// Ties an editor name to its control class, repository item class and view info class.
    /// </summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, null, null)
        {
        }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, image, null)
        {
        }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image, Type accessibleType)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
            Image = image;
            AccessibleType = accessibleType;
        }

        public string Name { get; private set; }

        public Type EditorType { get; private set; }

        public Type PropertiesType { get; private set; }

        public Type ViewInfoType { get; private set; }

        public BaseEditPainter Painter { get; private set; }

        public bool DesignTimeVisible { get; private set; }

        public Image Image { get; private set; }

        public Type AccessibleType { get; private set; }

        public virtual RepositoryItem CreateRepositoryItem()
        {
            return (RepositoryItem)Activator.CreateInstance(PropertiesType);
        }

        public virtual BaseEdit CreateEditor()
        {
            return (BaseEdit)Activator.CreateInstance(EditorType);
        }
    }

    /// <summary>
    /// Registered editors by name. A name that was not registered is looked up among the editors
    /// of this library by its class names (TextEdit: DevExpress.XtraEditors.TextEdit with
    /// DevExpress.XtraEditors.Repository.RepositoryItemTextEdit).
    /// </summary>
    public class EditorClassInfoCollection : IEnumerable<EditorClassInfo>, IEnumerable
    {
        readonly Dictionary<string, EditorClassInfo> _ByName = new Dictionary<string, EditorClassInfo>();
        readonly List<EditorClassInfo> _List = new List<EditorClassInfo>();
        readonly object _Lock = new object();

        public int Count
        {
            get { lock (_Lock) return _List.Count; }
        }

        public EditorClassInfo this[string name]
        {
            get
            {
                if (name == null) return null;
                lock (_Lock)
                {
                    EditorClassInfo info;
                    if (_ByName.TryGetValue(name, out info)) return info;
                    // Unregistered built-in editors are found by reflection on first lookup and
                    // only then join the collection, so Count, Contains and enumeration show just
                    // editors added or looked up so far; the library registers its own editors up
                    // front.
                    info = FindBuiltIn(name);
                    if (info != null) AddCore(info);
                    return info;
                }
            }
        }

        /// <summary>Adds an editor; a later registration under the same name replaces the earlier one.</summary>
        public void Add(EditorClassInfo info)
        {
            lock (_Lock) AddCore(info);
        }

        public bool Contains(string name)
        {
            lock (_Lock) return _ByName.ContainsKey(name);
        }

        public IEnumerator<EditorClassInfo> GetEnumerator()
        {
            lock (_Lock) return new List<EditorClassInfo>(_List).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        void AddCore(EditorClassInfo info)
        {
            EditorClassInfo old;
            if (_ByName.TryGetValue(info.Name, out old)) _List.Remove(old);
            _ByName[info.Name] = info;
            _List.Add(info);
        }

        static EditorClassInfo FindBuiltIn(string name)
        {
            Type editorType = typeof(EditorClassInfo).Assembly.GetType("DevExpress.XtraEditors." + name);
            Type propertiesType = typeof(EditorClassInfo).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + name);
            // Some items drop the editor's "Edit" ending (ComboBoxEdit: RepositoryItemComboBox).
            if (propertiesType == null && name.EndsWith("Edit"))
                propertiesType = typeof(EditorClassInfo).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + name.Substring(0, name.Length - 4));
            if (editorType == null || propertiesType == null) return null;
            // Each editor found this way gets the plain BaseEditViewInfo and no painter, so
            // RepositoryItem.CreatePainter falls back to a plain BaseEditPainter; the library
            // registers each editor with its own view info and painter.
            return new EditorClassInfo(name, editorType, propertiesType, typeof(BaseEditViewInfo), null, true);
        }
    }

    public class EditorRegistrationInfo
    {
        static readonly EditorRegistrationInfo _Default = new EditorRegistrationInfo();
        readonly EditorClassInfoCollection _Editors = new EditorClassInfoCollection();

        public static EditorRegistrationInfo Default
        {
            get { return _Default; }
        }

        public EditorClassInfoCollection Editors
        {
            get { return _Editors; }
        }
    }
}
