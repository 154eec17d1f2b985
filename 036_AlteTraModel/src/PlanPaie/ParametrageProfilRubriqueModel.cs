/*
 * Declares the metadata model that links a profile to a rubrique, keyed by the Guid parts IdProfil
 * and IdRubrique. It also carries nullable FrontActivee and FrontFavori flags and a TypeProfilEnum
 * part. The constructor builds the properties first, then the ByRubrique index and the secondary
 * key that depend on them. As an indirection factory it lets callers walk the link either way:
 * forward to Rubrique, reverse to Profil.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie;

[Serializable]
public abstract class ParametrageProfilRubriqueModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
{
	public readonly UbiProperty IdProfilProperty;

	public readonly UbiProperty IdRubriqueProperty;

	public readonly UbiProperty FrontActiveeProperty;

	public readonly UbiProperty FrontFavoriProperty;

	public readonly UbiProperty TypeProfilProperty;

	public readonly UbiProperty RubriqueProperty;

	public readonly UbiProperty ProfilProperty;

	public readonly UbiIndex ByRubriqueIndex;

	protected ParametrageProfilRubriqueModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "ParametrageProfilRubrique")
	{
		IdProfilProperty = new UbiProperty(this, "IdProfil", UbiGuid.DefaultDomain, UbiProperty.Flags.isPart);
		IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.isPart);
		FrontActiveeProperty = new UbiProperty(this, "FrontActivee", UbiBoolean.NullableDomain);
		FrontFavoriProperty = new UbiProperty(this, "FrontFavori", UbiBoolean.NullableDomain);
		TypeProfilProperty = new UbiProperty(this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.isPart);
		RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.isPartRef | UbiProperty.Flags.hasImplicitIndex);
		ProfilProperty = new UbiProperty(this, "Profil", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", UbiProperty.Flags.isPartRef | UbiProperty.Flags.hasImplicitIndex);
		// The columns are IdRubrique then IdProfil, the reverse of the secondary key's order
		// below.
		ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[2] { IdRubriqueProperty, IdProfilProperty }, true, true, "", true);
		MakeSecondaryKey(new UbiProperty[2] { IdProfilProperty, IdRubriqueProperty });
		base.TableName = "ParametrageProfilRubrique";
		_constructorUserCode();
	}

	/// <summary>
	/// A false reverse yields Rubrique and a true one yields Profil; GetIndirectionPKProperties
	/// returns the matching key column for each direction.
	/// </summary>
	public UbiProperty GetIndirectionProperty(bool reverse)
	{
		return (!reverse) ? RubriqueProperty : ProfilProperty;
	}

	/// <summary>
	/// Each call returns a new one-element array, so a caller can keep or change it without
	/// affecting the model.
	/// </summary>
	public UbiProperty[] GetIndirectionPKProperties(bool reverse)
	{
		if (reverse)
		{
			return new UbiProperty[1] { IdProfilProperty };
		}
		return new UbiProperty[1] { IdRubriqueProperty };
	}

	/// <summary>
	/// Casts the collection returned by base.NewCollection to the typed list; the cast throws if
	/// that collection is not a UbiList&lt;IParametrageProfilRubrique&gt;.
	/// </summary>
	public UbiList<IParametrageProfilRubrique> NewCollection()
	{
		return (UbiList<IParametrageProfilRubrique>)base.NewCollection();
	}

	/// <summary>
	/// Builds the list typed to IParametrageProfilRubrique from the given contents, sort settings,
	/// restricting values and read-only flag.
	/// </summary>
	public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
	{
		return new UbiList<IParametrageProfilRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
	}

	protected override string GetDefaultRegistrationKey()
	{
		return "AlteTra.Model.PlanPaie.IParametrageProfilRubrique";
	}

	public override ResourceManager GetResourceManager()
	{
		return AlteTra.Model.PlanPaie.PlanPaieBaseStrings.ResourceManager;
	}

	/// <summary>
	/// Empty hook that the constructor calls as its last step.
	/// </summary>
	private void _constructorUserCode()
	{
	}
}
