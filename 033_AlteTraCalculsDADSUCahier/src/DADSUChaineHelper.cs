using System;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier
{
    public static class DADSUChaineHelper
    {
        private static bool _estCaractereInterdit(char caractere, List<Char> caracteresInterdits)
        {
            // Linear search through the list for each character.
            return caracteresInterdits.Exists(item => item == caractere);
        }

        /// <summary>
        /// Vérifie si le premier caractère de la chaine est interdit
        /// </summary>
        /// <param name="valeur"></param>
        /// <param name="caracteresInterdits"></param>
        /// <returns></returns>
        public static bool PremierCaractereInterdit(string valeur, List<Char> caracteresInterdits)
        {
            // A null or empty value is never reported as faulty by any of these checks.
            if (string.IsNullOrEmpty(valeur))
            {
                return false;
            }

            return _estCaractereInterdit(valeur[0], caracteresInterdits);
        }

        /// <summary>
        /// Vérifie si le dernier caractère de la chaine est interdit
        /// </summary>
        /// <param name="valeur"></param>
        /// <param name="caracteresInterdits"></param>
        /// <returns></returns>
        public static bool DernierCaractereInterdit(string valeur, List<Char> caracteresInterdits)
        {
            if (string.IsNullOrEmpty(valeur))
            {
                return false;
            }

            return _estCaractereInterdit(valeur[valeur.Length - 1], caracteresInterdits);
        }

        /// <summary>
        /// Vérifie si deux caractères interdits sont consécutifs dans la chaine
        /// </summary>
        /// <param name="valeur"></param>
        /// <param name="caracteresInterdits"></param>
        /// <param name="casParticuliers">Chaines possibles commençant à partir d'un caractère interdit</param>
        /// <returns>Vrai s'il trouve deux carctères interdits consécutifs qui sont interdits</returns>
        public static bool DeuxCaracteresInterditsConsecutifs(string valeur, List<Char> caracteresInterdits,
            params string[] casParticuliers)
        {
            if (string.IsNullOrEmpty(valeur))
            {
                return false;
            }

            // The loop stops one character before the end, so that index + 1 is always valid.
            for (int lIndex = 0; lIndex < valeur.Length - 1; lIndex++)
            {
                // Si deux caractères interdits se suivent
                if (_estCaractereInterdit(valeur[lIndex], caracteresInterdits) &&
                    _estCaractereInterdit(valeur[lIndex + 1], caracteresInterdits))
                {
                    bool lFoundCasParticulier = false;
                    if (casParticuliers != null)
                    {
                        // On recupere le reste de la chaine à partir de l'indice actuellement lu
                        string lValeurCasParticulier = valeur.Substring(lIndex);

                        foreach (string lCasParticulier in casParticuliers)
                        {
                            // On regarde si une des chaines particulieres est presente
                            if (lValeurCasParticulier.StartsWith(lCasParticulier))
                            {
                                lFoundCasParticulier = true;
                                break;
                            }
                        }
                    }

                    // On ne trouve pas de cas particulier donc on retourne true
                    if (!lFoundCasParticulier)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Vérifie si on trouve une chaine Interdites en début de valeur.
        /// </summary>
        /// <param name="valeur">Chaine à valider</param>
        /// <param name="chainesInterdites">Liste des chaines interdites</param>
        /// <returns>Vrai s'il trouve une chaine interdite en début de valeur</returns>
        public static bool DebutChaineInterdit(string valeur, List<string> chainesInterdites)
        {
            return DebutChaineInterdit(valeur, chainesInterdites, false);
        }

        /// <summary>
        /// Vérifie si on trouve une chaine Interdites en début de valeur.
        /// </summary>
        /// <param name="valeur">Chaine à valider</param>
        /// <param name="chainesInterdites">Liste des chaines interdites</param>
        /// <param name="ignoreCase">Case ignoring</param>
        /// <returns>Vrai s'il trouve une chaine interdite en début de valeur</returns>
        public static bool DebutChaineInterdit(string valeur, List<string> chainesInterdites, bool ignoreCase)
        {
            if (string.IsNullOrEmpty(valeur))
            {
                return false;
            }

            // chainesInterdites must not be null when valeur is non-empty.
            foreach (string LChaine in chainesInterdites)
            {
                if (valeur.StartsWith(LChaine, ignoreCase, CultureInfoHelper.DadsuCultureInfo))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Recupere l'année en fonction du NIR
        /// </summary>
        /// <param name="nir"></param>
        /// <returns></returns>
        public static int? GetYearFromNir(string nir)
        {
            int annee;
            // Takes characters 2 and 3 as a two-digit year without a century. For example,
            // "185..." gives 85.
            if (!string.IsNullOrEmpty(nir) && nir.Length >= 3 && int.TryParse(nir.Substring(1, 2), out annee))
            {
                return annee;
            }

            return null;
        }
    }
}
