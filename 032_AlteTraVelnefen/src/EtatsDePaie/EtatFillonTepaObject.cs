/*
 * A stored Fillon/TEPA report object: the generated PDF bytes, the period bounds and the statement
 * type are kept in the framework property store. They are reached through descriptors of the
 * EtatFillonTepaModel returned by GetFactory(). Building the per-establishment headers is handed
 * to an EtatFillonTepaHelperObject, which is created on first use and excluded from serialization.
 * Instances come only from the nested Factory's NewInstance, because the constructor is private.
 */
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.Collections.Generic;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.EtatsDePaie
{
	[Serializable()]
	public sealed partial class EtatFillonTepaObject : AlteTra.Velnefen.Main.PaieObject, IEtatFillonTepa
	{
		public byte[] FichierPdf
		{
			// Reads through the typed Model property defined at the end of the class.
			get { return this.BytesPropertyValue(this.Model.FichierPdfProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierPdfProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtatFillonTepaModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtatFillonTepaObject), "IEtatFillonTepa")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtatFillonTepaObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtatFillonTepaModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so objects come only from Factory.NewInstance, which keeps GetFactory() an
		/// EtatFillonTepaModel.
		/// </summary>
		private EtatFillonTepaObject(EtatFillonTepaModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.DebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DebutPeriodeProperty, value); }
		}

		public UbiDate FinPeriode
		{
			get { return this.DatePropertyValue(this.Model.FinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.FinPeriodeProperty, value); }
		}

		public TypeEtatFillonTepaEnum TypeEtatFillonTepa
		{
			// The stored value is cast back to TypeEtatFillonTepaEnum, so it must have been
			// written as that enum.
			get { return (TypeEtatFillonTepaEnum) this.EnumPropertyValue(this.Model.TypeEtatFillonTepaProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeEtatFillonTepaProperty, value); }
		}

		/// <summary>
		/// The helper is not persisted: after deserialization the field is null, and Helper builds
		/// a new one.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.EtatsDePaie.EtatFillonTepaHelperObject _helper;
		private AlteTra.Model.EtatsDePaie.EtatFillonTepaHelperObject Helper
		{
			// Created with this object on first access and reused on every later call.
			get { return _helper ?? (_helper = new AlteTra.Model.EtatsDePaie.EtatFillonTepaHelperObject(this)); }
		}

		/// <summary>
		/// Fills the list with one header per establishment, built by the report's helper.
		/// </summary>
		public void InitialiseEdition(System.Collections.Generic.List<IEtatFillonTepaEntete> listEtatFillonTepaEntete)
		{
			// The caller owns the list, and the helper fills it in place; nothing is returned.
			this.Helper.InitialiseEdition(listEtatFillonTepaEntete);
		}

		/// <summary>
		/// Typed view of the factory, used by every accessor above.
		/// </summary>
		private new EtatFillonTepaModel Model
		{
			get { return (EtatFillonTepaModel) this.GetFactory(); }
		}
	}
}
