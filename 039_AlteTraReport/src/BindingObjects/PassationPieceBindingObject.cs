/*
 * Wraps an IPassationPiece for data binding, forwarding each scalar property to it with fixed
 * fallbacks when nothing is wrapped. It exposes two links. PassationEcritures lists every child
 * entry. GenerationEcriture wraps the single related generation object in a list of zero or one
 * element. NewPassationEcritures creates an entry and stamps it with this piece's InstanceId
 * through IdPassationPiece. Lookup by key and creation use the accounting manager.
 */
#pragma warning disable 1591
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Comptabilite;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType( typeof(PassationPieceBindingManager) )]
	[UbiDataBindingFactoryName("IPassationPiece")]
	public sealed class PassationPieceBindingObject : PaieDataBindingObject
	{
		public PassationPieceBindingObject()
		{
		}
		
		public IPassationPiece PassationPieceInstance
		{
			// Null for a missing or foreign transactable; every getter checks for this, but no
			// setter does.
			get { return this.Transactable as IPassationPiece; }
		}
		
	public long Numero
	{
		// Returns 0 when nothing is wrapped.
		get { return PassationPieceInstance == null ? 0L : PassationPieceInstance.Numero; }
		set { PassationPieceInstance.Numero = value; }
	}
	
	public string Journal
	{
		get { return PassationPieceInstance?.Journal ?? string.Empty; }
		set { PassationPieceInstance.Journal = value; }
	}
	
	public DateTime? Date
	{
		// Converts between UbiDate and a nullable DateTime in both directions, and gives null when
		// no piece is wrapped.
		get { return PassationPieceInstance == null ? null : UbiDate.ToNullableDateTime(PassationPieceInstance.Date); }
		set { PassationPieceInstance.Date = UbiDate.FromNullableDateTime(value); }
	}
	
	public string Nature
	{
		// Nature, TypeEcriture and CodeISOMonaie fall back to fixed literals ("OD", "N", "EUR")
		// rather than empty strings. This happens both when no piece is wrapped and when the
		// stored value is null.
		get { return PassationPieceInstance?.Nature ?? "OD"; }
		set { PassationPieceInstance.Nature = value; }
	}
	
	public string TypeEcriture
	{
		get { return PassationPieceInstance?.TypeEcriture ?? "N"; }
		set { PassationPieceInstance.TypeEcriture = value; }
	}
	
	public string CodeISOMonaie
	{
		get { return PassationPieceInstance?.CodeISOMonaie ?? "EUR"; }
		set { PassationPieceInstance.CodeISOMonaie = value; }
	}
	
	public Guid IdGenerationEcriture
	{
		// Returns Guid.Empty when nothing is wrapped.
		get { return PassationPieceInstance == null ? Guid.Empty : PassationPieceInstance.IdGenerationEcriture; }
		set { PassationPieceInstance.IdGenerationEcriture = value; }
	}
	
	public string Libelle
	{
		get { return PassationPieceInstance?.Libelle ?? string.Empty; }
		set { PassationPieceInstance.Libelle = value; }
	}
		#region side A PassationEcritures

		#region Helper method to create a new side A PassationEcritureBindingObject

		public PassationEcritureBindingObject NewPassationEcritures()
		{
			PassationEcritureBindingObject bo = new PassationEcritureBindingObject();
			// The order matters: the entry wraps its newly created business object first, because
			// the IdPassationPiece setter dereferences PassationEcritureInstance and would throw
			// otherwise.
			bo.SetBusinessObject( bo.CreateObject() );
			// Copies whatever InstanceId this piece holds at this moment, which links the new
			// entry to it.
			bo.IdPassationPiece = this.InstanceId;
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<PassationEcritureBindingObject> PassationEcritures
		{
			get
			{
				UbiDataBindingLinkProperty<PassationEcritureBindingObject> bindingList=
					new UbiDataBindingLinkProperty<PassationEcritureBindingObject>(NewPassationEcritures);

				// Gives an empty list when no piece is wrapped or the collection is null. Each
				// child gets a fresh wrapper on every read, so wrappers are never shared between
				// reads.
				if(PassationPieceInstance?.PassationEcritures!=null)
				{
					foreach(IPassationEcriture item in PassationPieceInstance.PassationEcritures)
					{
						PassationEcritureBindingObject bo = new PassationEcritureBindingObject();
						bo.SetBusinessObject(item);
						bindingList.Add(bo);
					}
				}

				return bindingList;
			}
		}
		
		#endregion side PassationEcritures

		#region side A GenerationEcriture

		#region Helper method to create a new side A GenerationEcritureBindingObject

		private GenerationEcritureBindingObject NewGenerationEcriture()
		{
			GenerationEcritureBindingObject bo = new GenerationEcritureBindingObject();
			// Unlike NewPassationEcritures, this sets no key linking the new object back to this
			// piece.
			bo.SetBusinessObject( bo.CreateObject() );
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<GenerationEcritureBindingObject> GenerationEcriture
		{
			get
			{
				UbiDataBindingLinkProperty<GenerationEcritureBindingObject> bindingList=
					new UbiDataBindingLinkProperty<GenerationEcritureBindingObject>(NewGenerationEcriture);

				// The list holds zero or one wrapper, depending on whether the related generation
				// object is present.
				if(PassationPieceInstance?.GenerationEcriture!=null)
				{
					GenerationEcritureBindingObject bo = new GenerationEcritureBindingObject();
					bo.SetBusinessObject(PassationPieceInstance.GenerationEcriture);
					bindingList.Add(bo);
				}
				return bindingList;
			}
		}
		
		#endregion side GenerationEcriture
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Returns null when the key is absent. A present value must be a boxed Guid, or the
			// unboxing cast throws.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetPassationPieceByPK(pkInstanceId);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Short-circuit evaluation keeps the cast from running when InstanceId is absent.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"]==this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// NewPassationPiece in PassationEcritureBindingObject reaches this through
			// bo.CreateObject().
			return PaieMainManager.ComptabiliteManager.CreatePassationPiece();
		}
	}
}
#pragma warning restore 1591
