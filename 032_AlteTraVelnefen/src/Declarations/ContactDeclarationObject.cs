/*
 * Implements a contact-declaration entity on top of PersonneObject; each property reads or writes
 * its value through a descriptor on the model that the nested Factory supplies. FillDefaultValues
 * seeds Code from the contact declaration the declarations manager returns as the last one.
 * Declared contact types live in one string property, and links to establishments are separate
 * association objects that hold the two instance ids and are found again through the association
 * model's secondary key. Instances are built only by Factory.NewInstance, because the constructor
 * is private.
 */
using System;
using AlteTra.Model.Declarations;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using AlteTra.Model;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;

using AlteTra.Model.Dossier;
using AlteTra.Velnefen.Outils;

namespace AlteTra.Velnefen.Declarations
{
	/// <summary>
	/// This class provides an implementation of the entity <see cref="ContactDeclaration" />.
	/// </summary>
	[Serializable]
	public sealed class ContactDeclarationObject : PersonneObject, IContactDeclaration
	{
		private void ConstructorUserCode()
		{
		}

		public override void FillDefaultValues()
		{
			// The base defaults are applied first, so the Code chosen below overrides any Code the
			// base sets.
			base.FillDefaultValues();
			IContactDeclaration dernierInterlocuteurDeclaration = this.MainManagerObject.DeclarationsManagerObject.GetLastContactDeclaration();
			// With no earlier contact declaration, an empty code is passed in; Code is then
			// assigned only if ValeurDefautCode returns a non-empty string, so otherwise the
			// existing Code stays.
			string valeurDefaut = this.ValeurDefautCode(dernierInterlocuteurDeclaration != null ? dernierInterlocuteurDeclaration.Code : "");
			if (!string.IsNullOrEmpty(valeurDefaut))
			{
				this.Code = valeurDefaut;
			}
		}

		private UbiList<string> TypesContactDeclareImplementation
		{
			get
			{
				// This getter and TypesContactDeclare read the same model property, here as a
				// collection; when it is null, a new empty list is returned, and that list is not
				// stored on the object.
				return this.CollectionPropertyValue(this.Model.TypesContactDeclareProperty) == null ?
					new UbiList<string>() :
					(UbiList<string>)this.CollectionPropertyValue(this.Model.TypesContactDeclareProperty);
			}
			set
			{
				this.SetPropertyValue(this.Model.TypesContactDeclareProperty, value);
			}
		}

		private void AddTypeContactDeclareImplementation(
			string typeContactDeclare)
		{
			// The types are stored as one comma-separated string; with none stored yet, the first
			// added type is the whole value.
			string types = this.TypesContactDeclare;

			// Worked example: an empty value plus "A" gives "A", then adding "B" gives "A,B".
			// Duplicates are not checked, so adding "A" again gives "A,B,A".
			this.TypesContactDeclare = string.IsNullOrEmpty(types) ? typeContactDeclare : types + "," + typeContactDeclare;
		}

		/// <summary>
		/// Private, so callers get instances through Factory.NewInstance, which passes the factory
		/// itself as the model.
		/// </summary>
		private ContactDeclarationObject(
			ContactDeclarationModel model,
			UbiMainManager mainManager)
			: base(model, mainManager)
		{
			this.ConstructorUserCode();
		}

		#region ---------- Properties ----------

		public string QualiteDadsu
		{
			get
			{
				return this.StringPropertyValue(this.Model.QualiteDadsuProperty);
			}

			set
			{
				this.SetStringPropertyValue(this.Model.QualiteDadsuProperty, value);
			}
		}

		public string DomaineIntervention
		{
			get
			{
				return this.StringPropertyValue(this.Model.DomaineInterventionProperty);
			}

			set
			{
				this.SetStringPropertyValue(this.Model.DomaineInterventionProperty, value);
			}
		}

		public bool ToutEtablissement
		{
			get
			{
				return this.BooleanPropertyValue(this.Model.ToutEtablissementProperty);
			}

			set
			{
				this.SetBooleanPropertyValue(this.Model.ToutEtablissementProperty, value);
			}
		}

		public string TypesContactDeclare
		{
			get
			{
				return this.StringPropertyValue(this.Model.TypesContactDeclareProperty);
			}

			set
			{
				this.SetStringPropertyValue(this.Model.TypesContactDeclareProperty, value);
			}
		}

