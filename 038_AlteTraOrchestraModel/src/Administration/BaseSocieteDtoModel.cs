/*
 * Describes, as metadata, a company data-transfer object that is serialized but never created at
 * this layer. The constructor registers fifteen UbiProperty descriptors on the factory, each with
 * a value domain, and only six of them carry the Persistent flag. The typed NewCollection casts
 * the untyped collection from the base, while the override below builds UbiList<IBaseSocieteDto>
 * instances. Both CreateObject overloads end in the two-argument one, which throws, so callers
 * only get collections, property metadata and the registration key.
 */
namespace AlteTra.Orchestra.Model.Administration
{
  using System;
  using AlteTra.Orchestra.Model.Main;
  using AlteTra.Model.Dossier;
  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.Domains;
  using Valdera.Kernel.Expressions;
  using Valdera.Kernel.Meta;

  public abstract class BaseSocieteDtoModel : PaieOrchestraSerializableObject.Factory
  {
    #region champs public

    /// <summary>
    /// Each descriptor field is assigned exactly once, in the constructor, and stays read-only
    /// afterwards, so callers can hold on to it as a stable handle for that property.
    /// </summary>
    public readonly UbiProperty CodeClientIsisProperty;

    public readonly UbiProperty CodeProperty;

    public readonly UbiProperty RaisonSocialeProperty;

    public readonly UbiProperty PeriodeEnCoursProperty;

    public readonly UbiProperty NbSalariesProperty;

    public readonly UbiProperty CodeConventionCollectiveProperty;

    public readonly UbiProperty VersionProperty;

    public readonly UbiProperty StatutAssistanceProperty;

    public readonly UbiProperty ValideProperty;

    public readonly UbiProperty TousSalariesValidesProperty;

    public readonly UbiProperty DateCreationDossierProperty;

    public readonly UbiProperty ImageDossierValideProperty;

    public readonly UbiProperty ToolTipImageDossierValideProperty;

    public readonly UbiProperty ImageTousSalariesValidesProperty;

    public readonly UbiProperty ToolTipImageTousSalariesValidesProperty;

    #endregion

    #region constructeur
    protected BaseSocieteDtoModel(string name, Type type) : base(name, type) {
      // The string domains use a maximum length of 15 for the codes and 100 for the text fields.
      // No flags argument is passed, unlike the properties from NbSalaries onward.
      CodeClientIsisProperty = new UbiProperty(this, "CodeClientIsis", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      PeriodeEnCoursProperty = new UbiProperty(this, "PeriodeEnCours", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      // This is the first property flagged Persistent. The flag appears on this one and the next
      // five, up to TousSalariesValides.
      NbSalariesProperty = new UbiProperty(this, "NbSalaries", UbiInteger.Int32Domain, UbiProperty.Flags.Persistent);
      CodeConventionCollectiveProperty = new UbiProperty(this, "CodeConventionCollective", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Persistent);
      VersionProperty = new UbiProperty(this, "Version", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Persistent);
      StatutAssistanceProperty = new UbiProperty(this, "StatutAssistance", UbiCSharpEnum.Domain.MakeDomain(typeof(StatutAssistanceEnum), false), UbiProperty.Flags.Persistent);
      ValideProperty = new UbiProperty(this, "Valide", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
      TousSalariesValidesProperty = new UbiProperty(this, "TousSalariesValides", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
      // The date property is built without a flags argument, like the string properties above it.
      DateCreationDossierProperty = new UbiProperty(this, "DateCreationDossier", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      // The four image and tooltip properties share the same 100-character string domain as
      // RaisonSociale.
      ImageDossierValideProperty = new UbiProperty(this, "ImageDossierValide", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      ToolTipImageDossierValideProperty = new UbiProperty(this, "ToolTipImageDossierValide", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      ImageTousSalariesValidesProperty = new UbiProperty(this, "ImageTousSalariesValides", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      ToolTipImageTousSalariesValidesProperty = new UbiProperty(this, "ToolTipImageTousSalariesValides", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
      // The hook runs last, so any code added to it can already use every descriptor assigned
      // above.
      ConstructorUserCode();
    }

    /// <summary>
    /// This typed shortcut lets callers receive UbiList&lt;IBaseSocieteDto&gt; without casting the
    /// result themselves.
    /// </summary>
    public UbiList<IBaseSocieteDto> NewCollection()
    {
      return (UbiList<IBaseSocieteDto>)base.NewCollection();
    }

    /// <summary>
    /// Every argument is forwarded unchanged, with this model as the list's owner, so the list
    /// element type is fixed to IBaseSocieteDto.
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
	   return new Valdera.Kernel.Collections.UbiList<IBaseSocieteDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <summary>
    /// This string is the key under which the model is registered, and it names the DTO interface
    /// type.
    /// </summary>
    protected override String GetDefaultRegistrationKey() {
      return "AlteTra.Orchestra.Model.Administration.IBaseSocieteDto";
    }

    /// <summary>
    /// Passing a null manager sends the call into the overload below, so this call throws as well.
    /// </summary>
    public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
    {
      return this.CreateObject(parent, null);
    }

    /// <summary>
    /// Any attempt to create an instance through this model raises UbiException, whatever parent or
    /// manager is supplied.
    /// </summary>
    public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
    {
      throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
    }
    #endregion
    
    #region Code non généré
    private void ConstructorUserCode()
    {
    }
    #endregion
  }
}
