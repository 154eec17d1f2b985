/*
 * Represents one run of entry generation over a DateDebut to DateFin range. The run holds the
 * produced file and the edition as byte arrays, together with the PassationPieces it owns. Report
 * setup is delegated: InitialiseEdition wraps this object in a GenerationEcritureHelperObject and
 * passes the edition on. Pieces are found by number through the PassationPiece model's
 * IdxGenerationEcritureIndex, keyed by this run's id.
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
	public sealed partial class GenerationEcritureObject : AlteTra.Velnefen.Main.PaieObject, IGenerationEcriture
	{
		/// <summary>
		/// Method form of the FichierEcriture getter; it returns whatever that property yields
		/// after its cast to a byte array.
		/// </summary>
		public byte[] GetFichierEcriture()
		{
			return FichierEcriture;
		}

		/// <summary>
		/// A new helper is built around this object on every call, so the helper instance itself is
		/// not reused between calls.
		/// </summary>
		public void InitialiseEdition(AlteTra.Model.Comptabilite.Editions.IListeJournalControle editionEnteteJournal)
		{
			new GenerationEcritureHelperObject(this).InitialiseEdition(editionEnteteJournal);
		}

		/// <summary>
		/// Stored through the generic GetPropertyValue and SetPropertyValue with a cast, not
		/// through a typed bytes accessor.
		/// </summary>
		public Byte[] EditionEcritures
		{
			get { return (Byte[])this.GetPropertyValue(this.Model.EditionEcrituresProperty); }
			set { this.SetPropertyValue(this.Model.EditionEcrituresProperty, value); }
		}

		public Byte[] FichierEcriture
		{
			get { return (Byte[])this.GetPropertyValue(this.Model.FichierEcritureProperty); }
			set { this.SetPropertyValue(this.Model.FichierEcritureProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : GenerationEcritureModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GenerationEcritureObject), "IGenerationEcriture")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GenerationEcritureObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GenerationEcritureModel model) : base(model)
				{
				}
			}
		}

		private GenerationEcritureObject(GenerationEcritureModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		/// <summary>
		/// Pieces owned by this run, read from the collection slot PassationPiecesProperty.
		/// </summary>
		public UbiList<IPassationPiece> PassationPieces
		{
			get { return (UbiList<IPassationPiece>) this.CollectionPropertyValue(this.Model.PassationPiecesProperty); }
		}

		/// <summary>
		/// Searches IdxGenerationEcritureIndex with the pair (this run's InstanceId, numero) and
		/// returns the first match. A piece number is therefore matched only together with this
		/// run's id.
		/// </summary>
		public IPassationPiece GetFromPassationPieces(Int64 numero)
		{
			return (IPassationPiece)World.ComptabiliteModel.PassationPieceModel.IdxGenerationEcritureIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, numero);
		}

		/// <summary>
		/// Typed view of the creating factory, used by every accessor to locate its
		/// GenerationEcritureModel property.
		/// </summary>
		private new GenerationEcritureModel Model
		{
			get { return (GenerationEcritureModel) this.GetFactory(); }
		}
	}
}
