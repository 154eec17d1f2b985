/*
 * Defines persistent objects for analytic sections and for the association that links an employee
 * post to a section with a decimal key Cle. Properties are read and written through the base
 * PaieObject's typed accessors, keyed by property descriptors on the model that GetFactory
 * returns. Each class has a nested Factory deriving from its model type: NewInstance builds the
 * object through its private constructor, and the factory's FactoryContext exposes that model with
 * its exact type. A section reaches its posts through the association collection, and
 * AddSalariePostes creates a new association through the ComptabiliteManager and fills in both
 * Guids.
 */
namespace AlteTra.Velnefen.Comptabilite
{
	/// <summary>
	/// SectionAnalytique est une classe générée à partir de SectionAnalytiqueModel.
	/// </summary>

	[System.Serializable]
	public sealed class SectionAnalytiqueObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.Comptabilite.ISectionAnalytique
	{
		#region Constructor

		private void ConstructorUserCode() // Constructeur manuelle : à écrire ci-dessous
		{
		}

		/// <summary>
		/// Being private, this constructor is reachable only from code inside the class, which here
		/// means Factory.NewInstance; ConstructorUserCode runs after the base constructor has
		/// received the model.
		/// </summary>
		private SectionAnalytiqueObject(AlteTra.Model.Comptabilite.SectionAnalytiqueModel model,
			Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Values are kept by the base object under the model's property descriptors rather than in
		/// fields of this class.
		/// </summary>
		public string Code { 
			get { return StringPropertyValue(Model.CodeProperty); } 
			set { SetStringPropertyValue(Model.CodeProperty, value); } 
		}

		public string Libelle { 
			get { return StringPropertyValue(Model.LibelleProperty); } 
			set { SetStringPropertyValue(Model.LibelleProperty, value); } 
		}

		public bool Active { 
			get { return BooleanPropertyValue(Model.ActiveProperty); } 
			set { SetBooleanPropertyValue(Model.ActiveProperty, value); } 
		}

		#endregion

		#region Indirect properties

		/// <summary>
		/// Posts are reached indirectly through the association collection property rather than
		/// stored on the section.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Salaries.ISalariePoste> SalariePostes { 
			get { return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.Salaries.ISalariePoste>) GetIndirectCollection(Model.AssoiationSalariePosteSectionAnalytiquesProperty, false ); }
		}

		public AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique AddSalariePostes( AlteTra.Model.Salaries.ISalariePoste salariePoste )
		{
			// The association is created by the manager and linked by Guids only; Cle is not set
			// here and keeps whatever value a new association starts with.
			AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique relation = MainManager.ComptabiliteManager.CreateAssociationSalariePosteSectionAnalytique();

			// The section's own InstanceId is written first, then the post's, and a null
			// salariePoste throws when its InstanceId is read.
			relation.IdSectionAnalytique = InstanceId;
			relation.IdSalariePoste = salariePoste.InstanceId;

			return relation;
		}

		#endregion

