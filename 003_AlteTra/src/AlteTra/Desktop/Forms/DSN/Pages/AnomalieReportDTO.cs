/*
 * Turns one XML anomaly node into a read-only report row, filling the same public properties from
 * one of two XML layouts chosen by a constructor flag. The DSN layout reads nested description,
 * valeurs and environnement elements and takes its number from the caller's index. The other
 * layout reads flat child elements, including its own number. All properties are set during
 * construction only.
 */
using System;
using System.Xml;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	class AnomalieReportDTO
	{
		readonly bool _anomalieEnvoi;
		readonly XmlNode _anomalieNode;

		int _numero;
		string _salarieNIR;

		public bool Bloquante { get; private set; }

		/// <summary>
		/// DSNCtl selects the layout, and indice is used only by the DSN layout.
		/// </summary>
		public AnomalieReportDTO(XmlNode anomalieNode, bool anomalieEnvoi, int indice, bool DSNCtl)
		{
			_anomalieEnvoi = anomalieEnvoi;
			_anomalieNode = anomalieNode;

			if (DSNCtl)
				_initDSN(indice);
			else
				_initOAC();
		}

		/// <summary>
		/// A missing child yields an empty string, so DSN fields default to "" where the other
		/// layout's fields default to null.
		/// </summary>
		string _getValeurNode(XmlNode parentNode, string nomChildNode)
		{
			var childNode = parentNode.SelectSingleNode(nomChildNode);
			return childNode != null ? childNode.InnerText : string.Empty;
		}

		void _initDSN(int indiceAnomalie)
		{
			_numero = indiceAnomalie;

			if (_anomalieEnvoi)
				TypeErreur = "Envoi";
			else
				TypeErreur = "Déclaration";

			XmlNode nodeDesc = _anomalieNode.SelectSingleNode("description");
			if (nodeDesc != null)
			{
				CodeErreur = _getValeurNode(nodeDesc, "code");
				var numeroLigne = 0;
				// When TryParse fails, numeroLigne is set to 0, so an absent or non-numeric line
				// number reads as 0.
				Int32.TryParse(_getValeurNode(nodeDesc, "numero_ligne"), out numeroLigne);
				NumeroLigneFichierEnvoi = numeroLigne;

				// The triggering rubrique is read only when a description element exists.
				var rubrique = _anomalieNode.SelectSingleNode("valeurs/rubrique_declenchante");
				if (rubrique != null)
				{
					CodeRubrique = _getValeurNode(rubrique, "identifiant");
					LibelleRubrique = _getValeurNode(rubrique, "libelle");
					ValeurRubrique = _getValeurNode(rubrique, "valeur");
				}

				ErreurDescription = _getValeurNode(nodeDesc, "message");
			}

			XmlNode nodeSalarie = _anomalieNode.SelectSingleNode("environnement/salarie");
			if (nodeSalarie != null)
			{
				SalarieNom = _getValeurNode(nodeSalarie, "nom_usage");
				// The name falls back from nom_usage to nom_famille to nom, so an empty nom_usage
				// with nom_famille present yields nom_famille.
				if (string.IsNullOrEmpty(SalarieNom))
				{
					SalarieNom = _getValeurNode(nodeSalarie, "nom_famille");
					if (string.IsNullOrEmpty(SalarieNom))
						SalarieNom = _getValeurNode(nodeSalarie, "nom");
				}

				SalariePrenom = _getValeurNode(nodeSalarie, "prenoms");
				if (string.IsNullOrEmpty(SalariePrenom))
					SalariePrenom = _getValeurNode(nodeSalarie, "prenom");
				SalarieMatricule = _getValeurNode(nodeSalarie, "matricule");
			}

			// This is true only for the exact text "bloquant". The other layout never sets it, so
			// it stays false.
			Bloquante = _getValeurNode(_anomalieNode, "description/categorie") == "bloquant";
		}

		string _getValue(string key)
		{
			XmlNode item = _anomalieNode.SelectSingleNode(key);
			// This returns null rather than empty when the element is absent.
			return item != null ? item.InnerText : null;
		}

		void _initOAC()
		{
			// A missing or unparseable numero leaves _numero at 0.
			Int32.TryParse(_getValue("numero"), out _numero);
			CodeErreur = _getValue("codeControle");
			TypeErreur = _getValue("typeControle");
			LibelleErreur = _getValue("libelleControle");
			CodeRubrique = _getValue("nomRubrique");
			LibelleRubrique = _getValue("libelleRubrique");
			ValeurRubrique = _getValue("valeurRubrique");

			ValeurLibelleRubrique = null;
			SalarieNom = null;
			SalariePrenom = null;
			SalarieMatricule = null;

			_salarieNIR = _getValue("nir");
			PeriodeDates = _getValue("periode");
			ErreurDescription = _getValue("message");
		}


		public int Numero => _numero;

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

		/// <summary>
		/// This is only set by the DSN layout and stays 0 otherwise.
		/// </summary>
		public int NumeroLigneFichierEnvoi { get; private set; }
	}
}
