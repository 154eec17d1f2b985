/*
 * Binding wrapper for one ISalariePieceJointe record reached through Transactable. Its scalar
 * properties read and write that record. TypePieceLocalizedLabel turns TypePiece into a display
 * label. Salarie presents the linked ISalarie as a link list of at most one item. Records are
 * created, and looked up by InstanceId, through PaieMainManager.SalariesManager.
 */
using System;
using Valdera.Kernel.Meta;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Domains;
namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Description r√©sum√©e de SalariePieceJointeBindingObject.
	/// </summary>
	[Serializable()]
	[UbiDataBindingManagerType(typeof(SalariePieceJointeBindingManager))]
	[UbiDataBindingFactoryName("ISalariePieceJointe")]
	public sealed class SalariePieceJointeBindingObject : AlteTra.Report.BindingObjects.PaieDataBindingObject
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalariePieceJointeBindingObject() : base()
		{
		}
#region SalariePieceJointeBindingObject members
		public AlteTra.Model.Salaries.ISalariePieceJointe SalariePieceJointeInstance
		{
			get
			{
				// The result is null when nothing is bound or the bound object does not implement
				// ISalariePieceJointe; every getter below tests this.
				return this.Transactable as AlteTra.Model.Salaries.ISalariePieceJointe;
			}
		}
		public long Id
		{
			// With no bound record the getters return neutral values: 0 here, Guid.Empty for
			// IdSalarie, null for Fichier, default for TypePiece and empty strings for the text
			// members. Setters lack this guard and need a bound record.
			get { return SalariePieceJointeInstance == null ? 0 : SalariePieceJointeInstance.Id; }
			set { SalariePieceJointeInstance.Id = value; }
		}
		public Guid IdSalarie
		{
			get { return SalariePieceJointeInstance == null ? Guid.Empty : SalariePieceJointeInstance.IdSalarie; }
			set { SalariePieceJointeInstance.IdSalarie = value; }
		}
		public byte[] Fichier
		{
			// With no bound record this returns null rather than an empty array, so code that
			// reads the bytes must handle null.
			get { return SalariePieceJointeInstance == null ? null : SalariePieceJointeInstance.Fichier; }
			set { SalariePieceJointeInstance.Fichier = value; }
		}
		public string TypeMime
		{
			get { return SalariePieceJointeInstance?.TypeMime ?? ""; }
			set { SalariePieceJointeInstance.TypeMime = value; }
		}
		public string Libelle
		{
			get { return SalariePieceJointeInstance?.Libelle ?? ""; }
			set { SalariePieceJointeInstance.Libelle = value; }
		}
		public TypePieceJointeEnum TypePiece
		{
			// default(TypePieceJointeEnum) is the enum's zero value, so with no bound record the
			// label below is computed for that value.
			get { return SalariePieceJointeInstance == null ? default(TypePieceJointeEnum) : SalariePieceJointeInstance.TypePiece; }
			set { SalariePieceJointeInstance.TypePiece = value; }
		}

        public string TypePieceLocalizedLabel
        {
            // The label is read-only and recomputed from TypePiece on every read through
            // UbiCSharpEnum.Domain.GetEnumLabel, so it follows any change made through the
            // TypePiece setter.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypePiece); }
        }

		public string NomFichier
		{
			get { return SalariePieceJointeInstance?.NomFichier ?? ""; }
			set { SalariePieceJointeInstance.NomFichier = value; }
		}

		private SalarieBindingObject NewSalarie()
		{
			SalarieBindingObject obj = new SalarieBindingObject();
			// The wrapper is built first because CreateObject is called on it, then bound to the
			// new record it returns.
			obj.SetBusinessObject(obj.CreateObject());
			return obj;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				// A new list is built on each read; it holds one SalarieBindingObject when the
				// bound record has a Salarie and is empty otherwise.
				UbiDataBindingLinkProperty<SalarieBindingObject> list = new UbiDataBindingLinkProperty<SalarieBindingObject>(new UbiDataBindingLinkProperty<SalarieBindingObject>.NewDataBindingObject(NewSalarie));
				AlteTra.Model.Salaries.ISalarie tmpSalarie = this.SalariePieceJointeInstance == null ? null : this.SalariePieceJointeInstance.Salarie;
				if (tmpSalarie != null)
				{
					SalarieBindingObject obj = new SalarieBindingObject();
					obj.SetBusinessObject(tmpSalarie);
					list.Add(obj);
				}
				return list;
			}
		}
		#region SalariePieceJointeBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalariePieceJointeByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The result matches only when the dictionary carries this object's InstanceId; a key
			// present with a non-Guid value throws on the cast.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}
		#endregion
		#region SalariePieceJointeBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePieceJointe();
		}
		#endregion
#endregion
	}
}
