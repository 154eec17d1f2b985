/*
 * Represents a variable theme with a code and a label, linked to groupes of variables through
 * association objects rather than direct references. Groupes and AssociationsThemeGroupe read the
 * same association property, the first reaching the groupes through it. AddGroupes creates an
 * association through the plan paie manager and fills in both ids. Lookups by groupe go through
 * the association model's secondary key, and lookups by priority scan the collection. The nested
 * Factory works as the model and instance creator, as in the other plan paie objects.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class ThemeVariableObject : AlteTra.Velnefen.Main.PaieObject, IThemeVariable
	{
		public UbiList<IGroupeVariable> Groupes
		{
			// The groupes are reached through the association property, so they reflect whatever
			// associations exist for this theme.
			get { return (UbiList<IGroupeVariable>)GetIndirectCollection(Model.AssociationsThemeGroupeProperty); }
		}


		public IAssociationThemeGroupe AddGroupes(IGroupeVariable groupeVariable)
		{
			// The link exists only through the two ids set below, and no list is modified here; a
			// null groupeVariable throws NullReferenceException on the next line.
			IAssociationThemeGroupe association = MainManager.PlanPaieManager.CreateAssociationThemeGroupe();
			association.IdThemeVariable = InstanceId;
			association.IdGroupeVariable = groupeVariable.InstanceId;
			return association;
		}


		[Serializable()]
		public new sealed partial class Factory : ThemeVariableModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ThemeVariableObject), "IThemeVariable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ThemeVariableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ThemeVariableModel model) : base(model)
				{
				}
			}
		}

		private ThemeVariableObject(ThemeVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public String Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public String Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public UbiList<IAssociationThemeGroupe> AssociationsThemeGroupe
		{
			get { return (UbiList<IAssociationThemeGroupe>) this.CollectionPropertyValue(this.Model.AssociationsThemeGroupeProperty); }
		}

		public IAssociationThemeGroupe GetFromAssociationsThemeGroupe(Guid idGroupeVariable)
		{
			// The key is matched as (theme id, groupe id), and the first association found is
			// returned.
			return (IAssociationThemeGroupe)World.PlanPaieModel.AssociationThemeGroupeModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idGroupeVariable);
		}

		public IAssociationThemeGroupe GetAssociationThemeGroupeByGroupe(Guid idGroupe)
		{
			return this.GetFromAssociationsThemeGroupe(idGroupe);
		}

		/// <summary>
		/// The theme's link with the given priority, or null; priorities are distinct within a theme.
		/// </summary>
		public IAssociationThemeGroupe GetAssociationThemeGroupeByPriorite(Int32 priorite)
		{
			// The scan is linear and returns the first match in collection order, so its cost
			// grows with the number of associations.
			foreach (IAssociationThemeGroupe association in this.AssociationsThemeGroupe)
			{
				if (association.Priorite == priorite)
					return association;
			}
			return null;
		}

		private new ThemeVariableModel Model
		{
			// Factory passes itself as the model in NewInstance, which is why this cast to
			// ThemeVariableModel holds.
			get { return (ThemeVariableModel) this.GetFactory(); }
		}
	}
}
