using System;

namespace Valdera.Kernel.Core.Helper
{
	/// <summary>
	/// Helper concernant les Strings.
	/// </summary>
	public class UbiString
	{

		/// <summary>
		/// Check if the string passed is a digits only string (ex 123, 54 vs 123: , 54:)
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static bool IsDigitsOnly(string str)
		{
			// Throws NullReferenceException on null; an empty string yields true because the loop
			// never runs.
			foreach (char c in str.ToCharArray())
			{
				if (c < '0' || c > '9')
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Vérifie si l'identifiant en paramètre est conforme à l'algorithme de LUHN
		/// </summary>
		/// <param name="s">identifiant</param>
		/// <returns>vrai si conforme, sinon faux</returns>
		private static bool _checkLuhnAlgorithm(string s)
		{
			// d’abord vérifier que toutes les positions ne contiennent que des chiffres et pas autre chose
			if (!IsDigitsOnly(s))
			{
				return false;
			}

			// ensuite, on prend en compte l'un sur deux en les multipliant par deux
			var multiplier = new int[s.Length];
			// Parity is counted from the right end, so the last digit is never doubled whatever
			// the length; for a 9-digit SIREN the doubled positions are indexes 1, 3, 5 and 7.
			for (int i = 0; i < s.Length; i++)
			{
				int digit = Int32.Parse(s[i].ToString());
				if ((s.Length - i) % 2 == 0)
				{
					int doubleDigit = 2 * digit;
					if (doubleDigit >= 10)
					{
						// Subtracting 9 equals summing the two digits of the doubled value, e.g. 7
						// doubles to 14, and 1 + 4 = 5 = 14 - 10 + 1.
						multiplier[i] = doubleDigit - 10 + 1;
					}
					else
					{
						multiplier[i] = doubleDigit;
					}
				}
				else
				{
					multiplier[i] = digit;
				}
			}

			// ensuite on additionne les chiffres
			int sum = 0;
			for (int i = 0; i < s.Length; i++)
			{
				sum += multiplier[i];
			}

			// Only a total that is a multiple of 10 passes, e.g. a sum of 40 is accepted and 41 is
			// rejected.
			return sum % 10 == 0;
		}

		/// <summary>
		/// Recupère la clé du NIR qui est contenu en 13 caractères
		/// </summary>
		/// <param name="nir"></param>
		/// <returns></returns>
		public static string GetKeyForFrenchNIR(string nir)
		{
			if (!VerifyFrenchNIR(nir))
			{
				return null;
			}

			// These two test values pass VerifyFrenchNIR but are given no key.
			if (nir == "1999999999999" || nir == "2999999999999")
			{
				return null;
			}

			long cst = 0;
			// Position 6 holds the first character of the department; the letter is replaced by 0
			// and the removed amount is taken off afterwards through cst.
			if (nir[6] == 'A')
			{
				nir = nir.Replace('A', '0');
				cst = 1000000; // 10e6
			}

			// This runs after the 'A' branch, so at most one of the two offsets applies because
			// position 6 then holds '0'.
			if (nir[6] == 'B')
			{
				nir = nir.Replace('B', '0');
				cst = 2000000; // 20e6
			}

			if (!IsDigitsOnly(nir))
			{
				return null;
			}

			// Calcul du NIR moins le BBB modulo 97 pour trouver X
			long modulo;
			// Example: for a 13-digit number n, the key is 97 - ((n - cst) mod 97), written on two
			// digits; a remainder of 0 gives "97".
			Math.DivRem(Convert.ToInt64(nir) - cst, 97, out modulo);
			return (97 - modulo).ToString("00");
		}

		/// <summary>
		/// Méthode de vérification du NIC
		/// </summary>
		/// <param name="nic">numéro NIC</param>
		/// <returns>vrai si identifiant valide</returns>
		public static bool VerifyFrenchNIC(string nic)
		{
			// contrôle sur la longueur
			if (nic == null || nic.Length != 5)
			{
				return false;
			}

			// algorithme de Luhn à partir de la gauche de Luhn = somme des chiffres = 0 % 10
			return _checkLuhnAlgorithm(nic);
		}

		public static bool VerifyFrenchNIR(string nir)
		{
			// contrôle sur la longueur
			if (nir == null || nir.Length != 13)
			{
				return false;
			}

			// pour les tests la fin de chaine 13 et 14 est spéciale 1999999999999 2999999999999
			if (nir == "1999999999999" || nir == "2999999999999")
			{
				return true;
			}

			// pour les tests la fin de chaine 13 et 14 est spéciale 1111111111111 2222222222222
			if (nir == "1111111111111" || nir == "2222222222222")
			{
				return false;
			}

			// test de sexe
			if (nir[0] != '1' && nir[0] != '2')
			{
				return false;
			}

			// This two-digit field is named departement below, but it is the field compared to 76
			// and 68 in the Corsica checks.
			string txtZone = nir.Substring(1, 2);
			if (!IsDigitsOnly(txtZone))
			{
				return false;
			}

			// Two digits always give a value from 0 to 99, so the range test that follows never
			// rejects.
			var intZone = Convert.ToInt16(txtZone);
			if (intZone < 0 || intZone > 99)
			{
				return false;
			}

			int departement = intZone;

			//test de mois
			txtZone = nir.Substring(3, 2);
			if (!IsDigitsOnly(txtZone))
			{
				return false;
			}

			intZone = Convert.ToInt16(txtZone);
			// la valeur 20 correspond aux personnes nées à l'étranger sans précision de mois
			if ((intZone < 1 || intZone > 12) && intZone != 20 && (intZone < 30 || intZone > 42) && (intZone < 50 || intZone >= 99))
			{
				return false;
			}

			// 2 caractères de département
			txtZone = nir.Substring(5, 2);
			if (!IsDigitsOnly(txtZone) && txtZone != "2A" && txtZone != "2B")
			{
				return false;
			}

			// Corse n'a pas d'année de naissance du 2A le 20 96 c'est la valeur spéciale des nés à l'étranger
			if (txtZone == "2A" || txtZone == "2B")
			{
				// "2A" or "2B" is only allowed when the field at positions 1 and 2 is 76 or more;
				// "20" is only allowed when it is below 76.
				if (departement < 76)
				{
					return false;
				}
			}

			if (txtZone == "20" && departement >= 76)
			{
				return false;
			}

			if (txtZone == "96" && departement >= 68)
			{
				return false;
			}

			// 3 caractères de commune
			txtZone = nir.Substring(7, 3);
			if (!IsDigitsOnly(txtZone))
			{
				return false;
			}

			// 3 caractères de n° d'ordre de la naissance
			txtZone = nir.Substring(10, 3);
			if (!IsDigitsOnly(txtZone))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Méthode de vérification du SIREN
		/// </summary>
		/// <param name="siren">numéro SIREN</param>
		/// <returns>vrai si identifiant valide</returns>
		public static bool VerifyFrenchSIREN(string siren)
		{
			// contrôle sur la longueur
			if (siren == null || siren.Length != 9)
			{
				return false;
			}

			// algorithme de Luhn à partir de la gauche de Luhn = somme des chiffres = 0 % 10
			return _checkLuhnAlgorithm(siren);
		}

		/// <summary>
		/// Méthode de vérification du SIRET
		/// </summary>
		/// <param name="siret">numéro SIRET</param>
		/// <returns>vrai si identifiant valide</returns>
		public static bool VerifyFrenchSIRET(string siret)
		{
			// The all-zero value is rejected before the Luhn test because its digit sum of 0 would
			// pass it.
			if (siret == null || siret == "00000000000000" || siret.Length != 14)
			{
				return false;
			}

			// algorithme de Luhn à partir de la gauche de Luhn = somme des chiffres = 0 % 10
			return _checkLuhnAlgorithm(siret);
		}

		public static bool IsFrenchSirenOrSiret(string identity)
		{
			if (string.IsNullOrEmpty(identity))
			{
				return false;
			}

			// Any length other than 9 goes to the SIRET check, which rejects every length except
			// 14.
			return identity.Length == 9
				? VerifyFrenchSIREN(identity)
				: VerifyFrenchSIRET(identity);
		}

		/// <summary>
		/// Méthode de vérification du RIB
		/// </summary>
		/// <param name="ribAccount">numéro de compte seul sans code banque</param>
		/// <returns>vrai si identifiant valide</returns>
		public static bool VerifyFrenchRIB(string ribAccount)
		{
			// validation de l'identifiant
			return _verifyfrenchRIB(_translateFrenchRIBAccount(ribAccount));
		}

		/// <summary>
		/// Méthode de vérification du RIB
		/// </summary>
		/// <param name="bankCode">5 caractères code banque</param>
		/// <param name="wicketCode">5 caractères code guichet</param>
		/// <param name="account">11 caractères numéro de compte</param>
		/// <param name="key">2 caractères numéro de clé</param>
		/// <returns>vrai si identifiant valide</returns>
		public static bool VerifyFrenchRIB(string bankCode, string wicketCode, string account, string key)
		{
			// Contrôle de la clé
			if (!VerifyFrenchRIBKey(key))
			{
				return false;
			}

			// Contrôle sur la longueur codeBnaque
			if (!VerifyFrenchRIBBankCode(bankCode))
			{
				return false;
			}

			// Contrôle sur la longueur codeGuichet
			if (!VerifyFrenchRIBWicketCode(wicketCode))
			{
				return false;
			}

			// Contrôle sur la longueur codeCompte
			if (!VerifyFrenchRIBAccount(account))
			{
				return false;
			}

			// validation de l'identifiant
			return _verifyfrenchRIB(bankCode + wicketCode + _translateFrenchRIBAccount(account) + key);
		}

		/// <summary>
		/// Méthode de vérification de la clé de RIB
		/// </summary>
		/// <param name="key">clé de RIB</param>
		/// <returns>vrai si conforme, sinon faux</returns>
		public static bool VerifyFrenchRIBKey(string key)
		{
			// Only a minimum length is checked, so a key longer than 2 digits is accepted here and
			// changes the concatenated total.
			if (string.IsNullOrEmpty(key) || key.Length < 2 || !IsDigitsOnly(key))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Méthode de vérification du code banque de RIB
		/// </summary>
		/// <param name="bankCode">code banque de RIB</param>
		/// <returns>vrai si conforme, sinon faux</returns>
		public static bool VerifyFrenchRIBBankCode(string bankCode)
		{
			if (string.IsNullOrEmpty(bankCode) || bankCode.Length != 5 || !IsDigitsOnly(bankCode))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Méthode de vérification du code guichet de RIB
		/// </summary>
		/// <param name="wicketCode">code guichet de RIB</param>
		/// <returns>vrai si conforme, sinon faux</returns>
		public static bool VerifyFrenchRIBWicketCode(string wicketCode)
		{
			if (string.IsNullOrEmpty(wicketCode) || wicketCode.Length != 5 || !IsDigitsOnly(wicketCode))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Méthode de vérification du numéro de compte de RIB
		/// </summary>
		/// <param name="account">numéro de compte de RIB</param>
		/// <returns>vrai si conforme, sinon faux</returns>
		public static bool VerifyFrenchRIBAccount(string account)
		{
			// Letters are allowed, but only upper case; shorter accounts are padded to 11 on the
			// left during translation.
			if (string.IsNullOrEmpty(account) || account.Length > 11)
			{
				return false;
			}

			foreach (char c in account.ToCharArray())
			{
				if (c < 'A' || c > 'Z')
				{
					if (c < '0' || c > '9')
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Methode un peu complexe de traduction du compte que nous reprenons des spec COMPTA, ou les lettres
		/// s'écrive A=1 B=2 ... I=9 J=1 K=2 ... R=9 S=2 T=3... Z=9
		/// </summary>
		/// <param name="account">numéro de compte de RIB</param>
		/// <returns>numéro de compte traduit en chiffres</returns>
		private static string _translateFrenchRIBAccount(string account)
		{
			// pour calculer la clé nous prenons sur 11 chiffre de long
			int l = account.Length;
			// Padding to l + 11 and then dropping the first l characters keeps the last 11
			// characters, left-filled with spaces. Example: "123" becomes 8 spaces followed by
			// "123".
			account = account.PadLeft(l + 11, ' ');
			account = account.Substring(l);
			char[] chars = account.ToCharArray();



			string totalCode = "";

			for (int i = 0; i < account.Length; i++)
			{
				var c = chars[i];
				if (c >= 'A' && c <= 'I')
				{
					totalCode = totalCode + (1 + (c - 'A')).ToString();
				}
				else if (c >= 'J' && c <= 'R')
				{
					totalCode = totalCode + (1 + (c - 'J')).ToString();
				}
				else if (c >= 'S' && c <= 'Z')
				{
					// The S to Z range starts at 2, not 1, so S=2 up to Z=9.
					totalCode = totalCode + (2 + (c - 'S')).ToString();
				}
				else if (c == ' ')
				{
					// Padding spaces count as the digit 0.
					totalCode = totalCode + "0";
				}
				else
				{
					totalCode = totalCode + c.ToString();
				}
			}

			return totalCode;
		}

		private static bool _verifyfrenchRIB(string totalCode)
		{
			// totalCode doit faire 23 caractères de long
			totalCode = totalCode.PadLeft(24, '0');

			int code = 0;
			int part = 1;

			for (int i = 0; i < 12; i++)
			{
				// Pairs are read from the right, with weights 1, 3, 9 and so on (3^i). The
				// weighted sum is compared modulo 97 instead of building a 23-digit integer; with
				// 3^11 = 177147 and a maximum pair of 99, the total stays within int range.
				int codeCharCourant = int.Parse(totalCode.Substring(24 - 2 * (i + 1), 2));
				code = code + codeCharCourant * part;
				part *= 3;
			}

			// totalCode permet de savoir si cela fait bien un multiple de 97
			if ((code % 97) != 0)
			{
				return false;
			}

			return true;
		}
	}
}
