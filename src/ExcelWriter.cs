using System;
using System.Text;
using System.Xml;

namespace CUSTPOS
{
    /// <summary>
    /// Writes a workbook in Excel's XML Spreadsheet 2003 format, which Excel opens as .xls:
    /// one worksheet of rows and cells, numbers and dates styled by their value type.
    /// </summary>
    public class ExcelWriter : IDisposable
    {
        private const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private XmlWriter writer;

        public ExcelWriter(string fileName)
        {
            writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) });
        }

        public void WriteStartDocument()
        {
            writer.WriteStartDocument();
            writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            writer.WriteStartElement("ss", "Workbook", ss);
            writer.WriteStartElement("Styles", ss);
            writer.WriteStartElement("Style", ss);
            writer.WriteAttributeString("ID", ss, "DateTime");
            writer.WriteStartElement("NumberFormat", ss);
            writer.WriteAttributeString("Format", ss, "General Date");
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void WriteStartWorksheet(string name)
        {
            writer.WriteStartElement("Worksheet", ss);
            writer.WriteAttributeString("Name", ss, name);
            writer.WriteStartElement("Table", ss);
        }

        public void WriteStartRow()
        {
            writer.WriteStartElement("Row", ss);
        }

        public void WriteExcelUnstyledCell(string value)
        {
            WriteCell(null, "String", value);
        }

        /// <summary>Numbers become Number cells, DateTime a styled DateTime cell, anything else text.</summary>
        public void WriteExcelAutoStyledCell(object value)
        {
            if (value is DateTime)
            {
                WriteCell("DateTime", "DateTime", ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss"));
            }
            else if (value is int || value is long || value is short || value is byte || value is decimal || value is double || value is float)
            {
                WriteCell(null, "Number", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                WriteCell(null, "String", value == null ? "" : value.ToString());
            }
        }

        private void WriteCell(string style, string type, string value)
        {
            writer.WriteStartElement("Cell", ss);
            if (style != null)
            {
                writer.WriteAttributeString("StyleID", ss, style);
            }
            writer.WriteStartElement("Data", ss);
            writer.WriteAttributeString("Type", ss, type);
            writer.WriteString(value);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void WriteEndRow()
        {
            writer.WriteEndElement();
        }

        public void WriteEndWorksheet()
        {
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void WriteEndDocument()
        {
            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        public void Close()
        {
            writer.Close();
        }

        public void Dispose()
        {
            writer.Close();
        }
    }
}
