using System;

using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Outils;

using AlteTra.Velnefen.Bulletins;

namespace AlteTra.Velnefen.Bulletins
{
	#region BulletinParametresObject
	/// <summary>
	/// velnefen of BulletinParametres
	/// </summary>
	[Serializable]
	public sealed class BulletinParametresObject : AlteTra.Velnefen.Outils.ParametresObject, AlteTra.Model.Bulletins.IBulletinParametres
	{
		/// <summary>
		/// regular constructor
		/// </summary>
		/// <param name="model">the model</param>
		/// <param name="mainManager"></param>
		private BulletinParametresObject(AlteTra.Model.Bulletins.BulletinParametresModel model, Valdera.Kernel.Meta.UbiMainManager mainManager)
			: base(model, mainManager)
		{
			// Hook for hand-written initialisation, run after the base constructor has bound the
			// model and main manager, so it can read properties.
			ConstructorUserCode();
		}

		#region factory

		#region inner class
		/// <summary>
		/// the factory of BulletinParametresObject
		/// </summary>
		[Serializable]
		public sealed class Factory : AlteTra.Model.Bulletins.BulletinParametresModel
		{
			/// <summary>
			/// The type and the "IBulletinParametres" key passed to the base tie this model to
			/// BulletinParametresObject; NewInstance must build the same type.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(BulletinParametresObject), "IBulletinParametres")
			{
				// Context is set after the base constructor, so code running inside the base
				// constructor sees no FactoryContext yet.
				Context = new AlteTra.Velnefen.Bulletins.BulletinParametresObject.Factory.FactoryContext(this);
			}

			#region creation method

			/// <summary>
			/// create a new empty instance of BulletinParametresObject
			/// </summary>
			/// <param name="mainManager">the main manager on which we creates the object</param>
			/// <returns>la nouvelle instance du BulletinParametresObject</returns>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Every instance shares this factory as its model; Model and FactoryContext below
				// cast GetFactory() back to it.
				return new BulletinParametresObject(this, mainManager);
			}

			#endregion

			#region factory context
			public sealed class FactoryContext : AlteTra.Velnefen.Outils.ParametresObject.Factory.FactoryContext
			{
				#region constructor

				internal FactoryContext(AlteTra.Model.Bulletins.BulletinParametresModel model)
					: base(model)
				{
					FactoryContextConstructorUserCode();
				}

				#endregion

				#region public members

				/// <summary>
				/// Getter on factory
				/// </summary>
				public AlteTra.Model.Bulletins.BulletinParametresModel Model
				{
					// The cast holds because the constructor only accepts a
					// BulletinParametresModel.
					get { return (AlteTra.Model.Bulletins.BulletinParametresModel)base.Model; }
				}

				#endregion // public members

				private void FactoryContextConstructorUserCode()
				{
				}

			}
			#endregion // factory context

		}

		#endregion // inner class

		#endregion // factory

		#region public members

		/// <summary>
		/// The IdBulletin property
		/// </summary>
		public System.Guid IdBulletin
		{
			get
			{
				// Values go through the model's property descriptors rather than fields, so the
				// base object handles storage and change tracking.
				return GuidPropertyValue(Model.IdBulletinProperty);
			}
			set
			{
				SetGuidPropertyValue(Model.IdBulletinProperty, value);
			}
		}

		/// <summary>
		/// The EstExcluPAS property
		/// </summary>
		public bool EstExcluPAS
		{
			get
			{
				return BooleanPropertyValue(Model.EstExcluPASProperty);
			}
			set
			{
				SetBooleanPropertyValue(Model.EstExcluPASProperty, value);
			}
		}

        /// <summary>
        /// The Bulletin property
        /// </summary>
        public AlteTra.Model.Bulletins.IBulletin Bulletin
        {
            get
            {
                // The cast fails at run time if something other than an IBulletin is stored under
                // BulletinProperty.
                return (AlteTra.Model.Bulletins.IBulletin)GetPropertyValue(Model.BulletinProperty);
            }
            set
            {
                SetPropertyValue(Model.BulletinProperty, value);
            }
        }
		#endregion // public members

		#region private members

		/// <summary>
		/// Getter on the model
		/// </summary>
		private AlteTra.Model.Bulletins.BulletinParametresModel Model
		{
			// Valid only while the factory is the BulletinParametresModel that built this object.
			get { return (AlteTra.Model.Bulletins.BulletinParametresModel)GetFactory(); }
		}

		/// <summary>
		/// Getter on the factory context
		/// </summary>
		private AlteTra.Velnefen.Bulletins.BulletinParametresObject.Factory.FactoryContext FactoryContext
		{
			get { return (AlteTra.Velnefen.Bulletins.BulletinParametresObject.Factory.FactoryContext)GetFactory().Context; }
		}
		#endregion

		private void ConstructorUserCode()
		{
		}
	}

	#endregion
}
