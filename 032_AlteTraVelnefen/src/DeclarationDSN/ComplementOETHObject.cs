/*
 * Stores complementary OETH data for an establishment: an attachment year, an accord code and
 * type, and a BOETH count. Each property reads and writes the base property store through a
 * descriptor taken from the factory cast to ComplementOETHModel. The nested Factory is that model
 * and is the only creator of instances, because the constructor is private.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class ComplementOETHObject : AlteTra.Velnefen.Main.PaieObject, IComplementOETH
	{
		/// <summary>
		/// The year is a nullable long so it can stay unset, and a null value is passed straight
		/// through to SetLongPropertyValue.
		/// </summary>
		public long? AnneeRattachement
		{
			get { return this.NullableLongPropertyValue(((ComplementOETHModel)this.GetFactory()).AnneeRattachementProperty); }
			set { this.SetLongPropertyValue(((ComplementOETHModel)this.GetFactory()).AnneeRattachementProperty, value); }
		}

		/// <summary>
		/// CodeAccord and TypeAccord are independent strings, and no rule between them is enforced
		/// in this class.
		/// </summary>
		public string CodeAccord
		{
			get { return this.StringPropertyValue(((ComplementOETHModel)this.GetFactory()).CodeAccordProperty); }
			set { this.SetStringPropertyValue(((ComplementOETHModel)this.GetFactory()).CodeAccordProperty, value); }
		}

		/// <summary>
		/// The establishment reference and IdEtablissement are separate model properties, and
		/// nothing in this class keeps the pair in step.
		/// </summary>
		public IEtablissement Etablissement
		{
			get { return (IEtablissement)this.GetPropertyValue(((ComplementOETHModel)this.GetFactory()).EtablissementProperty); }
			set { this.SetPropertyValue(((ComplementOETHModel)this.GetFactory()).EtablissementProperty, value); }
		}

		/// <summary>
		/// IdEtablissement is a non-nullable Guid, unlike the nullable year and count on this type.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((ComplementOETHModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((ComplementOETHModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		public decimal? NombreBOETH
		{
			// The count is a nullable decimal, so an unset value stays distinct from zero and a
			// fractional count can be stored.
			get { return this.NullableDecimalPropertyValue(((ComplementOETHModel)this.GetFactory()).NombreBOETHProperty); }
			set { this.SetDecimalPropertyValue(((ComplementOETHModel)this.GetFactory()).NombreBOETHProperty, value); }
		}

		public string TypeAccord
		{
			get { return this.StringPropertyValue(((ComplementOETHModel)this.GetFactory()).TypeAccordProperty); }
			set { this.SetStringPropertyValue(((ComplementOETHModel)this.GetFactory()).TypeAccordProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ComplementOETHModel
		{
			/// <summary>
			/// The factory registers this type under IComplementOETH and sets a context derived
			/// from the PaieObject factory context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ComplementOETHObject), "IComplementOETH")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ComplementOETHObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ComplementOETHModel model) : base(model)
				{
				}
			}
		}

		private ComplementOETHObject(ComplementOETHModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ComplementOETHModel Model
		{
			get { return (ComplementOETHModel) this.GetFactory(); }
		}
	}
}
