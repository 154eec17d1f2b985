using System;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlteTra.Outils
{
	public static class PaieOutils
	{
		#region Utilisés par les converter paie
		/// <summary>
		/// Class à utiliser dans les converter WPF.
		/// </summary>
		public class ItemZoomGenerique
		{
			/// <summary>
			/// Code générique.
			/// </summary>
			public string Code { get; set; }
			
			/// <summary>
			/// Libellé du code.
			/// </summary>
			public string Libelle { get; set; }
		}
		#endregion

		#region Constantes
		/// <summary>
		/// Extension de fichier d'export ou d'import .dat
		/// </summary>
		public const string ExtensionDat = ".dat";
		/// <summary>
		/// Extension de fichier d'export ou d'import .txt
		/// </summary>
		public const string ExtensionTxt = ".txt";
		#endregion

		#region Libellés
		/// <summary>
		/// Date désignée sous le format Mois abrégé Annee sur 2 chiffres
		/// ex: Janv. 15
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		static string LibelleCourtMoisAnnee(DateTime date)
		{
			// The month is formatted in French, but title-casing follows the current UI culture;
			// "MMM yy" yields an abbreviated month and a two-digit year, e.g. "Janv. 15".
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMM yy", new CultureInfo("fr-FR")));
		}
		/// <summary>
		/// Date désignée sous le format Mois 
		/// ex: Janvier
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		static string LibelleMois(DateTime date)
		{
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMMM", new CultureInfo("fr-FR")));
		}
		/// <summary>
		/// Date désignée sous le format Mois abrégé
		/// ex: Janv.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		static string LibelleCourtMois(DateTime date)
		{
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMM", new CultureInfo("fr-FR")));
		}
		/// <summary>
		/// Date désignée sous le format Mois Annee 
		/// ex: Janvier 2015
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static string LibelleMoisAnnee(DateTime? date)
		{
			if(date.HasValue)
			{
				// A null date gives an empty string here, while DateCourte gives null for the same
				// input.
				return LibelleMoisAnnee(date.Value);
			}
			return string.Empty;
		}
		/// <summary>
		/// Date désignée sous le format Mois Annee 
		/// ex: Janvier 2015
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static string LibelleMoisAnnee(DateTime date)
		{
			return CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(date.ToString("MMMM yyyy", new CultureInfo("fr-FR")));
		}
		/// <summary>
		/// Date désignée sous le format Moi
		/// ex: Janv
		/// </summary>
		/// <param name="mois"></param>
		/// <returns></returns>
		public static string LibelleCourtMois(int mois)
		{
			// The current year only serves to build a valid date; mois must be 1 to 12 or the
			// DateTime constructor throws.
			return LibelleCourtMois(new DateTime(DateTime.Now.Year, mois, 1));
		}
		/// <summary>
		/// Date désignée sous le format SAV: 01/11/2014
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public static string DateCourte(DateTime? date)
		{
			// Null input gives null, not an empty string, so callers must handle both.
			if (date == null) { return null; }
			return date.Value.ToString("dd/MM/yyyy", new CultureInfo("fr-FR"));
		}
		#endregion

		#region Traitements sur les nombres Decimal
		/// <summary>
		/// Troncature valeurs decimal sans arrondi
		/// </summary>
		/// <param name="valeur"></param>
		/// <returns></returns>
		public static decimal TronqueDecimales(decimal valeur)
		{
			// Floor rounds toward negative infinity, so -2.5 gives -3, not -2.
			return decimal.Floor(valeur);
		}
		/// <summary>
		/// Arrondi des valeurs decimal à un scale => scale decimals.
		/// </summary>
		/// <param name="valeur"></param>
		/// <param name="scale"></param>
		/// <returns></returns>
		public static decimal ArrondiDecimales(decimal valeur, int scale)
		{
			// Midpoints round away from zero, so 2.345 at scale 2 gives 2.35 and -2.345 gives
			// -2.35, where the default banker's rounding would give 2.34.
			return Math.Round(valeur, scale, MidpointRounding.AwayFromZero);
		}
		/// <summary>
		/// Arrondi des valeurs de type decimal? à un scale => scale decimals.
		/// </summary>
		/// <param name="valeur"></param>
		/// <param name="scale"></param>
		/// <returns></returns>
		public static decimal? ArrondiNullableDecimales(decimal? valeur, int scale)
		{
			return valeur == null ? null : Math.Round((decimal)valeur, scale, MidpointRounding.AwayFromZero); 
		}
		#endregion

		#region Chaines
		/// <summary>
		/// Suppression des accents
		/// </summary>
		/// <param name="stArg"></param>
		/// <returns></returns>
		private static string _removeDiacritics(string stArg)
		{
			// FormD splits each accented letter into a base letter and a combining mark, so
			// dropping the NonSpacingMark characters leaves "e" from "é". A null argument throws
			// here.
			string stFormD = stArg.ToString().Normalize(NormalizationForm.FormD);
			StringBuilder sb = new StringBuilder();

			for (int ich = 0; ich < stFormD.Length; ich++)
			{
				UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(stFormD[ich]);
				if (uc != UnicodeCategory.NonSpacingMark)
				{
					sb.Append(stFormD[ich]);
				}
			}
			return (sb.ToString());
		}
		/// <summary>
		/// Suppression des accents et en majuscules.
		/// </summary>
		/// <param name="chaine"></param>
		/// <returns></returns>
		public static string MajusculesSansAccents(string chaine)
		{
			return PaieOutils._removeDiacritics(chaine).ToUpperInvariant();
		}

		/// <summary>
		/// Formate la chaine en chaine de longueur "longueur".
		/// Si la chaine est plus longue, elle sera écrétée.
		/// Si la chaine est plus courte, elle sera complétée.
		/// </summary>
		/// <param name="chaine"></param>
		/// <param name="longueur"></param>
		/// <param name="alignement">Gauche: On complète des espaces si la chaine est plus courte</param>
		/// <returns></returns>
		public static string FormateChaine(string chaine, int longueur, FormatChaineAlignement alignement)
		{
			// A null string is returned as longueur spaces, whatever the alignment.
			if (chaine == null)
			{
				if (alignement == FormatChaineAlignement.Droite)
				{
					return "".PadRight(longueur, ' ');
				}
				return "".PadLeft(longueur, ' ');
			}
			// Longer input is cut on the right and keeps its first longueur characters.
			if (chaine.Length > longueur)
			{
				return chaine.Substring(0, longueur);
			}
			// Droite pads on the right, so the text stays left-aligned: "AB" with length 4 gives
			// "AB  ". Gauche gives "  AB".
			if (alignement == FormatChaineAlignement.Droite)
			{
				return chaine.PadRight(longueur, ' ');
			}
			return chaine.PadLeft(longueur, ' ');
		}

		/// <summary>
		/// Format de sortie du format chaine.
		/// </summary>
		public enum FormatChaineAlignement
		{
			/// <summary>
			/// Sortie complétée par des espaces à droite
			/// </summary>
			Droite,
			/// <summary>
			/// Sortie complétée par des espaces à gauche
			/// </summary>
			Gauche
		}
		#endregion

		#region Traitements sur les monnaies
		/// <summary>
		/// Transformation du nombre en lettres en français
		/// </summary>
		/// <param name="chiffre"></param>
		/// <returns></returns>
		public static string MontantEnLettre(decimal chiffre)
		{
			// The cast truncates toward zero, so only the integer part is spelled out here.
			// Negative amounts and amounts above int.MaxValue are outside what this method
			// handles.
			int n = (int)chiffre;
			int millions, centaines, dizaines, unites, reste;
			bool prefixe = false;
			bool et = false; ;
			string s, centimes;
			s = "";
			reste = n;

			// The number is read in groups of three digits from milliards down to units, with m
			// dividing by 1000 each pass. For example 2 345 gives "deux mille" and then "trois
			// cent quarante-cinq" in word form.
			int m = 1000000000;
			while (m >= 1)
			{
				millions = reste / m;

				if (millions != 0)
				{
					centaines = millions / 100;
					dizaines = (millions - centaines * 100) / 10;
					unites = millions - centaines * 100 - dizaines * 10;
					switch (centaines)
					{
						case 0:
							break;
						case 1:
							s = s + "cent ";
							break;
						case 2:
							// "cents" takes its plural only when nothing follows in the group: 200
							// gives "deux cents" and 201 gives "deux cent un".
							if ((dizaines == 0) && (unites == 0))
								s = s + "deux cents ";
							else
								s = s + "deux cent ";
							break;
						case 3:
							if ((dizaines == 0) && (unites == 0))
								s = s + "trois cents ";
							else
								s = s + "trois cent ";
							break;
						case 4:
							if ((dizaines == 0) && (unites == 0))
								s = s + "quatre cents ";
							else
								s = s + "quatre cent ";
							break;
						case 5:
							if ((dizaines == 0) && (unites == 0))
								s = s + "cinq cents ";
							else
								s = s + "cinq cent ";
							break;
						case 6:
							if ((dizaines == 0) && (unites == 0))
								s = s + "six cents ";
							else
								s = s + "six cent ";
							break;
						case 7:
							if ((dizaines == 0) && (unites == 0))
								s = s + "sept cents ";
							else
								s = s + "sept cent ";
							break;
						case 8:
							if ((dizaines == 0) && (unites == 0))
								s = s + "huit cents ";
							else
								s = s + "huit cent ";
							break;
						case 9:
							if ((dizaines == 0) && (unites == 0))
								s = s + "neuf cents ";
							else
								s = s + "neuf cent ";
							break;
					}
					switch (dizaines)
					{
						case 0:
							break;
						case 1:
							// For tens 1, 7 and 9, prefixe switches the units to the
							// ten-to-nineteen forms, so 17 gives "dix-sept" and 97 gives
							// "quatre-vingt dix-sept".
							prefixe = true;
							break;
						case 2:
							s = s + "vingt ";
							break;
						case 3:
							s = s + "trente ";
							break;
						case 4:
							s = s + "quarante ";
							break;
						case 5:
							s = s + "cinquante ";
							break;
						case 6:
							s = s + "soixante ";
							break;
						case 7:
							prefixe = true;
							// For 71, et adds "et onze" after "soixante".
							et = true;
							s = s + "soixante ";
							break;
						case 8:
							s = s + "quatre-vingt ";
							break;
						case 9:
							prefixe = true;
							s = s + "quatre-vingt ";
							break;
					}
					switch (unites)
					{
						case 0:
							if (prefixe == true)
								s = s + "dix ";
							break;
						case 1:
							if (et == true)
								s = s + "et onze ";
							else if (prefixe == true)
								s = s + "onze ";
							else if ((dizaines == 1) || (dizaines == 0))
								s = s + "un ";
							else
								s = s + "et un ";
							break;
						case 2:
							if (prefixe == true)
								s = s + "douze ";
							else
								s = s + "deux ";
							break;
						case 3:
							if (prefixe == true)
								s = s + "treize ";
							else
								s = s + "trois ";
							break;
						case 4:
							if (prefixe == true)
								s = s + "quatorze ";
							else
								s = s + "quatre ";
							break;
						case 5:
							if (prefixe == true)
								s = s + "quinze ";
							else
								s = s + "cinq ";
							break;
						case 6:
							if (prefixe == true)
								s = s + "seize ";
							else
								s = s + "six ";
							break;
						case 7:
							if (prefixe == true)
								s = s + "dix-sept ";
							else
								s = s + "sept ";
							break;
						case 8:
							if (prefixe == true)
								s = s + "dix-huit ";
							else
								s = s + "huit ";
							break;
						case 9:
							if (prefixe == true)
								s = s + "dix-neuf ";
							else
								s = s + "neuf ";
							break;
					}
					switch (m)
					{
						case 1000000:
							if (millions > 1)
								s = s + "millions ";
							else
								s = s + "million ";
							break;
						case 1000:
							s = s + "mille ";
							break;
						case 1000000000:
							if (millions > 1)
								s = s + "milliards ";
							else
								s = s + "milliard ";
							break;
					}
				}
				reste = reste - millions * m;
				// These flags are reset for each group so that a tens value from one group does
				// not change the next group.
				prefixe = false;
				et = false;
				m /= 1000;
			}
			// A zero integer part is spelled "zéro", so 0.50 gives "zéro euros et cinquante
			// centimes".
			if (s == "")
				s = s + "zéro";

			// decimal
			decimal partieDecimale = (chiffre * 100 % 100);
			dizaines = (int)partieDecimale / 10;
			unites = (int)partieDecimale - (dizaines * 10);
			// Centimes
			centimes = "";
			switch (dizaines)
			{
				case 0:
					break;
				case 1:
					prefixe = true;
					break;
				case 2:
					centimes = centimes + "vingt ";
					break;
				case 3:
					centimes = centimes + "trente ";
					break;
				case 4:
					centimes = centimes + "quarante ";
					break;
				case 5:
					centimes = centimes + "cinquante ";
					break;
				case 6:
					centimes = centimes + "soixante ";
					break;
				case 7:
					prefixe = true;
					et = true;
					centimes = centimes + "soixante ";
					break;
				case 8:
					centimes = centimes + "quatre-vingt ";
					break;
				case 9:
					prefixe = true;
					centimes = centimes + "quatre-vingt ";
					break;
			}
			switch (unites)
			{
				case 0:
					if (prefixe == true)
						centimes = centimes + "dix ";
					break;
				case 1:
					if (et == true)
						centimes = centimes + "et onze ";
					else if (prefixe == true)
						centimes = centimes + "onze ";
					else if ((dizaines == 1) || (dizaines == 0))
						centimes = centimes + "un ";
					else
						centimes = centimes + "et un ";
					break;
				case 2:
					if (prefixe == true)
						centimes = centimes + "douze ";
					else
						centimes = centimes + "deux ";
					break;
				case 3:
					if (prefixe == true)
						centimes = centimes + "treize ";
					else
						centimes = centimes + "trois ";
					break;
				case 4:
					if (prefixe == true)
						centimes = centimes + "quatorze ";
					else
						centimes = centimes + "quatre ";
					break;
				case 5:
					if (prefixe == true)
						centimes = centimes + "quinze ";
					else
						centimes = centimes + "cinq ";
					break;
				case 6:
					if (prefixe == true)
						centimes = centimes + "seize ";
					else
						centimes = centimes + "six ";
					break;
				case 7:
					if (prefixe == true)
						centimes = centimes + "dix-sept ";
					else
						centimes = centimes + "sept ";
					break;
				case 8:
					if (prefixe == true)
						centimes = centimes + "dix-huit ";
					else
						centimes = centimes + "huit ";
					break;
				case 9:
					if (prefixe == true)
						centimes = centimes + "dix-neuf ";
					else
						centimes = centimes + "neuf ";
					break;
			}

			// "un mille" is shortened to "mille" only at the very start of the string, so 1 000
			// gives "mille euros".
			if (s.StartsWith("un mille"))
			{
				s = s.Remove(0, 3);
			}

			if (centimes.Equals(""))
				return s + "euros";
			else if (dizaines.Equals(0) && unites.Equals(1))
				return s + "euros et " + centimes + "centime";
			else
				return s + "euros et " + centimes + "centimes";
		}
		#endregion

		#region Divers
		/// <summary>
		/// Opération "inverse" du "Split".
		/// </summary>
		/// <param name="liste"></param>
		/// <param name="separateur"></param>
		/// <returns></returns>
		public static string UnSplit(string[] liste, char separateur)
		{
			// An empty array gives null, not "". Null items become empty fields, so {"a", null,
			// "b"} with ';' gives "a;;b".
			string stRetour = null;
			for (int index = 0; index < liste.Length; index++)
			{
				string ligne = liste[index];
				if (ligne == null)
				{
					ligne = "";
				}
				if (index == 0)
				{
					stRetour = ligne;
				}
				else
				{
					stRetour = stRetour + separateur + ligne;
				}
			}
			return stRetour;
		}

		/// <summary>
		/// Nombre de lignes d'un texte.
		/// </summary>
		/// <param name="texte"></param>
		/// <returns></returns>
		public static int NbLignes(string texte)
		{
			if (string.IsNullOrEmpty(texte))
			{
				return 0;
			}
			int nombreLignes = 0;
			int pointeur = 0;
			// Only Environment.NewLine separators are counted, so text with no final newline
			// counts one line less than it shows, and "a" gives 0.
			while (pointeur >= 0)
			{
				pointeur = texte.IndexOf(Environment.NewLine, pointeur);
				if (pointeur < 0)
				{
					break;
				}
				nombreLignes++;
				pointeur++;
			}
			return nombreLignes;
		}
		#endregion

		#region SIREN
		/// <summary>
		/// Est-ce que la langueur du siret est valide?
		/// </summary>
		/// <param name="siret"></param>
		/// <returns></returns>
		public static bool IsSiretLengthValid(string siret)
		{
			return ((siret != null) && (siret.Length == 14));
		}
		/// <summary>
		/// Est-ce que la langueur du siren est valide?
		/// </summary>
		/// <param name="siren"></param>
		/// <returns></returns>
		public static bool IsSirenLengthValid(string siren)
		{
			return ((siren != null) && (siren.Length == 9));
		}
		/// <summary>
		/// Est-ce que la langueur du NIC est valide?
		/// </summary>
		/// <param name="nic"></param>
		/// <returns></returns>
		public static bool IsNicLengthValid(string nic)
		{
			return ((nic != null) && (nic.Length == 5));
		}
		/// <summary>
		/// Retourne le SIREN extrait du siret.
		/// </summary>
		/// <param name="siret"></param>
		/// <returns></returns>
		public static string GetSirenFromSiret(string siret)
		{
			// Any string of at least 9 characters yields its first 9, even when it is not a full
			// 14-character SIRET.
			if ((siret != null) && (siret.Length >= 9))
			{
				return siret.Substring(0, 9);
			}
			return null;
		}
		/// <summary>
		/// Retourn le siret en concaténant le siren avec le NIC.
		/// </summary>
		/// <param name="siren"></param>
		/// <param name="siret"></param>
		/// <returns></returns>
		public static string GetSiretFromSiren(string siren, string siret)
		{
			if (!string.IsNullOrEmpty(siren))
			{
				// The d9 specifier has no effect on a string argument, so siren is used as given.
				// The NIC is null, and so adds nothing, unless siret has exactly 14 characters.
				return string.Format("{0:d9}{1}", siren, GetNicFromSiret(siret));
			}
			return siret;
		}
		/// <summary>
		/// Retourne le NIC extrait du siret.
		/// </summary>
		/// <param name="siret"></param>
		/// <returns></returns>
		public static string GetNicFromSiret(string siret)
		{
			if ((siret != null) && (siret.Length == 14))
			{
				return siret.Substring(9, 5);
			}
			return null;
		}
		/// <summary>
		/// Retourne le SIRET en concaténant le siren extrait du siret avec le NIC.
		/// </summary>
		/// <param name="nic"></param>
		/// <param name="siret"></param>
		/// <returns></returns>
		public static string GetSiretFromNic(string nic, string siret)
		{
			if (!string.IsNullOrEmpty(nic))
			{
				// As with the SIREN, d5 does not pad a string nic, and a siret shorter than 9
				// characters contributes nothing before nic.
				return string.Format("{0}{1:d5}", GetSirenFromSiret(siret), nic);
			}
			return siret;
		}
		#endregion

		#region IBAN
		/// <summary>
		/// Vérifie que le code pays donné par l'IBAN correspond au code pays en paramètre
		/// </summary>
		/// <param name="Iban"></param>
		/// <param name="codePays"></param>
		/// <returns></returns>
		public static bool VerifyIbanPays(string Iban, string codePays)
		{
			if (string.IsNullOrEmpty(Iban) || Iban.Length < 2)
				return false;

			// Compares the first two characters ordinally and case-sensitively, so "fr" does not
			// match "FR".
			return (PaieOutils.CompareNullableProperty(Iban.Substring(0, 2), codePays) == 0);
		}

		/// <summary>
		/// Vérifie la validité du BBAN si IBAN Français
		/// </summary>
		/// <param name="Iban"></param>
		/// <returns></returns>
		public static bool VerifyBbanFrench(string Iban)
		{
			// The positions assume the French layout: 4 characters of country and key, then bank
			// 5, branch 5, account 11 and RIB key 2, which is 27 characters in all.
			if (string.IsNullOrEmpty(Iban) || Iban.Length < 27)
				return false;

			string codeBanque = Iban.Substring(4, 5);
			string codeGuichet = Iban.Substring(9, 5);
			string numeroCompte = Iban.Substring(14, 11);
			string clefRIB = Iban.Substring(25, 2);
			return Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchRIB(codeBanque, codeGuichet, numeroCompte, clefRIB);
		}

		/// <summary>
		/// Vérifie que la même clé obtenue par l'algorithme de calcul correspond à la clé obtenue par l'IBAN
		/// </summary>
		/// <param name="Iban"></param>
		/// <returns></returns>
		public static bool VerifyIbanCle(string Iban)
		{
			if (string.IsNullOrEmpty(Iban) || Iban.Length < 4)
				return false;

			string oldCtrlKey = Iban.Substring(2, 2);
			// A French IBAN whose body is all digits and whose key is "76" is accepted without
			// recomputing the key.
			if (PaieOutils.VerifyIbanPays(Iban, "FR") && !Regex.IsMatch(Iban.Substring(4), "[^0-9]") && oldCtrlKey == "76")
				return true; //RIB France -> IBAN France n'est pas une obligation

			return (PaieOutils.CompareNullableProperty(CalculeCleIBAN(Iban), oldCtrlKey) == 0);
		}

		/// <summary>
		/// Crée la clef IBAN par calcul sur l'IBAN original
		/// </summary>
		/// <param name="IBAN"></param>
		/// <returns></returns>
		public static string CalculeCleIBAN(string IBAN)
		{
			string key = null;

			// Vérifie que l'IBAN ne contient que des caractères alphanumériques
			if (!Regex.IsMatch(IBAN, "[^a-zA-Z0-9]"))
			{
				if (string.IsNullOrEmpty(IBAN) || IBAN.Length < 4)
					return key;

				// Récupère les deux premiers caractères de l'IBAN
				string firstTwoLetters = IBAN.Substring(0, 2);

				// Supprime le Code Banque Octroyé par la CNUSE et la Clé RIB. Les remplace par les deux premiers caractères de l'IBAN transférés à la fin avec un deux zéros ajoutés à la fin.
				string temporaryIban = IBAN.Remove(0, 4) + firstTwoLetters + "00";

				// Les lettres sont converties en chiffre avec l'équivalent alphabétique
				char[] arrayTempIban = temporaryIban.ToCharArray();
				for (int i = 0; i < temporaryIban.Length; i++)
				{
					char charTempIban = arrayTempIban[i];
					if (charTempIban >= '0' && charTempIban <= '9')
						key += charTempIban.ToString();
					else
						key += (charTempIban - 55).ToString();
				}

				// Effectue un modulo 97
				int modulo = 0, remainingLength = key.Length, maxChar = 9;
				// The long digit string is reduced piecewise: each step takes up to 9 digits,
				// keeps the remainder mod 97 and puts it back in front, so the value never
				// overflows int.
				while (remainingLength > 0)
				{
					int nbChar = key.Length >= 9 ? 9 : key.Length;
					modulo = int.Parse(key.Substring(0, nbChar)) % 97;
					key = modulo.ToString() + key.Remove(0, nbChar);
					remainingLength = key.Length - modulo.ToString().Length;
					maxChar -= modulo.ToString().Length;
				}

				// La clé est 98 moins le modulo
				key = (98 - modulo).ToString();
				if (key.Length < 2)
					key = "0" + key;
			}
			return key;
		}
		#endregion

		#region Egalité de proprietes
		/// <summary>
		/// Test l'égalité de 2 propriétés de type string.
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		/// <param name="nullEqualsEmpty">
		/// Si true, null et stringEmpty sont considérés comme égaux. 
		/// </param>
		/// <returns></returns>
		public static bool StringPropertEquality(string obj1, string obj2, bool nullEqualsEmpty)
		{
			//test de nulité
			if (nullEqualsEmpty && string.IsNullOrEmpty(obj1) && string.IsNullOrEmpty(obj2)) return true;
			// Without nullEqualsEmpty, null and "" are different. The comparison is ordinal and
			// case-sensitive.
			if (obj1 == null && obj2 == null) return true;
			if (obj1 == null && obj2 != null) return false;
			if (obj1 != null && obj2 == null) return false;

			return obj1.Equals(obj2);
		}

		/// <summary>
		/// Test l'égalité de 2 propriétés nullables.
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		/// <returns></returns>
		public static bool NullablePropertEquality(Object obj1, Object obj2)
		{
			//test de nulité
			if (obj1 == null && obj2 == null) return false;
			if (obj1 == null && obj2 != null) return false;
			if (obj1 != null && obj2 == null) return false;

			return obj1.Equals(obj2);
		}
		/// <summary>
		/// Compare 2 propriétés nullables (null est inférieur à toute valeur).
		/// </summary>
		/// <param name="prop1"></param>
		/// <param name="prop2"></param>
		/// <returns></returns>
		public static int CompareNullableProperty(
			IComparable prop1, IComparable prop2)
		{
			//test de nulité
			if (prop1 == null && prop2 == null) return 0;
			// Null sorts before every value. prop1.CompareTo may throw when the two types differ.
			if (prop1 == null && prop2 != null) return -1;
			if (prop1 != null && prop2 == null) return 1;

			return prop1.CompareTo(prop2);
		}
		#endregion

		public static string GetApplicationBinPath()
		{
			// PrivateBinPath is preferred when the domain sets one, otherwise this falls back to
			// the base directory.
			if (AppDomain.CurrentDomain.SetupInformation.PrivateBinPath != null)
				return AppDomain.CurrentDomain.SetupInformation.PrivateBinPath;

			return AppDomain.CurrentDomain.BaseDirectory;
		}

		public static string GetApplicationPath()
		{
			// Always the base directory, ignoring PrivateBinPath.
			return AppDomain.CurrentDomain.BaseDirectory;
		}
	}
}
