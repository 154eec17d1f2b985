using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;
namespace AlteTra.Model.Dossier
{
    [Serializable ()]
    public abstract class OrganismeModel : AlteTra.Model.Outils.TiersModel
    {
        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "TypeOrganisme"
        /// </summary>
        public readonly UbiProperty TypeOrganismeProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "CodeDUE"
        /// </summary>
        public readonly UbiProperty CodeDUEProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "IdGroupeOrganisme"
        /// </summary>
        public readonly UbiProperty IdGroupeOrganismeProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "CodeInstitutionDUCS"
        /// </summary>
        public readonly UbiProperty CodeInstitutionDUCSProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "CodeQualifiantLigneCotisationDUCS"
        /// </summary>
        public readonly UbiProperty CodeQualifiantLigneCotisationDUCSProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "CodeInstitutionDADSU"
        /// </summary>
        public readonly UbiProperty CodeInstitutionDADSUProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "NepasdeclarerDADSU"
        /// </summary>
        public readonly UbiProperty NepasdeclarerDADSUProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "NepasdeclarerDSN"
        /// </summary>
        public readonly UbiProperty NepasdeclarerDSNProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "CodeInstitutionDSN"
        /// </summary>
        public readonly UbiProperty CodeInstitutionDSNProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "SiretGroupe"
        /// </summary>
        public readonly UbiProperty SiretGroupeProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "CodeInstitution"
        /// </summary>
        public readonly UbiProperty CodeInstitutionProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "SiretAffiche"
        /// </summary>
        public readonly UbiProperty SiretAfficheProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "AssociationsOrganismeRubrique"
        /// </summary>
        public readonly UbiProperty AssociationsOrganismeRubriqueProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "OrganismeDUCS"
        /// </summary>
        public readonly UbiProperty OrganismeDUCSProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "OrganismeBanque"
        /// </summary>
        public readonly UbiProperty OrganismeBanqueProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "GroupesOrganismesDUCS"
        /// </summary>
        public readonly UbiProperty GroupesOrganismesDUCSProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "AssociationsEtablissementOrganisme"
        /// </summary>
        public readonly UbiProperty AssociationsEtablissementOrganismeProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "AssociationsSalariePosteOrganisme"
        /// </summary>
        public readonly UbiProperty AssociationsSalariePosteOrganismeProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiProperty "CotisationsEtablissement"
        /// </summary>
        public readonly UbiProperty CotisationsEtablissementProperty;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiIndex "IdxTypeOrganisme"
        /// </summary>
        public readonly UbiIndex IdxTypeOrganismeIndex;

        /// <summary>
        /// Property that we can use "static automatic" to access UbiIndex "IdxGroupeOrganisme"
        /// </summary>
        public readonly UbiIndex IdxGroupeOrganismeIndex;