		public bool ToutTypeContactDeclare
		{
			get
			{
				return this.BooleanPropertyValue(this.Model.ToutTypeContactDeclareProperty);
			}

			set
			{
				this.SetBooleanPropertyValue(this.Model.ToutTypeContactDeclareProperty, value);
			}
		}

		public UbiList<IEtablissement> Etablissements
		{
			get
			{
				// The establishments are reached indirectly through the association property, and
				// the result is cast straight to a list of establishments.
				object etablissements = this.GetIndirectCollection(
					this.Model.AssociationContactDeclarationEtablissementProperty,
					false,
					null,
					null,
					null);
				return (UbiList<IEtablissement>)etablissements;
			}
		}

		public IAssociationContactDeclarationEtablissement AddEtablissements(IEtablissement etablissement)
		{
			// The association comes from the declarations manager, and the link exists only
			// through the source and target instance ids set here; the object is returned and not
			// added to any list in this method.
			IAssociationContactDeclarationEtablissement association = this.MainManager.DeclarationsManager.CreateAssociationContactDeclarationEtablissement();
			association.SourceContactDeclarationInstanceId = this.InstanceId;
			association.TargetEtablissementInstanceId = etablissement.InstanceId;
			return association;
		}

		public UbiList<IAssociationContactDeclarationEtablissement> AssociationContactDeclarationEtablissement
		{
			get
			{
				// Unlike TypesContactDeclareImplementation, there is no empty-list fallback here,
				// so a null property value is cast and returned as null.
				return (UbiList<IAssociationContactDeclarationEtablissement>)this.CollectionPropertyValue(this.Model.AssociationContactDeclarationEtablissementProperty);
			}
		}

		public IAssociationContactDeclarationEtablissement GetFromAssociationContactDeclarationEtablissement(
			Guid targetEtablissementInstanceId)
		{
			UbiIndex index = World.DeclarationsModel.
				AssociationContactDeclarationEtablissementModel.SecondaryKey;
			// The secondary-key index is searched with this declaration's id and the establishment
			// id, and the first association that matches both is returned.
			return (IAssociationContactDeclarationEtablissement)index.GetFirstThat(
				MainManagerObject,
				this.InstanceId,
				targetEtablissementInstanceId);
		}

		#endregion ---------- Properties ----------

		#region ---------- Methods ----------

		public void AddTypeContactDeclare(
			string typeContactDeclare)
		{
			this.AddTypeContactDeclareImplementation(
				typeContactDeclare);
		}
		
		#endregion ---------- Methods ----------

		#region ---------- Private services ----------
		/// <summary>
		/// The model is the factory object itself, cast to ContactDeclarationModel.
		/// </summary>
		private ContactDeclarationModel Model
		{
			get
			{
				return (ContactDeclarationModel)this.GetFactory();
			}
		}

		private Factory.FactoryContext FactoryContext
		{
			get
			{
				return (Factory.FactoryContext)this.GetFactory().Context;
			}
		}
		#endregion ---------- Private services ---------

		/// <summary>
		///  This class provides an object factory for <see cref="ContactDeclaration" />.
		/// </summary>
		[Serializable]
		public sealed class Factory : ContactDeclarationModel
		{
			internal Factory(
				PaieModel model)
				: base(
					model,
					typeof(ContactDeclarationObject),
					"IContactDeclaration")
			{
				// The context is created in the constructor, so the FactoryContext property of
				// every instance made by this factory finds it already set.
				this.Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(
				UbiMainManager mainManager)
			{
				return new ContactDeclarationObject(
					this,
					mainManager);
			}

			/// <summary>
			/// This class provides a factory content.
			/// </summary>			 
			public sealed class FactoryContext : PersonneObject.Factory.FactoryContext
			{
				private void FactoryContextConstructorUserCode()
				{
				}

				internal FactoryContext(ContactDeclarationModel model)
					: base(model)
				{
					this.FactoryContextConstructorUserCode();
				}

				public ContactDeclarationModel Model
				{
					get
					{
						// Returns the base model cast to ContactDeclarationModel.
						return (ContactDeclarationModel)base.Model;
					}
				}
			}
		}

	}
}
