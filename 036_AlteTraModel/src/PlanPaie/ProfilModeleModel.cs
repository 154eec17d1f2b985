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
	/// Classe principale pour les ProfilModele
	/// </summary>
	[Serializable]
	public abstract class ProfilModeleModel : ProfilModel {
		
		/// <summary>
		/// Objet contenant la description d'instance de la propriété ConditionAffectation
		/// <para>Type : string</para>
		/// </summary>
		public readonly UbiProperty ConditionAffectationProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Code
		/// <para>Type : string</para>
		/// </summary>
		public readonly UbiProperty CodeProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsSousProfilProfil
		/// </summary>
		public readonly UbiProperty AssociationsSousProfilProfilProperty;

		/// <summary>
		/// Describes a template profile record, stored in the ProfilModele table and derived from
		/// ProfilModel.
		/// </summary>
		protected ProfilModeleModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "ProfilModele") {
			// ConditionAffectation has no MemberStored flag here, as in VariableModel. Keep both
			// definitions consistent if either one changes.
			ConditionAffectationProperty = new UbiProperty(this, "ConditionAffectation", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Text , UbiString.Domain.CharConstraintEnum.Alphanumeric , false, true)); // Condition bien affecté à la colonne de la ligne affectation du bulletin de paie
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Text , UbiString.Domain.CharConstraintEnum.Alphanumeric ), UbiProperty.Flags.MemberStored);
			// Sub-profile links are found through the ByProfilModele index on
			// IAssociationProfilSousProfil, keyed by this record's InstanceId.
			AssociationsSousProfilProfilProperty = new UbiProperty(this, "AssociationsSousProfilProfil", UbiCollection.DefaultDomain, "IAssociationProfilSousProfil.ByProfilModele(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;
			// Code, at most 40 alphanumeric characters, becomes the secondary key. The true
			// argument is passed as in the other keys of this model. CodeProperty must already
			// exist when this runs.
			MakeSecondaryKey(new UbiProperty[] {CodeProperty}, true);
			TableName = "ProfilModele";
			CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}
		/// <summary>
		/// Crée une collection typée IProfilModele associée à ce Domaine
		/// </summary>
		/// <returns>collection nouvellement créée</returns>
		public UbiList<IProfilModele> NewCollection() {
			return (UbiList<IProfilModele>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
			return new UbiList<IProfilModele>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.PlanPaie.IProfilModele";
		}
		public override System.Resources.ResourceManager GetResourceManager() {
			return PlanPaieBaseStrings.ResourceManager;
		}
		#region  Code Utilisateur Constructeur 
		/// <summary>
		/// No default display fields are added, so none are declared here for the base definition.
		/// </summary>
		void ConstructorUserCode() {}
		#endregion
	}
}
