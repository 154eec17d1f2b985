/*
 * Represents an entry schema with a code, a label and the pieces attached to it.
 * GenerationPassation delegates to a new SchemaEcrituresHelperObject built on this schema, passing
 * the generation run to fill. Pieces are listed through a collection slot and found by instance id
 * with the Piece model's IdxSchemaIndex, keyed by this schema's id. Instances come only from the
 * nested Factory.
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
	public sealed partial class SchemaEcrituresObject : AlteTra.Velnefen.Main.PaieObject, ISchemaEcritures
	{
		/// <summary>
		/// Builds a new helper around this schema for each call and hands it the generation run;
		/// all the work happens in the helper.
		/// </summary>
		public void GenerationPassation(IGenerationEcriture generationEcriture)
		{
			new SchemaEcrituresHelperObject(this).GenerationPassation(generationEcriture);
		}

		[Serializable()]
		public new sealed partial class Factory : SchemaEcrituresModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SchemaEcrituresObject), "ISchemaEcritures")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SchemaEcrituresObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SchemaEcrituresModel model) : base(model)
				{
				}
			}
		}

		private SchemaEcrituresObject(SchemaEcrituresModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public String Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public String Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Pieces attached to this schema, read from the collection slot PiecesProperty.
		/// </summary>
		public UbiList<IPiece> Pieces
		{
			get { return (UbiList<IPiece>) this.CollectionPropertyValue(this.Model.PiecesProperty); }
		}

		/// <summary>
		/// Searches IdxSchemaIndex with (this schema's InstanceId, instanceId) and returns the
		/// first match, or whatever GetFirstThat yields when nothing matches.
		/// </summary>
		public IPiece GetFromPieces(Guid instanceId)
		{
			return (IPiece)World.ComptabiliteModel.PieceModel.IdxSchemaIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		/// <summary>
		/// Typed view of the creating factory, giving the accessors their SchemaEcrituresModel
		/// descriptors.
		/// </summary>
		private new SchemaEcrituresModel Model
		{
			get { return (SchemaEcrituresModel) this.GetFactory(); }
		}
	}
}
