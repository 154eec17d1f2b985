/*
 * Extends the social-contract model with data held per dossier: the pay headings attached to the
 * contract, its payment settings and its employee-position links. Headings are reached both as an
 * aggregated list and through the composed association objects that AddRubriques returns, and each
 * collection has a lookup by Guid. Copie takes a main manager and a source contract to copy from.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;
    using Valdera.Kernel.Collections;
    using System;
    using System.ComponentModel;

    #region IDossierContratSocial

    [UbiClassInfo(false, true, SerializationTypeEnum.Inherit, NomLibelle = "TitreClasseIDossierContratSocial", NomLibellePluriel = "TitreClasseIDossierContratSociaux", NomTable = "PDOSSIERCOTISATION")]
    [UbiClassMako("dossier.ctso")]
    public interface IDossierContratSocial : IContratSocial
    {
        bool AdeclarerDansCotisationEtablissement { get; set; }

        /// <summary>
        /// Returns an association object for the given heading rather than the heading itself.
        /// </summary>
        IAssociationDossierContratSocialRubrique AddRubriques(IRubrique rubrique);

        #region Liaisons

        /// <summary>
        /// Lists the headings linked through the association type named in the attribute, which the
        /// next list holds.
        /// </summary>
        [Aggregation(typeof(IRubrique), typeof(IAssociationDossierContratSocialRubrique))]
        [Browsable(false)]
        UbiList<IRubrique> Rubriques { get; }

        [Browsable(false)]
        [Composition(typeof(IAssociationDossierContratSocialRubrique))]
        UbiList<IAssociationDossierContratSocialRubrique> AssociationsDossierContratSocialRubrique { get;}

        IAssociationDossierContratSocialRubrique GetFromAssociationsDossierContratSocialRubrique(Guid idRubrique);

        [Browsable(false)]
        [Composition(typeof(IParametrageVersementContratSocial))]
        UbiList<IParametrageVersementContratSocial> ParametrageVersementContratSocials { get; }

        IParametrageVersementContratSocial GetFromParametrageVersementContratSocials(Guid idDossierContratSocial);

        [Browsable(false)]
        [Association(typeof(ISalariePosteContratSocial))]
        UbiList<ISalariePosteContratSocial> SalariePosteContratsSociaux { get; }

        ISalariePosteContratSocial GetFromSalariePosteContratsSociaux(Guid instanceId);

        //Contrôle si une rubrique est déjà affectée dans le paramétrage des versements contrats sociaux
        bool RubriqueDejaAffectee(AlteTra.Model.Salaries.ISalariePoste salariePoste);

        string CheckModePaiementByEtablissement();

        /// <summary>
        /// This overload adds a DSN switch to the check for an already-assigned heading.
        /// </summary>
        bool RubriqueDejaAffectee(AlteTra.Model.Salaries.ISalariePoste salariePoste, bool enDsn);
        #endregion

        void Copie(IPaieMainManager mainManager, IDossierContratSocial source);
    }

    #endregion
}
