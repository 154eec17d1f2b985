// Fichier genere par l'outil "MainGenRun"
// A partir du fichier "IsisDepassementBulletinsDetail.def"
// Attention, toute modification manuelle dans ce fichier pourrait etre ecrasee

using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Main;
using Sage.Components.Tenant.Model;
using Sage.Components.Tenant.Velnefen;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Orchestra.Model.IsisCiel;


namespace AlteTra.Orchestra.Velnefen.IsisCiel
{
	/// <summary>
	///   Object Velnefen des objets de type IsisDepassementBulletinsDetail (Depassement Bulletins iSIS)
	/// </summary> 
	[Serializable]
	public sealed class IsisDepassementBulletinsDetailObject : PaieOrchestraObject, IIsisDepassementBulletinsDetail
	{

		#region constructeur

		/// <summary>
		/// Private so details are only made through Factory.NewInstance.
		/// </summary>
		private IsisDepassementBulletinsDetailObject(IsisDepassementBulletinsDetailModel model, UbiMainManager mainManager) : base(model, mainManager)
		{

			#region ConstructorUserCode

            // Hook for hand-written setup, run after the base constructor.
            ConstructorUserCode();

            #endregion ConstructorUserCode

		} // fin du constructeur

		#endregion

		#region proprietes

        /// <summary>
        /// Id of the owning billing entry; the secondary key used by
        /// GetFromIsisDepassementBulletinsDetails matches details on this owner, then year and
        /// month.
        /// </summary>
        public Guid IdIsisFacturation     
        {
            get
            {
                return GuidPropertyValue(Model.IdIsisFacturationProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdIsisFacturationProperty, value);
            }
        } // fin de la propriete IdIsisFacturation

        /// <summary>
        /// Together with Annee, this forms the lookup key within one billing entry, so two details
        /// with the same year and month under one entry would make the lookup return only the
        /// first.
        /// </summary>
        public int Mois     
        {
            get
            {
                return IntPropertyValue(Model.MoisProperty);
            }
            set
            {
                SetIntPropertyValue(Model.MoisProperty, value);
            }
        } // fin de la propriete Mois

        public int Annee     
        {
            get
            {
                return IntPropertyValue(Model.AnneeProperty);
            }
            set
            {
                SetIntPropertyValue(Model.AnneeProperty, value);
            }
        } // fin de la propriete Annee

        public int Quantite     
        {
            get
            {
                return IntPropertyValue(Model.QuantiteProperty);
            }
            set
            {
                SetIntPropertyValue(Model.QuantiteProperty, value);
            }
        } // fin de la propriete Quantite

        /// <summary>
        /// Reference form of the owner also held by IdIsisFacturation.
        /// </summary>
        public IIsisFacturation IsisFacturation     
        {
            get
            {
                return (IIsisFacturation)(GetPropertyValue(Model.IsisFacturationProperty));
            }
            set
            {
                SetPropertyValue(Model.IsisFacturationProperty, value);
            }
        } // fin de la propriete IsisFacturation


        /// <summary>
        /// Each object's factory is its model, so this cast holds for every instance built by
        /// Factory.
        /// </summary>
        private IsisDepassementBulletinsDetailModel Model
        {
            get
            {
                return (IsisDepassementBulletinsDetailModel)GetFactory();
            }
        } // fin de la propriete Model

        private IsisDepassementBulletinsDetailObject.Factory.FactoryContext FactoryContext
        {
            get
            {
                return (IsisDepassementBulletinsDetailObject.Factory.FactoryContext)(GetFactory().Context);
            }
        } // fin de la propriete FactoryContext

        #endregion proprietes

        #region fonctions

        #region ConstructorUserCode
        private void ConstructorUserCode()
        {
        }
        #endregion ConstructorUserCode

        #endregion fonctions

        #region Fabrique

        /// <summary>
        ///   Fabrique de [IsisDepassementBulletinsDetailObject]
        /// </summary>
        [Serializable()]
        public sealed class Factory : IsisDepassementBulletinsDetailModel
        {
            /// <summary>
            /// The interface name given here ties this factory to IIsisDepassementBulletinsDetail.
            /// </summary>
            internal Factory(PaieOrchestraModel model) : base(model, typeof(IsisDepassementBulletinsDetailObject), "IIsisDepassementBulletinsDetail") 
            {
                // The context is built after the base constructor so that it can read this factory
                // as its model.
                Context = new IsisDepassementBulletinsDetailObject.Factory.FactoryContext(this);
            } // fin du constructeur

            /// <summary>
            /// The only place instances of this class are constructed.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new IsisDepassementBulletinsDetailObject(this, mainManager);
            } // fin de la methode NewInstance

            #region FactoryContext

            /// <summary>
            ///   Contexte reserve a la fabrique de [IsisDepassementBulletinsDetailObject]
            /// </summary>
            public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext
            {
                /// <summary>
                /// Runs the user hook after the base context has stored the model.
                /// </summary>
                internal FactoryContext(IsisDepassementBulletinsDetailModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                } // fin du constructeur

                #region proprietes

                public IsisDepassementBulletinsDetailModel Model
                {
                    get
                    {
                        return (IsisDepassementBulletinsDetailModel)(base.Model);
                    }
                } // fin de la propriete Model

                #endregion proprietes

                #region FactoryContextConstructorUserCode
                private void FactoryContextConstructorUserCode()
                {
                }
                #endregion FactoryContextConstructorUserCode

            }  // fin de la classe FactoryContext

            #endregion FactoryContext

        }  // fin de la classe Factory

        #endregion Fabrique

    } // fin de la classe IsisDepassementBulletinsDetailObject

} // fin du module IsisCiel
