/*
 * Sealed group object of the group-ancestor family, arranged as a tree: it keeps a parent group as
 * both a Guid and a reference, a pay item code, and an optional DSN id. The nested Factory is the
 * only creation path. Each property reads and writes through the typed Model's descriptors.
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
	public sealed partial class DSNGroupeObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject, IDSNGroupe
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeModel
		{
			/// <summary>
			/// Registers DSNGroupeObject with "IDSNGroupe"; both arguments travel together to the
			/// base model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeObject), "IDSNGroupe")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNGroupeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeObject(DSNGroupeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Non-nullable Guid read through the Guid accessor; DSNGroupeParent below is its reference
		/// counterpart.
		/// </summary>
		public System.Guid IdGroupeParent
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeParentProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeParentProperty, value); }
		}

		/// <summary>
		/// A plain string stored through the string accessors, with no format check in these
		/// accessors.
		/// </summary>
		public string CodeRubriquePaie
		{
			get { return this.StringPropertyValue(this.Model.CodeRubriquePaieProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeRubriquePaieProperty, value); }
		}

		/// <summary>
		/// Nullable here, unlike the non-nullable IdDSN on DSNGroupeDeclarationObject, so a group
		/// may carry no DSN id.
		/// </summary>
		public System.Nullable<System.Guid> IdDSN
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdDSNProperty); }
			set { this.SetPropertyValue(this.Model.IdDSNProperty, value); }
		}

		/// <summary>
		/// Typed as the group-ancestor interface, so the parent can be any type in that family and
		/// not only another DSNGroupeObject.
		/// </summary>
		public IDSNGroupeAncetre DSNGroupeParent
		{
			get { return (IDSNGroupeAncetre) this.GetPropertyValue(this.Model.DSNGroupeParentProperty); }
			set { this.SetPropertyValue(this.Model.DSNGroupeParentProperty, value); }
		}

		private new DSNGroupeModel Model
		{
			// Valid only because NewInstance passes this Factory as the model.
			get { return (DSNGroupeModel) this.GetFactory(); }
		}
	}
}
