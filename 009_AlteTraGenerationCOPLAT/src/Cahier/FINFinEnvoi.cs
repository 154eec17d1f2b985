/*
 * Models the FIN end-of-transmission record, which is always mandatory. It holds an 8-character
 * numeric total-declaration count followed by a 244-character alpha filler. Both fields are
 * exposed as tagged string properties that read and write entries in the base property list.
 */
using System;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class FINFinEnvoi : EnregBase
    {
        /// <summary>
        /// The count is held as text, for example "1" when a single declaration is written per
        /// file.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public String NombreTotalDeclaration
        {
            get { return this.ListeProprietes[EnregDUCSCst.FinEnvoi_NombreTotalDeclaration].Valeur; }
            set { this.ListeProprietes[EnregDUCSCst.FinEnvoi_NombreTotalDeclaration].Valeur = value; }
        }

        [AttributeChampsLigneCOPLAT]
        public String Remplissage1
        {
            get { return this.ListeProprietes[EnregDUCSCst.FinEnvoi_Filler1].Valeur; }
            set { this.ListeProprietes[EnregDUCSCst.FinEnvoi_Filler1].Valeur = value; }
        }

        public FINFinEnvoi(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnrFinEnvoi, TypeStatutEnregPropriete.Statut_Obligatoire)
        {
            AjoutePropriete(EnregDUCSCst.FinEnvoi_NombreTotalDeclaration, 8, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.FinEnvoi_Filler1, 244, TypeFormatageChamp.Formatage_Alpha);
        }
    }
}
