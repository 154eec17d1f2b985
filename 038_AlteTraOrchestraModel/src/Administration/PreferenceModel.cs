/*
 * Defines the persisted model of a keyed preference, stored in the Preference table. The
 * constructor declares a required Key and ClassType, a memo Value, an enum type with a sub-type,
 * and a label. It also declares two transient result properties, XmlValue and SubTypeFriendlyName.
 * Indexes, a secondary key spanning Key, TypeEnum and SubType, and a sequence bound to Key are
 * declared only after every property they reference exists. The typed collection factories and the
 * shared administration resource manager follow the same pattern as the sibling models.
 */
using AlteTra.Orchestra.Model.Main;
using System;
using System.Resources;


using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;


namespace AlteTra.Orchestra.Model.Administration 
{
	[Serializable()]
	public abstract class PreferenceModel : PaieOrchestraTransactableModel
	{
    #region champs public

    public readonly UbiProperty KeyProperty;

    public readonly UbiProperty ClassTypeProperty;

    public readonly UbiProperty ValueProperty;

    public readonly UbiProperty XmlValueProperty;

    public readonly UbiProperty TypeEnumProperty;

    public readonly UbiProperty LabelProperty;

    public readonly UbiProperty SubTypeProperty;

    public readonly UbiProperty SubTypeFriendlyNameProperty;

    public readonly UbiIndex IdxByKeyIndex;

    public readonly UbiIndex TypeEnumIdxIndex;

    #endregion

		#region Constructeur

    protected PreferenceModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "Preference")
		{
      // Key and ClassType are the only properties flagged both Persistent and Required. Key uses a
      // 50-character string domain.
      KeyProperty = new UbiProperty(this, "Key", UbiString.Domain.Make(50, false), (UbiProperty.Flags.Persistent | UbiProperty.Flags.Required));
			ClassTypeProperty = new UbiProperty(this, "ClassType", UbiString.Domain.Make(250, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags.Persistent | UbiProperty.Flags.Required));
			// Value, TypeEnum, Label and SubType are constructed without any flags argument.
			ValueProperty = new UbiProperty(this, "Value", UbiMemo.Domain.Make(true));
			// XmlValue is flagged Transient and Resultat, and SetIsResult is called on it just
			// after construction. SubTypeFriendlyName repeats the same two steps.
			XmlValueProperty = new UbiProperty(this, "XmlValue", UbiXmlDocument.DefaultDomain, UbiProperty.Flags.Resultat | UbiProperty.Flags.Transient);
			XmlValueProperty.SetIsResult();
			// Unlike the other enum domains in this document, this one passes true as the second
			// argument to MakeDomain.
			TypeEnumProperty = new UbiProperty(this, "TypeEnum", UbiCSharpEnum.Domain.MakeDomain(typeof(TypePreference), true));
			LabelProperty = new UbiProperty(this, "Label", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SubTypeProperty = new UbiProperty(this, "SubType", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
			SubTypeFriendlyNameProperty = new UbiProperty(this, "SubTypeFriendlyName", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false,true), (UbiProperty.Flags.Transient | UbiProperty.Flags.Resultat));
			SubTypeFriendlyNameProperty.SetIsResult();
			// IdxByKey indexes Key alone, while TypeEnumIdx combines TypeEnum and SubType, so the
			// two indexes cover different lookups.
			IdxByKeyIndex = new UbiIndex(this, "IdxByKey", new UbiProperty[] {KeyProperty}, true, true);
			TypeEnumIdxIndex = new UbiIndex(this, "TypeEnumIdx", new UbiProperty[] {TypeEnumProperty, SubTypeProperty}, false, true);
      // The secondary key lists Key, TypeEnum and SubType in that order, so all three must already
      // be assigned before this line runs.
      MakeSecondaryKey(new UbiProperty[] {KeyProperty, TypeEnumProperty, SubTypeProperty}, true);
			TableName = @"Preference";
      // A sequence context named IdxCode is attached to KeyProperty after the table name is set.
      AddSequence(new UbiSequenceObject.SequenceContext("IdxCode"), KeyProperty);
      #region Code non généré partie génération constructeur
      ConstructorUserCode();
      #endregion
    }

    public new UbiList<IPreference> NewCollection()
    {
      return (UbiList<IPreference>)base.NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) 
    {
     return new UbiList<IPreference>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override String GetDefaultRegistrationKey() 
    {
      return "AlteTra.Orchestra.Model.Administration.IPreference"; 
    }

    public override ResourceManager GetResourceManager()
    {
      return AdministrationBaseStrings.ResourceManager;
    }
    #endregion
    
    #region Code non généré1 partie modèle
    private void ConstructorUserCode()
    {
    }
    #endregion
  }
}