		#region Direct children

		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique> AssoiationSalariePosteSectionAnalytiques { 
			get { return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique>) CollectionPropertyValue(Model.AssoiationSalariePosteSectionAnalytiquesProperty); } 
		}

		public AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique GetFromAssoiationSalariePosteSectionAnalytiques(System.Guid idSalariePoste)
		{
			// The association model's secondary key is searched with this section's id followed by
			// the given post id, and the first match is cast to the association interface.
			Valdera.Kernel.Meta.UbiIndex secondaryKey = World.ComptabiliteModel.AssociationSalariePosteSectionAnalytiqueModel.SecondaryKey;

			return (AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique)secondaryKey.GetFirstThat(MainManagerObject,
				InstanceId,
				idSalariePoste);
		}

		#endregion Children

		#region Model and Context properties

		/// <summary>
		/// Model is the factory itself, since each Factory derives from SectionAnalytiqueModel, so
		/// the cast holds for objects built by that factory.
		/// </summary>
		private AlteTra.Model.Comptabilite.SectionAnalytiqueModel Model
		{
			get { return (AlteTra.Model.Comptabilite.SectionAnalytiqueModel) GetFactory(); }
		}

		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext) GetFactory().Context; }
		}

		#endregion

		[System.Serializable]
		public new sealed class Factory : AlteTra.Model.Comptabilite.SectionAnalytiqueModel
		{
			// Constructeur
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof (SectionAnalytiqueObject), "ISectionAnalytique")
			{
				// The context is set in the factory constructor, so the FactoryContext property of
				// every object built later can cast GetFactory().Context.
				Context = new FactoryContext(this);
			}

			#region Generic implementation

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SectionAnalytiqueObject(this, mainManager);
			}

			#endregion Generic implementation
			
			public new sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				#region Constructor

				private void FactoryContextConstructorUserCode() // Constructeur manuelle : à écrire ci-dessous
				{
				}

				internal FactoryContext(AlteTra.Model.Comptabilite.SectionAnalytiqueModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				#endregion

				public new AlteTra.Model.Comptabilite.SectionAnalytiqueModel Model
				{
					// base.Model is cast through object to the section model so callers of the
					// context get it with its exact type.
					get { return (AlteTra.Model.Comptabilite.SectionAnalytiqueModel) (object) base.Model; }
				}

			} // FactoryContext
			
		} // Factory
	
	} // SectionAnalytiqueObject

	/// <summary>
	/// AssociationSalariePosteSectionAnalytique est une classe générée à partir de AssociationSalariePosteSectionAnalytiqueModel.
	/// </summary>

	[System.Serializable]
	public sealed class AssociationSalariePosteSectionAnalytiqueObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.Comptabilite.IAssociationSalariePosteSectionAnalytique
	{
		#region Constructor

		private AssociationSalariePosteSectionAnalytiqueObject(
			AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytiqueModel model,
			Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}

		#endregion

		#region Properties

		public System.Guid IdSectionAnalytique { 
			get { return GuidPropertyValue(Model.IdSectionAnalytiqueProperty); } 
			set { SetGuidPropertyValue(Model.IdSectionAnalytiqueProperty, value); } 
		}

		public System.Guid IdSalariePoste { 
			get { return GuidPropertyValue(Model.IdSalariePosteProperty); } 
			set { SetGuidPropertyValue(Model.IdSalariePosteProperty, value); } 
		}

		/// <summary>
		/// Cle is the association's decimal key, stored with the post and section Guids.
		/// </summary>
		public decimal Cle { 
			get { return DecimalPropertyValue(Model.CleProperty); } 
			set { SetDecimalPropertyValue(Model.CleProperty, value); } 
		}

		#endregion

		#region Indirect properties

		/// <summary>
		/// SalariePoste and SectionAnalytique give the linked objects directly, next to the raw
		/// Guid properties above.
		/// </summary>
		public AlteTra.Model.Salaries.ISalariePoste SalariePoste { 
			get { return (AlteTra.Model.Salaries.ISalariePoste) GetPropertyValue(Model.SalariePosteProperty); }
			set { SetPropertyValue(Model.SalariePosteProperty, value); }
		}

		public AlteTra.Model.Comptabilite.ISectionAnalytique SectionAnalytique { 
			get { return (AlteTra.Model.Comptabilite.ISectionAnalytique) GetPropertyValue(Model.SectionAnalytiqueProperty); }
			set { SetPropertyValue(Model.SectionAnalytiqueProperty, value); }
		}

		#endregion

		#region Model and Context properties

		/// <summary>
		/// As in the section class, the factory of this object is its own model, which makes this
		/// cast hold.
		/// </summary>
		private AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytiqueModel Model
		{
			get { return (AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytiqueModel) GetFactory(); }
		}

		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext) GetFactory().Context; }
		}

		#endregion

		private void ConstructorUserCode() // Constructeur manuelle : à écrire ci-dessous
		{
		}

		[System.Serializable]
		public new sealed class Factory : AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytiqueModel
		{
			// Constructeur
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof (AssociationSalariePosteSectionAnalytiqueObject), "IAssociationSalariePosteSectionAnalytique")
			{
				// Setting Context here lets FactoryContext casts on association objects find a
				// context of the nested type.
				Context = new FactoryContext(this);
			}

			#region Generic implementation

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationSalariePosteSectionAnalytiqueObject(this, mainManager);
			}

			#endregion Generic implementation
			
			public new sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				#region Constructor

				internal FactoryContext(AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytiqueModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				private void FactoryContextConstructorUserCode() // Constructeur manuelle : à écrire ci-dessous
				{
				}

				#endregion

				public new AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytiqueModel Model
				{
					get { return (AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytiqueModel) (object) base.Model; }
				}
				} // FactoryContext
			
		} // Factory
	
	} // AssociationSalariePosteSectionAnalytiqueObject


} // AlteTra.Velnefen.Comptabilite
