/*
 * Sealed absence record of the group-ancestor family, attached to a salarie contract group. That
 * contract group is stored both as a Guid id and as a typed reference. The record holds start, end
 * and validity dates, a reason, an exclusion flag and a decimal duration. Each value goes through
 * the base class's typed accessors, keyed by the typed Model's property descriptors. The nested
 * Factory is the only way to build instances.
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
	public sealed partial class DSNGroupeSalarieAbsenceObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject, IDSNGroupeSalarieAbsence
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeSalarieAbsenceModel
		{
			/// <summary>
			/// Registers the type and interface name as a pair; both must name this absence type.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeSalarieAbsenceObject), "IDSNGroupeSalarieAbsence")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNGroupeSalarieAbsenceObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeSalarieAbsenceModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeSalarieAbsenceObject(DSNGroupeSalarieAbsenceModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Non-nullable Guid, so it always holds a value, possibly Guid.Empty; its reference
		/// counterpart is DSNGroupeSalarieContratTravail.
		/// </summary>
		public System.Guid IdDSNGroupeSalarieContratTravail
		{
			get { return this.GuidPropertyValue(this.Model.IdDSNGroupeSalarieContratTravailProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDSNGroupeSalarieContratTravailProperty, value); }
		}

		/// <summary>
		/// Stored as given; these accessors do not compare DateDebut with DateFin.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public string Motif
		{
			get { return this.StringPropertyValue(this.Model.MotifProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifProperty, value); }
		}

		/// <summary>
		/// A plain boolean stored through the boolean accessors.
		/// </summary>
		public bool Exclu
		{
			get { return this.BooleanPropertyValue(this.Model.ExcluProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ExcluProperty, value); }
		}

		/// <summary>
		/// A separate date from DateDebut and DateFin, with no relation between them enforced here.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValiditeProperty, value); }
		}

		/// <summary>
		/// Decimal, stored as given; it is not derived from DateDebut and DateFin in this class.
		/// </summary>
		public decimal Duree
		{
			get { return this.DecimalPropertyValue(this.Model.DureeProperty); }
			set { this.SetDecimalPropertyValue(this.Model.DureeProperty, value); }
		}

		/// <summary>
		/// Reference to the contract group, held under its own descriptor apart from the Guid id
		/// above.
		/// </summary>
		public IDSNGroupeSalarieContratTravail DSNGroupeSalarieContratTravail
		{
			get { return (IDSNGroupeSalarieContratTravail) this.GetPropertyValue(this.Model.DSNGroupeSalarieContratTravailProperty); }
			set { this.SetPropertyValue(this.Model.DSNGroupeSalarieContratTravailProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory to this type's model; every accessor above depends on this cast.
		/// </summary>
		private new DSNGroupeSalarieAbsenceModel Model
		{
			get { return (DSNGroupeSalarieAbsenceModel) this.GetFactory(); }
		}
	}
}
