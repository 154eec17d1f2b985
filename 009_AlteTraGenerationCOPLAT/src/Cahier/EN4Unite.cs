/*
 * Describes one fixed-layout record of the declaration line, whose record code is
 * DUCSCst.CodeEnrUnite4. It holds sixteen numeric quantity fields of 15 characters, a 2-character
 * alphabetic effectives qualifier and a 10-character alphabetic filler, 252 characters in all. The
 * constructor registers every field through AjoutePropriete in EnregBase, then adjusts the fields
 * to the message in the DUCSContexte. For URSSAF messages quantities 3 to 16 are marked not used,
 * and the qualifier is filled only for Assedic messages. Each property is a thin view onto the
 * ListeProprietes entry keyed by its EnregDUCSCst constant, so values live in the shared field
 * list rather than in the object.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Enregistrement N4 Unité
    /// </summary>
    public class EN4Unite : EnregBase, IEN4Unite
    {
        #region Propriétés

        /// <summary>
        /// Quantité 1.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite1
        {
            // Reads and writes the Valeur of the field entry created in the constructor. The
            // setter stores the string as given, without trimming or padding it to the 15
            // characters registered for it.
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite1].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite1].Valeur = value; }
        }

        /// <summary>
        /// Quantité 2.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite2
        {
            // Same pattern as Quantite1. Quantities 1 and 2 are the only ones left in use when the
            // message is URSSAF.
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite2].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite2].Valeur = value; }
        }

        /// <summary>
        /// Quantité 3.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite3
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite3].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite3].Valeur = value; }
        }

        /// <summary>
        /// Quantité 4.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite4
        {
            // Quantite3 through Quantite16 are switched to Statut_NonUtilise by the constructor
            // for URSSAF messages, but their accessors still read and write the entry.
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite4].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite4].Valeur = value; }
        }

        /// <summary>
        /// Quantité 5.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite5
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite5].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite5].Valeur = value; }
        }

        /// <summary>
        /// Quantité 6.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite6
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite6].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite6].Valeur = value; }
        }

        /// <summary>
        /// Quantité 7.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite7
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite7].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite7].Valeur = value; }
        }

        /// <summary>
        /// Quantité 8.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite8
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite8].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite8].Valeur = value; }
        }

        /// <summary>
        /// Quantité 9.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite9
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite9].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite9].Valeur = value; }
        }

        /// <summary>
        /// Quantité 10.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite10
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite10].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite10].Valeur = value; }
        }

        /// <summary>
        /// Quantité 11.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite11
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite11].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite11].Valeur = value; }
        }

        /// <summary>
        /// Quantité 12.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite12
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite12].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite12].Valeur = value; }
        }

        /// <summary>
        /// Quantité 13.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite13
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite13].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite13].Valeur = value; }
        }

        /// <summary>
        /// Quantité 14.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite14
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite14].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite14].Valeur = value; }
        }

        /// <summary>
        /// Quantité 15.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite15
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite15].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite15].Valeur = value; }
        }

        /// <summary>
        /// Quantité 16.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Quantite16
        {
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_Quantite16].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Intervenant4_Quantite16].Valeur = value; }
        }

        /// <summary>
        /// Qualifiant Effectifs.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public virtual string QualifiantEffectifs
        {
            // There is no setter. The constructor fixes the value to
            // DUCSCst.EN4_QualifiantEffectif for Assedic messages and to an empty string
            // otherwise. Being virtual, a derived record can return something else.
            get { return ListeProprietes[EnregDUCSCst.Intervenant4_QualifiantEffectifs].Valeur; }
        }

        /// <summary>
        /// Remplissage
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Remplissage1
        {
            get
            {
                // The filler entry is 10 alphabetic characters. It has a setter like the
                // quantities, and the constructor leaves its value untouched.
                return ListeProprietes[EnregDUCSCst.Intervenant4_Filler1].Valeur;
            }
            set
            {
                ListeProprietes[EnregDUCSCst.Intervenant4_Filler1].Valeur = value;
            }
        }

        #endregion

        /// <summary>
        /// The statut argument goes to EnregBase together with the record code. The message in
        /// contexte then decides which quantities stay in use and what the qualifier holds.
        /// </summary>
        public EN4Unite(DUCSContexte contexte, TypeStatutEnregPropriete statut)
            : base(contexte, DUCSCst.CodeEnrUnite4, statut)
        {
            // Fields are registered in this order, each quantity with length 15 and numeric
            // formatting. Registration comes before the URSSAF and Assedic steps below, which look
            // up these same keys.
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite1, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite2, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite3, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite4, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite5, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite6, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite7, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite8, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite9, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite10, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite11, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite12, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite13, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite14, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite15, 15, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Intervenant4_Quantite16, 15, TypeFormatageChamp.Formatage_numerique);
            // The qualifier is 2 alphabetic characters; its value is assigned at the end of the
            // constructor.
            AjoutePropriete(EnregDUCSCst.Intervenant4_QualifiantEffectifs, 2, TypeFormatageChamp.Formatage_Alpha);
            // The filler is the last field registered.
            AjoutePropriete(EnregDUCSCst.Intervenant4_Filler1, 10, TypeFormatageChamp.Formatage_Alpha);

            //Cas particulier pour DUCS URSSAF : Effectifs ne sont pas utilis茅s
            if (contexte.Message == MessageDUCS_Cahier.Urssaf)
            {
                // For URSSAF only the first two quantities stay in use. Quantities 3 through 16
                // are marked Statut_NonUtilise through ChangeProprieteUtilisee, while quantities 1
                // and 2 keep the status they were registered with.
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite3, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite4, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite5, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite6, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite7, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite8, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite9, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite10, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite11, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite12, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite13, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite14, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite15, TypeStatutEnregPropriete.Statut_NonUtilise);
                ChangeProprieteUtilisee(EnregDUCSCst.Intervenant4_Quantite16, TypeStatutEnregPropriete.Statut_NonUtilise);
            }

            // This check reads the message through the base's Contexte property cast back to
            // DUCSContexte, not through the contexte parameter. It is independent of the URSSAF
            // branch above, so a message that is neither URSSAF nor Assedic keeps all sixteen
            // quantities and gets an empty qualifier.
            if (((DUCSContexte)Contexte).Message == MessageDUCS_Cahier.Assedic)
            {
                ListeProprietes[EnregDUCSCst.Intervenant4_QualifiantEffectifs].Valeur = DUCSCst.EN4_QualifiantEffectif;
            }
            else
            {
                // Any other message sets the qualifier explicitly to string.Empty, so the field
                // never keeps whatever registration left in it.
                ListeProprietes[EnregDUCSCst.Intervenant4_QualifiantEffectifs].Valeur = string.Empty;
            }

        }

    }
}
