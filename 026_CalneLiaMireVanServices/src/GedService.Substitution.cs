using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
	public partial class GedService
	{
		/// <summary>
		/// Writes the values of the GED's company in an RTF document copied into the GED: each
		/// "&lt;name&gt;" of the text naming a value of the company's dossier is replaced by that value,
		/// the others are left as they are.
		/// </summary>
		private void SubstituteRtfOneDocument(string filePath)
		{
			var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(CompanyCodeGed);
			if (dossier?.Valeurs == null)
			{
				return;
			}
			var encoding = Encoding.GetEncoding(1252);
			var text = File.ReadAllText(filePath, encoding);
			text = Regex.Replace(text, @"<([^<>\\{}\s]+)>", m =>
			{
				var value = dossier.GetValueIdFor_date_(m.Groups[1].Value, CoalaDateTime.Aujourdhui());
				return value == null ? m.Value : ToRtf(Convert.ToString(value));
			});
			File.WriteAllText(filePath, text, encoding);
		}

		/// <summary>
		/// The text as RTF: its backslashes and braces escaped, its characters beyond ASCII
		/// written as \'hh of code page 1252.
		/// </summary>
		private static string ToRtf(string value)
		{
			var sb = new StringBuilder();
			foreach (var c in value)
			{
				if (c == '\\' || c == '{' || c == '}')
				{
					sb.Append('\\').Append(c);
				}
				else if (c > 127)
				{
					foreach (var b in Encoding.GetEncoding(1252).GetBytes(c.ToString()))
					{
						sb.Append("\\'").Append(b.ToString("x2"));
					}
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
