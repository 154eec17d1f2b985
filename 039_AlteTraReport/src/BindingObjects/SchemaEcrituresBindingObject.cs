/*
 * Wraps an ISchemaEcritures for data binding. Code and Libelle forward to it, and Pieces lists
 * PieceBindingObject wrappers for its Pieces collection, rebuilt on every read. NewPieces creates
 * a piece that is already linked to this schema through IdSchema. Lookup by key and creation go
 * through the accounting manager.
 */
#pragma warning disable 1591
using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Comptabilite;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType( typeof(SchemaEcrituresBindingManager) )]
	[UbiDataBindingFactoryName("ISchemaEcritures")]
	public sealed class SchemaEcrituresBindingObject : PaieDataBindingObject
	{
		public SchemaEcrituresBindingObject()
		{
		}
		
		public ISchemaEcritures SchemaEcrituresInstance
		{
			// Null for a missing or foreign transactable, in which case the getters return empty
			// strings.
			get { return this.Transactable as ISchemaEcritures; }
		}
		
	public string Code
	{
		get { return SchemaEcrituresInstance?.Code ?? string.Empty; }
		// The setter dereferences without a check, so it needs a wrapped schema.
		set { SchemaEcrituresInstance.Code = value; }
	}
	
	public string Libelle
	{
		get { return SchemaEcrituresInstance?.Libelle ?? string.Empty; }
		set { SchemaEcrituresInstance.Libelle = value; }
	}
		#region side A Pieces

		#region Helper method to create a new side A PieceBindingObject

		public PieceBindingObject NewPieces()
		{
			PieceBindingObject bo = new PieceBindingObject();
			// The piece must wrap its new business object before IdSchema is set, because that
			// setter writes through PieceInstance.
			bo.SetBusinessObject( bo.CreateObject() );
			bo.IdSchema = this.InstanceId;
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<PieceBindingObject> Pieces
		{
			get
			{
				UbiDataBindingLinkProperty<PieceBindingObject> bindingList=
					new UbiDataBindingLinkProperty<PieceBindingObject>(NewPieces);

				// A missing schema and a null Pieces collection both give an empty list.
				if(SchemaEcrituresInstance?.Pieces!=null)
				{
					foreach(IPiece item in SchemaEcrituresInstance.Pieces)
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
			// A present InstanceId must be a boxed Guid, or the unboxing cast throws.
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetSchemaEcrituresByPK(pkInstanceId);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// True only when the key exists and equals this object's InstanceId; the short-circuit
			// skips the cast otherwise.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"]==this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.ComptabiliteManager.CreateSchemaEcritures();
		}
	}
}
#pragma warning restore 1591
