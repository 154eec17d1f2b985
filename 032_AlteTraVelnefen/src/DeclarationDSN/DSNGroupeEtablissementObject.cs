using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{

    /// <summary>
    /// Factory of the <c>DSNGroupeEtablissement</c> class.
    /// </summary>
    [Serializable]
    public sealed class DSNGroupeEtablissementObject : DSNGroupeAncetreObject, IDSNGroupeEtablissement
    {
        #region Constructors
        /// <summary>
        /// Constructeur de pool 
        /// </summary> 
        private DSNGroupeEtablissementObject(DSNGroupeEtablissementModel model,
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
        /// Accesseur (get/set) sur la propriété <c>IdEtablissementDADSU</c> de type Guid.
        /// </summary>
        public Guid IdEtablissementDADSU
        {
            get
            {
                return GuidPropertyValue(Model.IdEtablissementDADSUProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdEtablissementDADSUProperty,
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
        /// Accesseur (get) sur la propriété <c>CodeEtablissement</c> de type string.
        /// </summary>
        public string CodeEtablissement
        {
            get
            {
                // Read-only and derived: returns null when no DADSU establishment or no underlying
                // establishment is linked, rather than throwing.
                return CodeEtablissementImplementation;
            }
        }

        /// <summary>
        /// Accesseur (get) sur la propriété <c>RaisonSocialeEtablissement</c> de type string.
        /// </summary>
        public string RaisonSocialeEtablissement
        {
            get
            {
                return RaisonSocialeEtablissementImplementation;
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>DSNGroupesDeclarations</c> de type UbiList<IDSNGroupeDeclaration>.
        /// </summary>
        public UbiList<IDSNGroupeDeclaration> DSNGroupesDeclarations
        {
            get
            {
                return (UbiList<IDSNGroupeDeclaration>) CollectionPropertyValue(Model.DSNGroupesDeclarationsProperty);
            }
        }

        /// <summary>
        /// Cette méthode retourne un objet <c> IDSNGroupeDeclaration </c> dans une collection par clé secondaire, en fonction des paramètres d'identification donnés.
        /// </summary>
        /// <param name="idDSN">Identifiant de la propriété DSN</param>
        /// <param name="instanceId">Identifiant du retour mécanisé</param>
        public IDSNGroupeDeclaration GetFromDSNGroupesDeclarations(
                Guid idDSN,
                Guid instanceId)
        {
            // Searches the declaration groups through the index keyed by establishment group, with
            // this group's InstanceId as the first key value, then idDSN and instanceId.
            UbiIndex index = World.DeclarationDSNModel.DSNGroupeDeclarationModel.ByDSNGroupeEtablissementIndex;
            return (IDSNGroupeDeclaration) index.GetFirstThat(MainManagerObject,
                            InstanceId,
                            idDSN,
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
        /// Accesseur (get/set) sur la propriété <c>EtablissementDADSU</c> de type IEtablissementDADSU.
        /// </summary>
        public IEtablissementDADSU EtablissementDADSU
        {
            get
            {
                return (IEtablissementDADSU) GetPropertyValue(Model.EtablissementDADSUProperty);
            }
            set
            {
                SetPropertyValue(Model.EtablissementDADSUProperty,
                        value);
            }
        }
        #endregion

        #region User Code
        private DSNGroupeEtablissementModel Model
        {
            get
            {
                return (DSNGroupeEtablissementModel) GetFactory();
            }
        }

        private string CodeEtablissementImplementation
        {
            get
            {
                // Null-conditional access lets a group without a linked establishment still be
                // displayed; callers must handle a null code.
                return EtablissementDADSU?.Etablissement?.Code;
            }
        }

        private string RaisonSocialeEtablissementImplementation
        {
            get
            {
                // Same null rule as the code: any missing link along the chain yields null.
                return EtablissementDADSU?.Etablissement?.RaisonSociale;
            }
        }
        #endregion

        private DSNGroupeEtablissementObject.Factory.FactoryContext FactoryContext
        {
            get
            {
                return (DSNGroupeEtablissementObject.Factory.FactoryContext) GetFactory().Context;
            }
        }

        private void ConstructorUserCode()
        {
        }

        #region Factory
        /// <summary>
        /// Factory for class <c> DSNGroupeEtablissementObject </c>.
        /// </summary>
        [Serializable]
        public sealed class Factory : DSNGroupeEtablissementModel
        {
            internal Factory(PaieModel model) : base(model,
                    typeof(DSNGroupeEtablissementObject),
                    "IDSNGroupeEtablissement")
            {
                // The context is created once per factory and shared by all establishment groups.
                Context = new DSNGroupeEtablissementObject.Factory.FactoryContext(this);
            }

            /// <summary>
            /// Crée une instance de <c>DSNGroupeEtablissementObject</c>.
            /// </summary>
            /// <param name="mainManager">Le manager.</param>
            /// <returns>Une instance de <c>DSNGroupeEtablissementObject</c>.</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The private constructor leaves this factory as the only way to build an
                // establishment group.
                return new DSNGroupeEtablissementObject(this,
                        mainManager);
            }

            /// <summary>
            /// Commun à toutes les instances du monde
            /// </summary>
            public sealed class FactoryContext : DSNGroupeAncetreObject.Factory.FactoryContext
            {
                #region Constructors
                internal FactoryContext(DSNGroupeEtablissementModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }
                #endregion

                #region User code
                /// <summary>
                /// Retourne la Factory courante.
                /// </summary>
                public new DSNGroupeEtablissementModel Model
                {
                    get
                    {
                        return (DSNGroupeEtablissementModel) base.Model;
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
