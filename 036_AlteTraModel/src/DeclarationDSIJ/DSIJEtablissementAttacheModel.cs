/*
 * Declares the metadata model for DSIJEtablissementAttache records. The constructor builds one
 * UbiProperty per column: nullable string domains made with 15, 14, 100 or 10, a Guid part IdDSIJ,
 * and a DSIJ reference resolved through IDSIJ. It then makes IdDSIJ a secondary key, points it at
 * IPaieTransactable.InstanceId and sets the table name, so the properties must exist before those
 * steps. The remaining overrides tie the model to its typed list, registration key and resource
 * strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.DeclarationDSIJ;

[Serializable]
public abstract class DSIJEtablissementAttacheModel : AlteTra.Model.Main.PaieTransactableModel
{
	/// <summary>
	/// The descriptors are readonly, so the constructor is the only place that can assign them.
	/// </summary>
	public readonly UbiProperty CodeRisqueProperty;

	public readonly UbiProperty IdDSIJProperty;

	public readonly UbiProperty SiretProperty;

	public readonly UbiProperty NomVoieProperty;

	public readonly UbiProperty MentionDistributionProperty;

	public readonly UbiProperty NomPaysProperty;

	public readonly UbiProperty EmailProperty;

	public readonly UbiProperty CodePostalProperty;

	public readonly UbiProperty VilleProperty;

	public readonly UbiProperty DSIJProperty;

	/// <summary>
	/// Empty hook that the constructor calls last, after the keys, references and table name are in
	/// place.
	/// </summary>
	private void _constructorUserCode()
	{
	}

	protected DSIJEtablissementAttacheModel(UbiBaseWorld world, Type type, string name)
		: base(world, type, name, "DSIJEtablissementAttache")
	{
		CodeRisqueProperty = new UbiProperty(this, "CodeRisque", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, UbiProperty.Flags.isPart);
		SiretProperty = new UbiProperty(this, "Siret", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		NomVoieProperty = new UbiProperty(this, "NomVoie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		MentionDistributionProperty = new UbiProperty(this, "MentionDistribution", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		NomPaysProperty = new UbiProperty(this, "NomPays", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		EmailProperty = new UbiProperty(this, "Email", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		CodePostalProperty = new UbiProperty(this, "CodePostal", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		VilleProperty = new UbiProperty(this, "Ville", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.ge, UbiString.Domain.CharConstraintEnum.nothing, isPassword: false, isNullable: true));
		// Resolves through the IdxPrimaryKey(IdDSIJ) expression on IDSIJ and is flagged isPartRef
		// with an implicit index.
		DSIJProperty = new UbiProperty(this, "DSIJ", new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IDSIJ"), "IDSIJ.IdxPrimaryKey(IdDSIJ)", UbiProperty.Flags.isPartRef | UbiProperty.Flags.hasImplicitIndex);
		// Runs after IdDSIJProperty is built, because the key is made from that descriptor.
		MakeSecondaryKey(new UbiProperty[1] { IdDSIJProperty });
		IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[1]
		{
			new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
		};
		base.TableName = "DSIJEtablissementAttache";
		_constructorUserCode();
	}

	/// <summary>
	/// Casts the collection returned by base.NewCollection to the typed list; the cast throws if
	/// that collection is not a UbiList&lt;IDSIJEtablissementAttache&gt;.
	/// </summary>
	public UbiList<IDSIJEtablissementAttache> NewCollection()
	{
		return (UbiList<IDSIJEtablissementAttache>)base.NewCollection();
	}

	/// <summary>
	/// Wraps the given contents, sort expressions and bits, restricting values and read-only flag
	/// in a list typed to IDSIJEtablissementAttache.
	/// </summary>
	public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
	{
		return new UbiList<IDSIJEtablissementAttache>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
	}

	/// <summary>
	/// The key is the full interface name, in the same form the constructor's thunks use.
	/// </summary>
	protected override string GetDefaultRegistrationKey()
	{
		return "AlteTra.Model.DeclarationDSIJ.IDSIJEtablissementAttache";
	}

	public override ResourceManager GetResourceManager()
	{
		return AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
	}
}
