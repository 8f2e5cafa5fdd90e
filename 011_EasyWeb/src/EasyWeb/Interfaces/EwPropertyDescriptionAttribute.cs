using System;
using JetBrains.Annotations;

using Zenrilin.MenuTree;

namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Задает закладку админки, в которой задаётся свойство
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EwPropertyDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Путь к пункту меню, в котором задается данное поле
        /// </summary>
        [NotNull]
        public string Path
        {
            get;
            // Only the constructor assigns Path, so it stays fixed for the attribute's lifetime.
            private set;
        }

        /// <summary>
        /// Создает экземпляр класса <see cref="EwPropertyDescriptionAttribute"/>
        /// </summary>
        /// <param name="path">
        /// Путь к пункту меню, в котором задается данное поле
        /// </param>
        public EwPropertyDescriptionAttribute([NotNull] string path)
        {
            Path = path;
        }

        /// <summary>
        /// Контрактный метод, возвращающий коллекцию элементов пути
        /// </summary>
        /// <returns>
        /// <see cref="Array"/> объектов класса <see cref="MenuTreePathNode"/>
        /// </returns>
        [NotNull]
        public MenuTreePathNode[] GetPathNodes()
        {
            // Path is parsed on every call and never cached, so any problem with its format shows
            // up here rather than when the attribute is applied.
            return MenuTreeItemTextPathParserHelper.ParsePathNodes<MenuTreePathNode>(Path, null);
        }
    }
}
