/*
 * Exposes one DSN item, a numbered value inside a group, as a typed persistent object derived
 * directly from PaieObject rather than from a DSN ancestor. Each property reads or writes through
 * base accessors keyed by descriptors of the DSNRubriqueModel that GetFactory returns. The item
 * keeps its current value, its initial value, an initialised flag and the origin of the value. It
 * also holds a payroll item code, a period, links to its parent group by id and by object, and an
 * optional declaration id. The nested Factory creates instances and sets its context when it is
 * constructed.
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
	public sealed partial class DSNRubriqueObject : AlteTra.Velnefen.Main.PaieObject, IDSNRubrique
	{
		[Serializable()]
		public new sealed partial class Factory : DSNRubriqueModel
		{
			/// <summary>
			/// Registers the object type under IDSNRubrique. FactoryContext derives from
			/// PaieObject's context, matching the object's own base class.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNRubriqueObject), "IDSNRubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNRubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNRubriqueModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// The constructor is private, so instances only come from Factory.NewInstance.
		/// </summary>
		private DSNRubriqueObject(DSNRubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroProperty, value); }
		}

		/// <summary>
		/// Valeur and ValeurInitiale are stored separately as strings, so amounts are held as text,
		/// and setting one leaves the other unchanged.
		/// </summary>
		public string Valeur
		{
			get { return this.StringPropertyValue(this.Model.ValeurProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurProperty, value); }
		}

		public string ValeurInitiale
		{
			get { return this.StringPropertyValue(this.Model.ValeurInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurInitialeProperty, value); }
		}

		public bool Initialisee
		{
			get { return this.BooleanPropertyValue(this.Model.InitialiseeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.InitialiseeProperty, value); }
		}

		/// <summary>
		/// The origin uses the enumeration type from the DADSU model.
		/// </summary>
		public AlteTra.Model.DeclarationDADSU.OrigineValeurDADSU OrigineValeur
		{
			get { return (AlteTra.Model.DeclarationDADSU.OrigineValeurDADSU) this.EnumPropertyValue(this.Model.OrigineValeurProperty); }
			set { this.SetEnumPropertyValue(this.Model.OrigineValeurProperty, value); }
		}

		public System.Guid IdGroupeParent
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeParentProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeParentProperty, value); }
		}

		public string CodeRubriquePaie
		{
			get { return this.StringPropertyValue(this.Model.CodeRubriquePaieProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeRubriquePaieProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.DebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DebutPeriodeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate FinPeriode
		{
			get { return this.DatePropertyValue(this.Model.FinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.FinPeriodeProperty, value); }
		}

		/// <summary>
		/// This flag is only stored here; no code in this class reads it.
		/// </summary>
		public bool ForceMontantZeroNonVide
		{
			get { return this.BooleanPropertyValue(this.Model.ForceMontantZeroNonVideProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ForceMontantZeroNonVideProperty, value); }
		}

		/// <summary>
		/// Unlike IdGroupeParent, the declaration id is nullable and is read through the untyped
		/// accessor with a cast.
		/// </summary>
		public System.Nullable<System.Guid> IdDSN
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdDSNProperty); }
			set { this.SetPropertyValue(this.Model.IdDSNProperty, value); }
		}

		/// <summary>
		/// The parent is typed as IDSNGroupeAncetre, so an item can sit under any group kind. The
		/// link is stored separately from IdGroupeParent.
		/// </summary>
		public IDSNGroupeAncetre DSNGroupeParent
		{
			get { return (IDSNGroupeAncetre) this.GetPropertyValue(this.Model.DSNGroupeParentProperty); }
			set { this.SetPropertyValue(this.Model.DSNGroupeParentProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory to DSNRubriqueModel, so the descriptors above come from this model.
		/// </summary>
		private new DSNRubriqueModel Model
		{
			get { return (DSNRubriqueModel) this.GetFactory(); }
		}
	}
}
