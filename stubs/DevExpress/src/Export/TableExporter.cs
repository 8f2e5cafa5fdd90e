// Stand-in for the DevExpress WinForms suite: writes the rows a grid or tree list shows to a file (text, HTML, XML, RTF, XLS, XLSX, PDF).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace DevExpress.Export
{
    /// <summary>
    /// A table of display texts: a header row and the data rows, each row a list of cells. The
    /// first cell of a row may be indented (tree levels).
    /// </summary>
    internal class ExportTable
    {
        public ExportTable()
        {
            Headers = new List<string>();
            Rows = new List<string[]>();
            Indents = new List<int>();
        }

        public List<string> Headers { get; private set; }

        public List<string[]> Rows { get; private set; }

        public List<int> Indents { get; private set; }

        public void AddRow(string[] cells, int indent)
        {
            Rows.Add(cells);
            Indents.Add(indent);
        }
    }

    /// <summary>
    /// Each format gets only the display texts, the header row and the tree indent of the first
    /// cell. DevExpress exports to HTML, RTF, XLS, XLSX and PDF also carry the control's
    /// appearance, such as fonts, colors and column widths, which nothing here writes.
    /// </summary>
    internal static class TableExporter
    {
        public static void ExportToText(ExportTable table, string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", table.Headers.ToArray()));
            for (int r = 0; r < table.Rows.Count; r++)
            {
                string[] cells = (string[])table.Rows[r].Clone();
                if (cells.Length > 0) cells[0] = new string(' ', table.Indents[r] * 2) + cells[0];
                sb.AppendLine(string.Join("\t", cells));
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        public static void ExportToHtml(ExportTable table, string path)
        {
            File.WriteAllText(path, "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"></head><body>\n" + HtmlTable(table) + "</body></html>\n", Encoding.UTF8);
        }

        /// <summary>An HTML table, which spreadsheet programs open as a sheet from an .xls file.</summary>
        public static void ExportToXls(ExportTable table, string path)
        {
            // The .xls file holds this HTML text. DevExpress writes a binary Excel 97-2003
            // workbook for this format.
            File.WriteAllText(path, "<html xmlns:x=\"urn:schemas-microsoft-com:office:excel\"><head><meta charset=\"utf-8\"></head><body>\n" + HtmlTable(table) + "</body></html>\n", Encoding.UTF8);
        }

        public static void ExportToXml(ExportTable table, string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.AppendLine("<rows>");
            for (int r = 0; r < table.Rows.Count; r++)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "  <row level=\"{0}\">", table.Indents[r]);
                string[] cells = table.Rows[r];
                for (int c = 0; c < cells.Length; c++)
                    sb.AppendFormat("<cell name=\"{0}\">{1}</cell>", Xml(c < table.Headers.Count ? table.Headers[c] : string.Empty), Xml(cells[c]));
                sb.AppendLine("</row>");
            }
            sb.AppendLine("</rows>");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        public static void ExportToRtf(ExportTable table, string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs20").AppendLine();
            AppendRtfRow(sb, table.Headers.ToArray(), true);
            for (int r = 0; r < table.Rows.Count; r++) AppendRtfRow(sb, table.Rows[r], false);
            sb.Append("}");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        public static void ExportToXlsx(ExportTable table, string path)
        {
            if (File.Exists(path)) File.Delete(path);
            using (FileStream file = new FileStream(path, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
            {
                Entry(zip, "[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Entry(zip, "_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Entry(zip, "xl/workbook.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                StringBuilder sheet = new StringBuilder();
                sheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                AppendXlsxRow(sheet, table.Headers.ToArray());
                foreach (string[] row in table.Rows) AppendXlsxRow(sheet, row);
                sheet.Append("</sheetData></worksheet>");
                Entry(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
        }

        /// <summary>A PDF of text lines (Helvetica, Latin-1), cells separated by spaces, 60 lines a page.</summary>
        public static void ExportToPdf(ExportTable table, string path)
        {
            List<string> lines = new List<string>();
            lines.Add(string.Join("   ", table.Headers.ToArray()));
            for (int r = 0; r < table.Rows.Count; r++)
                lines.Add(new string(' ', table.Indents[r] * 2) + string.Join("   ", table.Rows[r]));
            const int perPage = 60;
            int pageCount = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            List<string> objects = new List<string>();
            // 1: catalog, 2: pages, 3: font, then a page and its content per page.
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pageCount; p++) kids.AppendFormat(CultureInfo.InvariantCulture, "{0} 0 R ", 4 + p * 2);
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Pages /Kids [{0}] /Count {1} >>", kids.ToString().Trim(), pageCount));
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < pageCount; p++)
            {
                StringBuilder content = new StringBuilder("BT /F1 9 Tf 40 800 Td 12 TL\n");
                for (int i = p * perPage; i < Math.Min(lines.Count, (p + 1) * perPage); i++)
                    content.Append('(').Append(PdfText(lines[i])).Append(") '\n");
                content.Append("ET");
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {0} 0 R >>", 5 + p * 2));
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Length {0} >>\nstream\n{1}\nendstream", latin1.GetByteCount(content.ToString()), content));
            }
            using (MemoryStream ms = new MemoryStream())
            {
                List<long> offsets = new List<long>();
                Write(ms, latin1, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(ms.Position);
                    Write(ms, latin1, string.Format(CultureInfo.InvariantCulture, "{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]));
                }
                long xref = ms.Position;
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(CultureInfo.InvariantCulture, "xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
                foreach (long offset in offsets) sb.AppendFormat(CultureInfo.InvariantCulture, "{0:0000000000} 00000 n \n", offset);
                sb.AppendFormat(CultureInfo.InvariantCulture, "trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
                Write(ms, latin1, sb.ToString());
                File.WriteAllBytes(path, ms.ToArray());
            }
        }

        static string HtmlTable(ExportTable table)
        {
            StringBuilder sb = new StringBuilder("<table border=\"1\" cellspacing=\"0\">\n<tr>");
            foreach (string h in table.Headers) sb.Append("<th>").Append(Xml(h)).Append("</th>");
            sb.Append("</tr>\n");
            for (int r = 0; r < table.Rows.Count; r++)
            {
                sb.Append("<tr>");
                string[] cells = table.Rows[r];
                for (int c = 0; c < cells.Length; c++)
                {
                    if (c == 0 && table.Indents[r] > 0)
                        sb.AppendFormat(CultureInfo.InvariantCulture, "<td style=\"padding-left:{0}em\">", table.Indents[r]);
                    else
                        sb.Append("<td>");
                    sb.Append(Xml(cells[c])).Append("</td>");
                }
                sb.Append("</tr>\n");
            }
            return sb.Append("</table>\n").ToString();
        }

        static void AppendRtfRow(StringBuilder sb, string[] cells, bool bold)
        {
            sb.Append(@"\trowd");
            for (int c = 0; c < cells.Length; c++) sb.AppendFormat(CultureInfo.InvariantCulture, @"\cellx{0}", (c + 1) * 2000);
            sb.AppendLine();
            foreach (string cell in cells)
                sb.Append(@"\pard\intbl ").Append(bold ? @"\b " : string.Empty).Append(Rtf(cell)).Append(bold ? @"\b0" : string.Empty).Append(@"\cell ");
            sb.AppendLine(@"\row");
        }

        static void AppendXlsxRow(StringBuilder sb, string[] cells)
        {
            sb.Append("<row>");
            foreach (string cell in cells)
            {
                double number;
                if (!string.IsNullOrEmpty(cell) && double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    sb.Append("<c><v>").Append(number.ToString("R", CultureInfo.InvariantCulture)).Append("</v></c>");
                else
                    sb.Append("<c t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(Xml(cell)).Append("</t></is></c>");
            }
            sb.Append("</row>");
        }

        static void Entry(ZipArchive zip, string name, string text)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(text);
        }

        static void Write(Stream s, Encoding e, string text)
        {
            byte[] bytes = e.GetBytes(text);
            s.Write(bytes, 0, bytes.Length);
        }

        static string Xml(string s)
        {
            return SecurityElement.Escape(s ?? string.Empty);
        }

        static string Rtf(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s ?? string.Empty)
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch > 127) sb.AppendFormat(CultureInfo.InvariantCulture, @"\u{0}?", (short)ch);
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        static string PdfText(string s)
        {
            return (s ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }
    }
}
