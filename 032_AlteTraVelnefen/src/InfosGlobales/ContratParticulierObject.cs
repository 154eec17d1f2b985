/*
 * Wraps a ContratParticulierModel record as an object whose Code, Libelle and ZoneAidee values are
 * read and written through the model's property descriptors, not through fields. The private
 * constructor is called from the nested Factory's NewInstance, which passes the factory itself as
 * the model. The object later gets that factory back through GetFactory to reach its descriptors.
 * The Factory builds its FactoryContext in its constructor, and the context exposes the same model
 * with its concrete type.
 */
using System;
using Valdera;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.InfosGlobales;

namespace AlteTra.Velnefen.InfosGlobales
{
    /// <summary>
    /// Description Metier ContratParticulierObject.
    /// </summary>
    [Serializable]
    public sealed class ContratParticulierObject : PaieObject, IContratParticulier
    {
        /// <summary>
        /// Private, so new objects come from Factory.NewInstance, which supplies itself as the
        /// model.
        /// </summary>
        private ContratParticulierObject(ContratParticulierModel model, UbiMainManager mainManager) :
            base(model, mainManager)
        {
            // Runs after the base constructor has bound the model and manager; the hook is empty
            // here.
            ConstructorUserCode();
        }
        
        /// <summary>
        /// Each property is keyed by a descriptor on Model, so the base-class accessors hold the
        /// value and a setter goes through SetStringPropertyValue or SetBooleanPropertyValue.
        /// </summary>
        public string Code
        {
            get { return StringPropertyValue(Model.CodeProperty); }
            set { SetStringPropertyValue(Model.CodeProperty, value); }
        }
        
        public string Libelle
        {
            get { return StringPropertyValue(Model.LibelleProperty); }
            set { SetStringPropertyValue(Model.LibelleProperty, value); }
        }
        
        public bool ZoneAidee
        {
            get { return BooleanPropertyValue(Model.ZoneAideeProperty); }
            set { SetBooleanPropertyValue(Model.ZoneAideeProperty, value); }
        }

        private ContratParticulierModel Model
        {
            // Relies on GetFactory returning the model given to the constructor, a Factory and so
            // a ContratParticulierModel; a factory of another type would make this cast throw
            // InvalidCastException.
            get { return (ContratParticulierModel)GetFactory(); }
        }


        /// <summary>
        /// Fournit l'instance de type FactoryContext associe a l'objet courant.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            // Casts back the Context that the Factory constructor assigned.
            get { return (Factory.FactoryContext)GetFactory().Context; }
        }

        private void ConstructorUserCode()
        {
#pragma warning disable S1186 // Methods should not be empty
#pragma warning restore S1186 // Methods should not be empty
        }

        #region FactoryClass

        [Serializable]
        public sealed class Factory : ContratParticulierModel, IMasterDataFactory
        {
            /// <summary>
            /// Passes the object type and interface name to the base model, then creates the
            /// context with this fully built factory as its model.
            /// </summary>
            internal Factory(PaieModel model) :
                base(model, typeof(ContratParticulierObject), "IContratParticulier")
            {
                Context = new FactoryContext(this);
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Binds the new object to this factory, which the object later reads back as its
                // Model.
                return new ContratParticulierObject(this, mainManager);
            }


            #region FactoryContextClass

            /// <summary>
            /// Regroupe les informations statiques liees à la classe associee a l'objet courant.
            /// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(ContratParticulierModel model)
                    : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                public ContratParticulierModel Model
                {
                    // Valid because the Factory passes itself to this constructor.
                    get { return (ContratParticulierModel)base.Model; }
                }
                
                private void FactoryContextConstructorUserCode()
                {
#pragma warning disable S1186 // Methods should not be empty
#pragma warning restore S1186 // Methods should not be empty
                }
            }

            #endregion
        }

        #endregion
    }
}
