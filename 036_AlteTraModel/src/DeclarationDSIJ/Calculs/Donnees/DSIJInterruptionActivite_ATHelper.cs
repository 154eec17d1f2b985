/*
 * Loads and saves the AT work-interruption rows of a stored DSIJ declaration, linking them with
 * the interruption list of an income package. The constructor has the pay manager fill lost gross
 * pay and interruption contributions from the bulletin list. Load builds one cahier interruption
 * per stored row through getter delegates that all read the shared _ligneInterruption field, which
 * is why each step sets that field first. Save deletes stored rows and, for AT forms, rebuilds
 * them from the cahier list, while for other forms it keeps and updates the rows whose dates match
 * a cahier interruption.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    [Serializable]
    internal class DSIJInterruptionActivite_ATHelper : DSIJHelper
    {
        private Package_Revenu _revenu;

        private ISalarie _salarie;
        private ISalariePoste _salariePoste;

        /// <summary>
        /// Current stored row used by every accessor below; it must be set before any setter or
        /// pay-side getter runs, as those dereference it without a null check.
        /// </summary>
        private IDSIJInterruptionActivite_AT _ligneInterruption;

        #region Constructeur

        public DSIJInterruptionActivite_ATHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Package_Revenu revenu, ISalarie salarie, ISalariePoste salariePoste, ListeBulletins listeBulletins)
            : base(dsijPaieManager, dsijStockee, null)
        {
            _revenu = revenu;

            _salarie = salarie;
            _salariePoste = salariePoste;

            // Done in the constructor, so both fills precede any Load or Save that calls
            // GetBrutPerdu_Paie or GetCotisations_Paie.
            DSIJPaieManager.RemplitBrutsPerdus(listeBulletins);
            DSIJPaieManager.RemplitInterruptionCotisations(listeBulletins);
        }
        #endregion

        #region Accesseurs

        private object _getMotif_DSIJ()
        {
            if (_ligneInterruption == null)
            {
                return null;
            }

            return _ligneInterruption.Motif;
        }
        private void _setMotif_DSIJ(object valeur)
        {
            _ligneInterruption.Motif = (string)valeur;
        }

        private object _getMaintienSalaire_DSIJ()
        {
            if (_ligneInterruption == null)
            {
                return null;
            }

            return _ligneInterruption.MaintienSalaire;
        }
        private void _setMaintienSalaire_DSIJ(object valeur)
        {
            _ligneInterruption.MaintienSalaire = (string)valeur;
        }

        private object _getBrutPerdu_Paie()
        {
            // Asks the pay manager for the amount over the current row's start and end dates for
            // this employee and post.
            return this.DSIJPaieManager.GetBrutPerdu_Paie(_salarie, _salariePoste, _ligneInterruption.Debut, _ligneInterruption.Fin);
        }
        private object _getBrutPerdu_DSIJ()
        {
            if (_ligneInterruption == null)
            {
                return null;
            }

            return _ligneInterruption.BrutPerdu;
        }
        private void _setBrutPerdu_DSIJ(object valeur)
        {
            _ligneInterruption.BrutPerdu = (decimal?)valeur;
        }

        private object _getCotisations_Paie()
        {
            return this.DSIJPaieManager.GetCotisations_Paie(_salarie, _salariePoste, _ligneInterruption.Debut, _ligneInterruption.Fin);
        }
        private object _getCotisations_DSIJ()
        {
            if (_ligneInterruption == null)
            {
                return null;
            }

            return _ligneInterruption.Cotisations;
        }
        private void _setCotisations_DSIJ(object valeur)
        {
            _ligneInterruption.Cotisations = (decimal?)valeur;
        }

        #endregion Accesseurs

        #region Méthodes privées

        private IDSIJInterruptionActivite_AT _getLigneInterruption(UbiDate dateDebut, UbiDate dateFin)
        {
            // Returns the first row whose start and end both equal the given dates, or null when
            // none matches.
            foreach (IDSIJInterruptionActivite_AT ligneInterruption in DSIJStockee.DSIJInterruptionActivites_AT)
            {
                if (ligneInterruption.Debut == dateDebut &&
                    ligneInterruption.Fin == dateFin)
                {
                    return ligneInterruption;
                }
            }
            return null;
        }

        private void _loadInterruption(Class_InterruptiondActivite interruptionCahier)
        {
            // Dates are copied straight from the stored row; only the four values below go through
            // the Load helpers.
            interruptionCahier.Debut = UbiDate.ToNullableDateTime(_ligneInterruption.Debut);
            interruptionCahier.Fin = UbiDate.ToNullableDateTime(_ligneInterruption.Fin);

            // Motif and MaintienSalaire have no pay-side source, hence the null getter; the two
            // amounts pass both a pay getter and the stored getter.
            interruptionCahier.Motif = Load_AsString(interruptionCahier.Motif, null, _getMotif_DSIJ);
            interruptionCahier.MaintienSalaire = Load_AsString(interruptionCahier.MaintienSalaire, null, _getMaintienSalaire_DSIJ);

            interruptionCahier.BrutPerdu = Load_AsDecimal(interruptionCahier.BrutPerdu, _getBrutPerdu_Paie, _getBrutPerdu_DSIJ);
            interruptionCahier.Cotisations = Load_AsDecimal(interruptionCahier.Cotisations, _getCotisations_Paie, _getCotisations_DSIJ);
        }

        private void _fillInterruption(IDSIJInterruptionActivite_AT interruptionStockee, Class_InterruptiondActivite interruption)
        {
            // Must come first: each Save call below reaches the row only through the accessors,
            // which read this field.
            _ligneInterruption = interruptionStockee;

            Save(interruption.Motif, null, _getMotif_DSIJ, null, _setMotif_DSIJ);
            Save(interruption.MaintienSalaire, null, _getMaintienSalaire_DSIJ, null, _setMaintienSalaire_DSIJ);

            Save(interruption.BrutPerdu, _getBrutPerdu_Paie, _getBrutPerdu_DSIJ, null, _setBrutPerdu_DSIJ);
            Save(interruption.Cotisations, _getCotisations_Paie, _getCotisations_DSIJ, null, _setCotisations_DSIJ);

        }

        private bool _updateInterruption(IDSIJInterruptionActivite_AT interruptionStockee, List<Class_InterruptiondActivite> interruptions)
        {
            bool updated = false;
            // Only a cahier interruption with both dates set and equal to the stored row's dates
            // matches, and the first such item is taken.
            Class_InterruptiondActivite interruption = interruptions.Find(delegate(Class_InterruptiondActivite item)
            {
                if (item.Debut != null &&
                    item.Debut == interruptionStockee.Debut.ToDateTime() &&
                    item.Fin != null &&
                    item.Fin == interruptionStockee.Fin.ToDateTime())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });

            if (interruption != null)
            {
                _fillInterruption(interruptionStockee, interruption);
                // Removing the match keeps one cahier interruption from updating two stored rows
                // with the same dates.
                interruptions.Remove(interruption);
                updated = true;
            }
            return updated;
        }

        private void _synchroniseInterruptions()
        {
            // Works on a copy, so removals made by _updateInterruption leave the package's own
            // list untouched.
            List<Class_InterruptiondActivite> interruptionsCahier = new List<Class_InterruptiondActivite>(_revenu.InterruptionsActivite_AT);

            // Mise à jour de la table DSIJInterruptionActivite_AT
            // Pour tous les types de formulaire sauf AT, 
            // on spécifie les interruptions retournées par le Cahier 
            // car il a réalisé le traitement DSIJ de l'absence
            // Permet de supprimer nos 4 dates bidons que l'on a créé sur XSD 1.31
            foreach (IDSIJInterruptionActivite_AT interruptionStockee in DSIJStockee.DSIJInterruptionActivites_AT)
            {
                bool updated = false;
                // For AT forms no match is tried, so updated stays false and every stored row is
                // deleted, then rebuilt below.
                if (_revenu.GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    updated = _updateInterruption(interruptionStockee, interruptionsCahier);
                }
                if (!updated)
                {
                    // In the non-AT case a stored row with no cahier interruption of the same
                    // dates is removed, and cahier interruptions with no stored row are not added.
                    interruptionStockee.Delete();
                }
            }

            // Si AT : on ajoute les interruptions de la PRJ
            // pour que le cahier puisse effectuer ensuite le traitement DSIJ de l'absence
            // Permet d'envoyer nos 4 dates bidons dans le XSD 1.31
            if (_revenu.GetTypeFormulaire == TypeFormulaireDSIJ.AT)
            {
                foreach (Class_InterruptiondActivite item in interruptionsCahier)
                {
                    IDSIJInterruptionActivite_AT interruption = this.DSIJStockee.MainManager.DeclarationDSIJManager.CreateDSIJInterruptionActivite_AT();
                    interruption.DSIJ = this.DSIJStockee;
                    // Debut and Fin must be set on every cahier interruption here, since .Value on
                    // a null DateTime? throws InvalidOperationException.
                    interruption.Debut = new UbiDate(item.Debut.Value);
                    interruption.Fin = new UbiDate(item.Fin.Value);
                    _fillInterruption(interruption, item);
                }
            }
        }

        #endregion Méthodes privées

        #region Méthodes

        public override void Load()
        {
            // Walks the stored rows from last to first, so the package's list receives them in
            // reverse stored order; afterwards _ligneInterruption is left on the row at index 0.
            for (int index = DSIJStockee.DSIJInterruptionActivites_AT.Count - 1; index >= 0; index--)
            {
                // Set before _loadInterruption because its getter delegates read the current row
                // from this field.
                _ligneInterruption = DSIJStockee.DSIJInterruptionActivites_AT[index];

                Class_InterruptiondActivite interruption = new Class_InterruptiondActivite(_revenu);
                _revenu.InterruptionsActivite_AT.Add(interruption);

                _loadInterruption(interruption);
            }
        }

        public override void Save()
        {
            _synchroniseInterruptions();
        }
        #endregion Méthodes
    }
}
