using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{

    /// <summary>
    /// Factory of the <c>DSNGroupeSalarie</c> class.
    /// </summary>
    [Serializable]
    public sealed class DSNGroupeSalarieObject : DSNGroupeAncetreObject, IDSNGroupeSalarie
    {
        #region Constructors
        /// <summary>
        /// Constructeur de pool 
        /// </summary> 
        private DSNGroupeSalarieObject(DSNGroupeSalarieModel model,
                UbiMainManager mainManager) : base(model,
                        mainManager)
        {
            ConstructorUserCode();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>IdDSN</c> de type Guid.
        /// </summary>
        public Guid IdDSN
        {
            get
            {
                return GuidPropertyValue(Model.IdDSNProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdDSNProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>IdSalarieDADSU</c> de type Guid.
        /// </summary>
        public Guid IdSalarieDADSU
        {
            get
            {
                return GuidPropertyValue(Model.IdSalarieDADSUProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdSalarieDADSUProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>Declare</c> de type DeclareEnum.
        /// </summary>
        public DeclareEnum Declare
        {
            get
            {
                return (DeclareEnum) EnumPropertyValue(Model.DeclareProperty);
            }
            set
            {
                SetEnumPropertyValue(Model.DeclareProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get) sur la propriété <c>CodeSalarie</c> de type string.
        /// </summary>
        public string CodeSalarie
        {
            get
            {
                return CodeSalarieImplementation;
            }
        }

        /// <summary>
        /// Accesseur (get) sur la propriété <c>NomSalarie</c> de type string.
        /// </summary>
        public string NomSalarie
        {
            get
            {
                return NomSalarieImplementation;
            }
        }

        /// <summary>
        /// Accesseur (get) sur la propriété <c>PrenomSalarie</c> de type string.
        /// </summary>
        public string PrenomSalarie
        {
            get
            {
                return PrenomSalarieImplementation;
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>NePasEnvoyer</c> de type bool.
        /// </summary>
        public bool NePasEnvoyer
        {
            get
            {
                return BooleanPropertyValue(Model.NePasEnvoyerProperty);
            }
            set
            {
                SetBooleanPropertyValue(Model.NePasEnvoyerProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>DSNGroupesSalarieContratTravail</c> de type UbiList<IDSNGroupeSalarieContratTravail>.
        /// </summary>
        public UbiList<IDSNGroupeSalarieContratTravail> DSNGroupesSalarieContratTravail
        {
            get
            {
                return (UbiList<IDSNGroupeSalarieContratTravail>) CollectionPropertyValue(Model.DSNGroupesSalarieContratTravailProperty);
            }
        }

        /// <summary>
        /// Cette méthode retourne un objet <c> IDSNGroupeSalarieContratTravail </c> dans une collection par clé secondaire, en fonction des paramètres d'identification donnés.
        /// </summary>
        /// <param name="instanceId">Identifiant du retour mécanisé</param>
        public IDSNGroupeSalarieContratTravail GetFromDSNGroupesSalarieContratTravail(
                Guid instanceId)
        {
            UbiIndex index = World.DeclarationDSNModel.DSNGroupeSalarieContratTravailModel.SecondaryKey;
            return (IDSNGroupeSalarieContratTravail) index.GetFirstThat(MainManagerObject,
                            InstanceId,
                            instanceId);
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>DSN</c> de type IDSNAncetre.
        /// </summary>
        public IDSNAncetre DSN
        {
            get
            {
                return (IDSNAncetre) GetPropertyValue(Model.DSNProperty);
            }
            set
            {
                SetPropertyValue(Model.DSNProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>SalarieDADSU</c> de type ISalarieDADSU.
        /// </summary>
        public ISalarieDADSU SalarieDADSU
        {
            get
            {
                return (ISalarieDADSU) GetPropertyValue(Model.SalarieDADSUProperty);
            }
            set
            {
                SetPropertyValue(Model.SalarieDADSUProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get) sur la propriété <c>DSNGroupesDeclarations</c> de type UbiList<IDSNGroupeDeclaration>.
        /// </summary>
        public UbiList<IDSNGroupeDeclaration> DSNGroupesDeclarations
        {
            get
            {
                // The declarations are reached through association objects rather than stored
                // directly on the employee group; the list is derived from
                // AssociationsDSNGroupeDeclarationDSNGroupeSalarie and has no setter.
                return (UbiList<IDSNGroupeDeclaration>) GetIndirectCollection(Model.AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty,
                        true,
                        null,
                        null,
                        null);
            }
        }

        /// <summary>
        /// Permet d'ajouter un objet <c> DSNGroupeDeclaration </c> à la collection <c> DSNGroupesDeclarations </c>.
        /// </summary>
        public IAssociationDSNGroupeDeclarationDSNGroupeSalarie AddDSNGroupesDeclarations(
                 IDSNGroupeDeclaration dSNGroupeDeclaration)
        {
            // Creates a link object through the declaration manager instead of adding to
            // DSNGroupesDeclarations directly, because that list is built from these links.
            IAssociationDSNGroupeDeclarationDSNGroupeSalarie newLink = MainManager.DeclarationDSNManager.CreateAssociationDSNGroupeDeclarationDSNGroupeSalarie();
            // Both ids must be set for the link to join this group to the declaration; a null
            // dSNGroupeDeclaration throws here before the second id is set.
            newLink.IdDSNGroupeSalarie = InstanceId;
            newLink.IdDSNGroupeDeclaration = dSNGroupeDeclaration.InstanceId;
            // The link is returned so the caller can keep working with it; nothing in this method
            // checks whether the same pair is already linked.
            return newLink;
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>AssociationsDSNGroupeDeclarationDSNGroupeSalarie</c> de type UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie>.
        /// </summary>
        public UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie> AssociationsDSNGroupeDeclarationDSNGroupeSalarie
        {
            get
            {
                return (UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie>) CollectionPropertyValue(Model.AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty);
            }
        }

        /// <summary>
        /// Cette méthode retourne un objet <c> IAssociationDSNGroupeDeclarationDSNGroupeSalarie </c> dans une collection par clé secondaire, en fonction des paramètres d'identification donnés.
        /// </summary>
        /// <param name="idDSNGroupeDeclaration">Clé primaire de Groupe déclaration</param>
        public IAssociationDSNGroupeDeclarationDSNGroupeSalarie GetFromAssociationsDSNGroupeDeclarationDSNGroupeSalarie(
                Guid idDSNGroupeDeclaration)
        {
            // Finds an existing link through the index keyed by employee group, with this group's
            // InstanceId first and the declaration group id second; returns the first match only.
            UbiIndex index = World.DeclarationDSNModel.AssociationDSNGroupeDeclarationDSNGroupeSalarieModel.ByDSNGroupeSalarieIndex;
            return (IAssociationDSNGroupeDeclarationDSNGroupeSalarie) index.GetFirstThat(MainManagerObject,
                            InstanceId,
                            idDSNGroupeDeclaration);
        }
        #endregion

        #region User Code
        private DSNGroupeSalarieModel Model
        {
            get
            {
                return (DSNGroupeSalarieModel) GetFactory();
            }
        }

        private string CodeSalarieImplementation
        {
            get
            {
                // Derived read-only value: null when no DADSU employee or no underlying employee
                // is linked.
                return SalarieDADSU?.Salarie?.Code;
            }
        }

        private string NomSalarieImplementation
        {
            get
            {
                // Follows the same null chain as CodeSalarie, so a partially linked group reports
                // a null name.
                return SalarieDADSU?.Salarie?.Nom;
            }
        }

        private string PrenomSalarieImplementation
        {
            get
            {
                return SalarieDADSU?.Salarie?.Prenom;
            }
        }
        #endregion

        private DSNGroupeSalarieObject.Factory.FactoryContext FactoryContext
        {
            get
            {
                return (DSNGroupeSalarieObject.Factory.FactoryContext) GetFactory().Context;
            }
        }

        private void ConstructorUserCode()
        {
        }

        #region Factory
        /// <summary>
        /// Factory for class <c> DSNGroupeSalarieObject </c>.
        /// </summary>
        [Serializable]
        public sealed class Factory : DSNGroupeSalarieModel
        {
            internal Factory(PaieModel model) : base(model,
                    typeof(DSNGroupeSalarieObject),
                    "IDSNGroupeSalarie")
            {
                // The context is attached once here so NewInstance and every instance share it.
                Context = new DSNGroupeSalarieObject.Factory.FactoryContext(this);
            }

            /// <summary>
            /// Crée une instance de <c>DSNGroupeSalarieObject</c>.
            /// </summary>
            /// <param name="mainManager">Le manager.</param>
            /// <returns>Une instance de <c>DSNGroupeSalarieObject</c>.</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The only construction path for employee groups, since their constructor is
                // private.
                return new DSNGroupeSalarieObject(this,
                        mainManager);
            }

            /// <summary>
            /// Commun à toutes les instances du monde
            /// </summary>
            public sealed class FactoryContext : DSNGroupeAncetreObject.Factory.FactoryContext
            {
                #region Constructors
                internal FactoryContext(DSNGroupeSalarieModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }
                #endregion

                #region User code
                /// <summary>
                /// Retourne la Factory courante.
                /// </summary>
                public new DSNGroupeSalarieModel Model
                {
                    get
                    {
                        return (DSNGroupeSalarieModel) base.Model;
                    }
                }
                #endregion

                private void FactoryContextConstructorUserCode()
                {
                }
            }
        }
        #endregion
    }
}
