/*
 * Gives a work place, built on the shared third-party base, its activity code fields: a nullable
 * id, a read-only code and the linked object. All of them go through the LieuTravailModel returned
 * by the private Model property. Instances come only from the nested Factory.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class LieuTravailObject : AlteTra.Velnefen.Outils.TiersObject, ILieuTravail
	{
		[Serializable()]
		public new sealed partial class Factory : LieuTravailModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LieuTravailObject), "ILieuTravail")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new LieuTravailObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.TiersObject.Factory.FactoryContext
			{
				internal FactoryContext(LieuTravailModel model) : base(model)
				{
				}
			}
		}

		private LieuTravailObject(LieuTravailModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Nullable: reading gives null when no id is stored. The setter hands the nullable value
		/// straight to SetGuidPropertyValue, so assigning null clears it.
		/// </summary>
		public Guid? IdAPE
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAPEProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAPEProperty, value); }
		}

		/// <summary>
		/// Read-only here; this class gives no way to write the code directly.
		/// </summary>
		public string CodeAPE
		{
			get { return this.StringPropertyValue(this.Model.CodeAPEProperty); }
		}

		public IApe Ape
		{
			get { return (IApe) this.GetPropertyValue(this.Model.ApeProperty); }
			set { this.SetPropertyValue(this.Model.ApeProperty, value); }
		}

		/// <summary>
		/// Every accessor above goes through this cast of GetFactory instead of repeating it.
		/// </summary>
		private new LieuTravailModel Model
		{
			get { return (LieuTravailModel) this.GetFactory(); }
		}
	}
}
