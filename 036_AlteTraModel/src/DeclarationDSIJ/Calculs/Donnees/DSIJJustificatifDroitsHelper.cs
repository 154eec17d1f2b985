/*
 * Loads and saves the proof-of-entitlement lines of a DSIJ between the employee context package
 * and the stored declaration lines. The current-line fields (_ligneJustificatif, _debut, _fin,
 * _indice) are set by _loadJustificatif or _fillJustificatif first. Only then are the base
 * Load_As* and Save helpers called, so every getter and setter delegate acts on the line selected
 * last. Pay-derived hours and contributions come from DSIJPaieManager, which the constructor fills
 * from the payslip list. A Maladie form uses one line, index 0. An InterruptionSup6Mois form uses
 * two lines, indexes 0 and 1.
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
    /// <summary>
    /// Classe permettant de gérer les justificatifs de droits de la DSIJ.
    /// </summary>
    [Serializable]
    internal class DSIJJustificatifDroitsHelper : DSIJHelper
    {
        /// <summary>
        /// Le contexte calculé du salarie.
        /// </summary>
        private Package_ContexteSalarie_Plus _contexteSalarie;

        /// <summary>
        /// Le salarie.
        /// </summary>
        private ISalarie _salarie;

        /// <summary>
        /// L'implantation du salarié.
        /// </summary>
        private ISalariePoste _salariePoste;

        /// <summary>
        /// La ligne de justificatif.
        /// </summary>
        private IDSIJJustificatifDroits _ligneJustificatif;

        /// <summary>
        /// Le debut de la période.
        /// </summary>
        private UbiDate _debut;

        /// <summary>
        /// La fin de la période.
        /// </summary>
        private UbiDate _fin;

        /// <summary>
        /// L'indice.
        /// </summary>
        private int _indice;

        /// <summary>
        /// Construit une instance de la classe.
        /// </summary>
        /// <param name="dsijPaieManager">Le paiemanager pour la gestion des champs de paie.</param>
        /// <param name="dsijStockee">La DSIJ stockée en base de données.</param>
        /// <param name="contexteSalarie">Le package du contexte salarié calculé par la cahier.</param>
        public DSIJJustificatifDroitsHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Package_ContexteSalarie_Plus contexteSalarie, ISalarie salarie, Hashtable parametres, ListeBulletins listeBulletins)
            : base(dsijPaieManager, dsijStockee, parametres)
        {
            // The SalariePoste read dereferences salarie, so a null employee throws here.
            _contexteSalarie = contexteSalarie;
            _salarie = salarie;
            _salariePoste = salarie.SalariePoste;
            // Hours and contributions are filled from the payslips before any _get*_Paie delegate
            // can run, because those delegates query the manager for each line.
            DSIJPaieManager.RemplitHeuresTravaillees(listeBulletins);
            DSIJPaieManager.RemplitJustifCotisations(listeBulletins);
        }

        #region DSIJ

        /// <summary>
        /// Line getters return null when no stored line is selected, so a missing line reads as
        /// having no saved value.
        /// </summary>
        private object _getDebut_DSIJ()
        {
            if (_ligneJustificatif == null)
                return null;
            return _ligneJustificatif.Debut;
        }

        private void _setDebut_DSIJ(object valeur)
        {
            // Setters dereference _ligneJustificatif without a check. Save assigns or creates the
            // line before calling _fillJustificatif, which keeps this safe to reach.
            _ligneJustificatif.Debut = (UbiDate)valeur;
        }

        private object _getFin_DSIJ()
        {
            if (_ligneJustificatif == null)
                return null;
            return _ligneJustificatif.Fin;
        }

        private void _setFin_DSIJ(object valeur)
        {
            _ligneJustificatif.Fin = (UbiDate)valeur;
        }

        /// <summary>
        /// Without a stored end, the proof ends with the last whole month before the stoppage
        /// (last working day 3 March gives 29 February, 31 March gives 31 March).
        /// </summary>
        private object _getFin_Paie()
        {
            DateTime? djt = _contexteSalarie.ArretDeTravail.DJT;
            // One day is added before taking BegOfMonth so that a DJT on a month's last day keeps
            // that month. Without a DJT the result is null.
            return djt.HasValue ? UbiDate.FromNullableDateTime(djt.Value.AddDays(1)).BegOfMonth.AddDays(-1) : null;
        }

        private object _getIndice_DSIJ()
        {
            if (_ligneJustificatif == null)
                return null;
            return _ligneJustificatif.Indice;
        }

        private void _setIndice_DSIJ(object valeur)
        {
            // This unboxes to int. Save passes the loop index, which is an int.
            _ligneJustificatif.Indice = (int)valeur;
        }

        private object _getPeriode_DSIJ()
        {
            if (_ligneJustificatif == null)
                return null;
            return _ligneJustificatif.Periode;
        }

        private void _setPeriode_DSIJ(object valeur)
        {
            _ligneJustificatif.Periode = (int)valeur;
        }

        #endregion

        #region Paie

        private object _getHeuresTravaillees_Paie()
        {
            // The result depends on _debut, _fin and _indice, so these must describe the current
            // line before the delegate is invoked.
            return DSIJPaieManager.GetHeuresTravaillees_Paie(_salarie, _salariePoste, _debut, _fin, _indice);
        }

        private object _getHeuresTravaillees_DSIJ()
        {
            if (_ligneJustificatif == null)
                return null;
            return _ligneJustificatif.HeuresTravaillees;
        }

        private void _setHeuresTravaillees_DSIJ(object valeur)
        {
            _ligneJustificatif.HeuresTravaillees = (decimal?)valeur;
        }

        private object _getCotisations_Paie()
        {
            // Like the hours, the result uses the current line's period and index set just before.
            return DSIJPaieManager.GetJustifCotisations_Paie(_salarie, _salariePoste, _debut, _fin, _indice);
        }

        private object _getCotisations_DSIJ()
        {
            if (_ligneJustificatif == null)
                return null;
            return _ligneJustificatif.Cotisations;
        }

        private void _setCotisations_DSIJ(object valeur)
        {
            _ligneJustificatif.Cotisations = (decimal?)valeur;
        }

        #endregion

        #region Data

        /// <summary>
        /// The special-case flag lives on the declaration, not on a line, so these accessors ignore
        /// _ligneJustificatif.
        /// </summary>
        private object _getCasParticulier_DSIJ()
        {
            return DSIJStockee.Maladie_CasParticulier;
        }

        private void _setCasParticulier_DSIJ(object valeur)
        {
            DSIJStockee.Maladie_CasParticulier = (bool)valeur;
        }

        #endregion

        #region Load

        private void _loadJustificatif(int indice)
        {
            // The stored line is found by an expression on its Indice, not by position. Example:
            // indice 1 gives "Indice = 1". The result is null when no line has that index.
            _ligneJustificatif = DSIJStockee.DSIJJustificatifsDroits.FirstElementSuchThat(String.Format("Indice = {0}", indice));
            // The context's JustificatifsDeDroits must already hold an entry at this index, since
            // it is indexed directly.
            _debut = UbiDate.FromNullableDateTime(_contexteSalarie.JustificatifsDeDroits[indice].Debut);
            _fin = UbiDate.FromNullableDateTime(_contexteSalarie.JustificatifsDeDroits[indice].Fin);
            _indice = indice;

            // The special-case and more-hours flags exist only on the first line of a Maladie
            // form. PlusHeures defaults to true when nothing is stored.
            if (_contexteSalarie.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie && indice == 0)
            {
                _contexteSalarie.JustificatifsDeDroits[indice].UI_CasParticulier = Load_AsBoolean(_contexteSalarie.JustificatifsDeDroits[indice].UI_CasParticulier, null, _getCasParticulier_DSIJ);
                _contexteSalarie.JustificatifsDeDroits[indice].UI_PlusHeures = DSIJStockee.Maladie_PlusNHeures.HasValue ? DSIJStockee.Maladie_PlusNHeures.Value : true;
            }

            _contexteSalarie.JustificatifsDeDroits[indice].Debut = Load_AsDateTime(_contexteSalarie.JustificatifsDeDroits[indice].Debut, null, _getDebut_DSIJ);
            // Only Fin, HeuresTravaillees and Cotisations pass a pay-derived getter. Debut and
            // Periode come only from the current value or saved data.
            _contexteSalarie.JustificatifsDeDroits[indice].Fin = Load_AsDateTime(_contexteSalarie.JustificatifsDeDroits[indice].Fin, _getFin_Paie, _getFin_DSIJ);
            _contexteSalarie.JustificatifsDeDroits[indice].Periode = Load_AsInt(_contexteSalarie.JustificatifsDeDroits[indice].Periode, null, _getPeriode_DSIJ);
            _contexteSalarie.JustificatifsDeDroits[indice].HeuresTravaillees = Load_AsDecimal(_contexteSalarie.JustificatifsDeDroits[indice].HeuresTravaillees, _getHeuresTravaillees_Paie, _getHeuresTravaillees_DSIJ);
            _contexteSalarie.JustificatifsDeDroits[indice].Cotisations = Load_AsDecimal(_contexteSalarie.JustificatifsDeDroits[indice].Cotisations, _getCotisations_Paie, _getCotisations_DSIJ);
        }

        public override void Load()
        {
            // The two form types are tested separately, so any other form type loads no line at
            // all.
            if (_contexteSalarie.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie)
            {
                _loadJustificatif(0);
            }

            if (_contexteSalarie.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois)
            {
                _loadJustificatif(0);
                _loadJustificatif(1);

                _contexteSalarie.UI_Sup6Mois_Cotisations12M = _contexteSalarie.JustificatifsDeDroits[0].Cotisations;
                _contexteSalarie.UI_Sup6Mois_Cotisations6M = _contexteSalarie.JustificatifsDeDroits[1].Cotisations;
                _contexteSalarie.UI_Sup6Mois_Heures12M = _contexteSalarie.JustificatifsDeDroits[0].HeuresTravaillees;
                _contexteSalarie.UI_Sup6Mois_Heures3M = _contexteSalarie.JustificatifsDeDroits[1].HeuresTravaillees;
            }
        }

        #endregion

        #region Save

        private void _fillJustificatif(Class_JustificatifDeDroits justificatifDroits, int indice)
        {
            // The period and index are set first so the pay getters called below compute for this
            // line.
            _debut = UbiDate.FromNullableDateTime(justificatifDroits.Debut);
            _fin = UbiDate.FromNullableDateTime(justificatifDroits.Fin);
            _indice = indice;

            // The index is stored on the line so _loadJustificatif can find it again by Indice.
            Save(indice, null, _getIndice_DSIJ, null, _setIndice_DSIJ);
            Save(justificatifDroits.Debut, null, _getDebut_DSIJ, null, _setDebut_DSIJ);
            Save(justificatifDroits.Fin, null, _getFin_DSIJ, null, _setFin_DSIJ);
            Save(justificatifDroits.Periode, null, _getPeriode_DSIJ, null, _setPeriode_DSIJ);
            Save(justificatifDroits.HeuresTravaillees, _getHeuresTravaillees_Paie, _getHeuresTravaillees_DSIJ, null, _setHeuresTravaillees_DSIJ);
            Save(justificatifDroits.Cotisations, _getCotisations_Paie, _getCotisations_DSIJ, null, _setCotisations_DSIJ);
        }

        public override void Save()
        {
            // The flags are stored only when real lines exist. Otherwise they are cleared to null,
            // and the next Load then falls back to its defaults.
            if (_contexteSalarie.JustificatifsDeDroitsReels.Count > 0)
            {
                Save(_contexteSalarie.JustificatifsDeDroits[0].UI_CasParticulier, null, _getCasParticulier_DSIJ, null, _setCasParticulier_DSIJ);
                DSIJStockee.Maladie_PlusNHeures = _contexteSalarie.JustificatifsDeDroits[0].UI_PlusHeures;
            }
            else
            {
                DSIJStockee.Maladie_CasParticulier = null;
                DSIJStockee.Maladie_PlusNHeures = null;
            }

            // Surplus stored lines are deleted from the end. Example: 3 stored lines and 1 real
            // line delete index 2, then index 1.
            while (DSIJStockee.DSIJJustificatifsDroits.Count > _contexteSalarie.JustificatifsDeDroitsReels.Count)
                DSIJStockee.DSIJJustificatifsDroits[DSIJStockee.DSIJJustificatifsDroits.Count - 1].Delete();

            for (int i = 0; i < _contexteSalarie.JustificatifsDeDroitsReels.Count; i++)
            {
                // Stored lines are reused by position. A new line is created only where the stored
                // list is shorter than the real one.
                _ligneJustificatif = DSIJStockee.DSIJJustificatifsDroits.Count > i ? DSIJStockee.DSIJJustificatifsDroits[i] : null;
                if (_ligneJustificatif == null)
                {
                    _ligneJustificatif = DSIJStockee.MainManager.DeclarationDSIJManager.CreateDSIJJustificatifDroits();
                    // The new line is linked to the declaration before its fields are written.
                    _ligneJustificatif.DSIJ = DSIJStockee;
                }

                _fillJustificatif(_contexteSalarie.JustificatifsDeDroitsReels[i], i);
            }
        }

        #endregion
    }
}
