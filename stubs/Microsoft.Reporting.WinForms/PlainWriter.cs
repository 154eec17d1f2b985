// Stands in for Microsoft.Reporting.WinForms (Report Viewer): the rendering extensions, writing headings and tables
// plainly as PDF (iTextSharp), HTML (also handed out for Excel and Word, which open it), text, or page images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Microsoft.Reporting.WinForms
{
    internal abstract class PlainWriter
    {
        private string[] _columns;
        private bool _tableOpen;

        public static PlainWriter Create(string format, out string mimeType, out string fileNameExtension)
        {
            switch ((format ?? "").ToUpperInvariant())
            {
                case "PDF":
                    mimeType = "application/pdf";
                    fileNameExtension = "pdf";
                    return new PdfPlainWriter();
                case "EXCEL":
                case "EXCELOPENXML":
                    // Report Viewer's Excel renderer writes a real workbook (.xlsx for
                    // EXCELOPENXML). This stub hands out HTML with an Excel content type and a
                    // .xls extension.
                    mimeType = "application/vnd.ms-excel";
                    fileNameExtension = "xls";
                    return new HtmlPlainWriter();
                case "WORD":
                case "WORDOPENXML":
                    // Likewise, WORD and WORDOPENXML yield HTML named .doc here instead of a real
                    // Word document (.docx for WORDOPENXML).
                    mimeType = "application/msword";
                    fileNameExtension = "doc";
                    return new HtmlPlainWriter();
                case "HTML":
                case "HTML4.0":
                case "HTML5":
                case "MHTML":
                    mimeType = "text/html";
                    fileNameExtension = "html";
                    return new HtmlPlainWriter();
                case "IMAGE":
                    // Report Viewer renders IMAGE as TIFF unless deviceInfo asks otherwise. Here
                    // it is always PNG, with one 60-line page of plain text per image.
                    mimeType = "image/png";
                    fileNameExtension = "png";
                    return new ImagePlainWriter();
                default:
                    throw new ArgumentException("Specified argument was out of the range of valid values: format " + format);
            }
        }

        public void Heading(int depth, string text)
        {
            EndTable();
            WriteHeading(depth, text);
        }

        public void Table(int depth, string[] columns)
        {
            EndTable();
            _columns = columns;
            _tableOpen = true;
            BeginTable(depth, columns);
        }

        public void Row(int depth, string[] columns, string[] cells)
        {
            if (!_tableOpen || _columns != columns)
            {
                // Rows after a subreport continue the table of their data set.
                Table(depth, columns);
            }

            WriteRow(cells);
        }

        public void EndTable()
        {
            if (_tableOpen)
            {
                _tableOpen = false;
                FinishTable();
            }
        }

        public virtual void Close()
        {
            EndTable();
        }

        public abstract byte[] ToArray();

        public virtual List<byte[]> Pages()
        {
            return new List<byte[]> { ToArray() };
        }

        protected abstract void WriteHeading(int depth, string text);
        protected abstract void BeginTable(int depth, string[] columns);
        protected abstract void WriteRow(string[] cells);
        protected abstract void FinishTable();
    }

    internal class TextPlainWriter : PlainWriter
    {
        protected readonly List<string> Lines = new List<string>();
        private int _depth;

        protected override void WriteHeading(int depth, string text)
        {
            Lines.Add(new string(' ', 4 * depth) + text);
        }

        protected override void BeginTable(int depth, string[] columns)
        {
            _depth = depth;
            WriteRow(columns);
        }

        protected override void WriteRow(string[] cells)
        {
            Lines.Add(new string(' ', 4 * _depth) + string.Join("\t", cells));
        }

        protected override void FinishTable()
        {
        }

        public override byte[] ToArray()
        {
            return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, Lines));
        }
    }

    internal sealed class ImagePlainWriter : TextPlainWriter
    {
        private const int LinesPerPage = 60;

        public override byte[] ToArray()
        {
            return Pages()[0];
        }

        public override List<byte[]> Pages()
        {
            var pages = new List<byte[]>();
            using (var font = new System.Drawing.Font(FontFamily.GenericMonospace, 9))
            {
                for (var first = 0; first == 0 || first < Lines.Count; first += LinesPerPage)
                {
                    using (var bitmap = new Bitmap(827, 1169))
                    using (var graphics = Graphics.FromImage(bitmap))
                    using (var stream = new MemoryStream())
                    {
                        graphics.Clear(System.Drawing.Color.White);
                        for (var i = first; i < Math.Min(first + LinesPerPage, Lines.Count); i++)
                        {
                            graphics.DrawString(Lines[i], font, Brushes.Black, 20, 20 + 18 * (i - first));
                        }

                        bitmap.Save(stream, ImageFormat.Png);
                        pages.Add(stream.ToArray());
                    }
                }
            }

            return pages;
        }
    }

    internal sealed class HtmlPlainWriter : PlainWriter
    {
        private readonly StringBuilder _html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>\n");

        protected override void WriteHeading(int depth, string text)
        {
            _html.AppendFormat("<p style=\"margin-left:{0}em\">{1}</p>\n", 2 * depth, WebUtility.HtmlEncode(text));
        }

        protected override void BeginTable(int depth, string[] columns)
        {
            _html.AppendFormat("<table border=\"1\" style=\"margin-left:{0}em\">\n<tr>", 2 * depth);
            foreach (var column in columns)
            {
                _html.Append("<th>").Append(WebUtility.HtmlEncode(column)).Append("</th>");
            }

            _html.Append("</tr>\n");
        }

        protected override void WriteRow(string[] cells)
        {
            _html.Append("<tr>");
            foreach (var cell in cells)
            {
                _html.Append("<td>").Append(WebUtility.HtmlEncode(cell)).Append("</td>");
            }

            _html.Append("</tr>\n");
        }

        protected override void FinishTable()
        {
            _html.Append("</table>\n");
        }

        public override byte[] ToArray()
        {
            return Encoding.UTF8.GetBytes(_html + "</body></html>\n");
        }
    }

    internal sealed class PdfPlainWriter : PlainWriter
    {
        private readonly MemoryStream _stream = new MemoryStream();
        private readonly Document _document = new Document(PageSize.A4, 28, 28, 28, 28);
        private PdfPTable _table;
        private bool _written;

        public PdfPlainWriter()
        {
            PdfWriter.GetInstance(_document, _stream);
            _document.Open();
        }

        private static iTextSharp.text.Font Font(bool bold)
        {
            return FontFactory.GetFont(bold ? FontFactory.HELVETICA_BOLD : FontFactory.HELVETICA, 8);
        }

        protected override void WriteHeading(int depth, string text)
        {
            _written |= _document.Add(new Paragraph(string.IsNullOrEmpty(text) ? " " : text, Font(depth == 0)) { IndentationLeft = 14 * depth });
        }

        protected override void BeginTable(int depth, string[] columns)
        {
            _table = new PdfPTable(Math.Max(columns.Length, 1)) { WidthPercentage = 100 - 5 * depth, HorizontalAlignment = Element.ALIGN_RIGHT };
            foreach (var column in columns)
            {
                _table.AddCell(new Phrase(column, Font(true)));
            }

            _table.HeaderRows = 1;
        }

        protected override void WriteRow(string[] cells)
        {
            foreach (var cell in cells)
            {
                _table.AddCell(new Phrase(cell, Font(false)));
            }
        }

        protected override void FinishTable()
        {
            if (_table.NumberOfColumns > 0 && _table.Size > 0)
            {
                _written |= _document.Add(_table);
            }
        }

        public override void Close()
        {
            base.Close();
            if (!_written)
            {
                _document.Add(new Paragraph(" "));
            }

            _document.Close();
        }

        public override byte[] ToArray()
        {
            return _stream.ToArray();
        }
    }
}
