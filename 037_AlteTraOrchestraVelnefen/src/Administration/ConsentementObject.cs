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
    /// Classe métier correspondant au modèle Consentement.
    /// </summary>
    [Serializable]
    public sealed class ConsentementObject : PaieOrchestraObject, IConsentement
    {
        /// <summary>
        /// Built only through Factory.NewInstance, which passes its own model as the factory.
        /// </summary>
        private ConsentementObject(AlteTra.Orchestra.Model.Administration.ConsentementModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété VersionAcceptee.
        /// </summary>
        public string VersionAcceptee
        {
            // The version the user accepted, stored as free text.
            get
            {
                return this.StringPropertyValue(Model.VersionAccepteeProperty);
            }
            set
            {
                this.SetStringPropertyValue(Model.VersionAccepteeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété DateConsentement.
        /// </summary>
        public UbiDate DateConsentement
        {
            get
            {
                return this.DatePropertyValue(Model.DateConsentementProperty);
            }
            set
            {
                this.SetDatePropertyValue(Model.DateConsentementProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété IdUtilisateur.
        /// </summary>
        public Guid IdUtilisateur
        {
            // The user is stored both as a Guid and through the Utilisateur relation below. This
            // class does nothing to keep the two in agreement.
            get
            {
                return this.GuidPropertyValue(Model.IdUtilisateurProperty);
            }
            set
            {
                this.SetGuidPropertyValue(Model.IdUtilisateurProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété TypeConsentement.
        /// </summary>
        public TypeConsentement TypeConsentement
        {
            get
            {
                // The cast is not nullable, so an unset value is not handled here as it is for
                // TypeEnum in PreferenceObject.
                return (TypeConsentement)this.EnumPropertyValue(Model.TypeConsentementProperty);
            }
            set
            {
                this.SetEnumPropertyValue(Model.TypeConsentementProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété Accepte.
        /// </summary>
        public bool Accepte
        {
            // Accepte records the user's answer. DateConsentement records when it was given.
            get
            {
                return this.BooleanPropertyValue(Model.AccepteProperty);
            }
            set
            {
                this.SetBooleanPropertyValue(Model.AccepteProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture et écriture de la propriété Utilisateur.
        /// </summary>
        public IUtilisateur Utilisateur
        {
            get
            {
                // Relation to the user, read and written as an object through the generic property
                // accessors.
                return (IUtilisateur)GetPropertyValue(Model.UtilisateurProperty);
            }
            set
            {
                SetPropertyValue(Model.UtilisateurProperty, value);
            }
        }

        /// <summary>
        /// Accesseur en lecture du modèle.
        /// </summary>
        private AlteTra.Orchestra.Model.Administration.ConsentementModel Model
        {
            get
            {
                // The factory is the model itself, so this cast only holds for instances created
                // by the nested Factory.
                return (AlteTra.Orchestra.Model.Administration.ConsentementModel)GetFactory();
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
        public sealed class Factory : AlteTra.Orchestra.Model.Administration.ConsentementModel
        {
            /// <summary>
            /// Registers the Consentement type under the interface name "IConsentement" and gives
            /// the factory its shared context.
            /// </summary>
            internal Factory(AlteTra.Orchestra.Model.Main.PaieOrchestraModel model) : 
                base(model, typeof(ConsentementObject), "IConsentement") 
            {
                this.Context = new FactoryContext(this);
            }

            /// <summary>
            /// Permet de construire une instance de la classe Consentement.
            /// </summary>
            /// <param name="mainManager">Référence au gestionnaire d'entités</param>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Every instance receives this factory, which is what the Model cast above relies
                // on.
                return new ConsentementObject(this, mainManager);
            }

            /// <summary>
            /// Classe contenant des informations partagées entre toutes les instances de la fabrique.
            /// </summary>
            public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
            {
                /// <summary>
                /// One context per factory, shared by all of its instances.
                /// </summary>
                internal FactoryContext(AlteTra.Orchestra.Model.Administration.ConsentementModel model)
                  : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// Accesseur en lecture du modèle.
                /// </summary>
                public AlteTra.Orchestra.Model.Administration.ConsentementModel Model
                {
                    get
                    {
                        return (AlteTra.Orchestra.Model.Administration.ConsentementModel)base.Model;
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
