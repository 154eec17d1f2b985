/*
 * Describes a COPLAT line made of the 3-character record code and a single 252-character
 * alphanumeric address field, 255 characters in all. FR3Emetteur gives it a fixed record code, an
 * optional status and a preset address.
 */
using System;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class Intervenant3 : EnregBase, IIntervenant3
    {
        #region Implementation of IIntervenant3

        [AttributeChampsLigneCOPLAT]
        public virtual String AdresseMelIntervenant
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant3_AdresseMelIntervenant].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant3_AdresseMelIntervenant].Valeur = value; }
        }

        #endregion

        public Intervenant3(Donnees.DUCSContexte contexte, String codeEnregistrement, TypeStatutEnregPropriete Statut)
            : base(contexte, codeEnregistrement, Statut)
        {
            AjoutePropriete(EnregDUCSCst.Intervenant3_AdresseMelIntervenant, 252, TypeFormatageChamp.Formatage_Alpha);
        }
    }

    public class FR3Emetteur : Intervenant3
    {
        public FR3Emetteur(Donnees.DUCSContexte contexte)
            : base(contexte, Main.DUCSCst.CodeEnrEmetteur3, TypeStatutEnregPropriete.Statut_Facultatif)
        {
            // Presetting the address makes EnregEstVide return false whenever that value is
            // non-empty, so Sauve writes this optional line; Initialise would overwrite it from a
            // read line.
            ListeProprietes[EnregDUCSCst.Intervenant3_AdresseMelIntervenant].Valeur = Main.DUCSCst.FR3_AdresseMelIntervenant;
        }
    }
}
