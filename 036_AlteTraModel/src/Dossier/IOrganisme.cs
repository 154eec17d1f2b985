/*
 * Declares an organism as a third party, with codes per declaration kind, an optional group key
 * and links to rubriques, establishments and salaried posts. Each of those three links has an Add
 * method returning an association object, a list of the linked objects and a list of the
 * association objects. Each also has a GetFrom lookup keyed by the other side's Guid. The other
 * end of the establishment link is IEtablissement.AddOrganismes, which returns the same
 * IAssociationEtablissementOrganisme type.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Types;

namespace AlteTra.Model.Dossier
{
    public partial interface IOrganisme : ITiers, ISiretProvider
    {
        TypeOrganismeEnum TypeOrganisme { get; set; }

        string CodeDUE { get; set; }

        #region relation 'groupe organisme DUCS'

        /// <summary>
        /// Nullable, so an organism may have no group key.
        /// </summary>
        Guid? IdGroupeOrganisme { get; set; }

        #endregion relation 'groupe organisme DUCS'

        /// <summary>
        /// Separate institution codes are kept for DUCS, DADSU and DSN; CodeInstitution below is a
        /// single read-only value with no setter.
        /// </summary>
        string CodeInstitutionDUCS { get; set; }

        string CodeQualifiantLigneCotisationDUCS { get; set; }
        
        string CodeInstitutionDADSU { get; set; }

        /// <summary>
        /// Opt-out flags exist for DADSU and DSN only; there is no matching flag for DUCS.
        /// </summary>
        bool NepasdeclarerDADSU { get; set; }

        bool NepasdeclarerDSN { get; set; }

        string CodeInstitutionDSN { get; set; }

        string SiretGroupe { get; set; }

        string CodeInstitution { get; }

        /// <summary>
        /// Read-only, beside the settable SiretGroupe and the ISiretProvider members; this contract
        /// does not say how the shown value is chosen.
        /// </summary>
        string SiretAffiche { get; }
        
        #region Association Organisme vers Rubrique 'AssociationOrganismeRubrique' 1 to N (expensive) Multiple pathway
        /// <summary>
        /// Links a rubrique through an association object, which then appears in
        /// AssociationsOrganismeRubrique and can be found by GetFromAssociationsOrganismeRubrique.
        /// </summary>
        IAssociationOrganismeRubrique AddRubriques(IRubrique rubrique);

        #endregion

        #region Rubriques 'Rubrique' N to N (non expensif) Multiple pathway

        [Browsable(false)]
        UbiList<IRubrique> Rubriques { get; }

        #endregion

        #region relation 'AssociationsOrganismeRubrique' 1 to N

        /// <summary>
        /// Gets the AssociationsOrganismeRubrique.
        /// </summary>
        [Browsable(false)]
        UbiList<IAssociationOrganismeRubrique> AssociationsOrganismeRubrique { get; }

        #endregion

        #region relation 'organisme DUCS'

        /// <summary>
        /// A single hidden object, not a list, unlike the link collections around it.
        /// </summary>
        [Browsable(false)]
        IOrganismeDUCS OrganismeDUCS { get; set; }

        #endregion relation 'organisme DUCS'

        #region relation 'organisme banque'

        [Browsable(false)]
        IOrganismeBanque OrganismeBanque { get; set; }

        #endregion relation 'organisme banque'

        #region relation 'groupe organismes DUCS'

        /// <summary>
        /// Gets or sets the groupesOrganismesDUCS.
        /// </summary>
        [Browsable(false)]
        IGroupeOrganismesDUCS GroupesOrganismesDUCS { get; set; }

        #endregion relation 'groupe organismes DUCS'

        #region relation Organisme vers Employeur 'AssociationEtablissementOrganisme' 1 to N (not too expensive) Multiple pathway

        /// <summary>
        /// Counterpart of IEtablissement.AddOrganismes; both return
        /// IAssociationEtablissementOrganisme.
        /// </summary>
        IAssociationEtablissementOrganisme AddEtablissements(IEtablissement etablissement);

        #endregion

        #region Employeurs 'Employeur' N to N (non expensif) Multiple pathway

        [Browsable(false)]
        UbiList<IEtablissement> Etablissements { get; }

        #endregion

        #region relation 'AssociationsEtablissementOrganisme' 1 to N

        /// <summary>
        /// Gets the AssociationsEtablissementOrganisme.
        /// </summary>
        [Browsable(false)]
        UbiList<IAssociationEtablissementOrganisme> AssociationsEtablissementOrganisme { get; }

        #endregion

        #region Relation SalariePoste 'AssociationSalariePosteOrganisme' 1 to N (expensive) Multiple pathway

        /// <summary>
        /// Add operation for SalariesPoste collection
        /// </summary>
        /// <param name="salariePoste">The salariePoste to associate.</param>
        /// <returns>A new AssociationSalariePostesOrganisme.</returns>
        IAssociationSalariePosteOrganisme AddSalariesPoste(ISalariePoste salariePoste);
        #endregion

        #region salariesPoste 'SalariePoste' N to N (non expensif) Multiple pathway

        /// <summary>
        /// Gets the salariesPoste.
        /// </summary>
        [Browsable(false)]
        UbiList<ISalariePoste> SalariesPoste { get; }

        #endregion

        #region relation 'AssociationsSalariePosteOrganisme' 1 to N

        /// <summary>
        /// Gets the AssociationsSalariesPosteOrganisme.
        /// </summary>
        [Browsable(false)]
        UbiList<IAssociationSalariePosteOrganisme> AssociationsSalariePosteOrganisme { get; }

        #endregion

        #region relation 'CotisationEtablissement' 1 to N (not too expensive) Multiple pathway

        [Browsable(false)]
        UbiList<ICotisationEtablissement> CotisationsEtablissement { get; }

        #endregion relation 'CotisationEtablissement' 1 to N (not too expensive) Multiple pathway

        /// <summary>
        /// Keyed by a Guid named idOrganisme, while the IEtablissement method of the same name
        /// takes a Guid named idEtablissement.
        /// </summary>
        ICotisationEtablissement GetFromCotisationsEtablissement(Guid idOrganisme);

        /// <summary>
        /// Returns the same UbiList type as the AssociationsOrganismeRubrique property; the
        /// contract does not tie the two together.
        /// </summary>
        UbiList<IAssociationOrganismeRubrique> GetAssociationsOrganismeRubrique();

        /// <summary>
        /// This lookup and the two below each take the Guid of the entity on the other side of the
        /// link.
        /// </summary>
        IAssociationOrganismeRubrique GetFromAssociationsOrganismeRubrique(Guid idRubrique);

        IAssociationEtablissementOrganisme GetFromAssociationsEtablissementOrganisme(Guid idEtablissement);

        IAssociationSalariePosteOrganisme GetFromAssociationsSalariePosteOrganisme(Guid idSalariePoste);
    }
}
