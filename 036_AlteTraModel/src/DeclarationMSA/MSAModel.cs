/*
 * Describes to the Valdera kernel how an IMSA declaration record is stored. The constructor
 * registers one UbiProperty per stored value, each with a date, time, enum, string, integer,
 * boolean, GUID or collection domain. It then sets a secondary key and the table name. The
 * collection methods return lists typed as UbiList<IMSA>, and the registration key and resource
 * manager tie the model to IMSA and DeclarationMSABaseStrings. Concrete subclasses supply the type
 * and name.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;


namespace AlteTra.Model.DeclarationMSA
{
	[Serializable]
	public abstract class MSAModel : PaieTransactableModel
	{
		/// <summary>
		/// Every readonly field below is assigned exactly once in the constructor and is never
		/// reassigned.
		/// </summary>
		public readonly UbiProperty DateEnvoiProperty;
		public readonly UbiProperty HeureEnvoiProperty;
		public readonly UbiProperty TypeDeclarationProperty;
		public readonly UbiProperty StatutProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty VersionInterneProperty;
		public readonly UbiProperty InitialiseeProperty;
		public readonly UbiProperty HeureCreationProperty;
		public readonly UbiProperty HeureModificationProperty;
		public readonly UbiProperty LUCEAProperty;
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;
		public readonly UbiProperty LibelleEmetteurProperty;
		public readonly UbiProperty IdentifiantEntrepriseProperty;
		public readonly UbiProperty NumeroOrdreProperty;
		public readonly UbiProperty IdEtablissementProperty;
		public readonly UbiProperty LignesMSAAncetreProperty;
		public readonly UbiProperty MSAEtablissementsProperty;
		public readonly UbiProperty MSASalariesProperty;

		/// <summary>
		/// All properties must exist before MakeSecondaryKey, because it is passed three of them.
		/// </summary>
		protected MSAModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "MSA")
		{
			DateEnvoiProperty = new UbiProperty(this, "DateEnvoi", UbiDate.DefaultDomain);
			HeureEnvoiProperty = new UbiProperty(this, "HeureEnvoi", UbiTime.DefaultDomain);
			// Both enum properties draw their allowed values from TypeDeclarationMSA and StatutMSA
			// and carry ALLOW_DB_NULL.
			TypeDeclarationProperty = new UbiProperty(this, "TypeDeclaration", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeDeclarationMSA), false), UbiProperty.Flags.ALLOW_DB_NULL);
			StatutProperty = new UbiProperty(this, "Statut", UbiCSharpEnum.Domain.MakeDomain(typeof(StatutMSA), false), UbiProperty.Flags.ALLOW_DB_NULL);
			// Libelle and LibelleEmetteur share a 100-character string domain compared
			// case-insensitively, and both carry NULL_IF_EMPTY | SAVE_DB_NULL.
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.No, false, true), UbiProperty.Flags.NULL_IF_EMPTY | UbiProperty.Flags.SAVE_DB_NULL);
			LibelleProperty.SetIsResult();
			VersionInterneProperty = new UbiProperty(this, "VersionInterne", UbiInteger.Int32Domain, UbiProperty.Flags.ALLOW_DB_NULL);
			InitialiseeProperty = new UbiProperty(this, "Initialisee", UbiBoolean.DefaultDomain, UbiProperty.Flags.ALLOW_DB_NULL);
			HeureCreationProperty = new UbiProperty(this, "HeureCreation", UbiTime.DefaultDomain);
			HeureModificationProperty = new UbiProperty(this, "HeureModification", UbiTime.DefaultDomain);
			LUCEAProperty = new UbiProperty(this, "LUCEA", UbiBoolean.DefaultDomain, UbiProperty.Flags.ALLOW_DB_NULL);
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.ALLOW_DB_NULL);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.ALLOW_DB_NULL);
			LibelleEmetteurProperty = new UbiProperty(this, "LibelleEmetteur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.No, false, true), UbiProperty.Flags.NULL_IF_EMPTY | UbiProperty.Flags.SAVE_DB_NULL);
			LibelleEmetteurProperty.SetIsResult();
			// Uses the same string domain as Libelle but is created without any flags, unlike its
			// two siblings.
			IdentifiantEntrepriseProperty = new UbiProperty(this, "IdentifiantEntreprise", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.No, false, true));
			NumeroOrdreProperty = new UbiProperty(this, "NumeroOrdre", UbiInteger.Int32Domain, UbiProperty.Flags.ALLOW_DB_NULL);
			IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.ALLOW_DB_NULL);
			// All three collections are flagged COMPONENT, and each is given an index expression
			// on its child interface keyed by InstanceId followed by a wildcard.
			LignesMSAAncetreProperty = new UbiProperty(this, "LignesMSAAncetre", UbiCollection.DefaultDomain, "ILigneMSAAncetre.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.COMPONENT);
			MSAEtablissementsProperty = new UbiProperty(this, "MSAEtablissements", UbiCollection.DefaultDomain, "IMSAEtablissement.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.COMPONENT);
			MSASalariesProperty = new UbiProperty(this, "MSASalaries", UbiCollection.DefaultDomain, "IMSASalarie.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.COMPONENT);
			// Key column order is DateFin, DateDebut, NumeroOrdre, so DateFin leads the key.
			MakeSecondaryKey(new[] { DateFinProperty, DateDebutProperty, NumeroOrdreProperty }, true);
			TableName = "MSA";
			CanHaveFactoryPatcher = false;
			// Runs last, after every property, the key and the table name are set; its body is
			// empty.
			ConstructorUserCode();
		}

		/// <summary>
		/// Hides rather than overrides the base method, so only callers holding an MSAModel get the
		/// typed list. The cast succeeds only when base.NewCollection returns a
		/// UbiList&lt;IMSA&gt;, such as the one built by the override below.
		/// </summary>
		new public UbiList<IMSA> NewCollection()
		{
			return (UbiList<IMSA>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IMSA>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Registers under the IMSA interface's full type name, not the model class's own name.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return typeof(IMSA).FullName;
		}

		public override ResourceManager GetResourceManager()
		{
			return DeclarationMSABaseStrings.ResourceManager;
		}


		#region UserCode
		private void ConstructorUserCode()
		{

		}
		#endregion UserCode
	}
}
