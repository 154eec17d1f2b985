/*
 * Records the result of a DSN control: when it ran, how long it took, counts of blocking and
 * non-blocking anomalies, an overall result flag, the raw report bytes, and the controlled DSN as
 * both an id and an IDSNAncetre link. EstToujoursValide compares the DSN's last generation date
 * with the control date to tell whether the report still applies. Values are PaieObject properties
 * keyed by RapportControleDsnModel descriptors. The nested Factory is that model and builds
 * objects through NewInstance.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class RapportControleDsnObject : AlteTra.Velnefen.Main.PaieObject, IRapportControleDsn
	{
		/// <summary>
		/// Holds the report as raw bytes. Nothing here parses them or checks their length.
		/// </summary>
		public byte[] DonneesBrutes
		{
			get { return this.BytesPropertyValue(this.Model.DonneesBrutesProperty); }
			set { this.SetBytesPropertyValue(this.Model.DonneesBrutesProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : RapportControleDsnModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RapportControleDsnObject), "IRapportControleDsn")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RapportControleDsnObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RapportControleDsnModel model) : base(model)
				{
				}
			}
		}

		private RapportControleDsnObject(RapportControleDsnModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		// The report stays valid while its DSN has not been generated again after the control.
		public bool EstToujoursValide()
		{
			IDSNAncetre dsn = DSNAncetre;
			// A missing DSN or missing DateControle gives false. A DSN never generated gives true.
			// Otherwise the last generation is compared with the date that GetDate(false) gives
			// for the control. For example, a generation on the 3rd and a control dated the 5th
			// give true, while a generation on the 6th gives false.
			return dsn != null && DateControle != null && (dsn.DateDerniereGeneration == null || dsn.DateDerniereGeneration <= DateControle.GetDate(false));
		}

		public UbiTimestamp DateControle
		{
			get { return this.TimestampPropertyValue(this.Model.DateControleProperty); }
			set { this.SetTimestampPropertyValue(this.Model.DateControleProperty, value); }
		}

		/// <summary>
		/// The two counts are Int64 values and are kept apart from IsOk. Nothing here derives one
		/// from the other.
		/// </summary>
		public Int64 NombreAnomaliesBloquantes
		{
			get { return this.LongPropertyValue(this.Model.NombreAnomaliesBloquantesProperty); }
			set { this.SetLongPropertyValue(this.Model.NombreAnomaliesBloquantesProperty, value); }
		}

		public Int64 NombreAnomaliesNonBloquantes
		{
			get { return this.LongPropertyValue(this.Model.NombreAnomaliesNonBloquantesProperty); }
			set { this.SetLongPropertyValue(this.Model.NombreAnomaliesNonBloquantesProperty, value); }
		}

		/// <summary>
		/// Null is distinct from false, so a missing result stays visible. It is not computed from
		/// the anomaly counts.
		/// </summary>
		public Boolean? IsOk
		{
			get { return this.NullableBooleanPropertyValue(this.Model.IsOkProperty); }
			set { this.SetBooleanPropertyValue(this.Model.IsOkProperty, value); }
		}

		/// <summary>
		/// Kept alongside DSNAncetre. EstToujoursValide reads only the link, never this id.
		/// </summary>
		public Guid? IdDsn
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdDsnProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDsnProperty, value); }
		}

		/// <summary>
		/// Read through the untyped GetPropertyValue and unboxed to Double. A stored null or a
		/// boxed value of another numeric type would throw on that cast.
		/// </summary>
		public Double DureeControle
		{
			get { return (Double) this.GetPropertyValue(this.Model.DureeControleProperty); }
			set { this.SetPropertyValue(this.Model.DureeControleProperty, value); }
		}

		public IDSNAncetre DSNAncetre
		{
			get { return (IDSNAncetre) this.GetPropertyValue(this.Model.DSNAncetreProperty); }
			set { this.SetPropertyValue(this.Model.DSNAncetreProperty, value); }
		}

		private new RapportControleDsnModel Model
		{
			get { return (RapportControleDsnModel) this.GetFactory(); }
		}
	}
}
