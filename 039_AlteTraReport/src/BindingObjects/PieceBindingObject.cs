/*
 * Wraps an IPiece for data binding. Scalar properties forward to the piece, and CodeJournal,
 * CodeSchema and NumeroPiece-style codes are read-only. There are three links: Journal and Schema
 * each wrap a single referenced object in a list of zero or one element, and Ecritures lists every
 * child entry. JournalBindingObject.NewPieces and SchemaEcrituresBindingObject.NewPieces set
 * IdJournal and IdSchema on new pieces. NewEcritures stamps this piece's InstanceId on new entries
 * through IdPiece.
 */
#pragma warning disable 1591
using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Comptabilite;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType( typeof(PieceBindingManager) )]
	[UbiDataBindingFactoryName("IPiece")]
	public sealed class PieceBindingObject : PaieDataBindingObject
	{
		public PieceBindingObject()
		{
		}
		
		public IPiece PieceInstance
		{
			// Null when no business object is set or when it is not an IPiece; the getters test
			// this, but the setters do not.
			get { return this.Transactable as IPiece; }
		}
		
	public long Numero
	{
		// Returns 0 when nothing is wrapped.
		get { return PieceInstance == null ? 0L : PieceInstance.Numero; }
		set { PieceInstance.Numero = value; }
	}
	
	public string CodeJournal
	{
		// Read-only, so binding cannot change the journal code here; it falls back to an empty
		// string.
		get { return PieceInstance?.CodeJournal ?? string.Empty; }
	}
	
	public string Reference
	{
		get { return PieceInstance?.Reference ?? string.Empty; }
		set { PieceInstance.Reference = value; }
	}
	
	public string Libelle
	{
		get { return PieceInstance?.Libelle ?? string.Empty; }
		set { PieceInstance.Libelle = value; }
	}
	
	public string CodeSchema
	{
		// Read-only like CodeJournal, with an empty string as the fallback.
		get { return PieceInstance?.CodeSchema ?? string.Empty; }
	}
	
	public Guid IdJournal
	{
		get { return PieceInstance == null ? Guid.Empty : PieceInstance.IdJournal; }
		// JournalBindingObject.NewPieces calls this setter after the piece has wrapped its
		// business object, which it must do first because the setter dereferences PieceInstance.
		set { PieceInstance.IdJournal = value; }
	}
	
	public Guid IdSchema
	{
		get { return PieceInstance == null ? Guid.Empty : PieceInstance.IdSchema; }
		// SchemaEcrituresBindingObject.NewPieces sets this in the same order, after the piece
		// wraps its business object.
		set { PieceInstance.IdSchema = value; }
	}
	
	public bool Utilisee
	{
		// Returns false when nothing is wrapped.
		get { return PieceInstance == null ? false : PieceInstance.Utilisee; }
		set { PieceInstance.Utilisee = value; }
	}
		#region side A Journal

		#region Helper method to create a new side A JournalBindingObject

		private JournalBindingObject NewJournal()
		{
			JournalBindingObject bo = new JournalBindingObject();
			// Creates a new journal through JournalBindingObject.CreateObject, and links no key
			// back to this piece.
			bo.SetBusinessObject( bo.CreateObject() );
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<JournalBindingObject> Journal
		{
			get
			{
				UbiDataBindingLinkProperty<JournalBindingObject> bindingList=
					new UbiDataBindingLinkProperty<JournalBindingObject>(NewJournal);

				// Holds one wrapper when the piece has a journal, and none otherwise.
				if(PieceInstance?.Journal!=null)
				{
					JournalBindingObject bo = new JournalBindingObject();
					bo.SetBusinessObject(PieceInstance.Journal);
					bindingList.Add(bo);
				}
				return bindingList;
			}
		}
		
		#endregion side Journal

		#region side A Ecritures

		#region Helper method to create a new side A EcritureBindingObject

		public EcritureBindingObject NewEcritures()
		{
			EcritureBindingObject bo = new EcritureBindingObject();
			// The new entry wraps its created object before IdPiece receives this piece's
			// InstanceId.
			bo.SetBusinessObject( bo.CreateObject() );
			bo.IdPiece = this.InstanceId;
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<EcritureBindingObject> Ecritures
		{
			get
			{
				UbiDataBindingLinkProperty<EcritureBindingObject> bindingList=
					new UbiDataBindingLinkProperty<EcritureBindingObject>(NewEcritures);

				// Gives an empty list when no piece is wrapped or the collection is null. Each
				// read builds new wrappers.
				if(PieceInstance?.Ecritures!=null)
				{
					foreach(IEcriture item in PieceInstance.Ecritures)
					{
						EcritureBindingObject bo = new EcritureBindingObject();
						bo.SetBusinessObject(item);
						bindingList.Add(bo);
					}
				}

				return bindingList;
			}
		}
		
		#endregion side Ecritures

		#region side A Schema

		#region Helper method to create a new side A SchemaEcrituresBindingObject

		private SchemaEcrituresBindingObject NewSchema()
		{
			SchemaEcrituresBindingObject bo = new SchemaEcrituresBindingObject();
			bo.SetBusinessObject( bo.CreateObject() );
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<SchemaEcrituresBindingObject> Schema
		{
			get
			{
				UbiDataBindingLinkProperty<SchemaEcrituresBindingObject> bindingList=
					new UbiDataBindingLinkProperty<SchemaEcrituresBindingObject>(NewSchema);

				// Holds at most one wrapper, for the piece's schema.
				if(PieceInstance?.Schema!=null)
				{
					SchemaEcrituresBindingObject bo = new SchemaEcrituresBindingObject();
					bo.SetBusinessObject(PieceInstance.Schema);
					bindingList.Add(bo);
				}
				return bindingList;
			}
		}
		
		#endregion side Schema
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Returns null without an InstanceId key. A present value must be a boxed Guid, or the
			// unboxing cast throws.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetPieceByPK(pkInstanceId);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The && short-circuits, so the cast runs only when the key exists.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"]==this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// JournalBindingObject.NewPieces and SchemaEcrituresBindingObject.NewPieces reach this
			// through bo.CreateObject().
			return PaieMainManager.ComptabiliteManager.CreatePiece();
		}
	}
}
#pragma warning restore 1591
