/*
 * Describes a pay variable. It holds a value in three forms (domain number, stored object and
 * UbiVariant), has its own versions, and is linked to profiles, groups, cumuls and calculated
 * data. Each link kind follows the same pattern: an Add method that returns the new association, a
 * list of targets, a list of associations, and a GetFrom lookup. GetValeurReelle and
 * ChercheVariablesReellesLiees return resolved values. The Get... methods that take filtreVersion
 * return the link lists again with a version switch.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    public interface IVariable : ICalcul, IEntiteVersions, IPaieTransactable
    {
        VariableHelperObject Helper { get; }
        DeclenchementCalculEnum DeclenchementCalcul { get; set; }
        TypeProfilEnum Niveau { get; set; }
        Nullable<Int64> ValeurDomaine { get; set; }
        Object ValeurStockee { get; set; }
        /// <summary>
        /// Valeur, ValeurStockee and ValeurDomaine are separate settable members, so an
        /// implementation decides how they stay consistent.
        /// </summary>
        UbiVariant Valeur { get; set; }
        String Alias { get; set; }
        String AliasUnique { get; set; }
        UniteEnum ValeurUnite { get; set; }
        Boolean FrontSaisieElements { get; set; }
        Boolean FrontActivee { get; set; }
        String ConditionAffectation { get; set; }
        IVariableVersion VersionEnCours { get; set; }
        Boolean FrontFavori { get; set; }
        Boolean EstConditionAffectation { get; set; }
        String Aide { get; set; }
        Boolean Desactivee { get; set; }
        Boolean CalculDecalageDesactive { get; set; }
        Boolean EstFiscal { get; set; }
        /// <summary>
        /// The parameter is spelled idMiseAJourPlanPlaie here and on IVariableVersion, unlike the
        /// other version lookups.
        /// </summary>
        IVariableVersion GetFromVersions(Guid idMiseAJourPlanPlaie);
        [Browsable(false)]
        UbiList<IVariableVersion> Versions { get; }

        /// <summary>
        /// Modifier profiles are kept apart from the assigned profiles that AddProfils links, and
        /// each kind has its own association type.
        /// </summary>
        IElementProfilVariable AddProfilsModificateurs(IProfil profil);
        [Browsable(false)]
        UbiList<IProfil> ProfilsModificateurs { get; }
        [Browsable(false)]
        UbiList<IElementProfilVariable> ElementsProfilVariable { get; }
        IElementProfilVariable GetFromElementsProfilVariable(Guid idProfil);

        IAssociationProfilVariable AddProfils(IProfil profil);
        [Browsable(false)]
        UbiList<IProfil> Profils { get; }
        [Browsable(false)]
        UbiList<IAssociationProfilVariable> AssociationsProfilVariable { get; }
        IAssociationProfilVariable GetFromAssociationsProfilVariable(Guid idProfil);

        IAssociationGroupeVariable AddGroupes(IGroupeVariable groupeVariable);
        [Browsable(false)]
        UbiList<IGroupeVariable> Groupes { get; }
        [Browsable(false)]
        UbiList<IAssociationGroupeVariable> AssociationsGroupeVariable { get; }
        IAssociationGroupeVariable GetFromAssociationsGroupeVariable(Guid idGroupeVariable);

        IAssociationCumulVariable AddCumulVariables(ICumulVariable cumulVariable);
        [Browsable(false)]
        UbiList<ICumulVariable> CumulVariables { get; }
        [Browsable(false)]
        UbiList<IAssociationCumulVariable> AssociationCumulVariable { get; }
        IAssociationCumulVariable GetFromAssociationCumulVariable(Guid idCumulVariable);

        IAssociationCalculDonneeVariable AddCalculsDonnees(ICalculDonnee calculDonnee);
        [Browsable(false)]
        new UbiList<ICalculDonnee> CalculsDonnees { get; }
        [Browsable(false)]
        UbiList<IAssociationCalculDonneeVariable> AssociationsCalculDonneeVariable { get; }
        /// <summary>
        /// The association is found by nature, unit and calculated-data id together, so one
        /// calculated datum can be linked more than once with different nature or unit strings.
        /// </summary>
        IAssociationCalculDonneeVariable GetFromAssociationsCalculDonneeVariable(String nature, String unite, Guid idCalculDonnee);

        IAssociationCalculDonneeVariableRegularisation AddCalculDonneeRegularisation(ICalculDonneeRegularisation calculDonneeRegularisation);
        [Browsable(false)]
        UbiList<ICalculDonneeRegularisation> CalculDonneeRegularisation { get; }
        [Browsable(false)]
        UbiList<IAssociationCalculDonneeVariableRegularisation> Links { get; }
        /// <summary>
        /// Links is the association list for the regularisation data. Its lookup needs both the
        /// data id and an instance id.
        /// </summary>
        IAssociationCalculDonneeVariableRegularisation GetFromLinks(Guid idCalculDonneeRegularisation, Guid instanceId);

        /// <summary>
        /// Returns resolved value objects for a profile level and a TousProfilsEnum choice of
        /// modified profiles, assigned profiles or all profiles.
        /// </summary>
        UbiList<IVariableReelleDto> ChercheVariablesReellesLiees(TypeProfilEnum typeProfil, TousProfilsEnum typeListe);
        IAssociationGroupeVariable GetAssociationGroupeVariableByGroupe(Guid idGroupe);
        void Recopie(Guid idVariable);
        void InitialiseEdition(IListeVariables etatVariable);
        /// <summary>
        /// These six overloads return the association and target lists selected by a Boolean
        /// version switch, beside the parameterless list properties.
        /// </summary>
        UbiList<IAssociationCumulVariable> GetAssociationsCumulVariable(Boolean filtreVersion);
        UbiList<IAssociationProfilVariable> GetAssociationsProfilVariable(Boolean filtreVersion);
        UbiList<IElementProfilVariable> GetElementsProfilVariable(Boolean filtreVersion);
        UbiList<ICumulVariable> GetCumulVariables(Boolean filtreVersion);
        UbiList<IProfil> GetProfils(Boolean filtreVersion);
        UbiList<IProfil> GetProfilsModificateurs(Boolean filtreVersion);

        /// <summary>
        /// profilsAIgnorer defaults to null and avecParametrage to false, so a call with only a
        /// profile uses both defaults.
        /// </summary>
        UbiVariant GetValeurReelle(IProfil profil, UbiHashtable profilsAIgnorer = null, Boolean avecParametrage = false);
        void ValidateCompleteExpressions(UbiErrorContainer errors);
    }
}
