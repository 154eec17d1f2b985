/*
 * Describes a fixed-width COPLAT line holding a contact's service, telephone, fax, four references
 * and filler, each exposed as a string property over the field list built by EnregBase. The
 * constructor appends the fields in order after the 3-character record code, so each field's
 * position is the sum of the earlier lengths. MR2Destinataire reuses that layout with a fixed
 * record code and, for the Retraite message, switches the first reference on.
 */
using System;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public class Intervenant2 : EnregBase, IIntervenant2
    {
        #region Implementation of IIntervenant2

        /// <summary>
        /// Each property indexes ListeProprietes with the same constant passed to AjoutePropriete
        /// in the constructor. A value set here is padded or cut to the field length only when
        /// AsString writes the line.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public virtual String ServiceCollaborateur
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_ServiceCollaborateur].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_ServiceCollaborateur].Valeur = value; }
        }

        [AttributeChampsLigneCOPLAT]
        public virtual String NumeroTelephone
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_NumeroTelephone].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_NumeroTelephone].Valeur = value; }
        }

        [AttributeChampsLigneCOPLAT]
        public virtual String NumeroFax
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_NumeroFax].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_NumeroFax].Valeur = value; }
        }

        /// <summary>
        /// The four references start as Statut_NonUtilise, so AsString writes spaces for them
        /// whatever value is set, which keeps the line width unchanged; Initialise still fills them
        /// from a read line.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public virtual String NumeroReference1
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference1].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference1].Valeur = value; }
        }

        [AttributeChampsLigneCOPLAT]
        public virtual String NumeroReference2
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference2].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference2].Valeur = value; }
        }

        [AttributeChampsLigneCOPLAT]
        public virtual String NumeroReference3
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference3].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference3].Valeur = value; }
        }

        [AttributeChampsLigneCOPLAT]
        public virtual String NumeroReference4
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference4].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_NumeroReference4].Valeur = value; }
        }

        [AttributeChampsLigneCOPLAT]
        public String Remplissage1
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant2_Filler].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant2_Filler].Valeur = value; }
        }


        #endregion

        public Intervenant2(Donnees.DUCSContexte contexte, String codeEnregistrement, TypeStatutEnregPropriete Statut)
            : base(contexte, codeEnregistrement, Statut)
        {
            // Positions follow from AjoutePropriete: code 0–2, service 3–37, telephone 38–62, fax
            // 63–87.
            AjoutePropriete(EnregDUCSCst.Intervenant2_ServiceCollaborateur, 35, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Intervenant2_NumeroTelephone, 25, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Intervenant2_NumeroFax, 25, TypeFormatageChamp.Formatage_Alpha);

            // The references start at 88, 123, 158 and 193, each 35 characters long.
            var prop  = AjoutePropriete(EnregDUCSCst.Intervenant2_NumeroReference1, 35, TypeFormatageChamp.Formatage_Alpha);
            prop.Statut = TypeStatutEnregPropriete.Statut_NonUtilise;
            prop = AjoutePropriete(EnregDUCSCst.Intervenant2_NumeroReference2, 35, TypeFormatageChamp.Formatage_Alpha);
            prop.Statut = TypeStatutEnregPropriete.Statut_NonUtilise;
            prop = AjoutePropriete(EnregDUCSCst.Intervenant2_NumeroReference3, 35, TypeFormatageChamp.Formatage_Alpha);
            prop.Statut = TypeStatutEnregPropriete.Statut_NonUtilise;
            prop = AjoutePropriete(EnregDUCSCst.Intervenant2_NumeroReference4, 35, TypeFormatageChamp.Formatage_Alpha);
            prop.Statut = TypeStatutEnregPropriete.Statut_NonUtilise;

            // The filler starts at 228, so the whole line is 3+35+25+25+4×35+27 = 255 characters;
            // Initialise only loads a line whose length equals EnregDUCSCst.LongueurLigneCOPLAT.
            AjoutePropriete(EnregDUCSCst.Intervenant2_Filler, 27, TypeFormatageChamp.Formatage_Alpha);
        }
    }

    public class MR2Destinataire : Intervenant2
    {
        public MR2Destinataire(AlteTra.GenerationCOPLAT.Donnees.DUCSContexte contexte, TypeStatutEnregPropriete Statut)
            : base(contexte, Main.DUCSCst.CodeEnrDestinataire2, Statut)
        {
            // Only for the Retraite message is the first reference switched to Statut_Obligatoire,
            // so its value is written; the other three references stay blank.
            if (contexte.Message == AlteTra.GenerationCOPLAT.Main.MessageDUCS_Cahier.Retraite)
            {
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant2_NumeroReference1, TypeStatutEnregPropriete.Statut_Obligatoire);
            }
        }
    }
}
