/*
 * Wraps one anomaly XML node and copies its data into read-only properties during construction,
 * from one of two layouts chosen by the constructor flag. In the attribute layout, values come
 * from attributes on the RUBRIQUE, SALARIE, PERIODE and ERREUR children: a missing attribute gives
 * an empty string and a missing child leaves its properties null. In the element layout, each
 * value is the inner text of a named child element, or null when that child is absent. Numero
 * falls back to 0 when the number is missing or not an integer.
 */
using System.Xml;
using Sage.Edi.Declarations.Data;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.Tools.Controls;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal class AnomalieReportDTO
	{
		/// <summary>
		/// Kept only for the two init methods and _getValue; the properties are filled once and
		/// never change afterwards.
		/// </summary>
		private readonly XmlNode _anomalieNode;

		/// <summary>
		/// int.TryParse writes 0 on failure, so an absent or malformed number yields 0.
		/// </summary>
		private int _numero;
		/// <summary>
		/// Filled only in the element layout, and no property exposes it.
		/// </summary>
		private string _salarieNIR;

		public AnomalieReportDTO(XmlNode anomalieNode, bool dadsuCtl)
		{
			_anomalieNode = anomalieNode;
			// True selects the attribute layout, false the element layout.
			if (dadsuCtl)
				_initDADSU();
			else
				_initOAC();
		}

		private void _initDADSU()
		{
			// A missing IDANO turns into an empty string, which fails to parse and leaves 0;
			// IDANO="12" gives 12.
			int.TryParse(_anomalieNode.Attributes["IDANO"] != null ? _anomalieNode.Attributes["IDANO"].Value : "", out _numero);
			CodeErreur = _anomalieNode.Attributes["ERRCOD"] != null ? _anomalieNode.Attributes["ERRCOD"].Value : "";

			// With RUBRIQUE present, each missing attribute becomes ""; without it, the four
			// properties stay null.
			XmlNode rubriqueNode = _anomalieNode.SelectSingleNode("RUBRIQUE");
			if (rubriqueNode != null)
			{
				CodeRubrique = rubriqueNode.Attributes["CODRUB"] != null ? rubriqueNode.Attributes["CODRUB"].Value : "";
				LibelleRubrique = rubriqueNode.Attributes["LIBRUB"] != null ? rubriqueNode.Attributes["LIBRUB"].Value : "";
				ValeurRubrique = rubriqueNode.Attributes["VALRUB"] != null ? rubriqueNode.Attributes["VALRUB"].Value : "";
				ValeurLibelleRubrique = rubriqueNode.Attributes["VALLIB"] != null ? rubriqueNode.Attributes["VALLIB"].Value : "";
			}

			XmlNode salarieNode = _anomalieNode.SelectSingleNode("SALARIE");
			if (salarieNode != null)
			{
				SalarieNom = salarieNode.Attributes["NOM"] != null ? salarieNode.Attributes["NOM"].Value : "";
				SalariePrenom = salarieNode.Attributes["PRENOM"] != null ? salarieNode.Attributes["PRENOM"].Value : "";
				SalarieMatricule = salarieNode.Attributes["MATRICULE"] != null ? salarieNode.Attributes["MATRICULE"].Value : "";
			}

			XmlNode periodeDatesNode = _anomalieNode.SelectSingleNode("PERIODE");
			if (periodeDatesNode != null)
			{
				PeriodeDates = periodeDatesNode.Attributes["DATES"] != null ? periodeDatesNode.Attributes["DATES"].Value : "";
			}

			// TypeErreur and LibelleErreur are never set in this layout, so they stay null.
			XmlNode erreurDescNode = _anomalieNode.SelectSingleNode("ERREUR");
			if (erreurDescNode != null)
			{
				ErreurDescription = erreurDescNode.Attributes["DESC"] != null ? erreurDescNode.Attributes["DESC"].Value : "";
			}
		}

		/// <summary>
		/// The key is an XPath relative to the anomaly node; the first match's inner text is
		/// returned, or null when nothing matches.
		/// </summary>
		private string _getValue(string key)
		{
			var node = _anomalieNode.SelectSingleNode(key);
			if (node != null)
				return node.InnerText;
			return null;
		}

		private void _initOAC()
		{
			// TryParse on a null string returns false, so a missing "numero" leaves 0.
			int.TryParse(_getValue("numero"), out _numero);
			CodeErreur = _getValue("codeControle");

			TypeErreur = _getValue("typeControle");
			LibelleErreur = _getValue("libelleControle");

			CodeRubrique = _getValue("nomRubrique");
			LibelleRubrique = _getValue("libelleRubrique");
			ValeurRubrique = _getValue("valeurRubrique");
			ValeurLibelleRubrique = null;

			// This layout carries no employee name or registration number, only the value kept in
			// _salarieNIR.
			SalarieNom = null;
			SalariePrenom = null;
			SalarieMatricule = null;
			_salarieNIR = _getValue("nir");

			PeriodeDates = _getValue("periode");
			ErreurDescription = _getValue("message");
		}

		public int Numero { get { return _numero; } }
		public string CodeRubrique { get; private set; }
		public string LibelleRubrique { get; private set; }
		public string ValeurRubrique { get; private set; }
		public string ValeurLibelleRubrique { get; private set; }

		public string CodeErreur { get; private set; }
		public string TypeErreur { get; private set; }
		public string LibelleErreur { get; private set; }
		public string ErreurDescription { get; private set; }

		public string SalarieNom { get; private set; }
		public string SalariePrenom { get; private set; }
		public string SalarieMatricule { get; private set; }

		public string PeriodeDates { get; private set; }
	}
}
