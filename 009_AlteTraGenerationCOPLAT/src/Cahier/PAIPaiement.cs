using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// objet de la couche métier de l'enregistrement Paiement PAI décrit dans le contrat COPLAT.
    /// </summary>
    public class PAIPaiement : EnregBase, IPAIPaiement
    {

        /// <summary>
        /// Mode de paiment : 20 pour chèque coffre, 30 pour virement, Z10 pour télérèglement
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string ModePaiement
        {
            // ModePaiement expects one of the DUCSCst.PAI_MODEPAIEMENT_* codes: "20", "30", "31"
            // or "Z10". The field is 3 wide, so "Z10" fills it exactly.
            get { return ListeProprietes[EnregDUCSCst.Paiement_ModePaiement].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_ModePaiement].Valeur = value; }
        }

        /// <summary>
        /// Attribut Linge du compte bancaire, dans la constante finale "BF" ou "OR" selon le mode de paiement
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifiantCompteBancaire
        {
            // The value depends on the mode. PAI_QualifiantCpteBancaireChqVir ("BF") is used for
            // cheque or transfer, and PAI_QualifiantCpteBancaireTeleRegt ("OR") for télérèglement.
            get { return ListeProprietes[EnregDUCSCst.Paiement_QualifiantCompteBancaire].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_QualifiantCompteBancaire].Valeur = value; }
        }

        /// <summary>
        /// Valeur du numéro du compte dans la banque associée au compte bancaire du déclarant.
        /// <remarks>numéro de compte + clé RIB associée au compte de banque</remarks>
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string RIBNumeroCompteCle
        {
            // The account number and RIB key go together in this one 35-character field.
            get { return ListeProprietes[EnregDUCSCst.Paiement_RIBNumeroCompteCle].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_RIBNumeroCompteCle].Valeur = value; }
        }

        /// <summary>
        /// valeur du  code banque du compte associé au compte bancaire du déclarant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string CodeBanque
        {
            // This field holds the bank code only. The branch code goes in CodeGuichet.
            get { return ListeProprietes[EnregDUCSCst.Paiement_CodeBanque].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_CodeBanque].Valeur = value; }
        }

        /// <summary>
        /// Attribut litéral pour les codes banques, dans notre cas " 25 " code français
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifiantCodesBanques
        {
            // Use DUCSCst.PAI_QualifiantCodesBanquesEtGuichet ("25"). The same value also
            // qualifies the branch code.
            get { return ListeProprietes[EnregDUCSCst.Paiement_QualifiantCodesBanques].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_QualifiantCodesBanques].Valeur = value; }
        }

        /// <summary>
        /// Attribut de l'agence de maintenance associée au code banque du compte associé au compte bancaire du déclarant, dans notre cas " 108 " code français
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string AgenceMaintenanceCodesBanques
        {
            // Use DUCSCst.PAI_AgenceMaintenantceCodesBanquesEtGuichet ("108"). The branch code
            // uses the same value.
            get { return ListeProprietes[EnregDUCSCst.Paiement_AgenceMaintenanceCodesBanques].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_AgenceMaintenanceCodesBanques].Valeur = value; }
        }

        /// <summary>
        /// Valeur du  code guichet du compte associé au compte bancaire du déclarant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string CodeGuichet
        {
            // This field holds the branch code only, up to 17 characters.
            get { return ListeProprietes[EnregDUCSCst.Paiement_CodeGuichet].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_CodeGuichet].Valeur = value; }
        }

        /// <summary>
        ///  Attribut litéral pour les codes guichets, dans notre cas " 25 " code français
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifiantCodesGuichet
        {
            // This qualifier takes the same "25" as QualifiantCodesBanques.
            get { return ListeProprietes[EnregDUCSCst.Paiement_QualifiantCodesGuichet].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_QualifiantCodesGuichet].Valeur = value; }
        }

        /// <summary>
        ///  Attribut de l'agence de maintenance associée au code guichet du compte associé au compte bancaire du déclarant, dans notre cas " 108 " code français
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string AgenceMaintenanceCodesGuichets
        {
            // This agency code takes the same "108" as AgenceMaintenanceCodesBanques.
            get { return ListeProprietes[EnregDUCSCst.Paiement_AgenceMaintenanceCodesGuichets].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_AgenceMaintenanceCodesGuichets].Valeur = value; }
        }

        /// <summary>
        /// Attribut du montant du paiement en séparé par un " . " ou une " , ", décalé à gauche de l'entité monétaire et complété par des " 0 "
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Montant
        {
            // The value is stored as text and formatted by the numeric formatting of the base
            // record, so it must not be longer than 18 characters.
            get { return ListeProprietes[EnregDUCSCst.Paiement_Montant].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_Montant].Valeur = value; }
        }

        /// <summary>
        /// code de la devise du montant ("EUR" en dur dans la déclaration COPLAT)
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string CodeDevise
        {
            // Use DUCSCst.PAI_CodeDevise ("EUR"). The field is 3 wide.
            get { return ListeProprietes[EnregDUCSCst.Paiement_CodeDevise].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_CodeDevise].Valeur = value; }
        }

        /// <summary>
        /// Attribut de la référence du type de compte bancaire, sous forme d'une constante " PQ " dans les différents DUCS (fonctionnel)
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string TypeReference
        {
            // Use DUCSCst.PAI_TypeReference ("PQ"), or PAI_TypeReferenceTeleRegt ("CR") when the
            // reference is the URSSAF account number.
            get { return ListeProprietes[EnregDUCSCst.Paiement_TypeReference].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_TypeReference].Valeur = value; }
        }

        /// <summary>
        /// Attribut de la référence de rapprochement du paiement avec les montants récapitulatifs, sous forme d'une constante et pour URSSAF le numéro de compte
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string ReferenceRapprochement
        {
            // This field is 35 wide. For URSSAF télérèglement it carries the company's URSSAF
            // account number.
            get { return ListeProprietes[EnregDUCSCst.Paiement_ReferenceRapprochement].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_ReferenceRapprochement].Valeur = value; }
        }

        /// <summary>
        /// Attribut de la référence du type de date de paiement, sous forme d'une constante " 138 " date de paiement
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string TypeDateAssocieePaiement
        {
            // Use DUCSCst.PAI_TypeDateAssocieeAuPaiementDatePaiement ("138"), which marks the date
            // as the payment date.
            get { return ListeProprietes[EnregDUCSCst.Paiement_TypeDateAssocieePaiement].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_TypeDateAssocieePaiement].Valeur = value; }
        }

        /// <summary>
        /// date du paiement, dans notre cas date actuelle qui sera formatée avant envoi
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string DateAssocieePaiement
        {
            // The value is kept as text. It must already be in the AAAAMMJJ form announced by
            // QualifiantFormatDate.
            get { return ListeProprietes[EnregDUCSCst.Paiement_DateAssocieePaiement].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_DateAssocieePaiement].Valeur = value; }
        }

        /// <summary>
        /// Non utilisé dans notre cas
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string TitulaireComptePayeur
        {
            // Nothing fills this field here. It is still declared with a width of 27, so it takes
            // up its place in the record.
            get { return ListeProprietes[EnregDUCSCst.Paiement_TitulaireComptePayeur].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_TitulaireComptePayeur].Valeur = value; }
        }

        /// <summary>
        /// Attribut de qualifiant du format de la date du paiement, sous forme d'une constante " 102 " date au format AAAA MM JJ souhaité
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifiantFormatDate
        {
            // Use DUCSCst.PAI_QualifiantFormatDatePeriode ("102") here. The value must agree with
            // the form of DateAssocieePaiement.
            get { return ListeProprietes[EnregDUCSCst.Paiement_QualifiantFormatDate].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_QualifiantFormatDate].Valeur = value; }
        }

        /// <summary>
        /// This filler has no summary but is declared as a record field like the others. It keeps
        /// the 71 characters of padding at the end of the record.
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Remplissage1
        {
            // This reads the last field declared, Paiement_Filler1.
            get { return ListeProprietes[EnregDUCSCst.Paiement_Filler1].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Paiement_Filler1].Valeur = value; }
        }
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="contexte">Contexte MACF.</param>
        public PAIPaiement(AlteTra.GenerationCOPLAT.Donnees.DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnregPaiement, TypeStatutEnregPropriete.Statut_Conditionnel)
        {
            // Each call adds one fixed-width field to the PAI record, and the getters and setters
            // above read them back by the integer value of their EnregDUCSCst key. Keep this call
            // order in step with those key values, or a property would read or write a
            // neighbouring field.
            AjoutePropriete(EnregDUCSCst.Paiement_ModePaiement, 3, TypeFormatageChamp.Formatage_Alpha);
            // This qualifier holds "BF" or "OR" depending on ModePaiement, so it must be filled
            // consistently with that field.
            AjoutePropriete(EnregDUCSCst.Paiement_QualifiantCompteBancaire, 3, TypeFormatageChamp.Formatage_Alpha);
            // This field is 35 characters wide and holds the account number together with its RIB
            // key. The bank and branch codes are stored separately in the fields that follow.
            AjoutePropriete(EnregDUCSCst.Paiement_RIBNumeroCompteCle, 35, TypeFormatageChamp.Formatage_Alpha);
            // The bank code is 11 characters wide and is paired with the "25" and "108" qualifiers
            // in the next two fields.
            AjoutePropriete(EnregDUCSCst.Paiement_CodeBanque, 11, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Paiement_QualifiantCodesBanques, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Paiement_AgenceMaintenanceCodesBanques, 3, TypeFormatageChamp.Formatage_Alpha);
            // The branch code is 17 characters wide, which is wider than the bank code, and is
            // paired with its own "25" and "108" qualifiers.
            AjoutePropriete(EnregDUCSCst.Paiement_CodeGuichet, 17, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Paiement_QualifiantCodesGuichet, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Paiement_AgenceMaintenanceCodesGuichets, 3, TypeFormatageChamp.Formatage_Alpha);
            // This is the only numeric field in the record; all the others are alphanumeric. The
            // 18 characters must hold the whole amount, including its decimal separator, as
            // described on Montant.
            AjoutePropriete(EnregDUCSCst.Paiement_Montant, 18, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Paiement_CodeDevise, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Paiement_TypeReference, 3, TypeFormatageChamp.Formatage_Alpha);
            // This field is 35 characters wide. For télérèglement it carries the URSSAF account
            // number; otherwise it carries a constant reference.
            AjoutePropriete(EnregDUCSCst.Paiement_ReferenceRapprochement, 35, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Paiement_TypeDateAssocieePaiement, 3, TypeFormatageChamp.Formatage_Alpha);
            // The width of 8 matches the "102" date format set in QualifiantFormatDate, which is
            // AAAAMMJJ, for example 20240131. A longer date string would not fit this width.
            AjoutePropriete(EnregDUCSCst.Paiement_DateAssocieePaiement, 8, TypeFormatageChamp.Formatage_Alpha);
            // This field reserves 27 characters for the account holder, even though nothing fills
            // it here.
            AjoutePropriete(EnregDUCSCst.Paiement_TitulaireComptePayeur, 27, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Paiement_QualifiantFormatDate, 3, TypeFormatageChamp.Formatage_Alpha);
            // This filler pads the record. The field widths declared here add up to 252
            // characters: 3+3+35+11+3+3+17+3+3+18+3+3+35+3+8+27+3+71. Changing any width without
            // adjusting the filler changes that total.
            AjoutePropriete(EnregDUCSCst.Paiement_Filler1, 71, TypeFormatageChamp.Formatage_Alpha);
        }

    }//class
}
