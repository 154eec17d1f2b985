/*
 * Holds the group's text and flag properties and its five association lists, all read and written
 * through descriptors on the GroupeVariableModel. The class is open for subclassing: its
 * constructor is protected, the Factory is not sealed and its FactoryContext is abstract.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public partial class GroupeVariableObject : AlteTra.Velnefen.Main.PaieObject, IGroupeVariable
	{
		/// <summary>
		/// Unlike the sealed factories, this constructor assigns no Context. FactoryContext here is
		/// abstract, so nothing in this class creates one.
		/// </summary>
		[Serializable()]
		public new class Factory : GroupeVariableModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GroupeVariableObject), "IGroupeVariable")
			{
			}

			/// <summary>
			/// Builds a GroupeVariableObject itself, not a derived type.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GroupeVariableObject(this, mainManager);
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(GroupeVariableModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Protected so derived types can call it; NewInstance is the path that calls it here.
		/// </summary>
		protected GroupeVariableObject(GroupeVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public string Description
		{
			get { return this.StringPropertyValue(this.Model.DescriptionProperty); }
			set { this.SetStringPropertyValue(this.Model.DescriptionProperty, value); }
		}

		/// <summary>
		/// Stored and read back as a boolean through the base accessors, like the string fields
		/// above.
		/// </summary>
		public bool FrontOuvert
		{
			get { return this.BooleanPropertyValue(this.Model.FrontOuvertProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FrontOuvertProperty, value); }
		}

		/// <summary>
		/// These stored association lists are what the indirect element lists and the Ordre lookups
		/// work from. Each has no setter and is cast to its typed form on every read.
		/// </summary>
		public UbiList<IAssociationGroupeVariable> AssociationsGroupeVariable
		{
			get { return (UbiList<IAssociationGroupeVariable>) this.CollectionPropertyValue(this.Model.AssociationsGroupeVariableProperty); }
		}

		public UbiList<IAssociationGroupeRubrique> AssociationsGroupeRubrique
		{
			get { return (UbiList<IAssociationGroupeRubrique>) this.CollectionPropertyValue(this.Model.AssociationsGroupeRubriqueProperty); }
		}

		public UbiList<IAssociationGroupeCompteur> AssociationsGroupeCompteur
		{
			get { return (UbiList<IAssociationGroupeCompteur>) this.CollectionPropertyValue(this.Model.AssociationsGroupeCompteurProperty); }
		}

		public UbiList<IAssociationGroupeCumul> AssociationsGroupeCumul
		{
			get { return (UbiList<IAssociationGroupeCumul>) this.CollectionPropertyValue(this.Model.AssociationsGroupeCumulProperty); }
		}

		public UbiList<IAssociationThemeGroupe> AssociationsThemeGroupe
		{
			get { return (UbiList<IAssociationThemeGroupe>) this.CollectionPropertyValue(this.Model.AssociationsThemeGroupeProperty); }
		}

		/// <summary>
		/// Hides the base Model with the typed factory that every property above reads its
		/// descriptor from.
		/// </summary>
		private new GroupeVariableModel Model
		{
			get { return (GroupeVariableModel) this.GetFactory(); }
		}
	}
}
