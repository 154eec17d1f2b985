/*
 * Holds one exported entry line: account codes as plain strings, an amount, a direction, a due
 * date and a payment mode, plus a link to its PassationPiece. Unlike EcritureObject, the accounts
 * here are stored directly as text rather than derived from referenced account objects.
 * InitialiseEdition hands a journal-line edition to a new PassationEcritureHelperObject built on
 * this object. Every field lives in a slot of PassationEcritureModel, reached through
 * GetFactory(). Instances come only from the nested Factory, since the constructor is private.
 */
using AlteTra.Model.Comptabilite.Editions;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Comptabilite
{
	[Serializable()]
	public sealed partial class PassationEcritureObject : AlteTra.Velnefen.Main.PaieObject, IPassationEcriture
	{
		/// <summary>
		/// Builds a fresh helper on this object for each call and passes it the line edition to
		/// fill.
		/// </summary>
		public void InitialiseEdition(AlteTra.Model.Comptabilite.Editions.IListeJournalControle_Ecritures EditionLigneJournal)
		{
			new PassationEcritureHelperObject(this).InitialiseEdition(EditionLigneJournal);
		}

		[Serializable()]
		public new sealed partial class Factory : PassationEcritureModel
		{
			/// <summary>
			/// Registers the concrete type with the IPassationEcriture name and sets a context
			/// built on this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PassationEcritureObject), "IPassationEcriture")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new PassationEcritureObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(PassationEcritureModel model) : base(model)
				{
				}
			}
		}

		private PassationEcritureObject(PassationEcritureModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Stored as text in its own slot, unlike EcritureObject.CodeCompteGeneral, which reads a
		/// linked account's code.
		/// </summary>
		public String CompteGeneral
		{
			get { return this.StringPropertyValue(this.Model.CompteGeneralProperty); }
			set { this.SetStringPropertyValue(this.Model.CompteGeneralProperty, value); }
		}

		public String CompteAuxiliaire
		{
			get { return this.StringPropertyValue(this.Model.CompteAuxiliaireProperty); }
			set { this.SetStringPropertyValue(this.Model.CompteAuxiliaireProperty, value); }
		}

		public Int64 Numero
		{
			get { return this.LongPropertyValue(this.Model.NumeroProperty); }
			set { this.SetLongPropertyValue(this.Model.NumeroProperty, value); }
		}

		/// <summary>
		/// Read-only on this object: the piece number is read from NumeroPieceProperty and no
		/// setter is exposed.
		/// </summary>
		public Int64 NumeroPiece
		{
			get { return this.LongPropertyValue(this.Model.NumeroPieceProperty); }
		}

		public String TypeCompte
		{
			get { return this.StringPropertyValue(this.Model.TypeCompteProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeCompteProperty, value); }
		}

		public String Reference
		{
			get { return this.StringPropertyValue(this.Model.ReferenceProperty); }
			set { this.SetStringPropertyValue(this.Model.ReferenceProperty, value); }
		}

		public String Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public String ModePaiement
		{
			get { return this.StringPropertyValue(this.Model.ModePaiementProperty); }
			set { this.SetStringPropertyValue(this.Model.ModePaiementProperty, value); }
		}

		public UbiDate DateEcheance
		{
			get { return this.DatePropertyValue(this.Model.DateEcheanceProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEcheanceProperty, value); }
		}

		/// <summary>
		/// Stored as a generic enum and cast back to SensComptableEnum on read.
		/// </summary>
		public SensComptableEnum Sens
		{
			get { return (SensComptableEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		/// <summary>
		/// Decimal amount read and written through the decimal accessors, so no floating-point
		/// conversion occurs here.
		/// </summary>
		public Decimal Montant
		{
			get { return this.DecimalPropertyValue(this.Model.MontantProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MontantProperty, value); }
		}

		/// <summary>
		/// Boolean flag kept in its own slot; nothing in this class sets or reads it.
		/// </summary>
		public Boolean PassationFaite
		{
			get { return this.BooleanPropertyValue(this.Model.PassationFaiteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.PassationFaiteProperty, value); }
		}

		/// <summary>
		/// Guid form of the piece link. PassationPiece below exposes the object form through a
		/// separate model property.
		/// </summary>
		public Guid IdPassationPiece
		{
			get { return this.GuidPropertyValue(this.Model.IdPassationPieceProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPassationPieceProperty, value); }
		}

		public String CompteAnalytique
		{
			get { return this.StringPropertyValue(this.Model.CompteAnalytiqueProperty); }
			set { this.SetStringPropertyValue(this.Model.CompteAnalytiqueProperty, value); }
		}

		/// <summary>
		/// Object form of the piece link, read with GetPropertyValue and cast to IPassationPiece.
		/// </summary>
		public IPassationPiece PassationPiece
		{
			get { return (IPassationPiece) this.GetPropertyValue(this.Model.PassationPieceProperty); }
			set { this.SetPropertyValue(this.Model.PassationPieceProperty, value); }
		}

		/// <summary>
		/// Typed view of the creating factory, supplying the PassationEcritureModel descriptors
		/// used above.
		/// </summary>
		private new PassationEcritureModel Model
		{
			get { return (PassationEcritureModel) this.GetFactory(); }
		}
	}
}
