/*
 * Builds the declaration header record of the output file as one fixed-width line: the record code
 * followed by 23 fields. The constructor registers each field's key, width and alpha or numeric
 * formatting with the base record, then fills default values from the clock and from constants
 * chosen by the context's message kind. Most properties read and write the base record's
 * ListeProprietes entry for their EnregDUCSCst key, while IdMessage, StatutUNSMCopaym,
 * NoVersionCopaym, TypeDeclaration and TypeReponse return constants or a derived value. AsString
 * joins the fields in a fixed order, passing each key with a width that matches its registration,
 * so the constructor's list and AsString's list must change together.
 */
using System;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Déclaration (DEB)
    /// Message d'emission du fichier COPAYM
    /// </summary>
    public class DEBDeclaration : EnregBase
    {
        #region Champs d'enregistrement

        /// <summary>
        /// Id de l'émetteur
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string IdEmetteur
        {
            // Stored fields keep their value in the Valeur of the ListeProprietes entry indexed by
            // their EnregDUCSCst key cast to byte, which is why the constructor registers every
            // key with AjoutePropriete before it assigns any value.
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_IdEmetteur].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_IdEmetteur].Valeur; }
        }

        /// <summary>
        /// Qualifiant de l'émetteur
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifIdEmetteur
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_QualifIdEmetteur].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_QualifIdEmetteur].Valeur; }
        }

        /// <summary>
        /// Id du recepteur
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string IdRecepteur
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_IdRecepteur].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_IdRecepteur].Valeur; }
        }

        /// <summary>
        /// Qualifiant du recepteur
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifIdRecepteur
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_QualifIdRecepteur].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_QualifIdRecepteur].Valeur; }
        }

        /// <summary>
        /// Date de préparation
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string DatePreparation
        {
            // Holds text, not a date. The constructor fills it with the "yyyyMMdd" pattern, which
            // gives exactly eight characters and fits the width of 8 given at registration.
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_DatePreparation].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_DatePreparation].Valeur; }
        }

        /// <summary>
        /// Heure de preparation
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string HeurePreparation
        {
            // Filled by the constructor with the "HHmm" pattern, which gives four characters on a
            // 24-hour clock and matches the registered width of 4.
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_HeurePreparation].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_HeurePreparation].Valeur; }
        }

        /// <summary>
        /// Indicateur d'essais
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string IndicateurEssai
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_IndicateurEssai].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_IndicateurEssai].Valeur; }
        }

        /// <summary>
        /// Identification du message
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string IdMessage
        {
            // Read-only: the value is always the constant. The Declaration_IdMessage entry
            // registered by the constructor is used only as the key that AsString passes along
            // with this constant.
            get { return DUCSCst.DEB_IdentificationMessage; }
        }

        /// <summary>
        /// Statut UNSM Coplaym
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string StatutUNSMCopaym
        {
            get { return DUCSCst.DEB_StatutUNSMCopaym; }
        }

        /// <summary>
        /// Numero de version Copaym
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string NoVersionCopaym
        {
            get { return DUCSCst.DEB_NumeroVersionCopaym; }
        }

        /// <summary>
        /// Type de declaration
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string TypeDeclaration
        {
            // The value is derived from the context's message kind instead of being stored, and
            // the property has no setter.
            get
            {
                string typeDeclaration = string.Empty;
               // Contexte is cast to DUCSContexte. This matches the constructor, which only
               // accepts a DUCSContexte. For example, a context whose Message is Urssaf yields
               // TypeDeclaration_COPLAT_URSSAF.
               switch (((DUCSContexte)Contexte).Message)
               {
                    case MessageDUCS_Cahier.Assedic:
                        typeDeclaration = DUCSCst.TypeDeclaration_COPLAT_ASSEDIC;
                       break;
                   case MessageDUCS_Cahier.Retraite:
                       typeDeclaration = DUCSCst.TypeDeclaration_COPLAT_IRC;
                       break;
                    case MessageDUCS_Cahier.Urssaf:
                        typeDeclaration = DUCSCst.TypeDeclaration_COPLAT_URSSAF;
                       break;
                   // Any other message kind falls back to whatever the base record holds in the
                   // Declaration_TypeDeclaration entry, because nothing in this class assigns it.
                   default:
                       typeDeclaration = ListeProprietes[(byte)EnregDUCSCst.Declaration_TypeDeclaration].Valeur;
                       break;
               }
                return typeDeclaration;
            }
        }


        /// <summary>
        /// Reference de declaration de l'emetteur
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string ReferenceDeclaration
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_ReferenceDeclaration].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_ReferenceDeclaration].Valeur; }
        }

        /// <summary>
        /// Type réponse demandé par l'émetteur
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string TypeReponse
        {
            // Always three spaces. This fills the registered width of 3 with blanks for every
            // message kind.
            get { return "   "; }
        }

        /// <summary>
        /// Type de bordereau
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string TypeBordereau
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_TypeBordereau].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_TypeBordereau].Valeur; }
        }

        /// <summary>
        /// Numero de version Coplat
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string NoVersionCOPLAT
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_NoVersionCOPLAT].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_NoVersionCOPLAT].Valeur; }
        }

        /// <summary>
        /// Numero d'edition Coplat
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string NoEditionCOPLAT
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_NoEditionCOPLAT].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_NoEditionCOPLAT].Valeur; }
        }

        /// <summary>
        /// Reference commune d'échange
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string ReferenceCommuneEchange
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_ReferenceCommuneEchange].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_ReferenceCommuneEchange].Valeur; }
        }

        
        /// <summary>
        /// Nom du logiciel de generation
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string NomLogicielGeneration
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_NomLogicielGeneration].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_NomLogicielGeneration].Valeur; }
        }

        /// <summary>
        /// Editeur du logiciel
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string EditeurLogiciel
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_EditeurLogiciel].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_EditeurLogiciel].Valeur; }
        }

        /// <summary>
        /// Version du logiciel
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string VersionLogiciel
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_VersionLogiciel].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_VersionLogiciel].Valeur; }
        }

        /// <summary>
        /// Indicateur DUCS Regulation
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string IndicateurDUCSRegul
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_IndicateurDUCSRegul].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_IndicateurDUCSRegul].Valeur; }
        }

        /// <summary>
        /// Numero d'ordre (pour identifier la nature du fichier)
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string NumeroOrdre
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_NumeroOrdre].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_NumeroOrdre].Valeur; }
        }

        /// <summary>
        /// espace blanc
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Remplissage1
        {
            set { ListeProprietes[(byte)EnregDUCSCst.Declaration_Filler1].Valeur = value; }
            get { return ListeProprietes[(byte)EnregDUCSCst.Declaration_Filler1].Valeur; }
        }
        #endregion

        #region méthodes

        /// <summary>
        /// Retourne l'ensemble des informations de l'enregistrement 
        /// sous forme de chaine formatée pour le fichier DUCS
        /// </summary>
        /// <returns></returns>
        public override string AsString()
        {
            // Fields are joined in the order the constructor registered them. The widths passed
            // here add up to 252 characters after CodeEnrDeclaration. The last entry formats the
            // base member Filler under the Declaration_Filler1 key.
            string enregAsString =
                CodeEnregistrement +
                FormatProprieteAsString(EnregDUCSCst.Declaration_IdEmetteur, IdEmetteur, 35) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_QualifIdEmetteur, QualifIdEmetteur, 4) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_IdRecepteur, IdRecepteur, 35) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_QualifIdRecepteur, QualifIdRecepteur, 4) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_DatePreparation, DatePreparation, 8) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_HeurePreparation, HeurePreparation, 4) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_IndicateurEssai, IndicateurEssai, 1) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_IdMessage, IdMessage, 6) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_StatutUNSMCopaym, StatutUNSMCopaym, 3) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_NoVersionCopaym, NoVersionCopaym, 3) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_TypeDeclaration, TypeDeclaration, 3) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_ReferenceDeclaration, ReferenceDeclaration, 35) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_TypeReponse, TypeReponse, 3) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_TypeBordereau, TypeBordereau, 3) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_NoVersionCOPLAT, NoVersionCOPLAT, 3) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_NoEditionCOPLAT, NoEditionCOPLAT, 3) +
                FormatProprieteAsString(EnregDUCSCst.Declaration_ReferenceCommuneEchange, ReferenceCommuneEchange, 14)+
                FormatProprieteAsString(EnregDUCSCst.Declaration_NomLogicielGeneration, NomLogicielGeneration, 20)+
                FormatProprieteAsString(EnregDUCSCst.Declaration_EditeurLogiciel, EditeurLogiciel, 20)+
                FormatProprieteAsString(EnregDUCSCst.Declaration_VersionLogiciel, VersionLogiciel, 10)+
                FormatProprieteAsString(EnregDUCSCst.Declaration_IndicateurDUCSRegul, IndicateurDUCSRegul, 3)+
                FormatProprieteAsString(EnregDUCSCst.Declaration_NumeroOrdre, NumeroOrdre, 1)+
                FormatProprieteAsString(EnregDUCSCst.Declaration_Filler1, Filler,31);

            return enregAsString;
        }
        #endregion

        #region constructeurs

        /// <summary>
        /// The base receives the declaration record code, and the record is marked as mandatory in
        /// the generated file.
        /// </summary>
        public DEBDeclaration(DUCSContexte contexte) :
            base(contexte, DUCSCst.CodeEnrDeclaration, TypeStatutEnregPropriete.Statut_Obligatoire)
        {
            // The registration order here mirrors the field order in AsString. Each width must
            // match the width that AsString passes for the same key, or the fixed-width columns
            // would disagree.
            AjoutePropriete(EnregDUCSCst.Declaration_IdEmetteur, 35, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_QualifIdEmetteur,4, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_IdRecepteur,  35, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_QualifIdRecepteur, 4, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_DatePreparation, 8, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_HeurePreparation, 4, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_IndicateurEssai, 1, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_IdMessage, 6, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_StatutUNSMCopaym, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_NoVersionCopaym, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_TypeDeclaration, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_ReferenceDeclaration, 35, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_TypeReponse, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_TypeBordereau, 3, TypeFormatageChamp.Formatage_Alpha);
            // Only NoVersionCOPLAT, NoEditionCOPLAT and NumeroOrdre use numeric formatting. Every
            // other field is alphanumeric.
            AjoutePropriete(EnregDUCSCst.Declaration_NoVersionCOPLAT, 3, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Declaration_NoEditionCOPLAT, 3, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Declaration_ReferenceCommuneEchange, 14, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_NomLogicielGeneration, 20, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_EditeurLogiciel, 20, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_VersionLogiciel, 10, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_IndicateurDUCSRegul, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Declaration_NumeroOrdre, 1, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Declaration_Filler1, 31, TypeFormatageChamp.Formatage_Alpha);

            // Init champs
            DateTime maintenant = DateTime.Now;
            // The date and the time both come from the single DateTime.Now read above, so the two
            // fields describe the same instant, even around midnight.
            DatePreparation = maintenant.ToString("yyyyMMdd");
            HeurePreparation = maintenant.ToString("HHmm");
            // Version and edition numbers come from constants. They are set after their numeric
            // registration above.
            NoVersionCOPLAT = DUCSCst.DEB_NumeroVersionCoplat;
            NoEditionCOPLAT = DUCSCst.DEB_NumeroEditionCoplat;
            // This fixed reference is 12 characters, well within the 35 allowed for the field.
            ReferenceDeclaration = "Logiciel Paie";
            // Only the Assedic message gets its own emitter id. Retraite, Urssaf and any other
            // kind share DEB_IdEmetteur.
            if (contexte.Message == MessageDUCS_Cahier.Assedic)
            {
                IdEmetteur = DUCSCst.DEB_IdEmetteurAssedic;
            }
            else
            {
                IdEmetteur = DUCSCst.DEB_IdEmetteur;
            }
            // This switch has no default branch. A message kind other than the three listed leaves
            // QualifIdEmetteur at whatever the base record holds.
            switch (contexte.Message)
            {
                case MessageDUCS_Cahier.Assedic:
                    QualifIdEmetteur = DUCSCst.DEB_QualifiantIdEmetteurAssedic;
                    break;
                case MessageDUCS_Cahier.Retraite:
                    QualifIdEmetteur = DUCSCst.DEB_QualifiantIdEmetteurAgircArco;
                    break;
                case MessageDUCS_Cahier.Urssaf:
                    QualifIdEmetteur = DUCSCst.DEB_QualifiantIdEmetteurUrssaf;
                    break;
            }
            // For each message kind, the receiver qualifier is given the same constant as the
            // emitter qualifier set just above. Other kinds are again left untouched.
            switch (contexte.Message)
            {
                case MessageDUCS_Cahier.Assedic:
                    QualifIdRecepteur = DUCSCst.DEB_QualifiantIdEmetteurAssedic;
                    break;
                case MessageDUCS_Cahier.Retraite:
                    QualifIdRecepteur = DUCSCst.DEB_QualifiantIdEmetteurAgircArco;
                    break;
                case MessageDUCS_Cahier.Urssaf:
                    QualifIdRecepteur = DUCSCst.DEB_QualifiantIdEmetteurUrssaf;
                    break;
            }
            // The common exchange reference is the same constant for every message kind.
            ReferenceCommuneEchange = DUCSCst.DEB_ReferenceCommuneEchange;
        }
        #endregion
    }
}
