/*
 * Describes a kind of event: its code, label and colour string, and whether it is valued in hours,
 * days or amounts. It also records how days are counted, a usage flag, a leave offset and its
 * absence reason codes. Every property reads or writes a slot through a descriptor taken from the
 * NatureEvenementModel returned by GetFactory. The manager looks natures up by code through the
 * model's secondary key, and events refer to a nature both by id and by reference. Instances come
 * only from the nested Factory.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Plannings
{
	[Serializable()]
	public sealed partial class NatureEvenementObject : AlteTra.Velnefen.Main.PaieObject, INatureEvenement
	{
		[Serializable()]
		public new sealed partial class Factory : NatureEvenementModel
		{
			/// <summary>
			/// Registers the type under INatureEvenement and binds a context to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(NatureEvenementObject), "INatureEvenement")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new NatureEvenementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(NatureEvenementModel model) : base(model)
				{
				}
			}
		}

		private NatureEvenementObject(NatureEvenementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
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

		public string Couleur
		{
			get { return this.StringPropertyValue(this.Model.CouleurProperty); }
			set { this.SetStringPropertyValue(this.Model.CouleurProperty, value); }
		}

		/// <summary>
		/// ValoriseeHeure, ValoriseeJour and ValoriseeMontant are separate flags, so a nature can
		/// be valued several ways at once or in none.
		/// </summary>
		public bool ValoriseeHeure
		{
			get { return this.BooleanPropertyValue(this.Model.ValoriseeHeureProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ValoriseeHeureProperty, value); }
		}

		public bool ValoriseeJour
		{
			get { return this.BooleanPropertyValue(this.Model.ValoriseeJourProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ValoriseeJourProperty, value); }
		}

		public bool ValoriseeMontant
		{
			get { return this.BooleanPropertyValue(this.Model.ValoriseeMontantProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ValoriseeMontantProperty, value); }
		}

		/// <summary>
		/// Stored as an enum value and cast back to TypeJourEnum on read.
		/// </summary>
		public TypeJourEnum TypeValorisationJours
		{
			get { return (TypeJourEnum) this.EnumPropertyValue(this.Model.TypeValorisationJoursProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeValorisationJoursProperty, value); }
		}

		public bool Utilisee
		{
			get { return this.BooleanPropertyValue(this.Model.UtiliseeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.UtiliseeProperty, value); }
		}

		/// <summary>
		/// A plain int with no range check here, so a negative offset is stored as given.
		/// </summary>
		public int DecalageConges
		{
			get { return this.IntPropertyValue(this.Model.DecalageCongesProperty); }
			set { this.SetIntPropertyValue(this.Model.DecalageCongesProperty, value); }
		}

		/// <summary>
		/// The DADSU reason is held three ways, as the object, its nullable id and its code, each
		/// in its own slot, and this class sets each one independently.
		/// </summary>
		public IMotifAbsenceDADSU MotifAbsenceDADSU
		{
			get { return (IMotifAbsenceDADSU) this.GetPropertyValue(this.Model.MotifAbsenceDADSUProperty); }
			set { this.SetPropertyValue(this.Model.MotifAbsenceDADSUProperty, value); }
		}

		public Guid? IdMotifAbsenceDADSU
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdMotifAbsenceDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMotifAbsenceDADSUProperty, value); }
		}

		public string CodeMotifAbsenceDADSU
		{
			get { return this.StringPropertyValue(this.Model.CodeMotifAbsenceDADSUProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeMotifAbsenceDADSUProperty, value); }
		}

		/// <summary>
		/// The DSN reason has only a code, with no linked object or id.
		/// </summary>
		public string CodeMotifAbsenceDSN
		{
			get { return this.StringPropertyValue(this.Model.CodeMotifAbsenceDSNProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeMotifAbsenceDSNProperty, value); }
		}

		private new NatureEvenementModel Model
		{
			get { return (NatureEvenementModel) this.GetFactory(); }
		}
	}
}
