using System;
using System.Data.SqlClient;
using System.Data.OleDb;

using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Classe métier correspondant au modèle InfosSociete.
    /// </summary>
    [Serializable]
    public sealed class InfosSocieteObject : PaieOrchestraObject, IInfosSociete
    {
        /// <summary>
        /// Built only through Factory.NewInstance, which passes its own model as the factory.
        /// </summary>
        private InfosSocieteObject(AlteTra.Orchestra.Model.Administration.InfosSocieteModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété VersionModele.
        /// </summary>
        public string VersionModele
        {
            get
            {
                return this.StringPropertyValue(Model.VersionModeleProperty);
            }
            set
            {
                this.SetStringPropertyValue(Model.VersionModeleProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété IdBaseSociete.
        /// </summary>
        public Guid IdBaseSociete
        {
            // The company this information belongs to. The Guid is read and written through the
            // model property.
            get
            {
                return this.GuidPropertyValue(Model.IdBaseSocieteProperty);
            }
            set
            {
                this.SetGuidPropertyValue(Model.IdBaseSocieteProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété IsDossierModelisation.
        /// </summary>
        public bool IsDossierModelisation
        {
            // A boolean model property. Its value when unset depends on BooleanPropertyValue.
            get
            {
                return this.BooleanPropertyValue(Model.IsDossierModelisationProperty);
            }
            set
            {
                this.SetBooleanPropertyValue(Model.IsDossierModelisationProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture du modèle.
        /// </summary>
        private AlteTra.Orchestra.Model.Administration.InfosSocieteModel Model
        {
            get
            {
                // The factory is the model itself, so this cast only holds for instances created
                // by the nested Factory.
                return (AlteTra.Orchestra.Model.Administration.InfosSocieteModel)GetFactory();
            }
        }

        /// <summary>
        /// Accesseur en lecture du contexte de la fabrique.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            get
            {
                return (Factory.FactoryContext)GetFactory().Context;
            }
        }

        /// <summary>
        /// Fonction correspondant au code à éxécuter dans le constructeur.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Classe de construction d'instance.
        /// </summary>
        [Serializable]
        public sealed class Factory : AlteTra.Orchestra.Model.Administration.InfosSocieteModel
        {
            /// <summary>
            /// Registers the InfosSociete type under the interface name "IInfosSociete" and gives
            /// the factory its shared context.
            /// </summary>
            internal Factory(AlteTra.Orchestra.Model.Main.PaieOrchestraModel model) : 
                base(model, typeof(InfosSocieteObject), "IInfosSociete") 
            {
                this.Context = new FactoryContext(this);
            }

            /// <summary>
            /// Permet de construire une instance de la classe InfosSociete.
            /// </summary>
            /// <param name="mainManager">Référence au gestionnaire d'entités</param>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Every instance receives this factory, which is what the Model cast above relies
                // on.
                return new InfosSocieteObject(this, mainManager);
            }

            /// <summary>
            /// Classe contenant des informations partagées entre toutes les instances de la fabrique.
            /// </summary>
            public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
            {
                /// <summary>
                /// One context per factory, shared by all of its instances.
                /// </summary>
                internal FactoryContext(AlteTra.Orchestra.Model.Administration.InfosSocieteModel model)
                  : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// Accesseur en lecture du modèle.
                /// </summary>
                public AlteTra.Orchestra.Model.Administration.InfosSocieteModel Model
                {
                    get
                    {
                        return (AlteTra.Orchestra.Model.Administration.InfosSocieteModel)base.Model;
                    }
                }

                /// <summary>
                /// Fonction correspondant au code à éxécuter dans le constructeur du contexte de fabrique.
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {

                }
            }

        }
    }
}
