/*
 * Defines the metadata for one declaration line holding an employee's complementary situation
 * elements. It declares seventeen typed properties, and each one is paired with an "Initial"
 * counterpart that uses the same value domain. The constructor creates every property against this
 * model, sets the storage table name, turns off the factory patcher, and only then runs the
 * user-code hook. The remaining overrides connect the model to its typed list collection, to the
 * interface name used as its registration key, and to the DeclarationMSA string resources.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
/// <summary>
/// The class is abstract and serializable, so concrete subclasses supply the world, type and name.
/// The fixed string "LigneMSASituationEltsComplementaires" is passed to the base constructor, and
/// the same string is used again as TableName.
/// </summary>
[Serializable]
public abstract class LigneMSASituationEltsComplementairesModel : LigneMSASalarieModel
{
	/// <summary>
	/// The fields from here to BeneficieLoiAubry2Property hold the current values: one date, four
	/// nullable integer codes and twelve strings.
	/// </summary>
	public readonly UbiProperty DateEffetProperty;
	public readonly UbiProperty PersonnelTechniqueProperty;
	public readonly UbiProperty TopCadreProperty;
	public readonly UbiProperty CodePolyEmployeurProperty;
	public readonly UbiProperty PersonnelTechCUMAProperty;
	public readonly UbiProperty DomicilieFiscalementHorsFRProperty;
	public readonly UbiProperty CodeClasseEtabAgricolePriveProperty;
	public readonly UbiProperty NumeroUGRattachementProperty;
	public readonly UbiProperty CodeQualiteProperty;
	public readonly UbiProperty CodeAGRICARetraiteAGIRCProperty;
	public readonly UbiProperty BeneficieLoiAubry1Property;
	public readonly UbiProperty EmploiOccupeProperty;
	public readonly UbiProperty RetraiteEnActiviteProperty;
	public readonly UbiProperty ConventionCollectiveProperty;
	public readonly UbiProperty CodeSectionPrudhomaleProperty;
	public readonly UbiProperty CodeCollegePrudhomalProperty;
	public readonly UbiProperty BeneficieLoiAubry2Property;
	/// <summary>
	/// Each field from here down is the "Initial" twin of a current-value field above, built with
	/// that field's domain. When a current property's domain changes, its twin must be changed to
	/// match.
	/// </summary>
	public readonly UbiProperty BeneficieLoiAubry1InitialProperty;
	public readonly UbiProperty BeneficieLoiAubry2InitialProperty;
	public readonly UbiProperty CodeAGRICARetraiteAGIRCInitialProperty;
	public readonly UbiProperty CodeClasseEtabAgricolePriveInitialProperty;
	public readonly UbiProperty CodeCollegePrudhomalInitialProperty;
	public readonly UbiProperty CodePolyEmployeurInitialProperty;
	public readonly UbiProperty CodeQualiteInitialProperty;
	public readonly UbiProperty CodeSectionPrudhomaleInitialProperty;
	public readonly UbiProperty ConventionCollectiveInitialeProperty;
	public readonly UbiProperty DateEffetInitialeProperty;
	public readonly UbiProperty DomicilieFiscalementHorsFRInitialProperty;
	public readonly UbiProperty EmploiOccupeInitialProperty;
	public readonly UbiProperty NumeroUGRattachementInitialProperty;
	public readonly UbiProperty PersonnelTechCUMAInitialProperty;
	public readonly UbiProperty PersonnelTechniqueInitialProperty;
	public readonly UbiProperty RetraiteEnActiviteInitialProperty;
	public readonly UbiProperty TopCadreInitialProperty;

	protected LigneMSASituationEltsComplementairesModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "LigneMSASituationEltsComplementaires")
	{
			// Every property receives this model as its first argument together with its own name.
			// The assignments must stay in the constructor because the fields are readonly.
			DateEffetProperty = new UbiProperty(this, "DateEffet", UbiDate.DefaultDomain);

			// All string properties use the domain from UbiString.Domain.Make(100). The integer
			// codes use the nullable variant of the Int32 domain, so a code has its own empty
			// state instead of falling back to zero.
			PersonnelTechniqueProperty = new UbiProperty(this, "PersonnelTechnique", UbiString.Domain.Make(100));

			TopCadreProperty = new UbiProperty(this, "TopCadre", UbiString.Domain.Make(100));

			CodePolyEmployeurProperty = new UbiProperty(this, "CodePolyEmployeur", UbiInteger.Int32Domain.MakeNullable());

			PersonnelTechCUMAProperty = new UbiProperty(this, "PersonnelTechCUMA", UbiString.Domain.Make(100));

			DomicilieFiscalementHorsFRProperty = new UbiProperty(this, "DomicilieFiscalementHorsFR", UbiString.Domain.Make(100));

			CodeClasseEtabAgricolePriveProperty = new UbiProperty(this, "CodeClasseEtabAgricolePrive", UbiInteger.Int32Domain.MakeNullable());

			NumeroUGRattachementProperty = new UbiProperty(this, "NumeroUGRattachement", UbiString.Domain.Make(100));

			CodeQualiteProperty = new UbiProperty(this, "CodeQualite", UbiInteger.Int32Domain.MakeNullable());

			CodeAGRICARetraiteAGIRCProperty = new UbiProperty(this, "CodeAGRICARetraiteAGIRC", UbiInteger.Int32Domain.MakeNullable());

			BeneficieLoiAubry1Property = new UbiProperty(this, "BeneficieLoiAubry1", UbiString.Domain.Make(100));

			EmploiOccupeProperty = new UbiProperty(this, "EmploiOccupe", UbiString.Domain.Make(100));

			RetraiteEnActiviteProperty = new UbiProperty(this, "RetraiteEnActivite", UbiString.Domain.Make(100));

			ConventionCollectiveProperty = new UbiProperty(this, "ConventionCollective", UbiString.Domain.Make(100));

			CodeSectionPrudhomaleProperty = new UbiProperty(this, "CodeSectionPrudhomale", UbiString.Domain.Make(100));

			CodeCollegePrudhomalProperty = new UbiProperty(this, "CodeCollegePrudhomal", UbiString.Domain.Make(100));

			BeneficieLoiAubry2Property = new UbiProperty(this, "BeneficieLoiAubry2", UbiString.Domain.Make(100));

			BeneficieLoiAubry1InitialProperty = new UbiProperty(this, "BeneficieLoiAubry1Initial", UbiString.Domain.Make(100));

			BeneficieLoiAubry2InitialProperty = new UbiProperty(this, "BeneficieLoiAubry2Initial", UbiString.Domain.Make(100));

			CodeAGRICARetraiteAGIRCInitialProperty = new UbiProperty(this, "CodeAGRICARetraiteAGIRCInitial", UbiInteger.Int32Domain.MakeNullable());

			CodeClasseEtabAgricolePriveInitialProperty = new UbiProperty(this, "CodeClasseEtabAgricolePriveInitial", UbiInteger.Int32Domain.MakeNullable());

			CodeCollegePrudhomalInitialProperty = new UbiProperty(this, "CodeCollegePrudhomalInitial", UbiString.Domain.Make(100));

			CodePolyEmployeurInitialProperty = new UbiProperty(this, "CodePolyEmployeurInitial", UbiInteger.Int32Domain.MakeNullable());

			CodeQualiteInitialProperty = new UbiProperty(this, "CodeQualiteInitial", UbiInteger.Int32Domain.MakeNullable());

			CodeSectionPrudhomaleInitialProperty = new UbiProperty(this, "CodeSectionPrudhomaleInitial", UbiString.Domain.Make(100));

			ConventionCollectiveInitialeProperty = new UbiProperty(this, "ConventionCollectiveInitiale", UbiString.Domain.Make(100));

			DateEffetInitialeProperty = new UbiProperty(this, "DateEffetInitiale", UbiDate.DefaultDomain);

			DomicilieFiscalementHorsFRInitialProperty = new UbiProperty(this, "DomicilieFiscalementHorsFRInitial", UbiString.Domain.Make(100));

			EmploiOccupeInitialProperty = new UbiProperty(this, "EmploiOccupeInitial", UbiString.Domain.Make(100));

			NumeroUGRattachementInitialProperty = new UbiProperty(this, "NumeroUGRattachementInitial", UbiString.Domain.Make(100));

			PersonnelTechCUMAInitialProperty = new UbiProperty(this, "PersonnelTechCUMAInitial", UbiString.Domain.Make(100));

			PersonnelTechniqueInitialProperty = new UbiProperty(this, "PersonnelTechniqueInitial", UbiString.Domain.Make(100));

			RetraiteEnActiviteInitialProperty = new UbiProperty(this, "RetraiteEnActiviteInitial", UbiString.Domain.Make(100));

			TopCadreInitialProperty = new UbiProperty(this, "TopCadreInitial", UbiString.Domain.Make(100));

                // The table name is set only after all thirty-four properties have been created.
                TableName = "LigneMSASituationEltsComplementaires";
		// Turning this flag off is part of the fixed setup that runs before the user hook.
		CanHaveFactoryPatcher = false;

			// This call runs last, so any code added to the hook sees the properties, the table
			// name and the flag already in place.
			ConstructorUserCode();
	}

	/// <summary>
	/// The cast to UbiDomain makes the call bind to that type's parameterless NewCollection.
	/// Without it, the call would resolve to this method and recurse. The result is cast to the
	/// typed list, which holds as long as the base call builds it through the override below.
	/// </summary>
	public UbiList<ILigneMSASituationEltsComplementaires> NewCollection()
	{
		return (UbiList<ILigneMSASituationEltsComplementaires>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
	}

	/// <summary>
	/// Every argument is forwarded unchanged to a UbiList typed on the line interface, with this
	/// model as its domain. Both the typed NewCollection and any base-level caller therefore get
	/// the same kind of collection.
	/// </summary>
	public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
	{
		return new UbiList<ILigneMSASituationEltsComplementaires>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
	}

	/// <summary>
	/// The key is the full name of the interface, not the name of this model class.
	/// </summary>
	protected override string GetDefaultRegistrationKey()
	{
		return "AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires";
	}

	/// <summary>
	/// Names and labels for this model are looked up in the DeclarationMSABaseStrings resources
	/// shared by the DeclarationMSA namespace.
	/// </summary>
	public override System.Resources.ResourceManager GetResourceManager()
	{
		return DeclarationMSABaseStrings.ResourceManager;
	}

	#region Code utilisateur générique (partagé par tous les calques)
		// Utilisable par l'utilitaire de fusion, merci de ne pas supprimer

	private void ConstructorUserCode()
	{
	}
	#endregion
}
}
