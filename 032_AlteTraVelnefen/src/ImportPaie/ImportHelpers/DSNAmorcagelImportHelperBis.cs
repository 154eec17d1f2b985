/*
 * Imports DSN variable-data seeding records for an employee, keyed by employee code, seeding
 * nature and date. TrouvePaieObject resolves the employee's DADSU id and the seeding date, then
 * looks for an existing record. CreatePaieObject builds a new record from those same values, and
 * RemplitPaieObject then raises the automatic seeding report for whichever record was kept. The
 * fields carry state between these overrides, so creation only yields a record after the lookup
 * has stored the DADSU id.
 */
using System;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class DSNAmorcagelImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Today's date by default, replaced once TrouvePaieObject reads a valid DateAmorcage
        /// value.
        /// </summary>
        private UbiDate _dateEvenement;
        /// <summary>
        /// Set only in TrouvePaieObject; while it is still null, CreatePaieObject returns null.
        /// </summary>
        private System.Guid? _idSalarieDadsu;
        /// <summary>
        /// Holds the record found or created, so RemplitPaieObject can reach it later.
        /// </summary>
        private ISalarieAmorcageDonneesVariablesDSN _salarieAmorcageDonnee;

        #region constructors

        public DSNAmorcagelImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) : base(elementsParent, mainManager)
        {
            _dateEvenement = new UbiDate(DateTime.Now.Date);
        }
        #endregion constructors
        #region properties

        private string _codeSalarie
        {
            get
            {
                return FindValueAsString("CodeSalarie");
            }
        }

        private NatureAmorcageDonneesDSN? _natureAmorcage
        {
            get
            {
                // Null when the NatureAmorcage value is missing; otherwise the short is cast to
                // the enum.
                short? typeEvenement = FindValueAsEnum("NatureAmorcage");
                if (typeEvenement == null)
                {
                    return null;
                }
                return (NatureAmorcageDonneesDSN)(typeEvenement == null ? null : typeEvenement);
            }
        }
        #endregion properties

        #region methods
        #region abstract methods
        /// <summary>
        /// Teste la presence d'un periscientObjet existant en bases.
        /// </summary>
        /// <returns>True si l'objet existe false sinon.</returns>
        protected override bool VerifiePrimaryKey()
        {
            // Rejects the row when the employee code resolves to no employee key; a missing
            // seeding nature is rejected the same way below.
            if (!ImportHelper.GetPKSalarie(_codeSalarie, MainManager).HasValue)
            {
                return (false);
            }

            if (!_natureAmorcage.HasValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creation d'un periscientObjet.
        /// </summary>
        /// <param name="parent">le parent du PaieObjetPeriscient à créer.</param>
        /// <returns>Le PaieObjetPeriscient créé.</returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            if (_idSalarieDadsu != null)
            {
                _salarieAmorcageDonnee = MainManager.DeclarationDSNManager.CreateSalarieAmorcageDonneesVariablesDSN();
                _salarieAmorcageDonnee.IdSalarieDadsu = _idSalarieDadsu.Value;

                // The .Value here needs a nature, which VerifiePrimaryKey already requires by
                // returning false without one.
                _salarieAmorcageDonnee.NatureAmorcage = _natureAmorcage.Value;
                _salarieAmorcageDonnee.DateEvenement = _dateEvenement;

                return _salarieAmorcageDonnee;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Recherche de l'entity amorcage de données DSN.
        /// </summary>
        /// <param name="parent">le parent de l'entity amorcage à rechercher.</param>
        /// <returns>l'entity amorcage trouvee</returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Stored so CreatePaieObject can use it, since the id has no other source in this
            // class.
            _idSalarieDadsu = ImportHelper.GetPKSalarieDADSU(_codeSalarie, MainManager);

            if (_idSalarieDadsu != null)
            {
                UbiDate dateAmorcage = null;
                // Without a readable DateAmorcage the method returns null without searching, and
                // the event date stays today's.
                if (this.SetValueAsDate("DateAmorcage", false, out dateAmorcage))
                {
                    _dateEvenement = dateAmorcage;
                    if (_natureAmorcage != null)
                    {
                        // Kept in the field as well, so RemplitPaieObject works on an existing
                        // record too.
                        _salarieAmorcageDonnee = PaieQueriesHelper.GetSalarieAmorcageDonneesDSNBySalarieDate(_idSalarieDadsu.Value, _dateEvenement, _natureAmorcage.Value, MainManager, true);
                        return _salarieAmorcageDonnee;
                    }
                }
            }
            return null;
        }
        protected override void RemplitPaieObject()
        {
            if (_salarieAmorcageDonnee != null)
            {
                // Does nothing when neither lookup nor creation produced a record.
                DSNCreationHelper.CreeSignalementAmorcageDonneesVariablesAuto(_salarieAmorcageDonnee, MainManager);
            }

        }
        #endregion abstract methods
        #endregion methods
    }
}
