#region AlteTra.Velnefen.Declarations
//=============================================================================
// AlteTra.Velnefen.Declarations.AssociationContactDeclarationEtablissementObject.cs
// Langage : C#
// Instance object class of AssociationContactDeclarationEtablissement
//=============================================================================

#endregion

#region USINGS
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Meta;
#endregion

namespace AlteTra.Velnefen.Declarations
{
	
    /// <summary>
	/// Classe de base pour instance de AssociationContactDeclarationEtablissement.
	/// </summary>
	[System.Serializable]
	public sealed class AssociationContactDeclarationEtablissementObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.Declarations.IAssociationContactDeclarationEtablissement
	{
		#region Constructor
		private AssociationContactDeclarationEtablissementObject(AssociationContactDeclarationEtablissementModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode(); // MEMO USER : you should verify the appropriate place to call this code : before or after base constructor call !
		}
		#endregion Constructor

		#region Properties

		/// <summary>
		/// Accesseur pour la propriété [Source Contact Declaration].
		/// </summary>
		public System.Guid SourceContactDeclarationInstanceId
		{
			get
			{
				// The GUID identifies the source contact of the link. LinkToContactDeclaration
				// resolves the linked object through its own link property.
				return this.GuidPropertyValue(this.Model.SourceContactDeclarationInstanceIdProperty);
			}

			set
			{
				this.SetGuidPropertyValue(this.Model.SourceContactDeclarationInstanceIdProperty, value);
			}
		}

		/// <summary>
		/// Accesseur pour la propriété [Cible Etablissement].
		/// </summary>
		public System.Guid TargetEtablissementInstanceId
		{
			get
			{
				// The GUID identifies the target establishment of the link. LinkToEtablissement
				// resolves the linked object through its own link property.
				return this.GuidPropertyValue(this.Model.TargetEtablissementInstanceIdProperty);
			}

			set
			{
				this.SetGuidPropertyValue(this.Model.TargetEtablissementInstanceIdProperty, value);
			}
		}



		// Link property access
		/// <summary>
		/// Accesseur pour le lien [Etablissement].
		/// </summary>
		public IEtablissement LinkToEtablissement
		{
			get
			{
				// This is read-only. The link can only be changed through
				// TargetEtablissementInstanceId.
				return (IEtablissement)GetPropertyValue(this.Model.LinkToEtablissementProperty);
			}
		}


		/// <summary>
		/// Accesseur pour le lien [ContactDeclaration].
		/// </summary>
		public IContactDeclaration LinkToContactDeclaration
		{
			get
			{
				// This is read-only. The link can only be changed through
				// SourceContactDeclarationInstanceId.
				return (IContactDeclaration)GetPropertyValue(this.Model.LinkToContactDeclarationProperty);
			}
		}
		#endregion Properties

		private void ConstructorUserCode()
		{
			// Constructor user code
			// MEMO USER : here is your code in constructor : it is directly copied into Constructor Body
			// MEMO USER : You should prefer no code and use a custom control constructor or class constructor that fit with your needs !
		}



		private AssociationContactDeclarationEtablissementModel Model
		{
			get
			{
				// This cast holds because instances are only built by Factory.NewInstance, which
				// passes the factory as the model.
				return (AssociationContactDeclarationEtablissementModel)GetFactory();
			}
		}

		private Factory.FactoryContext FactoryContext
		{
			get
			{
				// This relies on the Factory constructor assigning a FactoryContext to Context.
				return (Factory.FactoryContext)GetFactory().Context;
			}
		}
		#region Factory
		/// <summary>
		/// Classe de fabrique pour AssociationContactDeclarationEtablissement.
		/// </summary>
		[System.Serializable]
		public sealed class Factory
			: AssociationContactDeclarationEtablissementModel, Valdera.Kernel.Meta.IUbiExtendedIndirectionFactory
		{
			/// <summary>
			/// The factory also implements IUbiExtendedIndirectionFactory, which the dossier report
			/// factory does not.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				: base(model, typeof(AssociationContactDeclarationEtablissementObject), "IAssociationContactDeclarationEtablissement")
			{
				/* hack context user */
				base.Context = new Factory.FactoryContext(this);
			}

			/// <summary>
			/// Création d'instance.
			/// </summary>
			/// <param name="mainManager">Gère la cardinalité des instances uniques</param>
			/// <returns>Nouveau AssociationContactDeclarationEtablissementObject</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The constructor is private, so this factory is the only way to create instances.
				return new AssociationContactDeclarationEtablissementObject(this, mainManager);
			}

			/// <summary>
			/// Contexte partagé entre les instances d'un fac.
			/// </summary>
			public sealed class FactoryContext
				: AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				private void FactoryContextConstructorUserCode()
				{
					// Constructor user code
					// MEMO USER : here is your code in constructor : it is directly copied into Constructor Body
					// MEMO USER : You should prefer no code and use a custom control constructor or class constructor that fit with your needs !
				}
				internal FactoryContext(AssociationContactDeclarationEtablissementModel model)
					: base(model)
				{
					FactoryContextConstructorUserCode();
				}
				/// <summary>Accesseur pour le fac associé.</summary>
				public new AssociationContactDeclarationEtablissementModel Model
				{

					get
					{
						// This narrows the inherited Model to the association model type. It holds
						// because the only constructor takes that type.
						return (AssociationContactDeclarationEtablissementModel)(base.Model);
					}
				}
			}
		}
		#endregion Factory
	}
}
