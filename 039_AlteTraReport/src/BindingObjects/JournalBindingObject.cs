/*
 * Wraps a journal for data binding. Code and Libelle read and write through the wrapped IJournal,
 * and Pieces exposes its child pieces as PieceBindingObject wrappers that are rebuilt on every
 * read. SelectObject and CreateObject load or create journals through the accounting manager.
 * NewPieces creates a piece that is already tied to this journal by its InstanceId.
 */
#pragma warning disable 1591
using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Comptabilite;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType( typeof(JournalBindingManager) )]
	[UbiDataBindingFactoryName("IJournal")]
	public sealed class JournalBindingObject : PaieDataBindingObject
	{
		public JournalBindingObject()
		{
		}
		
		public IJournal JournalInstance
		{
			// Null when no business object is set or when the transactable is not an IJournal; the
			// getters then fall back to empty strings.
			get { return this.Transactable as IJournal; }
		}
		
	public string Code
	{
		// The ?? also covers a wrapped journal whose Code is null, so binding never receives null
		// here.
		get { return JournalInstance?.Code ?? string.Empty; }
		// Unlike the getter, the setter has no null guard, so it needs a wrapped journal.
		set { JournalInstance.Code = value; }
	}
	
	public string Libelle
	{
		get { return JournalInstance?.Libelle ?? string.Empty; }
		set { JournalInstance.Libelle = value; }
	}
		#region side A Pieces

		#region Helper method to create a new side A PieceBindingObject

		public PieceBindingObject NewPieces()
		{
			PieceBindingObject bo = new PieceBindingObject();
			// The piece must wrap its new business object before IdJournal is assigned, because
			// that setter writes through PieceInstance.
			bo.SetBusinessObject( bo.CreateObject() );
			bo.IdJournal = this.InstanceId;
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<PieceBindingObject> Pieces
		{
			get
			{
				UbiDataBindingLinkProperty<PieceBindingObject> bindingList=
					new UbiDataBindingLinkProperty<PieceBindingObject>(NewPieces);

				// A missing journal and a null Pieces collection both give an empty list. A new
				// list with new wrappers is built on each read.
				if(JournalInstance?.Pieces!=null)
				{
					foreach(IPiece item in JournalInstance.Pieces)
					{
						PieceBindingObject bo = new PieceBindingObject();
						bo.SetBusinessObject(item);
						bindingList.Add(bo);
					}
				}

				return bindingList;
			}
		}
		
		#endregion side Pieces
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetJournalByPK(pkInstanceId);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"]==this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.ComptabiliteManager.CreateJournal();
		}
	}
}
#pragma warning restore 1591
