/*
 * Holds one sub-view's configuration as XML. Identifier and PosIndex carry the serialization
 * attribute and are read and written by the base class. CommonTags has no attribute and is handled
 * by the custom load and save hooks, which convert it with TagsHelper. CommonTagsArray exposes the
 * same tags as a split array.
 */
using EasyWeb.Interfaces.Configuration;
using System.Xml.Linq;
using EasyWeb.Interfaces;
using Zenrilin.Xml;
using Zenrilin.Utils;

namespace EasyWeb.Client.EwObjects.EwSysObjectRelation
{
    /// <summary>
    /// EW 系统对象关联-子视图类型的配置数据。
    /// </summary>
    public class EwSysObjectRelationSubViewControlConfig : EwConfigurationXml
    {
        /// <summary>
        /// Derived classes can return a different value through DefaultIdentifier.
        /// </summary>
        public static readonly string RelationTypeIdentifierDefault = "main";
        public virtual string DefaultIdentifier
        {
            get { return RelationTypeIdentifierDefault; }
        }

        /// <summary>
        /// 主键ID。
        /// </summary>
        [EwConfigurationXmlProperty]
        public string Identifier { get; set; }

        /// <summary>
        /// 显示的顺序位置。
        /// </summary>
        [EwConfigurationXmlProperty]
        public int PosIndex {  get; set; }

        /// <summary>
        /// 用于标记不同子视图共有的业务范畴，
        /// 例如 "showtable,train"，多个标记以逗号分隔。
        /// </summary>
        public string CommonTags { get; set; }

        /// <summary>
        /// CommonTags 标记处理的，分割数组
        /// </summary>
        public string[] CommonTagsArray {
            get {
                // A null or empty CommonTags yields an empty array rather than null.
                if (!StringUtils.IsNullOrEmpty(CommonTags))
                {
                    return TagsHelper.GetTagsArray(CommonTags);
                }
                return new string[] { };
            }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public EwSysObjectRelationSubViewControlConfig()
        {
            // Defaults are set at construction, before any Deserialize call overwrites them.
            this.SetDefaults();
        }

        /// <summary>
        /// 设置子视图配置项的默认值。
        /// </summary>
        protected override void SetDefaultsCustom()
        {
            base.SetDefaultsCustom();
        }

        /// <summary>
        /// 从 XML 元素实例中获取可序列化属性的值。
        /// </summary>
        /// <param name="xElement"> XML 元素实例。 </param>
        protected override void LoadFromElementCustom(System.Xml.Linq.XElement xElement)
        {
            // The attribute is named after the property, "CommonTags". A missing attribute reads
            // as an empty string before conversion.
            var tmp_cmTags = TagsHelper.ConvertTagsFromDbValue(xElement.GetAttribute(PropertyUtils.GetPropertyName(() => CommonTags), ""), false);
            CommonTags = tmp_cmTags;
        }

        /// <summary>
        /// 保存可序列化属性到 XML 元素实例中。
        /// </summary>
        /// <param name="xElement"> XML 元素实例。 </param>
        protected override void SaveToElementCustom(System.Xml.Linq.XElement xElement)
        {
            // The same attribute name is used as on load, so a save and a later load round-trip
            // the tags.
            var tmp_cmTags = TagsHelper.ConvertTagsToDbValue(this.CommonTags, false);
            xElement.SetAttributeValue(PropertyUtils.GetPropertyName(() => CommonTags), tmp_cmTags);
        }
    }
}
