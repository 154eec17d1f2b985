/*
 * Copies a work-stoppage package to and from the stored DSIJ declaration. Load fills the package
 * from the declaration and its stored stoppage record. Save writes the editable values back. The
 * private getter and setter pairs expose single fields of the stored record as object delegates,
 * which lets the generic Load_As* and Save helpers of DSIJHelper read and write them. Start and
 * end dates flow one way only, from the declaration into the package.
 */
using System;
using System.Collections;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSIJ.Calculs.Donnees;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using System.Windows.Forms;
using static AlteTra.Model.Declarations.DeclarationsHelper;


namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    [Serializable]
    internal class DSIJArretTravailHelper : DSIJHelper
    {
        /// <summary>
        /// Read once in the constructor from DSIJStockee.DSIJArret, so every accessor below works
        /// on that same record.
        /// </summary>
        private IDSIJArret _dsijArretTravail;

        private Package_ArretDeTravail _arretTravail;

        /// <summary>
        /// Holds the parameters for the package's class, filtered out of the shared parameter table
        /// by DSIJPaieHelper.GetParametresClasseDSIJ.
        /// </summary>
        private Hashtable _arretTravailParametres;

        private ISalarie _salarie;

        public DSIJArretTravailHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Package_ArretDeTravail arretTravail, ISalarie salarie, Hashtable parametres)
            : base(dsijPaieManager, dsijStockee, parametres)
        {
            _dsijArretTravail = DSIJStockee.DSIJArret;
            _arretTravail = arretTravail;
            _arretTravailParametres = DSIJPaieHelper.GetParametresClasseDSIJ(parametres, _arretTravail);
            _salarie = salarie;
        }

        #region DSIJ

        /// <summary>
        /// Getters return the stored value boxed as object so they fit the delegate shape the base
        /// Load_As* and Save helpers expect.
        /// </summary>
        private object _getDernierJourTravail_DSIJ()
        {
            return _dsijArretTravail.DernierJourTravail;
        }

        private void _setDernierJourTravail_DSIJ(object valeur)
        {
            // The value is cast back to UbiDate, so the caller must pass a value of that type.
            _dsijArretTravail.DernierJourTravail = (UbiDate)valeur;
        }

        private object _getMotif_DSIJ()
        {
            return _dsijArretTravail.Motif;
        }

        private void _setMotif_DSIJ(object valeur)
        {
            // The value is cast to string, so the caller must pass a string.
            _dsijArretTravail.Motif = (string)valeur;
        }

        private object _getDateReprise_DSIJ()
        {
            return _dsijArretTravail.DateReprise;
        }

        private void _setDateReprise_DSIJ(object valeur)
        {
            _dsijArretTravail.DateReprise = (UbiDate)valeur;
        }

        private object _getTypeRepriseActivite_DSIJ()
        {
            return _dsijArretTravail.TypeRepriseActivite;
        }

        private void _setTypeRepriseActivite_DSIJ(object valeur)
        {
            _dsijArretTravail.TypeRepriseActivite = (string)valeur;
        }

        #endregion

        public override void Load()
        {
            // On charge d'abord les données sauvegardées, de façon à ce que les autres chargements
            // puissent supposer que les données sauvegardées ne sont pas null (dans le cas des cahiers partagés
            // non initialisés).
            _arretTravail.Motif = Load_AsString(_arretTravail.Motif, null, _getMotif_DSIJ);

            // The stop type is the declaration's (Save writes it there). A null reason after
            // loading means nothing is saved yet, so the reason (the stop type's, in the MotifArret
            // table) and night-work flag are seeded, night work defaulting to false.
            _arretTravail.UI_TypeArret = DSIJStockee.TypeArret;
            if (_arretTravail.Motif == null)
            {
                // The null-conditional operator means a missing MotifArret table leaves Motif null
                // instead of throwing.
                _arretTravail.Motif = DSIJPaieManager.ListeTables.FindTableByNom(Table.MotifArret)?.CodePaieToCode(PaieUbiquisHelper.EnumToString(DSIJStockee.TypeArret));
                _arretTravail.UI_TravailNuit = DSIJStockee.Maternite_TravailNuit.HasValue ? DSIJStockee.Maternite_TravailNuit.Value : false;
            }

            // Start and end always come straight from the declaration and overwrite whatever the
            // package held, with no saved-value fallback.
            _arretTravail.Debut = UbiDate.ToNullableDateTime(DSIJStockee.DateDebut);
            _arretTravail.Fin = UbiDate.ToNullableDateTime(DSIJStockee.DateFin);
            _arretTravail.DJT = Load_AsDateTime(_arretTravail.DJT, null, _getDernierJourTravail_DSIJ);

            // A fallback is needed only when nothing is stored. Example: with DateDebut on 10
            // March and no saved DJT, DJT becomes 9 March, the day before the stoppage starts.
            if (!_arretTravail.DJT.HasValue && DSIJStockee.DateDebut != null)
                _arretTravail.DJT = DSIJStockee.DateDebut.AddDays(-1).ToDateTime();

            _arretTravail.ReprisedActivite.Date = Load_AsDateTime(_arretTravail.ReprisedActivite.Date, null, _getDateReprise_DSIJ);
            _arretTravail.ReprisedActivite.Type = Load_AsString(_arretTravail.ReprisedActivite.Type, null, _getTypeRepriseActivite_DSIJ);
            // The flag is true only when the declaration's action is not a Reprise and
            // Class_ReprisedActivite.NonRepris also reports the resumption as absent.
            _arretTravail.ReprisedActivite.UI_NonRepris = DSIJStockee.Action != TypeActionDSIJ.Reprise && Class_ReprisedActivite.NonRepris(_arretTravail.ReprisedActivite);
        }

        /// <summary>
        /// Save writes the motif and the stoppage-record fields through the base Save helper. It
        /// copies the declaration-level flags directly. Debut and Fin are not written back because
        /// Load always takes them from the declaration.
        /// </summary>
        public override void Save()
        {
            Save(_arretTravail.Motif, null, _getMotif_DSIJ, null, _setMotif_DSIJ);
            // These three declaration fields are assigned unconditionally, so an unset package
            // value overwrites what was stored.
            DSIJStockee.TypeArret = _arretTravail.UI_TypeArret;
            DSIJStockee.Maternite_TravailNuit = _arretTravail.UI_TravailNuit;
            DSIJStockee.Maternite_RisquesParticuliers = _arretTravail.UI_RisquesParticuliers;

            Save(_arretTravail.DJT, null, _getDernierJourTravail_DSIJ, null, _setDernierJourTravail_DSIJ);
            Save(_arretTravail.ReprisedActivite.Date, null, _getDateReprise_DSIJ, null, _setDateReprise_DSIJ);
            Save(_arretTravail.ReprisedActivite.Type, null, _getTypeRepriseActivite_DSIJ, null, _setTypeRepriseActivite_DSIJ);
        }
    }
}
