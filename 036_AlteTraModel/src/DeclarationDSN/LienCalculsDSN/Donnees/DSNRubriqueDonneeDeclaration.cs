/*
 * Builds the values of the DSN declaration block, such as nature, type, fraction, order number and
 * main month, for the rubrics that the declaration correspondence table maps to a field name. The
 * constructor resolves this rubric's number to one field name and caches the stored DSN along with
 * its monthly view. GetFromPaie then compares that name with the Champ_ constants and calls the
 * matching private getter. Each getter derives a string from the stored DSN, its monthly interface
 * or the DSNPaie state. Rubrics with no mapping are left entirely to the base class.
 */
using Valdera.Kernel.Core;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Donnees;
using System;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Declarations;
using System.Globalization;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    [Serializable]
    class DSNRubriqueDonneeDeclaration : DSNRubriqueDonneePaie
    {
        /// <summary>Chemin de la valeur de la declaration-nature (01, 02, 03 ou 04).</summary>
        public const string Champ_Nature = "Declaration_Nature";
        /// <summary>Chemin de la valeur du type (01, 02, 03 04 ou 09).</summary>
        public const string Champ_Type = "Declaration_Type";
        /// <summary>Chemin de la valeur du champ declaration (01 totale, 02 agricole ou 03 generale).</summary>
		public const string Champ_ChampDeclaration = "Declaration_ChampDeclaration";
        /// <summary>Chemin de la valeur de l'identifiant evenement (poche "Evenement").</summary>
		public const string Champ_IdentifiantEvenement= "Declaration_IdentifiantEvenement";
        /// <summary>Chemin de la valeur de devise ("01" par défaut).</summary>
		public const string Champ_Devise = "Declaration_Devise";
        /// <summary>Chemin de la valeur du SIRET de l'établissement ayant fait l'amorçage de donnees.</summary>
        public const string Champ_DernierSiretConnu = "Champ_DernierSiretConnu";
        /// <summary>Chemin de la valeur de la nature de l'événement déclencheur.</summary>
        public const string Champ_EvenementDeclencheur = "Declaration_EvenementDeclencheur";
        /// <summary>Chemin de la valeur de la fraction.</summary>
		public const string Champ_Fraction = "Declaration_Fraction";
        /// <summary>Chemin de la valeur de numero d'ordre.</summary>
        public const string Champ_NumeroOrdre = "Declaration_NumeroOrdre";
        /// <summary>Chemin de la valeur de date du mois principal.</summary>
        public const string Champ_DateMoisPrincipal = "Declaration_DateMoisPrincipal";
        /// <summary>Chemin de la valeur de l'identifiant du message remplacé par le message courant.</summary>
        public const string Champ_IdentifiantAnnuleeRemplacee = "Declaration_IdentifiantAnnuleeRemplacee";
        /// <summary>
        /// Requires Dadsu to be a DSNPaie, because the constructor dereferences the result of the
        /// cast right away. It also requires the correspondence table to be ready when the rubric
        /// is built.
        /// </summary>
        public DSNRubriqueDonneeDeclaration(RubriqueGroupe parent, CalculsDADSU.Cahier.SxxBase rubriqueCahierTechnique,
            DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation,
            RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        { 
            _dsnPaie = this.Dadsu as DSNPaie;
            // TryGetValue leaves _nomDonneePaie null when this rubric number has no entry. That
            // null makes GetFromPaie defer to the base implementation.
            _dsnPaie.CorrespondancesDeclarationDSNPaie.TryGetValue(this.Numero, out _nomDonneePaie);
            _dsnStockee = DsnStockee;
            // Null when the stored DSN does not implement IDSNMensuelle. Each getter that reads
            // monthly data tests for this first.
            _dsnMensuelle = _dsnStockee as IDSNMensuelle;
        }

        private string _getNature()
        {
            // A PASRAU monthly declaration takes its nature from NaturePASRAU. Every other
            // declaration, including a non-monthly one, uses the stored DSN nature.
            if(_dsnMensuelle != null && _dsnMensuelle.EstPASRAU)
            {
                return DSNPaieHelper.NatureDeclarationPASRAUToString(_dsnMensuelle.NaturePASRAU);
            }
            return DSNPaieHelper.NatureDeclarationDSNToString(_dsnStockee.Nature);
        }

        private string _getType()
        {
            // When the DSNPaie flag forces it, the type is reported as AnnuleRemplaceNeant
            // whatever the stored type is.
            if(_dsnPaie.EstDSNAnnuleRemplaceAForcerSurAnnuleRemplaceNeant)
            {
                return DSNPaieHelper.TypeDeclarationDSNToString(TypeDeclarationDSN.AnnuleRemplaceNeant);
            }
            return DSNPaieHelper.TypeDeclarationDSNToString(_dsnStockee.TypeDeclaration);
        }

        private string _getChampDeclaration()
        {
            // Maps the three known values to "01", "02" and "03". A non-monthly DSN, or any other
            // enum value, yields an empty string rather than null.
            if(_dsnMensuelle != null)
            {
                switch(_dsnMensuelle.ChampDeclaration)
                {
                    case ChampDeclarationDSN.Totale: return "01";
                    case ChampDeclarationDSN.Agricole: return "02";
                    case ChampDeclarationDSN.General: return "03";
                }
            }
            return string.Empty;
        }

        private string _getIdentifiantEvenement()
        {
            // The format gives 15 digits: two-digit year, month, day, 24-hour time, then
            // milliseconds. The value comes from the local clock at each call, so it is not stable
            // between two calls. Two calls in the same millisecond produce the same identifier.
            return DateTime.Now.ToString("yyMMddHHmmssfff", CultureInfo.GetCultureInfo("fr-FR"));
        }

        private string _getDevise()
        {
            return "01";
        }

        private string _getDernierSiretConnu()
        {
            // Stays null unless a data-priming DSN is stored. After a hire following a transfer,
            // it looks up the employee's previous post at the event date and returns the SIRET of
            // the assignment at that post's end date. An empty SIRET or a missing post falls
            // through to null. After a change of software provider, it returns the current
            // establishment's SIRET.
            if (DsnPaie.DsnStockeeAmorcageDonneesVariables != null)
            {
                if (DsnPaie.NatureEvenementDeclencheur == NatureAmorcageDonneesDSN.EmbaucheSuiteMutation)
                {
                    ISalariePosteHistorique postePrecedentAuMoment = DSNPaieHelper.GetHistoriqueSalariePoste(DsnPaie.HistoriquesSalariePosteEnCours, CstSalariePoste.IdEtablissement, DsnPaie.SignalementSalarieAmorcageDonnees.DateEvenement);
                    if (postePrecedentAuMoment != null)
                    {
                        string dernierSiretRenseigne = DSNRubriqueDonneeContratTravail.GetSiretAffectationAtDate(DsnPaie, postePrecedentAuMoment.DateFinValidite);
                        if (!string.IsNullOrEmpty(dernierSiretRenseigne))
                        {
                            return dernierSiretRenseigne;
                        }
                    }
                }
                else if (DsnPaie.NatureEvenementDeclencheur == NatureAmorcageDonneesDSN.ChangementTiersLogiciel)
                {
                    return DsnPaie.EtablissementEnCours.Siret;
                }
            }
            return null;
        }

        private string _getEvenementDeclencheur()
        {
            // The seven priming natures map to "01" through "07" in switch order. It returns null
            // when no priming DSN is stored or the nature is another value.
            if (DsnPaie.DsnStockeeAmorcageDonneesVariables != null)
            {
                switch (DsnPaie.NatureEvenementDeclencheur)
                {
                    case NatureAmorcageDonneesDSN.EmbaucheEffective: return "01";
                    case NatureAmorcageDonneesDSN.EmbaucheSuiteMutation: return "02";
                    case NatureAmorcageDonneesDSN.FinDispenseAffiliation: return "03";
                    case NatureAmorcageDonneesDSN.ChangementParametreContrat: return "04";
                    case NatureAmorcageDonneesDSN.TransmissionNouveauContrat: return "05";
                    case NatureAmorcageDonneesDSN.AppelTauxPAS: return "06";
                    case NatureAmorcageDonneesDSN.ChangementTiersLogiciel: return "07";
                }
            }
            return null;
        }

        private string _getFraction()
        {
            // Non-monthly DSNs get "11". With one fraction and a due date, day 5 gives "12", day
            // 15 gives "22", and any other day falls through to "11". Otherwise the fraction
            // number and the fraction count are concatenated: fraction 2 of 3 gives "23", and a
            // null due date with one fraction gives "<number>1".
            if (_dsnMensuelle != null)
            {
                if (_dsnMensuelle.DateEcheance != null && _dsnMensuelle.NombreFractions == 1)
                {
                    if (_dsnMensuelle.DateEcheance.Day == 5) return "12";
                    if (_dsnMensuelle.DateEcheance.Day == 15) return "22";
                }
                else
                {
                    return string.Format("{0}{1}", _dsnMensuelle.NumeroFraction, _dsnMensuelle.NombreFractions);
                }
            }
            return "11";
        }

        private string _getNumeroOrdre()
        {
            // Int64ToString comes from the base class hierarchy. This method only applies it to
            // the stored order number.
            return Int64ToString(_dsnStockee.NumeroOrdre);
        }

        private string _getDateMoisPrincipal()
        {
            return DADSUPaieDateHelper.UbiDateToString(_dsnStockee.Date);
        }

        private string _getIdentifiantAnnuleeRemplacee()
        {
            // Only cancelled or cancel-and-replace types carry the replaced message identifier. It
            // is built from the previous DSN id, the stored version and the main manager. Every
            // other type returns null.
            if (_dsnStockee.TypeDeclaration == TypeDeclarationDSN.Annule || DSNPaieHelper.DSNEstTypeAnnuleRemplace(_dsnStockee.TypeDeclaration))
            {
                return DSNPaieHelper.GetIdentifiantAnnuleeRemplacee(_dsnStockee.IdDSNPrecedente, _dsnStockee.Version, DsnPaie.MainManager);
            }
            return null;
        }

        /// <summary>
        /// Mapped rubrics always set valeurFinale to false. A mapped name that matches none of the
        /// constants returns null instead of falling back to the base.
        /// </summary>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if(_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }
            valeurFinale = false;
            if (_nomDonneePaie == Champ_Nature)
            {
                return _getNature();
            }
            if (_nomDonneePaie == Champ_Type)
            {
                return _getType();
            }
            if (_nomDonneePaie == Champ_ChampDeclaration)
            {
                return _getChampDeclaration();
            }
            if (_nomDonneePaie == Champ_Fraction)
            {
                return _getFraction();
            }
            if (_nomDonneePaie == Champ_NumeroOrdre)
            {
                return _getNumeroOrdre();
            }
            if (_nomDonneePaie == Champ_DateMoisPrincipal)
            {
                return _getDateMoisPrincipal();
            }
            if (_nomDonneePaie == Champ_IdentifiantAnnuleeRemplacee)
            {
                return _getIdentifiantAnnuleeRemplacee();
            }
            if(_nomDonneePaie == Champ_IdentifiantEvenement)
            {
                return _getIdentifiantEvenement();
            }
            if(_nomDonneePaie == Champ_Devise)
            {
                return _getDevise();
            }
            if (_nomDonneePaie == Champ_EvenementDeclencheur)
            {
                return _getEvenementDeclencheur();
            }
            if (_nomDonneePaie == Champ_DernierSiretConnu)
            {
                return _getDernierSiretConnu();
            }
            return null;
        }

        //Attributs
        private readonly DSNPaie _dsnPaie;
        /// <summary>
        /// Field name resolved from the correspondence table. Null means this class adds nothing
        /// over the base.
        /// </summary>
        private readonly string _nomDonneePaie;
        private readonly IDSNAncetre _dsnStockee;
        private readonly IDSNMensuelle _dsnMensuelle;
    }
}
