/*
 * Abstract base for the declaration group types. It holds the DSN and establishment links and a
 * Declare flag, and relates the group to salarie groups through association objects. Each value is
 * read and written through a property descriptor on the typed Model. The nested Factory cannot
 * produce instances and its context is abstract, so every concrete subclass must supply its own
 * Factory and FactoryContext, as the sealed group types do. Salarie groups are reached indirectly
 * through the association collection: AddDSNGroupesSalaries creates an association, and
 * GetFromAssociationsDSNGroupeDeclarationDSNGroupeSalarie finds one by the pair of ids.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public abstract partial class DSNGroupeDeclarationObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject, IDSNGroupeDeclaration
	{
		/// <summary>
		/// Resolves the salarie groups through the association collection property, not through a
		/// direct list; the items are cast to IDSNGroupeSalarie.
		/// </summary>
		public UbiList<IDSNGroupeSalarie> DSNGroupesSalaries
		{
			get { return (UbiList<IDSNGroupeSalarie>)GetIndirectCollection(Model.AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty); }
		}


		/// <summary>
		/// dSNGroupeSalarie must not be null, because its InstanceId is read once the association
		/// exists.
		/// </summary>
		public IAssociationDSNGroupeDeclarationDSNGroupeSalarie AddDSNGroupesSalaries(IDSNGroupeSalarie dSNGroupeSalarie)
		{
			// The association is obtained from the DeclarationDSN manager, and this method links
			// it only by ids: this group's InstanceId on one side and the salarie group's on the
			// other.
			IAssociationDSNGroupeDeclarationDSNGroupeSalarie association = MainManager.DeclarationDSNManager.CreateAssociationDSNGroupeDeclarationDSNGroupeSalarie();
			association.IdDSNGroupeDeclaration = InstanceId;
			association.IdDSNGroupeSalarie = dSNGroupeSalarie.InstanceId;
			return association;
		}


		[Serializable()]
		public new class Factory : DSNGroupeDeclarationModel
		{
			/// <summary>
			/// Unlike the concrete factories, this one passes no interface name and creates no
			/// Context, because the context type here is abstract.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeDeclarationObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Always throws. Callers need a concrete subclass factory to get an instance.
				throw new UbiException("Can't create an instance of abstract class 'DSNGroupeDeclarationObject'");
			}

			/// <summary>
			/// Abstract with a protected constructor, so only subclass contexts can exist.
			/// </summary>
			public abstract new class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject.Factory.FactoryContext
			{
				protected FactoryContext(DSNGroupeDeclarationModel model) : base(model)
				{
				}
			}
		}

		protected DSNGroupeDeclarationObject(DSNGroupeDeclarationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Non-nullable Guid read through the Guid accessor, while IdDSNGroupeEtablissement below
		/// is nullable and read through the general accessor.
		/// </summary>
		public System.Guid IdDSN
		{
			get { return this.GuidPropertyValue(this.Model.IdDSNProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDSNProperty, value); }
		}

		/// <summary>
		/// A null value is allowed, meaning no establishment group id is set.
		/// </summary>
		public System.Nullable<System.Guid> IdDSNGroupeEtablissement
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdDSNGroupeEtablissementProperty); }
			set { this.SetPropertyValue(this.Model.IdDSNGroupeEtablissementProperty, value); }
		}

		/// <summary>
		/// An enum from the DeclarationDADSU model, stored through the enum accessors.
		/// </summary>
		public AlteTra.Model.DeclarationDADSU.DeclareEnum Declare
		{
			get { return (AlteTra.Model.DeclarationDADSU.DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		/// <summary>
		/// The raw association objects; DSNGroupesSalaries exposes the same property resolved to
		/// the linked salarie groups.
		/// </summary>
		public UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie> AssociationsDSNGroupeDeclarationDSNGroupeSalarie
		{
			get { return (UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie>) this.CollectionPropertyValue(this.Model.AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty); }
		}

		/// <summary>
		/// Looks up the association model's SecondaryKey with the main manager, this group's
		/// InstanceId and the given salarie group id, and takes the first match from GetFirstThat.
		/// </summary>
		public IAssociationDSNGroupeDeclarationDSNGroupeSalarie GetFromAssociationsDSNGroupeDeclarationDSNGroupeSalarie(System.Guid idDSNGroupeSalarie)
		{
			return (IAssociationDSNGroupeDeclarationDSNGroupeSalarie)World.DeclarationDSNModel.AssociationDSNGroupeDeclarationDSNGroupeSalarieModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idDSNGroupeSalarie);
		}

		/// <summary>
		/// Reference counterpart of IdDSN, typed as the DSN ancestor interface.
		/// </summary>
		public IDSNAncetre DSN
		{
			get { return (IDSNAncetre) this.GetPropertyValue(this.Model.DSNProperty); }
			set { this.SetPropertyValue(this.Model.DSNProperty, value); }
		}

		public IDSNGroupeEtablissement DSNGroupeEtablissement
		{
			get { return (IDSNGroupeEtablissement) this.GetPropertyValue(this.Model.DSNGroupeEtablissementProperty); }
			set { this.SetPropertyValue(this.Model.DSNGroupeEtablissementProperty, value); }
		}

		private new DSNGroupeDeclarationModel Model
		{
			get { return (DSNGroupeDeclarationModel) this.GetFactory(); }
		}
	}
}
