using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Each check writes MessageErreur when it fails and leaves it untouched when it passes.
    /// </summary>
    static class Contraintes
    {
        #region Donnée de longueur fixe
        /// <summary>
        /// La longueur de la donnée doit être égale à une valeur définie.
        /// Note : La longueur doit être stricte
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="longueur"></param>
        /// <returns></returns>
        internal static bool ValideLongueur(DonneeString donnee, int longueur)
        {
            // A null Valeur throws NullReferenceException here and in the other length checks.
            if (donnee.Valeur.Length != longueur)
            {
                donnee.MessageErreur = String.Format("La longueur de la zone '{0}' doit être de {1} caractères.", donnee.Nom, longueur);
                return false;
            }
            return true;
        }
        #endregion
        #region Donnée de longueur inférieure à une valeur définie
        /// <summary>
        /// La longueur de la donnée ne doit pas dépasser une certaine valeur...
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="longueur"></param>
        /// <returns></returns>
        internal static bool ValideLongueurMax(DonneeString donnee, int longueur)
        {
            // A length equal to the limit passes: with limit 3, "abc" passes and "abcd" fails.
            if (donnee.Valeur.Length > longueur)
            {
                donnee.MessageErreur = String.Format("La longueur de la zone '{0}' ne doit pas dépasser {1} caractères.", donnee.Nom, longueur);
                return false;
            }
            return true;
        }
        #endregion
        #region Donnée de longueur supérieure à une valeur définie
        /// <summary>
        /// La longueur de la donnée doit dépasser une certaine valeur...
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="longueur"></param>
        /// <returns></returns>
        internal static bool ValideLongueurMin(DonneeString donnee, int longueur)
        {
            if (donnee.Valeur.Length < longueur)
            {
                // A minimum of 1 means the zone must not be empty, so the message says so. With
                // minimum 3, "ab" fails and "abc" passes.
                if (longueur == 1)
                    donnee.MessageErreur = String.Format("La zone '{0}' ne doit pas être vide.", donnee.Nom);
                else
                    donnee.MessageErreur = String.Format("La longueur de la zone '{0}' doit être supérieure à {1} caractères.", donnee.Nom, longueur);
                return false;
            }
            return true;
        }
        #endregion
        #region Donnée de longueur entre deux valeurs définies
        /// <summary>
        /// La longueur de la donnée doit être entre deux  certaines valeurs...
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="longueurMin"></param>
        /// <param name="longueurMax"></param>
        /// <returns></returns>
        internal static bool ValideLongueurMinMax(DonneeString donnee, int longueurMin, int longueurMax)
        {
            // The minimum is checked first. A value that is too short gets only the minimum
            // message.
            return (ValideLongueurMin(donnee, longueurMin) && ValideLongueurMax(donnee, longueurMax));
        }
        #endregion
        #region Donnée de longueur égale à une valeur définie
        /// <summary>
        /// La longueur de la donnée doit être égale à une certaine valeur...
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="longueur"></param>
        /// <returns></returns>
        internal static bool ValideLongueurEgale(DonneeString donnee, int longueur)
        {
            // Same test as ValideLongueur with its own message. DonneeString uses ValideLongueur.
            if (donnee.Valeur.Length != longueur)
            {
                donnee.MessageErreur = String.Format("La longueur de la zone '{0}' ne doit être de {1} caractères.", donnee.Nom, longueur);
                return false;
            }
            return true;
        }
        #endregion


        #region Contraintes dates
        /// <summary>
        /// Vérifie que la valeur est supérieur ou égale à la date du 31/05/99.
        /// </summary>
        /// <param name="nom"></param>
        /// <param name="value"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        internal static bool Valide_Base2380Date(string nom, DateTime value, ref string message)
        {
            // The comparison includes the time of day, and 31 May 1999 at midnight passes. The
            // message goes back through ref, not MessageErreur.
            if (value < new DateTime(1999, 05, 31))
            {
                message = "La date doit être supérieure ou égale au 31-05-1999.";
                return false;
            }
            return true;
        }
        #endregion


        #region Contraintes montants
        /// <summary>
        /// Validation générique du nb stricte de chiffres pour 
        /// un montant de base
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="nbChiffres"></param>
        /// <returns></returns>
        internal static bool ValideNbChiffres(DonneeDecimal donnee, int nbChiffres)
        {
            // Counts characters of the current-culture string: 1234.56 gives "1234.56", which is 7
            // characters minus the separator, so 6 digits. A minus sign is counted as a digit.
            string decimalCultureInfo = donnee.ValeurAsString;

            int nbChiffresEnCours = decimalCultureInfo.Length;
            if (decimalCultureInfo.Contains(".") || decimalCultureInfo.Contains(","))
                nbChiffresEnCours--;

            if (nbChiffresEnCours > nbChiffres)
            {
                donnee.MessageErreur = String.Format("Le nombre de chiffres de la zone '{0}' ne doit pas dépasser {1}.", donnee.Nom, nbChiffres);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Validation générique du nb de décimales pour 
        /// un montant de base
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="nbDecimales"></param>
        /// <returns></returns>
        internal static bool ValideNbDecimales(DonneeDecimal donnee, int nbDecimales)
        {
            string decimalCultureInfo = donnee.ValeurAsString;

            int nbChiffresEnCours = 0;
            // Trailing zeros count because decimal keeps its scale: 12.500m gives 3 decimals. A
            // value with no separator gives 0.
            int separateur = decimalCultureInfo.IndexOfAny(new char[] { '.', ',' });
            if (separateur >= 0)
                nbChiffresEnCours = decimalCultureInfo.Length - separateur - 1;

            if (nbChiffresEnCours > nbDecimales)
            {
                donnee.MessageErreur = String.Format("Le nombre de décimales de la zone '{0}' ne doit pas dépasser {1}.", donnee.Nom, nbDecimales);
                return false;
            }

            return true;
        }
        #endregion
    }
}
