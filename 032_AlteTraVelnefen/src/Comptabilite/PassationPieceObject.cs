/*
 * Represents one exported accounting piece: a number, journal, date, nature, entry type, currency
 * code and label. It sits between a GenerationEcriture, which owns it, and the PassationEcritures
 * it contains. The link upward is stored both as IdGenerationEcriture and as the
 * GenerationEcriture object, each in its own model slot. The lines below it are listed through a
 * collection slot and looked up by number with the PassationEcriture model's
 * IdxPassationPieceIndex, keyed by this piece's id. The nested Factory is the only creator, and
 * all accessors go through PassationPieceModel obtained from GetFactory().
 */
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
	public sealed partial class PassationPieceObject : AlteTra.Velnefen.Main.PaieObject, IPassationPiece
	{
		[Serializable()]
		public new sealed partial class Factory : PassationPieceModel
		{
			/// <summary>
			/// Registers PassationPieceObject under the IPassationPiece name and attaches a context
			/// built on this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PassationPieceObject), "IPassationPiece")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new PassationPieceObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(PassationPieceModel model) : base(model)
				{
				}
			}
		}

		private PassationPieceObject(PassationPieceModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Piece number; GenerationEcritureObject.GetFromPassationPieces matches it together with
		/// the owning run's id.
		/// </summary>
		public Int64 Numero
		{
			get { return this.LongPropertyValue(this.Model.NumeroProperty); }
			set { this.SetLongPropertyValue(this.Model.NumeroProperty, value); }
		}

		public String Journal
		{
			get { return this.StringPropertyValue(this.Model.JournalProperty); }
			set { this.SetStringPropertyValue(this.Model.JournalProperty, value); }
		}

		public UbiDate Date
		{
			get { return this.DatePropertyValue(this.Model.DateProperty); }
			set { this.SetDatePropertyValue(this.Model.DateProperty, value); }
		}

		public String Nature
		{
			get { return this.StringPropertyValue(this.Model.NatureProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureProperty, value); }
		}

		public String TypeEcriture
		{
			get { return this.StringPropertyValue(this.Model.TypeEcritureProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeEcritureProperty, value); }
		}

		public String CodeISOMonaie
		{
			get { return this.StringPropertyValue(this.Model.CodeISOMonaieProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeISOMonaieProperty, value); }
		}

		/// <summary>
		/// Guid of the owning generation run, kept in a slot separate from the GenerationEcriture
		/// object reference.
		/// </summary>
		public Guid IdGenerationEcriture
		{
			get { return this.GuidPropertyValue(this.Model.IdGenerationEcritureProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGenerationEcritureProperty, value); }
		}

		public String Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Lines belonging to this piece, read from the collection slot PassationEcrituresProperty.
		/// </summary>
		public UbiList<IPassationEcriture> PassationEcritures
		{
			get { return (UbiList<IPassationEcriture>) this.CollectionPropertyValue(this.Model.PassationEcrituresProperty); }
		}

		/// <summary>
		/// Searches IdxPassationPieceIndex with (this piece's InstanceId, numero) and returns the
		/// first match, so line numbers are matched only together with this piece's id.
		/// </summary>
		public IPassationEcriture GetFromPassationEcritures(Int64 numero)
		{
			return (IPassationEcriture)World.ComptabiliteModel.PassationEcritureModel.IdxPassationPieceIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, numero);
		}

		/// <summary>
		/// Object form of the owning run, read with GetPropertyValue and cast to
		/// IGenerationEcriture.
		/// </summary>
		public IGenerationEcriture GenerationEcriture
		{
			get { return (IGenerationEcriture) this.GetPropertyValue(this.Model.GenerationEcritureProperty); }
			set { this.SetPropertyValue(this.Model.GenerationEcritureProperty, value); }
		}

		/// <summary>
		/// Typed view of the creating factory, giving the accessors their PassationPieceModel
		/// descriptors.
		/// </summary>
		private new PassationPieceModel Model
		{
			get { return (PassationPieceModel) this.GetFactory(); }
		}
	}
}
