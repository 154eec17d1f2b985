/*
 * Transfers the company's general settings from a source payroll file to a target, as insertions
 * only, with duplicates ignored. The object list is the single company of the given manager, and
 * both lookups return the target's own company whatever the source holds, so the source company is
 * matched to the target company. Before the transfer, AvantTransfert creates that target company,
 * with its profile and settings, when there is no source and none exists yet. Copie then carries
 * the decimal precisions and two rubrique links, and ConvertFK exports those links as codes.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Traiter pour mettre à jour les paramètres généraux de la société
    /// </summary>
    internal sealed class TransfertSociete : TransfertObjet<ISociete>
    {
        #region Constructeur

        internal TransfertSociete(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #endregion

        #region Propriétés

        /// <inheritdoc />
        protected override PaieTransactableModel Model => PaieModel.Instance.DossierModel.SocieteModel;

        /// <inheritdoc />
        protected override String LibelleClasse => "Société - Paramètres généraux";

        /// <inheritdoc />
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert;

        /// <inheritdoc />
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Ignore;

        /// <inheritdoc />
        protected override String LibelleObjet(ISociete objet)
        {
            // No per-object label is given; with a single company per file, the class label alone
            // names what is being transferred.
            return null;
        }

        #endregion

        /// <inheritdoc />
        protected override void AvantTransfert()
        {
            base.AvantTransfert();
            // The company is always transferred: with no source (a new Social file), the file's one company is created,
            // with the profile and settings it requires.
            IDossierManager dossierManager = Context.TargetMainManager.DossierManager;
            // Both conditions must hold: with a source present, or with a company already in the
            // target, nothing is created here, so the company is not duplicated.
            if (Context.SourceMainManager == null && dossierManager.Societe == null)
            {
                ISociete societe = dossierManager.CreateSociete();
                // The profile and settings are tied to the new company through their Societe
                // property right after it is created.
                dossierManager.CreateSocieteProfil().Societe = societe;
                dossierManager.CreateSocieteParametres().Societe = societe;
            }
        }

        #region Copies

        /// <inheritdoc />
        protected override void Copie(ISociete source, ISociete destination)
        {
            // Only the four decimal counts and the two foreign key ids are copied; other fields of
            // the target company keep their values.
            destination.DecimalesBase = source.DecimalesBase;
            destination.DecimalesMontant = source.DecimalesMontant;
            destination.DecimalesTaux = source.DecimalesTaux;
            destination.DecimalesVariable = source.DecimalesVariable;
            destination.IdRubriqueSubrogation = source.IdRubriqueSubrogation;
            destination.IdMontantSoustraitNetAPayer = source.IdMontantSoustraitNetAPayer;
        }

        /// <inheritdoc />
        protected override void CopieSK(ISociete source, ISociete destination)
        {

        }

        #endregion

        #region Conversions
        /// <inheritdoc />
        protected override String ConvertFK(ISociete source, String propertyName)
        {
            // Foreign keys are recognised by comparing the property name with the model's property
            // descriptors, then exported as the code of the object they point to.
            if (PaieModel.Instance.DossierModel.SocieteModel.IdRubriqueSubrogationProperty.Name == propertyName)
            {
                // The source's RubriqueSubrogation must be set when this key is converted, since
                // its Code is read directly.
                return source.RubriqueSubrogation.Code;
            }

            if (PaieModel.Instance.DossierModel.SocieteModel.IdMontantSoustraitNetAPayerProperty.Name == propertyName)
            {
                return source.MontantSoustraitNetAPayer.Code;
            }

            // si EtablissementPrincipal associé. On met à null
            if (PaieModel.Instance.DossierModel.SocieteModel.IdEtablissementPrincipalProperty.Name == propertyName)
            {
                return null;
            }

            // Properties not handled above fall back to the base conversion.
            return base.ConvertFK(source, propertyName);
        }
        #endregion

        #region Recherches

        /// <inheritdoc />
        protected override ISociete RechercheById(ISociete source)
        {
            // The source is not consulted: this and RechercheBySK both return the target's
            // company, or null if it has none.
            return Context.TargetMainManager.DossierManager.Societe;
        }

        /// <inheritdoc />
        protected override ISociete RechercheBySK(ISociete source)
        {
            return Context.TargetMainManager.DossierManager.Societe;
        }
        #endregion

        #region Renommages

        /// <inheritdoc />
        protected override void RenameSK(ISociete doublon, bool sage)
        {
        }

        #endregion

        #region Créations
        /// <inheritdoc />
        protected override ISociete Cree(ISociete source)
        {
            var societe = New(source);
            return societe;
        }

        #endregion

        #region Sélections

        /// <inheritdoc />
        protected override IEnumerable<ISociete> GetListeObjets(IPaieMainManager mainManager)
        {
            // Yields exactly one element; if the manager has no company, that element is null
            // rather than the sequence being empty.
            yield return mainManager.DossierManager.Societe;
        }
        #endregion
    }
}
