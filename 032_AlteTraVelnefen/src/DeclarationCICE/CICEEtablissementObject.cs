using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using System;
using AlteTra.Model.DeclarationCICE;
using System.Security.Permissions;
using AlteTra.Velnefen.Main;
using ModelPaie = AlteTra.Model.Main.PaieModel;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using AlteTra.Velnefen.Declarations;

namespace AlteTra.Velnefen.DeclarationCICE
{
	/// <summary>
	/// CICEEtablissement.
	/// </summary>
	[Serializable]
	public sealed class CICEEtablissementObject
		: PaieObject
		, ICICEEtablissement
	{
		#region Constructor

		/// <summary>
		/// Private, so instances come only through Factory.NewInstance, which passes the factory
		/// itself as the model.
		/// </summary>
		private CICEEtablissementObject(CICEEtablissementModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}

		private void ConstructorUserCode()
		{
		}

		#endregion

		#region Factory

		/// <summary>
		/// Manufacturer class for the "CICEEtablissement" class.
		/// </summary>
		[Serializable]
		public sealed class Factory : CICEEtablissementModel
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="Factory"/> class.
			/// </summary>
			/// <param name="model">Model.</param>
			internal Factory( ModelPaie model ) : base(model, typeof(CICEEtablissementObject), "ICICEEtablissement")
			{
				// The context is assigned after the base constructor has run, so it wraps a
				// factory that has been fully set up.
				Context = new FactoryContext(this);
			}

			/// <summary>
			/// Creation d'une instance.
			/// </summary>
			/// <returns>Nouvelle instance.</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// Every object created here shares this factory as its model, so property
				// descriptors such as CodeProperty are shared, not per instance.
				return new CICEEtablissementObject(this, mainManager);
			}

			#region Factory context

			/// <summary>
			/// Contexte du manufacturier.
			/// </summary>
			public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				internal FactoryContext( CICEEtablissementModel model ) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				/// <summary>
				/// Get the associated model as <see cref="CICEEtablissementModel"/>.
				/// </summary>
				/// <value>Model.</value>
				public CICEEtablissementModel Model
				{
					get { return (CICEEtablissementModel)base.Model; }
				}

				private void FactoryContextConstructorUserCode()
				{
				}
			}

			#endregion
		}

		#endregion
		
		/// <summary>
		/// Code établissement
		/// </summary>
		public string Code
		{
			// Values are stored through the model's property descriptors, not in fields, so reads
			// and writes go through the object's property store.
			get { return StringPropertyValue(Model.CodeProperty); }
			set { SetStringPropertyValue(Model.CodeProperty, value); }
		}

		/// <summary>
		/// Etablissement raison sociale
		/// </summary>
		public string RaisonSociale
		{
			get { return StringPropertyValue(Model.RaisonSocialeProperty); }
			set { SetStringPropertyValue(Model.RaisonSocialeProperty, value); }
		}

		/// <summary>
		/// Référence Etablissement
		/// </summary>
		public Guid IdEtablissement
		{
			get { return GuidPropertyValue(Model.IdEtablissementProperty); }
			set { SetGuidPropertyValue(Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// Id CICE
		/// </summary>
		public Guid IdCICE
		{
			// IdCICE and the CICE property below are separate model properties; setting one here
			// does not set the other in this class.
			get { return GuidPropertyValue(Model.IdCICEProperty); }
			set { SetGuidPropertyValue(Model.IdCICEProperty, value); }
		}

		/// <summary>
		/// CICE
		/// </summary>
		public ICICE CICE
		{
			// The cast to ICICE assumes that whatever is stored under CICEProperty implements
			// ICICE; a null value casts to null.
			get { return (ICICE)GetPropertyValue(Model.CICEProperty); }
			set { SetPropertyValue(Model.CICEProperty, value); }
		}
		
		/// <summary>
		/// Get the associated model as <see cref="CICEEtablissementModel"/>.
		/// </summary>
		/// <value>Model.</value>
		private CICEEtablissementModel Model
		{
			// GetFactory returns the creating Factory, which is a CICEEtablissementModel, so this
			// cast holds for every instance this factory builds.
			get { return (CICEEtablissementModel)GetFactory(); }
		}

		/// <summary>
		/// Get the associated context as <see cref="FactoryContext"/>.
		/// </summary>
		/// <value>FactoryContext.</value>
		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext)GetFactory().Context; }
		}

	}

}
