using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tortadex.Application;

namespace EasyWeb.Client
{
    /// <summary>
    /// The project item types the client can work with. The plug-in modules (News, Standard editors,
    /// Graphics...) declare their item types as singletons: classes implementing IItemEditorType with a
    /// public static "Instance" property. The server's "object_types" table (project_get_info) lists the
    /// item types of the project, one row per type with its name in the "ItemType" column and
    /// optionally a display name in "Name". A type is known when a module declares it and the project
    /// lists it.
    /// </summary>
    public class ItemTypesRegister
    {
        /// <summary>
        /// Image index of item types without an editor or an icon.
        /// </summary>
        private const int cImageIndexUnknown = 0;

        private readonly Dictionary<string, IItemEditorType> _KnownTypes = new Dictionary<string, IItemEditorType>(StringComparer.Ordinal);
        private readonly Dictionary<string, int> _ImageIndexes = new Dictionary<string, int>(StringComparer.Ordinal);
        private readonly ImageList _ImageList = new ImageList();
        private DataTable _ObjectTypes = CreateObjectTypesTable();

        public ItemTypesRegister()
        {
            _ImageList.ColorDepth = ColorDepth.Depth32Bit;
            _ImageList.ImageSize = new Size(16, 16);
        }

        /// <summary>
        /// Images of the item types, for tree lists; see GetImageIndex.
        /// </summary>
        public ImageList ImageList
        {
            get { return _ImageList; }
        }

        /// <summary>
        /// Rebuilds the register from the project's object type table: every type a module declares
        /// and the table lists becomes known, with its icon in ImageList.
        /// </summary>
        public void ReloadItemTypes(DataTable aObjectTypes)
        {
            var declaredTypes = GetDeclaredItemTypes();

            _KnownTypes.Clear();
            _ImageIndexes.Clear();
            _ImageList.Images.Clear();
            // Index 0 is the blank image of unknown types.
            _ImageList.Images.Add(new Bitmap(_ImageList.ImageSize.Width, _ImageList.ImageSize.Height));

            var objectTypes = CreateObjectTypesTable();
            bool hasNameColumn = aObjectTypes.Columns.Contains("Name");
            foreach (DataRow row in aObjectTypes.Rows)
            {
                string typeName = Convert.ToString(row["ItemType"]);
                if (string.IsNullOrEmpty(typeName) || objectTypes.Rows.Find(typeName) != null)
                    continue;

                string displayName = hasNameColumn ? Convert.ToString(row["Name"]) : string.Empty;

                IItemEditorType itemType;
                if (declaredTypes.TryGetValue(typeName, out itemType))
                {
                    _KnownTypes[typeName] = itemType;
                    if (itemType.Icon != null)
                    {
                        _ImageList.Images.Add(itemType.Icon);
                        _ImageIndexes[typeName] = _ImageList.Images.Count - 1;
                    }
                    if (string.IsNullOrEmpty(displayName))
                        displayName = itemType.ItemTypeDescription;
                }

                objectTypes.Rows.Add(typeName, string.IsNullOrEmpty(displayName) ? typeName : displayName);
            }
            objectTypes.AcceptChanges();
            _ObjectTypes = objectTypes;
        }

        /// <summary>
        /// The known item type of that name, or null.
        /// </summary>
        public IItemEditorType GetItemEditorType(string aTypeName)
        {
            IItemEditorType result;
            if (aTypeName != null && _KnownTypes.TryGetValue(aTypeName, out result))
                return result;
            return null;
        }

        public IItemEditorType[] GetItemEditorKnownTypes()
        {
            return _KnownTypes.Values.ToArray();
        }

        /// <summary>
        /// Index in ImageList of the type's icon; 0 (blank) for unknown types and types without an icon.
        /// </summary>
        public int GetImageIndex(string aTypeName)
        {
            int result;
            if (aTypeName != null && _ImageIndexes.TryGetValue(aTypeName, out result))
                return result;
            return cImageIndexUnknown;
        }

        /// <summary>
        /// The project's item types: "ItemType" (the key) and "Name" (the display name).
        /// </summary>
        public DataTable GetObjectTypesDataTable()
        {
            return _ObjectTypes;
        }

        private static DataTable CreateObjectTypesTable()
        {
            var table = new DataTable("object_types");
            var keyColumn = table.Columns.Add("ItemType", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.PrimaryKey = new[] { keyColumn };
            return table;
        }

        /// <summary>
        /// The item type singletons declared in this assembly and in the loaded plug-in modules, by name.
        /// </summary>
        private static Dictionary<string, IItemEditorType> GetDeclaredItemTypes()
        {
            var result = new Dictionary<string, IItemEditorType>(StringComparer.Ordinal);
            var assemblies = new List<Assembly> { typeof(ItemTypesRegister).Assembly };
            foreach (var module in TortadexApplication.GetModules())
            {
                if (module.Assembly != null && !assemblies.Contains(module.Assembly))
                    assemblies.Add(module.Assembly);
            }

            foreach (var assembly in assemblies)
            {
                foreach (var type in GetLoadableTypes(assembly))
                {
                    if (!IsItemEditorType(type))
                        continue;
                    var instanceProperty = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static);
                    if (instanceProperty == null || !typeof(IItemEditorType).IsAssignableFrom(instanceProperty.PropertyType))
                        continue;
                    var itemType = (IItemEditorType)instanceProperty.GetValue(null, null);
                    if (itemType != null && !string.IsNullOrEmpty(itemType.ItemTypeName))
                        result[itemType.ItemTypeName] = itemType;
                }
            }
            return result;
        }

        /// <summary>
        /// A type whose base types can't be loaded on this runtime (a WPF type under Mono) is none.
        /// </summary>
        private static bool IsItemEditorType(Type aType)
        {
            try
            {
                return !aType.IsAbstract && !aType.IsInterface && typeof(IItemEditorType).IsAssignableFrom(aType);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        /// <summary>
        /// The types of the assembly that could be loaded; a module with a type whose dependency is
        /// missing still gives the others.
        /// </summary>
        private static IEnumerable<Type> GetLoadableTypes(Assembly aAssembly)
        {
            try
            {
                return aAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
