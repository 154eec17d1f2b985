/*
 * Wraps an accounting entry (IPassationEcriture) for data binding. Each scalar property forwards
 * to the wrapped entry. Getters return a fixed fallback when nothing is wrapped, and setters need
 * a wrapped entry. The PassationPiece link wraps the single related piece in a list of zero or one
 * element. IdPassationPiece holds the key that PassationPieceBindingObject.NewPassationEcritures
 * stamps on new entries. Loading by key and creating go through the accounting manager.
 */
#pragma warning disable 1591
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

using AlteTra.Model.Comptabilite;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType( typeof(PassationEcritureBindingManager) )]
	[UbiDataBindingFactoryName("IPassationEcriture")]
	public sealed class PassationEcritureBindingObject : PaieDataBindingObject
	{
		public PassationEcritureBindingObject()
		{
		}
		
		public IPassationEcriture PassationEcritureInstance
		{
			// The as cast gives null for a missing or foreign transactable, and every getter below
			// tests for that before reading.
			get { return this.Transactable as IPassationEcriture; }
		}
		
	public string CompteGeneral
	{
		// The ?? also covers a wrapped entry whose CompteGeneral is null, so the binding never
		// sees null here.
		get { return PassationEcritureInstance?.CompteGeneral ?? string.Empty; }
		set { PassationEcritureInstance.CompteGeneral = value; }
	}
	
	public string CompteAuxiliaire
	{
		get { return PassationEcritureInstance?.CompteAuxiliaire ?? string.Empty; }
		set { PassationEcritureInstance.CompteAuxiliaire = value; }
	}
	
	public long Numero
	{
		get { return PassationEcritureInstance == null ? 0L : PassationEcritureInstance.Numero; }
		set { PassationEcritureInstance.Numero = value; }
	}
	
	public long NumeroPiece
	{
		// Read-only, since there is no setter, so bound controls cannot write the piece number
		// through this object. It returns 0 when no entry is wrapped.
		get { return PassationEcritureInstance == null ? 0L : PassationEcritureInstance.NumeroPiece; }
	}
	
	public string TypeCompte
	{
		get { return PassationEcritureInstance?.TypeCompte ?? string.Empty; }
		set { PassationEcritureInstance.TypeCompte = value; }
	}
	
	public string Reference
	{
		get { return PassationEcritureInstance?.Reference ?? string.Empty; }
		set { PassationEcritureInstance.Reference = value; }
	}
	
	public string Libelle
	{
		get { return PassationEcritureInstance?.Libelle ?? string.Empty; }
		set { PassationEcritureInstance.Libelle = value; }
	}
	
	public string ModePaiement
	{
		// Falls back to the literal "S" rather than an empty string, both when no entry is wrapped
		// and when the stored value is null.
		get { return PassationEcritureInstance?.ModePaiement ?? "S"; }
		set { PassationEcritureInstance.ModePaiement = value; }
	}
	
	public DateTime? DateEcheance
	{
		// The UbiDate value is converted to a nullable DateTime for binding, and the setter
		// converts it back, so null passes through in both directions.
		get { return PassationEcritureInstance == null ? null : UbiDate.ToNullableDateTime(PassationEcritureInstance.DateEcheance); }
		set { PassationEcritureInstance.DateEcheance = UbiDate.FromNullableDateTime(value); }
	}
	
	public SensComptableEnum Sens
	{
		get { return PassationEcritureInstance == null ? default(SensComptableEnum) : PassationEcritureInstance.Sens; }
		set { PassationEcritureInstance.Sens = value; }
	}
	
	public string SensLocalizedLabel
	{
		// Computed from Sens, so with no wrapped entry it gives the label of
		// default(SensComptableEnum).
		get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
	}
	
	public decimal Montant
	{
		get { return PassationEcritureInstance == null ? decimal.Zero : PassationEcritureInstance.Montant; }
		set { PassationEcritureInstance.Montant = value; }
	}
	
	public bool PassationFaite
	{
		get { return PassationEcritureInstance == null ? false : PassationEcritureInstance.PassationFaite; }
		set { PassationEcritureInstance.PassationFaite = value; }
	}
	
	public Guid IdPassationPiece
	{
		// Returns Guid.Empty when nothing is wrapped; otherwise it returns the stored key
		// unchanged.
		get { return PassationEcritureInstance == null ? Guid.Empty : PassationEcritureInstance.IdPassationPiece; }
		set { PassationEcritureInstance.IdPassationPiece = value; }
	}
	
	public string CompteAnalytique
	{
		get { return PassationEcritureInstance?.CompteAnalytique ?? string.Empty; }
		set { PassationEcritureInstance.CompteAnalytique = value; }
	}
		#region side A PassationPiece

		#region Helper method to create a new side A PassationPieceBindingObject

		private PassationPieceBindingObject NewPassationPiece()
		{
			PassationPieceBindingObject bo = new PassationPieceBindingObject();
			// Unlike the collection helpers, this one sets no link field on the new piece.
			bo.SetBusinessObject( bo.CreateObject() );
			return bo;
		}
		
		#endregion

		public UbiDataBindingLinkProperty<PassationPieceBindingObject> PassationPiece
		{
			get
			{
				UbiDataBindingLinkProperty<PassationPieceBindingObject> bindingList=
					new UbiDataBindingLinkProperty<PassationPieceBindingObject>(NewPassationPiece);

				// Holds at most one wrapper, the related piece if there is one; otherwise the list
				// is empty. Each read builds a new list.
				if(PassationEcritureInstance?.PassationPiece!=null)
				{
					PassationPieceBindingObject bo = new PassationPieceBindingObject();
					bo.SetBusinessObject(PassationEcritureInstance.PassationPiece);
					bindingList.Add(bo);
				}
				return bindingList;
			}
		}
		
		#endregion side PassationPiece
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Without an InstanceId key the lookup is skipped and null is returned. A present
			// value must be a boxed Guid, or the unboxing cast throws.
			if(!keys.Contains("InstanceId"))
				return null;
			Guid pkInstanceId=(Guid)keys["InstanceId"];
			return PaieMainManager.ComptabiliteManager.GetPassationEcritureByPK(pkInstanceId);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The && short-circuits, so the Guid cast runs only when the key exists. The result is
			// true only when that key equals this object's InstanceId.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"]==this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// PassationPieceBindingObject.NewPassationEcritures reaches this method through
			// bo.CreateObject() when it adds a new entry.
			return PaieMainManager.ComptabiliteManager.CreatePassationEcriture();
		}
	}
}
#pragma warning restore 1591
