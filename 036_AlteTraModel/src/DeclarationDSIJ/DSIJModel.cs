/*
 * Declares the metadata for a DSIJ record: the constructor builds one UbiProperty per stored
 * column, with a value domain and flags, then one per linked object or collection, each resolved
 * through an index expression. It then adds an index, a secondary key, a property reference and
 * the table name. The IdDSIJPrecedente column, the IdxDSIJPrecedente index and the DSIJPrecedente
 * and DSIJSuivante properties together chain declarations, with each record pointing back to its
 * predecessor. NewCollection produces lists typed as IDSIJ. The registration key and resource
 * manager tie the model to its interface name and its localized strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSIJ
{
	[Serializable]
	public abstract class DSIJModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Required Guid of the employee; SalarieProperty resolves it through
		/// ISalarie.IdxPrimaryKey, and the end of the constructor attaches a property reference to
		/// IPaieTransactable.InstanceId.
		/// </summary>
		public readonly UbiProperty IdSalarieProperty;
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;
		public readonly UbiProperty FichierXMLProperty;
		public readonly UbiProperty TypeArretProperty;
		public readonly UbiProperty LabelDSIJProperty;
		public readonly UbiProperty ActionProperty;
		public readonly UbiProperty StatutProperty;
		/// <summary>
		/// Nullable Guid, so a record may have no predecessor; it is read both by the
		/// DSIJPrecedente lookup and as the first column of IdxDSIJPrecedenteIndex.
		/// </summary>
		public readonly UbiProperty IdDSIJPrecedenteProperty;
		public readonly UbiProperty Maternite_TravailNuitProperty;
		public readonly UbiProperty Maternite_RisquesParticuliersProperty;
		public readonly UbiProperty NoRectificativeProperty;
		public readonly UbiProperty TypeFormulaireProperty;
		public readonly UbiProperty AT_AutreVictimeProperty;
		public readonly UbiProperty AT_DateAccidentProperty;
		public readonly UbiProperty AT_SalaireMinimumProperty;
		public readonly UbiProperty AT_NoContratTravailProperty;
		public readonly UbiProperty AT_DateContratTravailProperty;
		public readonly UbiProperty Maladie_CasParticulierProperty;
		public readonly UbiProperty Maladie_PlusNHeuresProperty;
		public readonly UbiProperty TacheProperty;
		public readonly UbiProperty CodeSalarieProperty;
		public readonly UbiProperty NomSalarieProperty;
		public readonly UbiProperty PrenomSalarieProperty;
		public readonly UbiProperty InitialeProperty;
		public readonly UbiProperty RectificativeAutoriseeProperty;
		public readonly UbiProperty RepriseAutoriseeProperty;
		public readonly UbiProperty NonReprisProperty;
		public readonly UbiProperty RepriseTempsPartielProperty;
		public readonly UbiProperty UI_NouvelleProperty;
		public readonly UbiProperty UI_TermineeProperty;
		public readonly UbiProperty SubrogationDemandeeProperty;
		public readonly UbiProperty LabelSalarieProperty;
		public readonly UbiProperty PiecesJointesFluxProperty;
		public readonly UbiProperty SalarieProperty;
		public readonly UbiProperty DSIJSubrogationProperty;
		public readonly UbiProperty DSIJSalarieProperty;
		public readonly UbiProperty DSIJArretProperty;
		public readonly UbiProperty DSIJEmetteurProperty;
		public readonly UbiProperty DSIJRevenusProperty;
		public readonly UbiProperty DSIJJustificatifsDroitsProperty;
		public readonly UbiProperty DSIJEmployeurProperty;
		public readonly UbiProperty DSIJEtablissementAttacheProperty;
		public readonly UbiProperty DSIJMedecinTravailProperty;
		public readonly UbiProperty DSIJInterruptionActivites_ATProperty;
		public readonly UbiProperty DSIJSuivanteProperty;
		public readonly UbiProperty DSIJPiecesJointesProperty;
		public readonly UbiProperty DSIJPrecedenteProperty;
        /// <summary>
        /// Built after all properties, because its column list needs IdDSIJPrecedenteProperty and
        /// the inherited InstanceIdProperty to already exist.
        /// </summary>
        public readonly UbiIndex IdxDSIJPrecedenteIndex;

		/// <summary>
		/// Passes "DSIJ" as the fourth base argument; every field above is assigned here, so each
		/// readonly property is fixed once per model instance.
		/// </summary>
		protected DSIJModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "DSIJ")
		{
			#region IdSalarieProperty
			IdSalarieProperty = new UbiProperty(this, "IdSalarie", 
				UbiGuid.DefaultDomain, 
				UbiProperty.Flags.Required);
			#endregion
			#region DateDebutProperty
			DateDebutProperty = new UbiProperty(this, "DateDebut", 
				UbiDate.DefaultDomain, 
				UbiProperty.Flags.Required);
			#endregion
			#region DateFinProperty
			// Unlike DateDebut, this date carries no Required flag.
			DateFinProperty = new UbiProperty(this, "DateFin", 
				UbiDate.DefaultDomain);
			#endregion
			#region FichierXMLProperty
			FichierXMLProperty = new UbiProperty(this, "FichierXML", 
				UbiByteArray.Domain.Make(true));
			#endregion
			#region TypeArretProperty
			TypeArretProperty = new UbiProperty(this, "TypeArret", 
				UbiCSharpEnum.Domain.MakeDomain(typeof(TypeArretDSIJ), false), 
				UbiProperty.Flags.Required);
			#endregion
			#region LabelDSIJProperty
			// String domain capped at 100 characters and compared case-insensitively. The property
			// has the IsResult and AutoUpdate flags and also calls SetIsResult; the same pattern
			// recurs on every property below that has these flags.
			LabelDSIJProperty = new UbiProperty(this, "LabelDSIJ", 
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), 
				UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			LabelDSIJProperty.SetIsResult();
			#endregion
			#region ActionProperty
			ActionProperty = new UbiProperty(this, "Action", 
				UbiCSharpEnum.Domain.MakeDomain(typeof(TypeActionDSIJ), false), 
				UbiProperty.Flags.Required);
			#endregion
			#region StatutProperty
			StatutProperty = new UbiProperty(this, "Statut", 
				UbiCSharpEnum.Domain.MakeDomain(typeof(StatutDSIJ), false), 
				UbiProperty.Flags.Required);
			#endregion
			#region IdDSIJPrecedenteProperty
			IdDSIJPrecedenteProperty = new UbiProperty(this, "IdDSIJPrecedente", 
				UbiGuid.NullableDomain);
			#endregion
			#region Maternite_TravailNuitProperty
			Maternite_TravailNuitProperty = new UbiProperty(this, "Maternite_TravailNuit", 
				UbiBoolean.NullableDomain);
			#endregion
			#region Maternite_RisquesParticuliersProperty
			Maternite_RisquesParticuliersProperty = new UbiProperty(this, "Maternite_RisquesParticuliers", 
				UbiBoolean.NullableDomain);
			#endregion
			#region NoRectificativeProperty
			// Required Int32, and one of the five columns of the secondary key declared near the
			// end of the constructor.
			NoRectificativeProperty = new UbiProperty(this, "NoRectificative", 
				UbiInteger.Int32Domain, 
				UbiProperty.Flags.Required);
			#endregion
			#region TypeFormulaireProperty
			// Combines Required with IsResult and AutoUpdate, so the value is both mandatory and
			// flagged as a result.
			TypeFormulaireProperty = new UbiProperty(this, "TypeFormulaire", 
				UbiCSharpEnum.Domain.MakeDomain(typeof(TypeFormulaireDSIJ), false), 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			TypeFormulaireProperty.SetIsResult();
			#endregion
			#region AT_AutreVictimeProperty
			AT_AutreVictimeProperty = new UbiProperty(this, "AT_AutreVictime", 
				UbiBoolean.NullableDomain);
			#endregion
			#region AT_DateAccidentProperty
			AT_DateAccidentProperty = new UbiProperty(this, "AT_DateAccident", 
				UbiDate.DefaultDomain);
			#endregion
			#region AT_SalaireMinimumProperty
			AT_SalaireMinimumProperty = new UbiProperty(this, "AT_SalaireMinimum", 
				UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			#endregion
			#region AT_NoContratTravailProperty
			AT_NoContratTravailProperty = new UbiProperty(this, "AT_NoContratTravail", 
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			#endregion
			#region AT_DateContratTravailProperty
			AT_DateContratTravailProperty = new UbiProperty(this, "AT_DateContratTravail", 
				UbiDate.DefaultDomain);
			#endregion
			#region Maladie_CasParticulierProperty
			Maladie_CasParticulierProperty = new UbiProperty(this, "Maladie_CasParticulier", 
				UbiBoolean.NullableDomain);
			#endregion
			#region Maladie_PlusNHeuresProperty
			Maladie_PlusNHeuresProperty = new UbiProperty(this, "Maladie_PlusNHeures", 
				UbiBoolean.NullableDomain);
			#endregion
			#region TacheProperty
			TacheProperty = new UbiProperty(this, "Tache", 
				UbiCSharpEnum.Domain.MakeDomain(typeof(TypeTacheDSIJ), false), 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			TacheProperty.SetIsResult();
			#endregion
			#region CodeSalarieProperty
			// Same string domain as the other labels but capped at 15 characters instead of 100.
			CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", 
				UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), 
				UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			CodeSalarieProperty.SetIsResult();
			#endregion
			#region NomSalarieProperty
			NomSalarieProperty = new UbiProperty(this, "NomSalarie", 
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), 
				UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			NomSalarieProperty.SetIsResult();
			#endregion
			#region PrenomSalarieProperty
			PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", 
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), 
				UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			PrenomSalarieProperty.SetIsResult();
			#endregion
			#region InitialeProperty
			// Initiale and the four booleans after it all share Required, IsResult and AutoUpdate
			// with the non-nullable boolean domain, unlike the Maternite_, AT_ and Maladie_
			// booleans, which use the nullable domain.
			InitialeProperty = new UbiProperty(this, "Initiale", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			InitialeProperty.SetIsResult();
			#endregion
			#region RectificativeAutoriseeProperty
			RectificativeAutoriseeProperty = new UbiProperty(this, "RectificativeAutorisee", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			RectificativeAutoriseeProperty.SetIsResult();
			#endregion
			#region RepriseAutoriseeProperty
			RepriseAutoriseeProperty = new UbiProperty(this, "RepriseAutorisee", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			RepriseAutoriseeProperty.SetIsResult();
			#endregion
			#region NonReprisProperty
			NonReprisProperty = new UbiProperty(this, "NonRepris", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			NonReprisProperty.SetIsResult();
			#endregion
			#region RepriseTempsPartielProperty
			RepriseTempsPartielProperty = new UbiProperty(this, "RepriseTempsPartiel", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			RepriseTempsPartielProperty.SetIsResult();
			#endregion
			#region UI_NouvelleProperty
			// UI_Nouvelle and UI_Terminee carry only Required, without the IsResult and AutoUpdate
			// flags the neighbouring booleans have.
			UI_NouvelleProperty = new UbiProperty(this, "UI_Nouvelle", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required);
			#endregion
			#region UI_TermineeProperty
			UI_TermineeProperty = new UbiProperty(this, "UI_Terminee", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required);
			#endregion
			#region SubrogationDemandeeProperty
			SubrogationDemandeeProperty = new UbiProperty(this, "SubrogationDemandee", 
				UbiBoolean.DefaultDomain, 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			SubrogationDemandeeProperty.SetIsResult();
			#endregion
			#region LabelSalarieProperty
			LabelSalarieProperty = new UbiProperty(this, "LabelSalarie", 
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), 
				UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			LabelSalarieProperty.SetIsResult();
			#endregion
			#region PiecesJointesFluxProperty
			// Its domain comes from the Dictionary<string, byte[]> type, so the value maps string
			// keys to raw byte arrays.
			PiecesJointesFluxProperty = new UbiProperty(this, "PiecesJointesFlux", 
				UbiDomain.ForType(typeof(System.Collections.Generic.Dictionary<System.String, System.Byte[]>)), 
				UbiProperty.Flags.Required | UbiProperty.Flags.IsResult | UbiProperty.Flags.AutoUpdate);
			PiecesJointesFluxProperty.SetIsResult();
			#endregion
			#region SalarieProperty
			// The domain is a thunk holding the interface name as a string, so the target type is
			// named rather than referenced directly. The expression finds the employee by primary
			// key using this record's IdSalarie.
			SalarieProperty = new UbiProperty(this, @"Salarie", 
				new UbiDomainThunk(@"AlteTra.Model.Salaries.ISalarie"), 
				@"ISalarie.IdxPrimaryKey(IdSalarie)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Required);
			#endregion
			#region DSIJSubrogationProperty
			// Flagged Parent but not Required, so a record need not have a subrogation.
			// DSIJEtablissementAttache and DSIJMedecinTravail follow the same pattern, while
			// DSIJSalarie, DSIJArret, DSIJEmetteur and DSIJEmployeur add Required.
			DSIJSubrogationProperty = new UbiProperty(this, @"DSIJSubrogation", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJSubrogation"), 
				@"IDSIJSubrogation.IdxSecondaryKey(InstanceId)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Parent);
			#endregion
			#region DSIJSalarieProperty
			// Looked up by this record's InstanceId in the secondary key of IDSIJSalarie, rather
			// than through a foreign-key column stored here.
			DSIJSalarieProperty = new UbiProperty(this, @"DSIJSalarie", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJSalarie"), 
				@"IDSIJSalarie.IdxSecondaryKey(InstanceId)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Required | UbiProperty.Flags.Parent);
			#endregion
			#region DSIJArretProperty
			DSIJArretProperty = new UbiProperty(this, @"DSIJArret", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJArret"), 
				@"IDSIJArret.IdxSecondaryKey(InstanceId)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Required | UbiProperty.Flags.Parent);
			#endregion
			#region DSIJEmetteurProperty
			DSIJEmetteurProperty = new UbiProperty(this, @"DSIJEmetteur", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJEmetteur"), 
				@"IDSIJEmetteur.IdxSecondaryKey(InstanceId)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Required | UbiProperty.Flags.Parent);
			#endregion
			#region DSIJRevenusProperty
			// A collection rather than a single object: InstanceId binds the first key column of
			// IDSIJRevenu and the three asterisks leave the other key columns open, so several
			// rows can match one declaration.
			DSIJRevenusProperty = new UbiProperty(this, "DSIJRevenus", 
				UbiCollection.DefaultDomain, 
				"IDSIJRevenu.IdxSecondaryKey(InstanceId,*,*,*)", 
				UbiProperty.Flags.Parent);
			#endregion
			#region DSIJJustificatifsDroitsProperty
			// Same collection pattern with one open column after InstanceId; the AT interruptions
			// and attachments below follow it with two and one open columns.
			DSIJJustificatifsDroitsProperty = new UbiProperty(this, "DSIJJustificatifsDroits", 
				UbiCollection.DefaultDomain, 
				"IDSIJJustificatifDroits.IdxSecondaryKey(InstanceId,*)", 
				UbiProperty.Flags.Parent);
			#endregion
			#region DSIJEmployeurProperty
			DSIJEmployeurProperty = new UbiProperty(this, @"DSIJEmployeur", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJEmployeur"), 
				@"IDSIJEmployeur.IdxSecondaryKey(InstanceId)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Required | UbiProperty.Flags.Parent);
			#endregion
			#region DSIJEtablissementAttacheProperty
			DSIJEtablissementAttacheProperty = new UbiProperty(this, @"DSIJEtablissementAttache", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJEtablissementAttache"), 
				@"IDSIJEtablissementAttache.IdxSecondaryKey(InstanceId)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Parent);
			#endregion
			#region DSIJMedecinTravailProperty
			DSIJMedecinTravailProperty = new UbiProperty(this, @"DSIJMedecinTravail", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJMedecinTravail"), 
				@"IDSIJMedecinTravail.IdxSecondaryKey(InstanceId)", 
				UbiProperty.Flags.AutoUpdate | UbiProperty.Flags.Parent);
			#endregion
			#region DSIJInterruptionActivites_ATProperty
			DSIJInterruptionActivites_ATProperty = new UbiProperty(this, "DSIJInterruptionActivites_AT", 
				UbiCollection.DefaultDomain, 
				"IDSIJInterruptionActivite_AT.IdxSecondaryKey(InstanceId,*,*)", 
				UbiProperty.Flags.Parent);
			#endregion
			#region DSIJSuivanteProperty
			// Reverse of DSIJPrecedente: it searches IdxDSIJPrecedente with this record's
			// InstanceId as the IdDSIJPrecedente column and any InstanceId, so it returns the
			// declaration whose predecessor is this one. Example: if record B has IdDSIJPrecedente
			// equal to A's InstanceId, then A.DSIJSuivante finds B and B.DSIJPrecedente finds A.
			DSIJSuivanteProperty = new UbiProperty(this, @"DSIJSuivante", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJ"), 
				@"IDSIJ.IdxDSIJPrecedente(InstanceId, *)", 
				UbiProperty.Flags.AutoUpdate);
			#endregion
			#region DSIJPiecesJointesProperty
			DSIJPiecesJointesProperty = new UbiProperty(this, "DSIJPiecesJointes", 
				UbiCollection.DefaultDomain, 
				"IDSIJPieceJointe.IdxSecondaryKey(InstanceId,*)", 
				UbiProperty.Flags.Parent);
			#endregion
			#region DSIJPrecedenteProperty
			// Looks up the predecessor by primary key from IdDSIJPrecedente; with a null
			// IdDSIJPrecedente the expression has no key value to match.
			DSIJPrecedenteProperty = new UbiProperty(this, @"DSIJPrecedente", 
				new UbiDomainThunk(@"AlteTra.Model.DeclarationDSIJ.IDSIJ"), 
				@"IDSIJ.IdxPrimaryKey(IdDSIJPrecedente)", 
				UbiProperty.Flags.AutoUpdate);
			#endregion

            // Column order matters: IdDSIJPrecedente comes first so that DSIJSuivante can bind it
            // and leave InstanceId as a wildcard.
            IdxDSIJPrecedenteIndex = new UbiIndex(this, @"IdxDSIJPrecedente", new UbiProperty[] { IdDSIJPrecedenteProperty, InstanceIdProperty }, true, true, @"", true);

			// Example: two records for the same employee, TypeArret, DateDebut and Action differ
			// in this key only by NoRectificative, for instance 0 and 1.
			MakeSecondaryKey(new UbiProperty[] {  IdSalarieProperty, TypeArretProperty, DateDebutProperty, ActionProperty, NoRectificativeProperty }, true);

			// Declares that IdSalarie refers to the InstanceId property of IPaieTransactable,
			// resolved through WorldObject by interface name.
			IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{ 
				new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")  
			};

			// Same string that was passed to the base constructor as the model name.
			TableName = "DSIJ";

			// Runs last, after every property, the index and the secondary key exist; the method
			// body is empty.
			_constructorUserCode();
		}

		/// <summary>
		/// Typed wrapper over the base call; the cast throws InvalidCastException if that call
		/// returns anything other than a UbiList&lt;IDSIJ&gt;, such as the list built by the
		/// override below.
		/// </summary>
		public UbiList<IDSIJ> NewCollection()
		{
			return (UbiList<IDSIJ>) base.NewCollection();
		}
		/// <summary>
		/// Passes every argument unchanged to a UbiList&lt;IDSIJ&gt;, so collections of this model
		/// are typed for IDSIJ.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSIJ>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Key under which this model is registered; it must match the interface name the thunks
		/// use, such as "AlteTra.Model.DeclarationDSIJ.IDSIJ".
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSIJ.IDSIJ";
		}
		public override ResourceManager GetResourceManager()
		{
			// The same resource manager is returned by ParametrageDSIJEmetteurModel.
			return DeclarationDSIJBaseStrings.ResourceManager;
		}

		#region Base User Code
		private void _constructorUserCode()
		{
		}
		#endregion

	}
}
