/*
 * Supplies the values of the DSN sending-software rubrics. The constructor looks up the rubric
 * number in the DSNPaie sending correspondence table, and GetFromPaie dispatches on the resulting
 * field name to a single getter. Rubrics absent from the table go to the base class. The values
 * come from DSNPaie software properties and from the stored DSN's regime and monthly flags.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    [Serializable]
    public class DSNRubriqueDonneeEnvoi : DSNRubriqueDonneePaie
    {
        #region Champs pour la structure

        public const string Champ_NomLogiciel = "Envoi_NomLogiciel"; // S20.G00.05.001
        public const string Champ_NomEditeur = "Envoi_NomEditeur"; // S20.G00.05.002
        public const string Champ_VersionLogiciel = "Envoi_VersionLogiciel"; // S20.G00.05.003
        public const string Champ_PointDepot = "Envoi_PointDepot"; // S20.G00.05.004
        public const string Champ_TypeEnvoi = "Envoi_TypeEnvoi"; // S20.G00.05.005

        #endregion

        #region Attributs

        private readonly DSNPaie _dsnPaie;
        /// <summary>
        /// Null when the rubric number is not in the sending table, which routes GetFromPaie to the
        /// base class.
        /// </summary>
        private readonly string _nomDonneePaie;

        #endregion

        public DSNRubriqueDonneeEnvoi(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            _dsnPaie = Dadsu as DSNPaie;
            _dsnPaie.CorrespondancesEnvoiDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
        }

        private string _getNomLogiciel()
        {
            // Every space is removed from the software name, so "A B C" becomes "ABC".
            return _dsnPaie.NomLogicielPaie.Replace(" ", string.Empty);
        }

        private string _getNomEditeur()
        {
            return _dsnPaie.NomEditeurPaie;
        }

        private string _getVersionLogiciel()
        {
            // Builds the payroll software version, a slash, then the short DSN version, cut to
            // LongueurMax characters. For example, a 25-character result with LongueurMax 20 keeps
            // its first 20.
            var result = _dsnPaie.VersionLogicielPaie + "/" + PaieVersion.CurrentVersionDSCourteAsString;
            return result.Length <= LongueurMax ? result : result.Substring(0, LongueurMax);
        }

        private string _getPointDepot()
        {
            // Gives 02 only when a stored DSN exists and its regime is Agricole. Any missing
            // object, or any other regime, gives 01.
            if(_dsnPaie != null && _dsnPaie.DSNStockee != null && _dsnPaie.DSNStockee.Regime== RegimeDeclarationDSN.Agricole)
                return "02";
            return "01";
        }

        private string _getTypeEnvoi()
        {
            // The order of checks matters. RepriseHistorique yields 03 before the empty or
            // cancel-and-replace test for 02 is reached. No monthly DSN, or neither condition,
            // gives 01.
            if (_dsnPaie != null)
            {
                if (_dsnPaie.DsnStockeeMensuelle != null)
                {
                    if (_dsnPaie.DsnStockeeMensuelle.RepriseHistorique)
                        return "03";
                    if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(_dsnPaie.DsnStockeeMensuelle, _dsnPaie.DsnStockeeMensuelle.MainManager))
                        return "02";
                }
            }
            return "01";
        }

        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if (_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);
            // A field name found in the table but matching none of the five constants yields null.
            valeurFinale = false;
            if (_nomDonneePaie == Champ_NomLogiciel)
                return _getNomLogiciel();
            if (_nomDonneePaie == Champ_NomEditeur)
                return _getNomEditeur();
            if (_nomDonneePaie == Champ_VersionLogiciel)
                return _getVersionLogiciel();
            if (_nomDonneePaie == Champ_PointDepot)
                return _getPointDepot();
            if (_nomDonneePaie == Champ_TypeEnvoi)
                return _getTypeEnvoi();
            return null;
        }
    }
}
