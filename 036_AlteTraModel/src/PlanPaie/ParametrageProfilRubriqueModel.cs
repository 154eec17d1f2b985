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

/// <summary>
/// Settings of one pay item for one profile, stored in table ParametrageProfilRubrique; also serves
/// as a link table between pay items and profiles.
/// </summary>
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
		IdProfilProperty = new UbiProperty((UbiClass)this, "IdProfil", (UbiDomain)UbiGuid.DefaultDomain, UbiProperty.Flags.isPart);
		IdRubriqueProperty = new UbiProperty((UbiClass)this, "IdRubrique", (UbiDomain)UbiGuid.DefaultDomain, UbiProperty.Flags.isPart);
		FrontActiveeProperty = new UbiProperty((UbiClass)this, "FrontActivee", (UbiDomain)Valdera.Kernel.Core.UbiBoolean.NullableDomain);
		FrontFavoriProperty = new UbiProperty((UbiClass)this, "FrontFavori", (UbiDomain)Valdera.Kernel.Core.UbiBoolean.NullableDomain);
		// TypeProfil is part of the record key along with the two ids.
		TypeProfilProperty = new UbiProperty((UbiClass)this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.isPart);
		RubriqueProperty = new UbiProperty((UbiClass)this, "Rubrique", (UbiDomain)new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.isPartRef | UbiProperty.Flags.hasImplicitIndex);
		ProfilProperty = new UbiProperty((UbiClass)this, "Profil", (UbiDomain)new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", UbiProperty.Flags.isPartRef | UbiProperty.Flags.hasImplicitIndex);
		// ByRubrique keys on the pay item then the profile, so one pay item has one setting per
		// profile; the secondary key has the reverse order for lookups by profile.
		ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[2] { IdRubriqueProperty, IdProfilProperty }, true, true, "", true);
		MakeSecondaryKey(new UbiProperty[2] { IdProfilProperty, IdRubriqueProperty });
		base.TableName = "ParametrageProfilRubrique";
		_constructorUserCode();
	}

	/// <summary>
	/// Forward goes from the link to the pay item, reverse to the profile.
	/// </summary>
	public UbiProperty GetIndirectionProperty(bool reverse)
	{
		return ((!reverse) ? RubriqueProperty : ProfilProperty) as UbiProperty;
	}

	public UbiProperty[] GetIndirectionPKProperties(bool reverse)
	{
		if (reverse)
		{
			return new UbiProperty[1] { IdProfilProperty };
		}
		return new UbiProperty[1] { IdRubriqueProperty };
	}

	public UbiList<IParametrageProfilRubrique> NewCollection()
	{
		return (UbiList<IParametrageProfilRubrique>)base.NewCollection();
	}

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

	private void _constructorUserCode()
	{
	}
}