        ///<summary>
        /// Create a new OrganismeModel
        ///</summary>
        ///<param name="world">UbiBaseWorld we attach this class to</param>
        ///<param name="type">the type to attach to this class</param>
        ///<param name="name">the name that will be attached to this class</param>
        protected OrganismeModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "Organisme")
        {
            // The body type is a mandatory value of TypeOrganismeEnum.
            TypeOrganismeProperty = new UbiProperty(this, "TypeOrganisme", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeOrganismeEnum), false), UbiProperty.Flags.Mandatory);
            // CodeDUE holds at most 3 characters.
            CodeDUEProperty = new UbiProperty(this, "CodeDUE", UbiString.Domain.Make(3, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
            IdGroupeOrganismeProperty = new UbiProperty(this, "IdGroupeOrganisme", UbiGuid.NullableDomain);
            CodeInstitutionDUCSProperty = new UbiProperty(this, "CodeInstitutionDUCS", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
            CodeQualifiantLigneCotisationDUCSProperty = new UbiProperty(this, "CodeQualifiantLigneCotisationDUCS", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
            CodeInstitutionDADSUProperty = new UbiProperty(this, "CodeInstitutionDADSU", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Both "do not declare" flags are mandatory booleans, so they always hold true or
            // false.
            NepasdeclarerDADSUProperty = new UbiProperty(this, "NepasdeclarerDADSU", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            NepasdeclarerDSNProperty = new UbiProperty(this, "NepasdeclarerDSN", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            CodeInstitutionDSNProperty = new UbiProperty(this, "CodeInstitutionDSN", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The group SIRET holds at most 14 characters, the length of a SIRET number.
            SiretGroupeProperty = new UbiProperty(this, "SiretGroupe", "SiretGroupe", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true));
            CodeInstitutionProperty = new UbiProperty(this, "CodeInstitution", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Queryable);
            // CodeInstitution is queryable and is also marked as a result property.
            CodeInstitutionProperty.SetIsResult();
            SiretAfficheProperty = new UbiProperty(this, "SiretAffiche", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Queryable);
            // SiretAffiche is queryable and marked as a result like CodeInstitution, and is
            // limited to 14 characters.
            SiretAfficheProperty.SetIsResult();
            AssociationsOrganismeRubriqueProperty = new UbiProperty(this, "AssociationsOrganismeRubrique", UbiCollection.DefaultDomain, "IAssociationOrganismeRubrique.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composite);
            // Composite and Mandatory mean each body owns exactly one OrganismeDUCS. It is found
            // through that record's secondary key, using this body's InstanceId.
            OrganismeDUCSProperty = new UbiProperty(this, "OrganismeDUCS", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.IOrganismeDUCS"), "IOrganismeDUCS.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.Composite | UbiProperty.Flags.Mandatory | UbiProperty.Flags.Queryable);
            // Likewise, each body owns one mandatory OrganismeBanque, found through IdxOrganisme
            // by this body's InstanceId.
            OrganismeBanqueProperty = new UbiProperty(this, "OrganismeBanque", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganismeBanque"), "IOrganismeBanque.IdxOrganisme(InstanceId)", UbiProperty.Flags.Composite | UbiProperty.Flags.Mandatory | UbiProperty.Flags.Queryable);
            // This link is not composite, so the group is only referenced. It is resolved by
            // primary key from IdGroupeOrganisme, which is nullable, so a body may have no group.
            GroupesOrganismesDUCSProperty = new UbiProperty(this, "GroupesOrganismesDUCS", UbiBaseObject.DefaultDomain, "IGroupeOrganismesDUCS.IdxPrimaryKey(IdGroupeOrganisme)");
            AssociationsEtablissementOrganismeProperty = new UbiProperty(this, "AssociationsEtablissementOrganisme", UbiCollection.DefaultDomain, "IAssociationEtablissementOrganisme.ByOrganisme(InstanceId,*)", UbiProperty.Flags.Composite);
            AssociationsSalariePosteOrganismeProperty = new UbiProperty(this, "AssociationsSalariePosteOrganisme", UbiCollection.DefaultDomain, "IAssociationSalariePosteOrganisme.ByOrganisme(InstanceId,*)", UbiProperty.Flags.Composite);
            // Establishment contributions are reached by this body's InstanceId but are not
            // flagged Composite, unlike the association collections above.
            CotisationsEtablissementProperty = new UbiProperty(this, "CotisationsEtablissement", UbiCollection.DefaultDomain, "ICotisationEtablissement.IdxIdOrganisme(InstanceId)");
            // InstanceId follows TypeOrganisme in the key, so bodies of the same type still get
            // distinct index entries.
            IdxTypeOrganismeIndex = new UbiIndex(this, "IdxTypeOrganisme", new UbiProperty[] { TypeOrganismeProperty, InstanceIdProperty }, true, true, "", true);
            // InstanceId follows IdGroupeOrganisme in the key, so bodies sharing a group, or
            // having none, still get distinct entries.
            IdxGroupeOrganismeIndex = new UbiIndex(this, "IdxGroupeOrganisme", new UbiProperty[] { IdGroupeOrganismeProperty, InstanceIdProperty }, true, true, "", true);
            IsEntity = true;
            HasCreateService = true;
            HasDeleteService = true;
            HasUpdateService = true;
            // IdGroupeOrganisme holds the InstanceId of an IPaieTransactable object.
            IdGroupeOrganismeProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            TableName = "Organisme";
            CanHaveFactoryPatcher = true;
            // This call must come after the SIRET properties are created, because it registers
            // them. The user hook runs last, once the whole model is built.
            AddGdprProperties();
            ConstructorUserCode();
        }
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            // Both SIRET fields are marked personal data at level 1, added after the entries
            // registered by the base class.
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(SiretGroupeProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(SiretAfficheProperty, AlteTra.Model.Main.GdprLevel.Level1));
        }

        /// <summary>
        /// Creates a new in memory collection that can contains IOrganisme.
        /// </summary>
        /// <returns>A new UbiCSharpCollection.</returns>
        public UbiList<IOrganisme> NewCollection()
        {
            // This cast holds because the override below always builds a UbiList<IOrganisme>.
            return (UbiList<IOrganisme>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Creates a new in memory collection that can contains IOrganisme.
        /// </summary>
        /// <returns>A new UbiCSharpCollection.</returns>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IOrganisme>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// return the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The registration key is the full interface name, used as the default key under which
            // this model is registered.
            return "AlteTra.Model.Dossier.IOrganisme";
        }

        /// <summary>
        /// Get the resource manager to find messages, can return null.
        /// </summary>
        /// <returns></returns>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            return AlteTra.Model.Dossier.DossierBaseStrings.ResourceManager;
        }

        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            // A schema patch is requested whenever the stored meta-model version is older than the
            // current world version. The version 102 test below narrows which databases get the
            // data change.
            return (fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion);
        }

        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
        {
            // The base patch runs first, so inherited schema changes are in place before this data
            // is touched.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
            // Only databases last patched below meta-model version 102 get this data update. Newer
            // databases already carry the change.
            if (fromInfo.VelnefenMetaModelVersion < 102)
            {
                var mainManager = (AlteTra.Model.Main.IPaieMainManager) cache.MainManager;
                // The body is looked up by its secondary key "DGFIP". When a dossier has no such
                // body, the lookup yields null and nothing is changed.
                var organismeDGFIP = mainManager.DossierManager.GetOrganismeBySK("DGFIP");
                // Only a body whose payment mode is Virement is switched to Telereglement. Any
                // other mode is left as set, and once switched this condition is false, so
                // repeating the patch changes nothing.
                if (organismeDGFIP != null &&
                    organismeDGFIP.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.Virement)
                {
                    // The update is made in its own transaction scope and committed before the
                    // scope is disposed.
                    using (var scope = new UbiTransactionScope(mainManager))
                    {
                        organismeDGFIP.OrganismeDUCS.ModePaiement = AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.Telereglement;
                        scope.Commit();
                    }
                }
            }
        }

        private void ConstructorUserCode()
        {
        }

    }

}
