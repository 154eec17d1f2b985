// Stands in for the Janus GridEX exporter (Janus.Windows.GridEX.Export): writes the grid's visible
// columns and its records as an Excel XML (SpreadsheetML) workbook.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Janus.Windows.GridEX.Export
{
    public class GridEXExporter : Component
    {
        public GridEXExporter() { }
        public GridEXExporter(IContainer container) { container?.Add(this); }

        public GridEX GridEX { get; set; }
        public bool IncludeChildTables { get; set; }
        public ExportMode ExportMode { get; set; }
        public bool IncludeHeaders { get; set; } = true;
        public bool IncludeExcelProcessingInstruction { get; set; } = true;
        /// <summary>
        /// IncludeFormatStyle is never read, so cells are always written as plain data with no
        /// styles. The Janus exporter writes the grid's formatting into the workbook when it is
        /// true.
        /// </summary>
        public bool IncludeFormatStyle { get; set; }
        public string SheetName { get; set; } = "Sheet1";

        public void Export(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false };
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartDocument();
                if (IncludeExcelProcessingInstruction) w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteStartElement("Worksheet", ss);
                w.WriteAttributeString("Name", ss, string.IsNullOrEmpty(SheetName) ? "Sheet1" : SheetName);
                w.WriteStartElement("Table", ss);
                if (IncludeHeaders)
                {
                    w.WriteStartElement("Row", ss);
                    foreach (GridEXColumn c in GridEX.VisibleColumns()) WriteCell(w, ss, c.Caption);
                    w.WriteEndElement();
                }
                GridEXRow[] rows = ExportMode == ExportMode.SelectedRows ? SelectedRecords() : GridEX.GetDataRows();
                foreach (GridEXRow r in rows)
                {
                    if (!IncludeChildTables && r.Table != GridEX.RootTable) continue;
                    w.WriteStartElement("Row", ss);
                    foreach (GridEXColumn c in GridEX.VisibleColumns()) WriteCell(w, ss, r.Table.Columns[c.Key] == null ? null : r.Cells[c.Key].Value, c);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        private GridEXRow[] SelectedRecords()
        {
            System.Collections.Generic.List<GridEXRow> rows = new System.Collections.Generic.List<GridEXRow>();
            foreach (GridEXSelectedItem i in GridEX.SelectedItems) if (i.RowType == RowType.Record) rows.Add(i.GetRow());
            return rows.ToArray();
        }

        private static void WriteCell(XmlWriter w, string ss, object value, GridEXColumn column = null)
        {
            w.WriteStartElement("Cell", ss);
            w.WriteStartElement("Data", ss);
            bool number = value is int || value is long || value is short || value is decimal || value is double || value is float;
            w.WriteAttributeString("Type", ss, number ? "Number" : value is bool ? "Boolean" : "String");
            if (number) w.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (value is bool b) w.WriteString(b ? "1" : "0");
            else w.WriteString(column != null ? column.FormatValue(value) : Convert.ToString(value));
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }
}
