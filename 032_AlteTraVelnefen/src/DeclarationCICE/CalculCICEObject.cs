using System;
using System.Security.Permissions;
using AlteTra.Velnefen.Declarations;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using ModelPaie = AlteTra.Model.Main.PaieModel;

namespace AlteTra.Velnefen.DeclarationCICE
{
	/// <summary>
	/// CalculCICE.
	/// </summary>
	[Serializable]
	public sealed class CalculCICEObject
		: CalculDonneeObject
		, ICalculCICE
	{
		#region Constructor

		/// <summary>
		/// Private, so instances come only from Factory.NewInstance, which passes the factory
		/// itself as the model.
		/// </summary>
		private CalculCICEObject(CalculCICEModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}

		private void ConstructorUserCode()
		{
		}

		#endregion

		#region Factory

		/// <summary>
		/// Manufacturer class for the "CalculCICE" class.
		/// </summary>
		[Serializable]
		public sealed class Factory : CalculCICEModel
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="Factory"/> class.
			/// </summary>
			/// <param name="model">Model.</param>
			internal Factory( ModelPaie model ) : base(model, typeof(CalculCICEObject), "ICalculCICE")
			{
				// The context is built here, after the base constructor has run, so
				// FactoryContext's constructor can read this factory as its model.
				Context = new FactoryContext(this);
			}

			/// <summary>
			/// Creation d'une instance.
			/// </summary>
			/// <returns>Nouvelle instance.</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The factory is the model: every object it creates shares this one factory
				// instance, which is what GetFactory returns later.
				return new CalculCICEObject(this, mainManager);
			}

			#region Factory context

			/// <summary>
			/// Contexte du manufacturier.
			/// </summary>
			public sealed class FactoryContext : CalculDonneeObject.Factory.FactoryContext
			{
				internal FactoryContext( CalculCICEModel model ) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				/// <summary>
				/// Get the associated model as <see cref="CalculCICEModel"/>.
				/// </summary>
				/// <value>Model.</value>
				public CalculCICEModel Model
				{
					// The cast holds because this context is only ever created by the CalculCICE
					// factory above.
					get { return (CalculCICEModel)base.Model; }
				}

				private void FactoryContextConstructorUserCode()
				{
				}
			}

			#endregion
		}

		#endregion

		#region Context

		/// <summary>
		/// Get the associated model as <see cref="CalculCICEModel"/>.
		/// </summary>
		/// <value>Model.</value>
		private CalculCICEModel Model
		{
			// GetFactory returns the Factory that created this object, and Factory derives from
			// CalculCICEModel, so the cast holds.
			get { return (CalculCICEModel)GetFactory(); }
		}

		/// <summary>
		/// Get the associated context as <see cref="FactoryContext"/>.
		/// </summary>
		/// <value>FactoryContext.</value>
		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext)GetFactory().Context; }
		}

		#endregion
	}
}
