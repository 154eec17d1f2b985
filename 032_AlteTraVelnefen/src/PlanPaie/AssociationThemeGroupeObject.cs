/*
 * Represents the link between a variable theme and a variable group, with a priority. Its values
 * live in property slots of the model returned by GetFactory. The link is set through the two Guid
 * ids, while the codes and the theme and group objects can only be read. The nested Factory
 * creates instances for the framework and supplies the property descriptors.
 */
using AlteTra.Model.Main;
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
	public sealed partial class AssociationThemeGroupeObject : AlteTra.Velnefen.Main.PaieObject, IAssociationThemeGroupe
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationThemeGroupeModel
		{
			/// <summary>
			/// Registers the concrete type and the interface name with the base model, then
			/// attaches a context built on this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationThemeGroupeObject), "IAssociationThemeGroupe")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationThemeGroupeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationThemeGroupeModel model) : base(model)
				{
				}
			}
		}

		private AssociationThemeGroupeObject(AssociationThemeGroupeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string CodeTheme
		{
			get { return this.StringPropertyValue(this.Model.CodeThemeProperty); }
		}

		public string CodeGroupe
		{
			get { return this.StringPropertyValue(this.Model.CodeGroupeProperty); }
		}

		/// <summary>
		/// The theme is typed as IThemeVariable, and its id property is named IdThemeVariable
		/// rather than IdTheme.
		/// </summary>
		public IThemeVariable Theme
		{
			get { return (IThemeVariable) this.GetPropertyValue(this.Model.ThemeProperty); }
		}

		public IGroupeVariable Groupe
		{
			get { return (IGroupeVariable) this.GetPropertyValue(this.Model.GroupeProperty); }
		}

		public System.Guid IdThemeVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdThemeVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdThemeVariableProperty, value); }
		}

		public System.Guid IdGroupeVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeVariableProperty, value); }
		}

		public int Priorite
		{
			get { return this.IntPropertyValue(this.Model.PrioriteProperty); }
			set { this.SetIntPropertyValue(this.Model.PrioriteProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory back to the concrete model. The cast holds because NewInstance always
		/// passes this Factory.
		/// </summary>
		private new AssociationThemeGroupeModel Model
		{
			get { return (AssociationThemeGroupeModel) this.GetFactory(); }
		}
	}
}
