/*
 * Links one employee position to one organisme, with an exclusion flag and a population code. The
 * two navigation properties are read-only, so a link is made or moved only by writing
 * IdSalariePoste and IdOrganisme, as SalariePosteObject.AddOrganismes does. Values live in the
 * inherited property store, reached through the model that GetFactory returns.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class AssociationSalariePosteOrganismeObject : AlteTra.Velnefen.Main.PaieObject, IAssociationSalariePosteOrganisme
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationSalariePosteOrganismeModel
		{
			/// <summary>
			/// Registers the object type and interface name, then gives the model its own
			/// FactoryContext.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationSalariePosteOrganismeObject), "IAssociationSalariePosteOrganisme")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationSalariePosteOrganismeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationSalariePosteOrganismeModel model) : base(model)
				{
				}
			}
		}

		private AssociationSalariePosteOrganismeObject(AssociationSalariePosteOrganismeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Has no setter. To point the link at another position, set IdSalariePoste.
		/// </summary>
		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) this.GetPropertyValue(this.Model.SalariePosteProperty); }
		}

		public Guid IdSalariePoste
		{
			get { return this.GuidPropertyValue(this.Model.IdSalariePosteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalariePosteProperty, value); }
		}

		/// <summary>
		/// Read-only like SalariePoste. The target comes from IdOrganisme.
		/// </summary>
		public IOrganisme Organisme
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.OrganismeProperty); }
		}

		public Guid IdOrganisme
		{
			get { return this.GuidPropertyValue(this.Model.IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdOrganismeProperty, value); }
		}

		/// <summary>
		/// Exclus is stored as given. No code in this class reads it.
		/// </summary>
		public bool Exclus
		{
			get { return this.BooleanPropertyValue(this.Model.ExclusProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExclusProperty, value); }
		}

		/// <summary>
		/// Kept as a free string. Nothing here checks its format.
		/// </summary>
		public string CodePopulationNormeDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationNormeDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationNormeDUCSProperty, value); }
		}

		/// <summary>
		/// Cast of GetFactory to the concrete model, so the descriptors used above resolve.
		/// </summary>
		private new AssociationSalariePosteOrganismeModel Model
		{
			get { return (AssociationSalariePosteOrganismeModel) this.GetFactory(); }
		}
	}
}
