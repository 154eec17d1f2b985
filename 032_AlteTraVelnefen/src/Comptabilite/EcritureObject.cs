/*
 * Represents an accounting entry whose fields all live in property slots described by its
 * EcritureModel, which the entry reaches through GetFactory(). The nested Factory registers the
 * type under the interface name IEcriture and builds instances through NewInstance. Because the
 * constructor is private, NewInstance is the only way to create one. Links to rubriques and cumuls
 * are held as separate association objects. AddRubriques and AddCumuls create an association
 * stamped with this entry's InstanceId, and the lookup methods search the association model's
 * secondary key by the pair of this entry's id and the other side's id. The account codes are not
 * stored; they are read from the referenced account objects.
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
	public sealed partial class EcritureObject : AlteTra.Velnefen.Main.PaieObject, IEcriture
	{
		/// <summary>
		/// Forwards to GetFromAssociationsEcritureCumul, so both return the same first association
		/// keyed by this entry and idCumul.
		/// </summary>
		public IAssociationEcritureCumul GetAssociationEcritureCumulByCumul(Guid idCumul)
		{
			return GetFromAssociationsEcritureCumul(idCumul);
		}

		public IAssociationEcritureRub GetAssociationEcritureRubByRubrique(Guid idRubrique)
		{
			return GetFromAssociationsEcritureRub(idRubrique);
		}

		/// <summary>
		/// Asks the accounting manager for a new association and fills both ids: IdEcriture from
		/// this entry and IdCumul from the argument. The association is only created, filled and
		/// returned here; this method does not add it to AssociationsEcritureCumul itself. The
		/// cumul must be non-null, since its InstanceId is read directly.
		/// </summary>
		public IAssociationEcritureCumul AddCumuls(AlteTra.Model.PlanPaie.ICumul cumul)
		{
			IAssociationEcritureCumul association = MainManager.ComptabiliteManager.CreateAssociationEcritureCumul();
			association.IdEcriture = InstanceId;
			association.IdCumul = cumul.InstanceId;
			return association;
		}

		/// <summary>
		/// Same pattern as AddCumuls, applied to rubriques: the manager creates the association,
		/// this entry supplies IdEcriture and the argument supplies IdRubrique. A null rubrique
		/// fails when its InstanceId is read.
		/// </summary>
		public IAssociationEcritureRub AddRubriques(AlteTra.Model.PlanPaie.IRubrique rubrique)
		{
			IAssociationEcritureRub association = MainManager.ComptabiliteManager.CreateAssociationEcritureRub();
			association.IdEcriture = InstanceId;
			association.IdRubrique = rubrique.InstanceId;
			return association;
		}


		[Serializable()]
		public new sealed partial class Factory : EcritureModel
		{
			/// <summary>
			/// Gives the base model both the concrete type to instantiate and the interface name,
			/// then attaches a FactoryContext built on this same factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EcritureObject), "IEcriture")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Returns a new entry bound to this factory, which the entry later casts back to
			/// EcritureModel in its Model property.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EcritureObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EcritureModel model) : base(model)
				{
				}
			}
		}

		private EcritureObject(EcritureModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Read-only on this object: the value comes from NumeroPieceProperty and no setter is
		/// offered here.
		/// </summary>
		public long NumeroPiece
		{
			get { return this.LongPropertyValue(this.Model.NumeroPieceProperty); }
		}

		/// <summary>
		/// Derived on each read rather than stored: null when no CompteGeneral is linked, otherwise
		/// that account's Code. Relinking CompteGeneral changes the result immediately.
		/// </summary>
		public String CodeCompteGeneral
		{
			get { return CompteGeneral?.Code; }
		}

		/// <summary>
		/// Same derivation as CodeCompteGeneral, applied to the auxiliary account, with null when
		/// none is linked.
		/// </summary>
		public String CodeCompteAuxiliaire
		{
			get { return CompteAuxiliaire?.Code; }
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

		public SensComptableEnum Sens
		{
			get { return (SensComptableEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public Int64 Numero
		{
			get { return this.LongPropertyValue(this.Model.NumeroProperty); }
			set { this.SetLongPropertyValue(this.Model.NumeroProperty, value); }
		}

		public Boolean DetailSalarie
		{
			get { return this.BooleanPropertyValue(this.Model.DetailSalarieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DetailSalarieProperty, value); }
		}

		/// <summary>
		/// Nullable Guid form of the general account link, read through NullableGuidPropertyValue.
		/// The object form is exposed by CompteGeneral through its own model property.
		/// </summary>
		public Guid? IdCompteGeneral
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCompteGeneralProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCompteGeneralProperty, value); }
		}

		public Guid? IdCompteAuxiliaire
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCompteAuxiliaireProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCompteAuxiliaireProperty, value); }
		}

		public ICompteGeneral CompteGeneral
		{
			get { return (ICompteGeneral) this.GetPropertyValue(this.Model.CompteGeneralProperty); }
			set { this.SetPropertyValue(this.Model.CompteGeneralProperty, value); }
		}

		public ICompteAuxiliaire CompteAuxiliaire
		{
			get { return (ICompteAuxiliaire) this.GetPropertyValue(this.Model.CompteAuxiliaireProperty); }
			set { this.SetPropertyValue(this.Model.CompteAuxiliaireProperty, value); }
		}

		public Guid IdPiece
		{
			get { return this.GuidPropertyValue(this.Model.IdPieceProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPieceProperty, value); }
		}

		/// <summary>
		/// Uses the same AssociationsEcritureRubProperty as AssociationsEcritureRub. Here, though,
		/// GetIndirectCollection yields the rubrique objects at the far end of each association
		/// instead of the association records.
		/// </summary>
		public UbiList<AlteTra.Model.PlanPaie.IRubrique> Rubriques
		{
			get { return (UbiList<AlteTra.Model.PlanPaie.IRubrique>) this.GetIndirectCollection(this.Model.AssociationsEcritureRubProperty); }
		}

		public UbiList<IAssociationEcritureRub> AssociationsEcritureRub
		{
			get { return (UbiList<IAssociationEcritureRub>) this.CollectionPropertyValue(this.Model.AssociationsEcritureRubProperty); }
		}

		/// <summary>
		/// Searches the association model's SecondaryKey with the pair (this entry's InstanceId,
		/// idRubrique) and casts the first match. The same rubrique id is therefore looked up only
		/// among this entry's associations.
		/// </summary>
		public IAssociationEcritureRub GetFromAssociationsEcritureRub(Guid idRubrique)
		{
			return (IAssociationEcritureRub)World.ComptabiliteModel.AssociationEcritureRubModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idRubrique);
		}

		/// <summary>
		/// Cumul counterpart of Rubriques: it walks AssociationsEcritureCumulProperty and returns
		/// the cumuls rather than the association records.
		/// </summary>
		public UbiList<AlteTra.Model.PlanPaie.ICumul> Cumuls
		{
			get { return (UbiList<AlteTra.Model.PlanPaie.ICumul>) this.GetIndirectCollection(this.Model.AssociationsEcritureCumulProperty); }
		}

		public UbiList<IAssociationEcritureCumul> AssociationsEcritureCumul
		{
			get { return (UbiList<IAssociationEcritureCumul>) this.CollectionPropertyValue(this.Model.AssociationsEcritureCumulProperty); }
		}

		/// <summary>
		/// Mirrors GetFromAssociationsEcritureRub, keying the cumul association model's
		/// SecondaryKey on (this entry's InstanceId, idCumul).
		/// </summary>
		public IAssociationEcritureCumul GetFromAssociationsEcritureCumul(Guid idCumul)
		{
			return (IAssociationEcritureCumul)World.ComptabiliteModel.AssociationEcritureCumulModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idCumul);
		}

		public IPiece Piece
		{
			get { return (IPiece) this.GetPropertyValue(this.Model.PieceProperty); }
			set { this.SetPropertyValue(this.Model.PieceProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with a typed one by casting GetFactory(). Every accessor above
		/// finds its property descriptor on the factory that created this instance.
		/// </summary>
		private new EcritureModel Model
		{
			get { return (EcritureModel) this.GetFactory(); }
		}
	}
}
