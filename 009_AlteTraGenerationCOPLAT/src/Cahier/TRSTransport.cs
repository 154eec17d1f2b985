/*
 * Builds transport records of the declaration line. Each holds a 25-character location identifier,
 * then three groups of an 8-character rate, an 18-character numeric amount and a 3-character sign
 * qualifier, then a 140-character filler, 252 characters in all. Both constructors register the
 * fields through _initPropriete and mark the record Statut_Obligatoire; TATTransport reuses the
 * layout under its own record code. AddMontant and AddMontant2 accumulate another record's amount
 * 1 or 2 into this one, rewriting the amount and its qualifier together so the sign stays
 * consistent. Amounts are stored as strings and turned into decimals only for the sums and sign
 * checks.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Description r閏apitulative de TransportTranslateur.
    /// </summary>
    public class TRSTransport : EnregBase, ITRSTransport
    {
        #region Propri辿t辿s

        /// <summary>
        /// Identification lieu
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string IdentificationLieu
        {
            // Each property reads or writes the Valeur of the ListeProprietes entry under its
            // EnregDUCSCst key, and each setter stores the string as given.
            get { return ListeProprietes[EnregDUCSCst.Transport_IdentificationLieu].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_IdentificationLieu].Valeur = value; }
        }

        /// <summary>
        /// Taux
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Taux1
        {
            get { return ListeProprietes[EnregDUCSCst.Transport_Taux1].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_Taux1].Valeur = value; }
        }

        /// <summary>
        /// Montant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Montant1
        {
            // Setting Montant1 directly does not update QualifiantMontant1. Only AddMontant and
            // _initPropriete keep that qualifier in step with the sign.
            get { return ListeProprietes[EnregDUCSCst.Transport_Montant1].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_Montant1].Valeur = value; }
        }

        /// <summary>
        /// Qualifiant Montant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifiantMontant1
        {
            get { return ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant1].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant1].Valeur = value; }
        }


        /// <summary>
        /// Taux
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Taux2
        {
            get { return ListeProprietes[EnregDUCSCst.Transport_Taux2].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_Taux2].Valeur = value; }
        }

        /// <summary>
        /// Montant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Montant2
        {
            // As with Montant1, the qualifier for this amount is refreshed only by AddMontant2 and
            // _initPropriete.
            get { return ListeProprietes[EnregDUCSCst.Transport_Montant2].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_Montant2].Valeur = value; }
        }

        /// <summary>
        /// Qualifiant Montant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifiantMontant2
        {
            get { return ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant2].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant2].Valeur = value; }
        }

        /// <summary>
        /// Taux
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Taux3
        {
            get { return ListeProprietes[EnregDUCSCst.Transport_Taux3].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_Taux3].Valeur = value; }
        }

        /// <summary>
        /// Montant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string Montant3
        {
            get { return ListeProprietes[EnregDUCSCst.Transport_Montant3].Valeur; }
            set { ListeProprietes[EnregDUCSCst.Transport_Montant3].Valeur = value; }
        }

        /// <summary>
        /// Qualifiant Montant
        /// </summary>
        [AttributeChampsLigneCOPLAT]
        public string QualifiantMontant3
        {
            // There is no setter. QualifiantMontant3 is written only in _initPropriete, and no Add
            // method exists for the third amount.
            get { return ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant3].Valeur; }
        }

        [AttributeChampsLigneCOPLAT]
        public string Remplissage1
        {
            get
            {
                // The 140-character alphabetic filler closes the record.
                return ListeProprietes[EnregDUCSCst.Transport_Filler1].Valeur;
            }
            set
            {
                ListeProprietes[EnregDUCSCst.Transport_Filler1].Valeur = value;
            }
        }

        #endregion

        #region Acc铆s aux propri铆t铆s de certains champs

        /// <summary>
        /// Adds trsTransport's amount 2 to this record's amount 2. Each amount is read through
        /// FormatAsNumerique with a flag telling whether its qualifier equals the negative code.
        /// The sum is written back, formatted to the registered length of the Montant2 entry (18),
        /// and the qualifier is reset from the result's sign. Example: when the two values read as
        /// 100 and -130, the sum -30 is stored and QualifiantMontant2 becomes the negative code; a
        /// sum of exactly 0 gets the positive code.
        /// </summary>
        public void AddMontant2(TRSTransport trsTransport)
        {
            decimal nMntTransport = EnregBase.FormatAsNumerique(trsTransport.TrouvePropriete(EnregDUCSCst.Transport_Montant2),
                                 (trsTransport.QualifiantMontant2 == DUCSCst.TRS_QualifiantMontantNegatif));
            decimal nMntPrecedent = EnregBase.FormatAsNumerique(this.TrouvePropriete(EnregDUCSCst.Transport_Montant2),
                                    (this.QualifiantMontant2 == DUCSCst.TRS_QualifiantMontantNegatif));
            nMntPrecedent += nMntTransport;

            // nMntPrecedent.ToString() uses the current culture's decimal format before
            // FormatNumerique fits the text to the field length.
            Montant2 = EnregBase.FormatNumerique(nMntPrecedent.ToString(),
                         TrouvePropriete(EnregDUCSCst.Transport_Montant2).Lg);

            if (nMntPrecedent >= 0)
            {
                QualifiantMontant2 = DUCSCst.TRS_QualifiantMontantPositif;
            }
            else
            {
                QualifiantMontant2 = DUCSCst.TRS_QualifiantMontantNegatif;
            }
        }

        /// <summary>
        /// Does the same accumulation as AddMontant2, but on amount 1 and QualifiantMontant1.
        /// trsTransport is only read and this record is the one updated, so totalling several
        /// records means calling this on one record with each of the others in turn.
        /// </summary>
        public void AddMontant(TRSTransport trsTransport)
        {
            decimal nMntTransport = EnregBase.FormatAsNumerique(trsTransport.TrouvePropriete(EnregDUCSCst.Transport_Montant1),
                                 (trsTransport.QualifiantMontant1 == DUCSCst.TRS_QualifiantMontantNegatif));
            decimal nMntPrecedent = EnregBase.FormatAsNumerique(this.TrouvePropriete(EnregDUCSCst.Transport_Montant1),
                                    (this.QualifiantMontant1 == DUCSCst.TRS_QualifiantMontantNegatif));
            nMntPrecedent += nMntTransport;

            Montant1 = EnregBase.FormatNumerique(nMntPrecedent.ToString(),
                         TrouvePropriete(EnregDUCSCst.Transport_Montant1).Lg);

            if (nMntPrecedent >= 0)
            {
                QualifiantMontant1 = DUCSCst.TRS_QualifiantMontantPositif;
            }
            else
            {
                QualifiantMontant1 = DUCSCst.TRS_QualifiantMontantNegatif;
            }
        }

        #endregion

        /// <summary>
        /// Registers the eleven fields in line order. It then sets each qualifier from the sign of
        /// its amount as ConvertToDecimal reads it at that point, so every record starts with a
        /// qualifier before any amount is assigned. The qualifier entries are written after the
        /// AjoutePropriete calls that create them.
        /// </summary>
        private void _initPropriete()
        {
            AjoutePropriete(EnregDUCSCst.Transport_IdentificationLieu, 25, TypeFormatageChamp.Formatage_Alpha);
            // Rates use the Formatage_Taux format over 8 characters, separate from the numeric
            // formatting of the amounts.
            AjoutePropriete(EnregDUCSCst.Transport_Taux1, 8, TypeFormatageChamp.Formatage_Taux);
            AjoutePropriete(EnregDUCSCst.Transport_Montant1, 18, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Transport_QualifiantMontant1, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Transport_Taux2, 8, TypeFormatageChamp.Formatage_Taux);
            AjoutePropriete(EnregDUCSCst.Transport_Montant2, 18, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Transport_QualifiantMontant2, 3, TypeFormatageChamp.Formatage_Alpha);
            AjoutePropriete(EnregDUCSCst.Transport_Taux3, 8, TypeFormatageChamp.Formatage_Taux);
            AjoutePropriete(EnregDUCSCst.Transport_Montant3, 18, TypeFormatageChamp.Formatage_numerique);
            AjoutePropriete(EnregDUCSCst.Transport_QualifiantMontant3, 3, TypeFormatageChamp.Formatage_Alpha);
            // The data fields take 25 + 3 × (8 + 18 + 3) = 112 characters, and this filler adds
            // 140.
            AjoutePropriete(EnregDUCSCst.Transport_Filler1, 140, TypeFormatageChamp.Formatage_Alpha);

            // The amount here is whatever the newly registered entry holds. The >= 0 test sends
            // zero to the positive code.
            if (EnregBase.ConvertToDecimal(Montant1) >= 0)
            {
                ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant1].Valeur = DUCSCst.TRS_QualifiantMontantPositif;
            }
            else
            {
                ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant1].Valeur = DUCSCst.TRS_QualifiantMontantNegatif;
            }

            if (EnregBase.ConvertToDecimal(Montant2) >= 0)
            {
                ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant2].Valeur = DUCSCst.TRS_QualifiantMontantPositif;
            }
            else
            {
                ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant2].Valeur = DUCSCst.TRS_QualifiantMontantNegatif;
            }

            if (EnregBase.ConvertToDecimal(Montant3) >= 0)
            {
                ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant3].Valeur = DUCSCst.TRS_QualifiantMontantPositif;
            }
            else
            {
                ListeProprietes[EnregDUCSCst.Transport_QualifiantMontant3].Valeur = DUCSCst.TRS_QualifiantMontantNegatif;
            }
        }
        #region constructeur

        /// <summary>
        /// Takes the record code, so subclasses such as TATTransport share the same layout under
        /// another code. This constructor always passes Statut_Obligatoire.
        /// </summary>
        public TRSTransport(DUCSContexte contexte, string codeEnregTransport)
            : base(contexte, codeEnregTransport, TypeStatutEnregPropriete.Statut_Obligatoire)
        {
            _initPropriete();
        }

        /// <summary>
        /// Builds the default transport record, under DUCSCst.CodeEnregTransport.
        /// </summary>
        public TRSTransport(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnregTransport, TypeStatutEnregPropriete.Statut_Obligatoire)
        {
            _initPropriete();
        }


        #endregion
    }

    /// <summary>
    /// Has the same fields and Add methods as TRSTransport and differs only in the record code
    /// DUCSCst.CodeEnregTransportTAT.
    /// </summary>
    public class TATTransport : TRSTransport
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="contexte">Le contexte</param>
        public TATTransport(DUCSContexte contexte)
            : base(contexte, DUCSCst.CodeEnregTransportTAT)
        {
        }

    }
}
