using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Script;

namespace AlteTra.Model.PlanPaie {
	
	/// <summary>
	/// Classe principale pour les Cumul
	/// </summary>
	[Serializable]
	public abstract class CumulModel : CalculModel {
		
		/// <summary>
		/// Objet contenant la description d'instance de la propriété TypeCumul
		/// <para>Type : TypeScaleEnum</para>
		/// </summary>
		public readonly UbiProperty TypeCumulProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Sens
		/// <para>Type : SensEnum</para>
		/// </summary>
		public readonly UbiProperty SensProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété RecalculAutorise
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty RecalculAutoriseProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété NatureCumul
		/// <para>Type : NatureCumul</para>
		/// </summary>
		public readonly UbiProperty NatureCumulProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Description
		/// <para>Type : string</para>
		/// </summary>
		public readonly UbiProperty DescriptionProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété NonStocke
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty NonStockeProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété EstFiscal
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty EstFiscalProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsCumulRub
		/// </summary>
		public readonly UbiProperty AssociationsCumulRubProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsCumulSousCumul
		/// </summary>
		public readonly UbiProperty AssociationsCumulSousCumulProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsSousCumulCumul
		/// </summary>
		public readonly UbiProperty AssociationsSousCumulCumulProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsEcritureCumul
		/// </summary>
		public readonly UbiProperty AssociationsEcritureCumulProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsCalculDonneeCumul
		/// </summary>
		public readonly UbiProperty AssociationsCalculDonneeCumulProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsGroupeCumul
		/// </summary>
		public readonly UbiProperty AssociationsGroupeCumulProperty;

		/// <summary>
		/// Describes the stored shape of a Cumul record. The last constructor argument names this
		/// definition "Cumul", and the table name set below is the same string.
		/// </summary>
		protected CumulModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "Cumul") {
			TypeCumulProperty = new UbiProperty(this, "TypeCumul", UbiCSharpEnum.Domain.MakeDomain( typeof(TypeScaleEnum)), UbiProperty.Flags.MemberStored);
			SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain( typeof(SensEnum)), UbiProperty.Flags.MemberStored);
			RecalculAutoriseProperty = new UbiProperty(this, "RecalculAutorise", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			NatureCumulProperty = new UbiProperty(this, "NatureCumul", UbiCSharpEnum.Domain.MakeDomain( typeof(NatureCumul)), UbiProperty.Flags.MemberStored);
			// Description has no MemberStored flag, unlike the other scalar fields here. It is
			// built from a memo domain, so do not assume it is persisted the same way as the
			// fields around it.
			DescriptionProperty = new UbiProperty(this, "Description", UbiMemo.Domain.Make(true));
			NonStockeProperty = new UbiProperty(this, "NonStocke", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			EstFiscalProperty = new UbiProperty(this, "EstFiscal", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			// Each linked list is resolved through an index query on the associated type, with
			// InstanceId as the first key and "*" matching any value of the remaining key.
			// MemberOrphan marks the list as derived from that query and not held in this record.
			AssociationsCumulRubProperty = new UbiProperty(this, "AssociationsCumulRub", UbiCollection.DefaultDomain, "IAssociationCumulRub.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			AssociationsCumulSousCumulProperty = new UbiProperty(this, "AssociationsCumulSousCumul", UbiCollection.DefaultDomain, "IAssociationCumulSousCumul.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			// This list and AssociationsCumulSousCumul read the same association type through
			// different indexes. IdxSecondaryKey finds rows keyed by this Cumul, and ByCumul finds
			// rows reached through the ByCumul index, so each direction of the link has its own
			// property.
			AssociationsSousCumulCumulProperty = new UbiProperty(this, "AssociationsSousCumulCumul", UbiCollection.DefaultDomain, "IAssociationCumulSousCumul.ByCumul(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			AssociationsEcritureCumulProperty = new UbiProperty(this, "AssociationsEcritureCumul", UbiCollection.DefaultDomain, "IAssociationEcritureCumul.ByCumul(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			AssociationsCalculDonneeCumulProperty = new UbiProperty(this, "AssociationsCalculDonneeCumul", UbiCollection.DefaultDomain, "IAssociationCalculDonneeCumul.ByCumul(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			AssociationsGroupeCumulProperty = new UbiProperty(this, "AssociationsGroupeCumul", UbiCollection.DefaultDomain, "IAssociationGroupeCumul.ByCumul(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			// The entity and service flags must be set after all properties are declared, because
			// ConstructorUserCode runs last and relies on the full property set.
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;
			TableName = "Cumul";
			// Set before ConstructorUserCode so that any preferences added there apply to a fully
			// configured definition.
			CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}
		/// <summary>
		/// Crée une collection typée ICumul associée à ce Domaine
		/// </summary>
		/// <returns>collection nouvellement créée</returns>
		public UbiList<ICumul> NewCollection() {
			// The cast holds because the override below always builds a UbiList<ICumul>.
			return (UbiList<ICumul>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		/// <summary>
		/// Crée une collection typée associée au Domaine avec les éléments et restriction de tri donnés.
		/// </summary>
		/// <param name="contents">le contenu du tableau sera clôné. N'est pas complétement vérifié.</param>
		/// <param name="sortExpressions">le contenu du tableau sera clôné. N'est pas complétement vérifié.</param>
		/// <param name="sortBits">bits de tri sur un élément donné de sortExpressions.
		/// Par exemple, un sortBits de '0x3' signifie que les deux premières expressions (sortExpressions[0] et sortExpressions[1])
		/// sont une clef primaire, autrement dit sont des propriétés non nulles et formant une clef unique.</param>
		/// <param name="restrictingValues">propriétés dont la valeur est fixé à la valeur donnée et utilisée pour le tri.
		/// À mettre à null s'il n'y en a pas ou si elles ne correspondent pas aux sortExpressions</param>
		/// <param name="readOnly">Collection en lecture seule</param>
		/// <returns>collection nouvellement créée</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<ICumul>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		/// <summary>
		/// This key must match the interface name exactly, or instances will not bind to this
		/// definition.
		/// </summary>
		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.PlanPaie.ICumul";
		}
		public override System.Resources.ResourceManager GetResourceManager() {
			return PlanPaieBaseStrings.ResourceManager;
		}
		#region  Code Utilisateur Constructeur 
		/// <summary>
		/// LibelleCourtProperty is not declared in this file, so it must exist on a base
		/// definition.
		/// </summary>
		void ConstructorUserCode() { // Propriétés affichées par défaut quand la fiche ne possède pas de cartouche ou de préférences
			AddPreferences(LibelleCourtProperty);
		}
		#endregion
	}
}
