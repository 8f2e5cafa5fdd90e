// Stand-in for the Centaur application server: the tables, kept in a DataSet saved to an XML
// file and seeded from data/seed.xml.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Centaur.Data;

namespace CentaurServer
{
    /// <summary>
    /// The seed file holds, per table, its columns (name, Centaur data type as DataTypeUtils
    /// writes it, key flag) and its rows (one attribute per column):
    /// &lt;table name="accounts"&gt;&lt;column name="UID" type="string" key="true"/&gt;…&lt;row UID="u:1:main" …/&gt;&lt;/table&gt;
    /// Modules keep their tables in seed.&lt;module&gt;.xml files of the same form.
    /// Once saved, the data file (a DataSet with its schema) is loaded instead of the seed; only a
    /// table that the data file lacks is still taken from the seed.
    /// </summary>
    public class DataStore
    {
        private readonly string _FileName;

        private DataStore(string fileName, DataSet data)
        {
            _FileName = fileName;
            Data = data;
        }

        public DataSet Data { get; private set; }

        public static DataStore Open(string fileName, string seedFileName)
        {
            DataSet data;
            if (File.Exists(fileName))
            {
                data = new DataSet("centaur_data");
                data.ReadXml(fileName, XmlReadMode.ReadSchema);
                // Tables added to the seed after the data file was made are taken from the seed.
                foreach (DataTable seedTable in LoadSeed(seedFileName).Tables.Cast<DataTable>().ToArray())
                {
                    if (!data.Tables.Contains(seedTable.TableName))
                    {
                        seedTable.DataSet.Tables.Remove(seedTable);
                        data.Tables.Add(seedTable);
                    }
                }
            }
            else
            {
                data = LoadSeed(seedFileName);
            }
            data.AcceptChanges();
            var store = new DataStore(fileName, data);
            store.Save();
            return store;
        }

        /// <summary>The table, or a 404 error when the data has no such table.</summary>
        public DataTable Table(string name)
        {
            DataTable table = Data.Tables[name];
            if (table == null)
                throw ServerException.NotFound("No table '" + name + "' in the server data.");
            return table;
        }

        public void SaveChanges()
        {
            if (Data.HasChanges())
            {
                Data.AcceptChanges();
                Save();
            }
        }

        public void RejectChanges()
        {
            Data.RejectChanges();
        }

        private void Save()
        {
            Data.WriteXml(_FileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// The seed file and the module seed files beside it (seed.&lt;module&gt;.xml), in name order.
        /// </summary>
        private static DataSet LoadSeed(string seedFileName)
        {
            var data = new DataSet("centaur_data");
            string[] moduleSeeds = Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(seedFileName)), "seed.*.xml");
            Array.Sort(moduleSeeds, StringComparer.Ordinal);
            foreach (XElement tableXml in new[] { seedFileName }.Concat(moduleSeeds).SelectMany(f => XDocument.Load(f).Root.Elements("table")))
            {
                var table = new DataTable((string)tableXml.Attribute("name"));
                foreach (XElement columnXml in tableXml.Elements("column"))
                {
                    DataType dataType = DataTypeUtils.StringToDataType((string)columnXml.Attribute("type"));
                    DataColumn column = table.Columns.Add((string)columnXml.Attribute("name"), DataTypeUtils.DataTypeToSystemDataType(dataType));
                    // Attributes keep the saved file to one line per row.
                    column.ColumnMapping = MappingType.Attribute;
                }
                table.PrimaryKey = tableXml.Elements("column").Where(c => (bool?)c.Attribute("key") == true)
                    .Select(c => table.Columns[(string)c.Attribute("name")]).ToArray();
                foreach (XElement rowXml in tableXml.Elements("row"))
                {
                    DataRow row = table.NewRow();
                    foreach (XAttribute attribute in rowXml.Attributes())
                    {
                        DataColumn column = table.Columns[attribute.Name.LocalName];
                        if (column == null)
                            throw new InvalidDataException("Seed table '" + table.TableName + "' has no column '" + attribute.Name.LocalName + "'.");
                        row[column] = FromText(column.DataType, attribute.Value);
                    }
                    table.Rows.Add(row);
                }
                data.Tables.Add(table);
            }
            return data;
        }

        private static object FromText(Type type, string text)
        {
            if (type == typeof(string))
                return text;
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(text);
            if (type == typeof(Guid))
                return new Guid(text);
            if (type == typeof(DateTime))
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(byte[]))
                return Convert.FromBase64String(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
