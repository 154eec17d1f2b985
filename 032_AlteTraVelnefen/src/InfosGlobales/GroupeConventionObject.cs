/*
 * Wraps a GroupeConventionModel record as an object with Code and Libelle values stored under the
 * model's property descriptors. It also exposes its ConventionsCollectives association. A single
 * member of that association can be fetched by id through an index on ConventionCollectiveModel
 * rather than through the list. The private constructor is called from the nested Factory's
 * NewInstance, which passes the factory itself as the model. The object recovers that factory
 * through GetFactory, and the Factory creates a FactoryContext that exposes the same model with
 * its concrete type.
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
    /// Description Metier GroupeConventionObject.
    /// </summary>
    [Serializable]
    public sealed class GroupeConventionObject : PaieObject, IGroupeConvention
    {
        /// <summary>
        /// Private, so new objects come from Factory.NewInstance, which supplies itself as the
        /// model.
        /// </summary>
        private GroupeConventionObject(GroupeConventionModel model, UbiMainManager mainManager) :
            base(model, mainManager)
        {
            // Runs after the base constructor has bound the model and manager; the hook is empty
            // here.
            ConstructorUserCode();
        }
        
        /// <summary>
        /// Both properties are keyed by descriptors on Model, so values live in the base-class
        /// storage and setters go through SetStringPropertyValue.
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
        
        /// <summary>
        /// 0..n Conventions collectives de l'établissement
        /// </summary>
        public UbiList<IConventionCollective> ConventionsCollectives
        {
            // Read-only: callers change the returned list itself, and the cast assumes the base
            // stores a list of IConventionCollective under this descriptor.
            get { return (UbiList<IConventionCollective>)CollectionPropertyValue(Model.ConventionsCollectivesProperty); }
        }
        
        /// <summary>
        /// La pseudo-methode d'acces GetFromConventionsCollectives permet de recuperer l'objet dans la propriete d'association 'ConventionsCollectives'
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public IConventionCollective GetFromConventionsCollectives(System.Guid instanceId)
        {
            // The index lives on the ConventionCollective side, so the lookup does not walk
            // ConventionsCollectives.
            UbiIndex index = World.InfosGlobalesModel.ConventionCollectiveModel.IdxGroupeConventionIndex;
            // The key pairs this group's InstanceId with the requested id, so only an entry tied
            // to this group can match; the first match is returned.
            return (IConventionCollective)index.GetFirstThat(MainManagerObject, new object[] { InstanceId, instanceId });
        }

        private GroupeConventionModel Model
        {
            // Relies on GetFactory returning the model given to the constructor, a Factory and so
            // a GroupeConventionModel; another factory type would make this cast throw
            // InvalidCastException.
            get { return (GroupeConventionModel)GetFactory(); }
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
        public sealed class Factory : GroupeConventionModel, IMasterDataFactory
        {
            /// <summary>
            /// Passes the object type and interface name to the base model, then creates the
            /// context with this fully built factory as its model.
            /// </summary>
            internal Factory(PaieModel model) :
                base(model, typeof(GroupeConventionObject), "IGroupeConvention")
            {
                Context = new FactoryContext(this);
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Binds the new object to this factory, which the object later reads back as its
                // Model.
                return new GroupeConventionObject(this, mainManager);
            }


            #region FactoryContextClass

            /// <summary>
            /// Regroupe les informations statiques liées à la classe associee a l'objet courant.
            /// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(GroupeConventionModel model)
                    : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                public GroupeConventionModel Model
                {
                    // Valid because the Factory passes itself to this constructor.
                    get { return (GroupeConventionModel)base.Model; }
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
