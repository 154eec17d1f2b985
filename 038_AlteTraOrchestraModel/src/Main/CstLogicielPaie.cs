/*
 * Looks up brand-dependent payroll labels and phone numbers in Paie.CstDonnees.Instance.Logiciel,
 * and holds the application currently running. Every lookup takes a Seg.TypeMarque and switches on
 * it. PaieOrchestraMail uses NomLogicielPaieExternalisee to fill a text placeholder, and
 * PaieOrchestraOutils uses it to build the software info record.
 */
using Seg = AlteTra.Orchestra.Model.Administration;
using Paie = AlteTra.Model.Main;
using Ubiquis = Valdera.Kernel.Core;

namespace AlteTra.Orchestra.Model.Main
{
	/// <summary>
	/// classe des constantes modèle
	/// </summary>
	public static class CstLogicielPaie
	{
        /// <summary>
        /// Obtient ou définit l'Application en Cours.
        /// </summary>
        /// <value>L'Application en Cours.</value>
        public static Seg.TypeApplication ApplicationEnCours { get; set; }

        /// <summary>
        /// Picks the name from the isSSP flag alone: true gives the _Expert label and false gives
        /// the _PME label.
        /// </summary>
        private static string NomLogicielPaieSage(bool isSSP)
        {
            if (isSSP) return Paie.CstDonnees.Instance.Logiciel.NomLogicielPaieExternalisee_Expert;
            return Paie.CstDonnees.Instance.Logiciel.NomLogicielPaieExternalisee_PME;
        }

        /// <summary>
        /// Calls the two-argument overload with isSSP false, so it always yields the _PME label.
        /// </summary>
        public static string NomLogicielPaieExternalisee(Seg.TypeMarque marque)
        {
            return NomLogicielPaieExternalisee(marque, false);
        }

        /// <summary>
        /// Every marque, including values not listed, ends in NomLogicielPaieSage, so the result
        /// depends only on isSSP.
        /// </summary>
        public static string NomLogicielPaieExternalisee(Seg.TypeMarque marque, bool isSSP)
        {
            switch (marque)
            {
                case Seg.TypeMarque.Sage:
                    return NomLogicielPaieSage(isSSP);
                case Seg.TypeMarque.Ciel:
                default:
                    return NomLogicielPaieSage(isSSP);
            }
        }

        /// <summary>
        /// Returns TelephoneHL_PME for any marque; the default arm catches values other than the
        /// two listed.
        /// </summary>
        public static string TelephoneHL(Seg.TypeMarque marque)
        {
            switch (marque)
            {
                case Seg.TypeMarque.Sage:
                    return Paie.CstDonnees.Instance.Logiciel.TelephoneHL_PME;
                case Seg.TypeMarque.Ciel:
                default:
                    return Paie.CstDonnees.Instance.Logiciel.TelephoneHL_PME;
            }
        }

        /// <summary>
        /// Returns TelephoneCommercial_PME for any marque, including values other than the two
        /// listed.
        /// </summary>
        public static string TelephoneCommercial(Seg.TypeMarque marque)
        {
            switch (marque)
            {
                case Seg.TypeMarque.Sage:
                    return Paie.CstDonnees.Instance.Logiciel.TelephoneCommercial_PME;
                case Seg.TypeMarque.Ciel:
                default:
                    return Paie.CstDonnees.Instance.Logiciel.TelephoneCommercial_PME;
            }
        }
	}
}
