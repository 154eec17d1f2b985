using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;
using System;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// Fills the SIRET and INSEE code of the individual contribution block for the current
	/// organisation.
	/// </summary>
	[Serializable]
	internal class DSNRubriqueDonneeCotisationIndividuelle : DSNRubriqueDonneePaie
	{
		private readonly string _nomDonneePaie;

        #region ChampsTechniques
        public const string Champ_SiretOrganisme = "CotisationIndividuelle_SiretOrganisme";
        public const string Champ_CodeInsee = "CotisationIndividuelle_CodeInsee";
        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="DSNRubriqueDonneeCotisationIndividuelle" />.
        /// </summary>
        /// <param name="parent">
        /// Parent contenant cette rubrique.
        /// </param>
        /// <param name="rubriqueCahierTechnique">
        /// Rubrique de la nomenclature.
        /// </param>
        /// <param name="rubriqueCached">Instance de la classe DADSU rubriqueCached.</param>
        /// <param name="_periodeRegularisation">Periode de regularisation</param>
 		public DSNRubriqueDonneeCotisationIndividuelle(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// Unmapped rubriques leave _nomDonneePaie null and use the base lookup.
			DsnPaie.CorrespondancesCotisationIndividuelle.TryGetValue(Numero, out _nomDonneePaie);
		}

        #region Methode Privée

        /// <summary>
        /// Indique si l'ops et la nature sont valides par rapport à l'organisme  Paie 
        /// </summary>
        /// <returns>true si la nature et l'ops sont valides sinon false</returns>
        private bool IdOpsValideSelonNatureEtTypeOrganisme()
        {
            // The SIRET is sent only from DSN version 2, for nature codes other than "059", and
            // not for these organisation types.
            TypeOrganismeEnum organismeEnCours = DsnPaie.GetTypeOrganismeEnCours();

            if (Parent.Dsn.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P02V01 && Parent.CodeNature != "059")
            {
                // Organisme de retraite complémentaire
                if (DSNPaieHelper.EstOrganismeRetraite(organismeEnCours) && DsnPaie.DSNStockee.Regime != RegimeDeclarationDSN.Agricole)
                {
                    // Supplementary pension funds are excluded except under the agricultural
                    // regime.
                    return false;
                }
                else // Organisme Complémentaire Santé / Prévoyance
                    if (DSNPaieHelper.EstOrganismeOC(organismeEnCours) ||
                        organismeEnCours == TypeOrganismeEnum.CNBF ||
                        organismeEnCours == TypeOrganismeEnum.AUDIENS ||
                        organismeEnCours == TypeOrganismeEnum.DGFIP)
                {
                    return false;
                }
                else  // Caisse des congés payés
                    if (organismeEnCours == TypeOrganismeEnum.CCP)
                {
                    return false;
                }

                return true;
            }

            // Versions before 2 and nature "059" never carry the SIRET.
            return false;
        }

        /// <summary>
        /// Récupération du SIRET organisme.
        /// </summary>
        /// <returns>SIRET.</returns>
		protected virtual string GetSiretOrganisme()
        {
            if (!IdOpsValideSelonNatureEtTypeOrganisme())
            {
                return null;
            }

            return DsnPaie.GetIdOpsEnCours();
        }

        private string _getCodeInsee()
        {
            return DsnPaie.GetCodeInseeEnCours_CotisationIndividuelle();
        }

        #endregion
		
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			if(_nomDonneePaie == null)
				return base.GetFromPaie(objetPaie, out valeurFinale);

			valeurFinale = false;
            // A mapped name that is not one of the two fields yields null.
            if (_nomDonneePaie == Champ_SiretOrganisme) 
                return GetSiretOrganisme();
			if(_nomDonneePaie == Champ_CodeInsee)
				return _getCodeInsee();
			return null;
		}
	}
}
