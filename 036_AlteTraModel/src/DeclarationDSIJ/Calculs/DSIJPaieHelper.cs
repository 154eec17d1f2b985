using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSIJ.Calculs
{
    /// <summary>
    /// Outils de calcul de la DSIJ : formulaire d'un arrêt, cumuls des bulletins (paie ou paie
    /// externe), paramètres par classe.
    /// </summary>
    public static class DSIJPaieHelper
    {
        /// <summary>
        /// Cumuls d'une donnée DSIJ importés d'une paie externe, par bulletin.
        /// </summary>
        [Serializable]
        public class ListeBulletinsCumulsDSIJExternes : Dictionary<KeyBulletin, decimal>
        {
            /// <summary>
            /// Somme des cumuls des bulletins qui finissent dans la période ; null quand aucun.
            /// </summary>
            public decimal? GetSomme(UbiDate debut, UbiDate fin)
            {
                decimal? somme = null;
                foreach (KeyValuePair<KeyBulletin, decimal> item in this)
                {
                    if (PaieOutils.CompareNullableProperty(item.Key.DateFin, debut) >= 0
                        && PaieOutils.CompareNullableProperty(item.Key.DateFin, fin) <= 0)
                    {
                        somme = (somme ?? 0m) + item.Value;
                    }
                }
                return somme;
            }
        }

        /// <summary>
        /// Le formulaire de l'attestation suit le type d'arrêt.
        /// </summary>
        public static TypeFormulaireDSIJ GetFormulaireFromArret(TypeArretDSIJ typeArret)
        {
            switch (typeArret)
            {
                case TypeArretDSIJ.AccidentTravail:
                case TypeArretDSIJ.MaladieProfessionnelle:
                    return TypeFormulaireDSIJ.AT;
                case TypeArretDSIJ.InterruptionSuperieure6Mois:
                    return TypeFormulaireDSIJ.InterruptionSup6Mois;
                default:
                    return TypeFormulaireDSIJ.Maladie;
            }
        }

        /// <summary>
        /// Paramètres propres à la classe du cahier (clé : nom de la classe) ; null quand il n'y en a pas.
        /// </summary>
        internal static Hashtable GetParametresClasseDSIJ(Hashtable parametres, object classe)
        {
            if (parametres == null || classe == null)
                return null;
            return parametres[classe.GetType().Name] as Hashtable;
        }

        /// <summary>
        /// Retrouve le calcul DSIJ du code et relit les cumuls externes des bulletins pour ce code.
        /// Sans code, il n'y a ni calcul ni cumul.
        /// </summary>
        internal static void RemplitElements(IPaieMainManager mainManager, ListeBulletins listeBulletins, ListeBulletinsCumulsDSIJExternes listeExternes, out ICalculDSIJ calcul, string code)
        {
            listeExternes.Clear();
            calcul = null;
            if (string.IsNullOrEmpty(code))
                return;

            calcul = mainManager.DeclarationDSIJManager.GetCalculDSIJBySK(code);
            foreach (KeyValuePair<KeyBulletin, IBulletin> bulletin in listeBulletins)
            {
                IBulletinCumulDSIJExterne cumul = mainManager.LienPaieExterneManager.GetBulletinCumulDSIJExterneBySK(bulletin.Value.InstanceId, code);
                if (cumul != null && cumul.ValeurStockee != null)
                {
                    listeExternes[bulletin.Key] = Convert.ToDecimal(cumul.ValeurStockee);
                }
            }
        }

        /// <summary>
        /// Valeur d'une donnée DSIJ sur la période : les cumuls externes priment sur le calcul de
        /// la paie ; null quand ni l'un ni l'autre n'existe.
        /// </summary>
        internal static object GetBulletinCumulsDSIJ_Paie(ListeBulletinsCumulsDSIJExternes listeExternes, ICalculDSIJ calcul, ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            decimal? valeur = listeExternes.GetSomme(debut, fin);
            if (valeur == null && calcul != null)
            {
                valeur = calcul.CalculeValeur(salarie, salariePoste, debut, fin, null, null, null, null, null);
            }
            return valeur;
        }

        /// <summary>
        /// Cotisations d'une période : parts hors CSG et CSG, seulement quand un brut est perdu.
        /// </summary>
        internal static object CalculeCotisations(object cotisationsHorsCSG, object cotisationsCSG, object brut)
        {
            if (brut == null)
                return null;
            if (cotisationsHorsCSG == null && cotisationsCSG == null)
                return null;
            return ((decimal?)cotisationsHorsCSG ?? 0m) + ((decimal?)cotisationsCSG ?? 0m);
        }
    }
}
