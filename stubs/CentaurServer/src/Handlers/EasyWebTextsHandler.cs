// Stand-in for the Centaur application server: the web texts of the EasyWeb module
// ("ew_system:ew_texts:*"), which 005_EasyWebClient's texts work tab lists, shows and edits.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Tables: ew_texts (one row per text: TextsModuleIdentifier, ModuleName, TextIdentifier, Name,
    /// Path, Description, TextType, UserLevel, IsTemplate, CacheEnabled, DefaultValue) and
    /// ew_text_values (the custom value of a text in a language). A text without a custom value
    /// shows its default; a custom value set to null goes back to the default.
    /// </summary>
    public class EasyWebTextsHandler
    {
        private const string cModule = "ew_system:ew_texts:";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "get_texts_xml_meta"] = GetTextsXmlMeta;
            actions[cModule + "get_text_value"] = GetTextValue;
            actions[cModule + "get_text_values_for_all_languages"] = GetTextValuesForAllLanguages;
            actions[cModule + "set_text_value"] = SetTextValue;
        }

        /// <summary>Answer: xml, &lt;EwTextsMeta&gt;&lt;Module …&gt;&lt;Item …/&gt;&lt;/Module&gt;&lt;/EwTextsMeta&gt;.</summary>
        private static void GetTextsXmlMeta(RequestContext context)
        {
            context.ReadBlock();
            var root = new XElement("EwTextsMeta");
            foreach (IGrouping<string, DataRow> module in context.Store.Table("ew_texts").Select()
                .GroupBy(row => (string)row["TextsModuleIdentifier"]))
            {
                root.Add(new XElement("Module",
                    new XAttribute("TextsModuleIdentifier", module.Key),
                    new XAttribute("ModuleName", Convert.ToString(module.First()["ModuleName"])),
                    module.Select(row => new XElement("Item",
                        new XAttribute("TextIdentifier", row["TextIdentifier"]),
                        new XAttribute("Name", Convert.ToString(row["Name"])),
                        new XAttribute("Path", Convert.ToString(row["Path"])),
                        new XAttribute("Description", Convert.ToString(row["Description"])),
                        new XAttribute("TextType", Convert.ToString(row["TextType"])),
                        new XAttribute("UserLevel", Convert.ToString(row["UserLevel"])),
                        new XAttribute("IsTemplate", row["IsTemplate"] is bool template && template),
                        new XAttribute("CacheEnabled", row["CacheEnabled"] is bool cache && cache)))));
            }
            var response = new BlockParamsObjects();
            response.Params.Add("xml", DataType.Text, new XDocument(root).ToString());
            context.WriteBlock(response);
        }

        /// <summary>Params TextsModuleIdentifier, TextIdentifier, Lang. Answer: TextValueDefault and TextValueCustom (null when none).</summary>
        private static void GetTextValue(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow text = FindText(context, request);
            var response = new BlockParamsObjects();
            response.Params.Add("TextValueDefault", DataType.Text, Convert.ToString(text["DefaultValue"]));
            response.Params.Add("TextValueCustom", DataType.Text, CustomValue(context, text, Convert.ToString(request["Lang"])));
            context.WriteBlock(response);
        }

        /// <summary>Answer: Langs (the visible languages), and per language &lt;lang&gt;TextValueDefault and &lt;lang&gt;TextValueCustom.</summary>
        private static void GetTextValuesForAllLanguages(RequestContext context)
        {
            DataRow text = FindText(context, context.ReadBlock().Params);
            string[] langs = context.Store.Table("EwSysLanguage").Select()
                .Where(row => row["Visible"] is bool visible && visible).Select(row => (string)row["Lang"]).ToArray();
            var response = new BlockParamsObjects();
            response.Params.Add("Langs", DataType.Object, langs);
            foreach (string lang in langs)
            {
                response.Params.Add(lang + "TextValueDefault", DataType.Text, Convert.ToString(text["DefaultValue"]));
                response.Params.Add(lang + "TextValueCustom", DataType.Text, CustomValue(context, text, lang));
            }
            context.WriteBlock(response);
        }

        /// <summary>Params TextsModuleIdentifier, TextIdentifier, Lang, TextValue (null = back to the default).</summary>
        private static void SetTextValue(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            DataRow text = FindText(context, request);
            string lang = Convert.ToString(request["Lang"]);
            string value = request.GetNullable("TextValue") as string;
            DataTable values = context.Store.Table("ew_text_values");
            DataRow row = values.Rows.Find(new[] { text["TextsModuleIdentifier"], text["TextIdentifier"], lang });
            if (value == null)
            {
                row?.Delete();
            }
            else
            {
                if (row == null)
                    row = values.Rows.Add(text["TextsModuleIdentifier"], text["TextIdentifier"], lang);
                row["Value"] = value;
            }
            context.WriteBlock(new BlockParamsObjects());
        }

        private static DataRow FindText(RequestContext context, Params request)
        {
            DataRow text = context.Store.Table("ew_texts").Rows.Find(new[] { request["TextsModuleIdentifier"], request["TextIdentifier"] });
            if (text == null)
                throw ServerException.NotFound("No text " + request["TextsModuleIdentifier"] + ":" + request["TextIdentifier"] + ".");
            return text;
        }

        private static string CustomValue(RequestContext context, DataRow text, string lang)
        {
            DataRow row = context.Store.Table("ew_text_values").Rows.Find(new[] { text["TextsModuleIdentifier"], text["TextIdentifier"], lang });
            return row == null ? null : (string)row["Value"];
        }
    }
}
