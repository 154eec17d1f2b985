/*
 * An abstract, serializable model type describes an association record that joins an organisme
 * identifier to a rubrique identifier and carries optional DUCS codes. Its constructor builds the
 * property descriptors, then two indexes and a secondary key over those properties, and finally
 * runs a user hook. The calculated Rubrique and Organisme properties resolve the stored ids
 * through the primary-key index of their target types. The two indirection methods expose that
 * link in either direction, and the NewCollection overloads hand back lists typed for
 * IAssociationOrganismeRubrique.
 */
using System;
using System.Data.Odbc;
using System.Data.SqlClient;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDUCS
{
  [Serializable()]
  public abstract class AssociationOrganismeRubriqueModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
  {
    
    /// <summary>
    /// Each descriptor is assigned once in the constructor, and the indexes below take these
    /// instances, so properties must be created before the indexes that list them.
    /// </summary>
    public readonly UbiProperty IdOrganismeProperty;
    public readonly UbiProperty IdRubriqueProperty;
    public readonly UbiProperty IdCodeDUCSProperty;
    public readonly UbiProperty CodeOrganismeProperty;
    public readonly UbiProperty CodeRubriqueProperty;
    public readonly UbiProperty CodePopulationNormeDUCSProperty;
    public readonly UbiProperty CodePopulationInstitutionDUCSProperty;
    public readonly UbiProperty CodeAssietteDUCSProperty;
    public readonly UbiProperty CodeConditionSpecialeCotisationDUCSProperty;
    public readonly UbiProperty QualifiantAssietteDUCSProperty;
    public readonly UbiProperty CPNPrioritaireProperty;
    public readonly UbiProperty RubriqueProperty;
    public readonly UbiProperty OrganismeProperty;
    public readonly UbiProperty CodeDUCSProperty;
    public readonly UbiIndex ByRubriqueIndex;
    public readonly UbiIndex IdxCodeDUCSIndex;
    
    protected AssociationOrganismeRubriqueModel(UbiBaseWorld world, Type type, string name) : 
        base(world, type, name, "AssociationOrganismeRubrique")
    {
      // Both link ids are constant and use the default Guid domain, while IdCodeDUCS below uses
      // the nullable Guid domain.
      this.IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", UbiGuid.DefaultDomain, UbiProperty.Flags.C_Const);
      this.IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.C_Const);
      this.IdCodeDUCSProperty = new UbiProperty(this, "IdCodeDUCS", UbiGuid.NullableDomain);
      // CodeOrganisme and CodeRubrique are calculated, constant and storable strings of length 40,
      // and SetIsResult is applied right after each is built.
      this.CodeOrganismeProperty = new UbiProperty(this, "CodeOrganisme", UbiString.Domain.Make(40, ((UbiString.Domain.CmpEnum)2), 0), ((UbiProperty.Flags.C_Const | UbiProperty.Flags.C_Calculated)
                        | UbiProperty.Flags.Const_Storable));
      this.CodeOrganismeProperty.SetIsResult();
      this.CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40, ((UbiString.Domain.CmpEnum)2), 0), ((UbiProperty.Flags.C_Const | UbiProperty.Flags.C_Calculated)
                        | UbiProperty.Flags.Const_Storable));
      this.CodeRubriqueProperty.SetIsResult();
      // The five DUCS code strings share one length-40 domain with two extra arguments and carry
      // no constant or calculated flags, unlike the two codes above.
      this.CodePopulationNormeDUCSProperty = new UbiProperty(this, "CodePopulationNormeDUCS", UbiString.Domain.Make(40, ((UbiString.Domain.CmpEnum)2), 0, false, true));
      this.CodePopulationInstitutionDUCSProperty = new UbiProperty(this, "CodePopulationInstitutionDUCS", UbiString.Domain.Make(40, ((UbiString.Domain.CmpEnum)2), 0, false, true));
      this.CodeAssietteDUCSProperty = new UbiProperty(this, "CodeAssietteDUCS", UbiString.Domain.Make(40, ((UbiString.Domain.CmpEnum)2), 0, false, true));
      this.CodeConditionSpecialeCotisationDUCSProperty = new UbiProperty(this, "CodeConditionSpecialeCotisationDUCS", UbiString.Domain.Make(40, ((UbiString.Domain.CmpEnum)2), 0, false, true));
      this.QualifiantAssietteDUCSProperty = new UbiProperty(this, "QualifiantAssietteDUCS", UbiString.Domain.Make(40, ((UbiString.Domain.CmpEnum)2), 0, false, true));
      this.CPNPrioritaireProperty = new UbiProperty(this, "CPNPrioritaire", UbiBoolean.DefaultDomain, UbiProperty.Flags.C_Const);
      // Rubrique and Organisme name their target type by string and are calculated by looking up
      // IdRubrique or IdOrganisme in that type's IdxPrimaryKey.
      this.RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.C_Calculated);
      this.OrganismeProperty = new UbiProperty(this, "Organisme", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdOrganisme)", UbiProperty.Flags.C_Calculated);
      this.CodeDUCSProperty = new UbiProperty(this, "CodeDUCS", UbiBaseObject.DefaultDomain, "ICodeDUCS.IdxPrimaryKey(IdCodeDUCS)");
      // ByRubrique orders rubrique first, while the secondary key below orders organisme first
      // over the same two ids.
      this.ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] {
                      this.IdRubriqueProperty,
                      this.IdOrganismeProperty}, true, true, "", true);
      // Pairing IdCodeDUCS with InstanceId keeps entries that share one DUCS code apart by
      // instance.
      this.IdxCodeDUCSIndex = new UbiIndex(this, "IdxCodeDUCS", new UbiProperty[] {
                      this.IdCodeDUCSProperty,
                      this.InstanceIdProperty}, true, true, "", true);
      this.MakeSecondaryKey(new UbiProperty[] {
                      this.IdOrganismeProperty,
                      this.IdRubriqueProperty}, true);
      // IdCodeDUCS is declared to point at the InstanceId of IPaieTransactable.
      this.IdCodeDUCSProperty.PropertyReferences = new UbiPropertyThunk[] {
              new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
      this.TableName = "AssociationOrganismeRubrique";
      this.CanHaveFactoryPatcher = true;
      // Runs last, once every property, index and table setting is in place.
      this.ConstructorUserCode();
    }
    
    public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new Valdera.Kernel.Collections.UbiList<IAssociationOrganismeRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    
    /// <summary>
    /// Forward (reverse false) resolves to Rubrique and reverse to Organisme, matching the key
    /// arrays returned by GetIndirectionPKProperties.
    /// </summary>
    public Valdera.Kernel.Meta.UbiProperty GetIndirectionProperty(bool reverse)
    {
      if ((reverse == false))
      {
        return this.RubriqueProperty;
      }
      else
      {
        return this.OrganismeProperty;
      }
    }
    
    /// <summary>
    /// With reverse true this returns IdOrganisme and with reverse false IdRubrique, so each
    /// direction pairs the reference property above with the id it is computed from.
    /// </summary>
    public Valdera.Kernel.Meta.UbiProperty[] GetIndirectionPKProperties(bool reverse)
    {
      if ((reverse == true))
      {
        return new UbiProperty[] {
                    this.IdOrganismeProperty};
      }
      else
      {
        return new UbiProperty[] {
                    this.IdRubriqueProperty};
      }
    }
    
    /// <summary>
    /// Hides the inherited overload to return a typed list, and the cast holds as long as the base
    /// method builds its list through the override above.
    /// </summary>
    public new Valdera.Kernel.Collections.UbiList<IAssociationOrganismeRubrique> NewCollection()
    {
      return ((Valdera.Kernel.Collections.UbiList<IAssociationOrganismeRubrique>)(base.NewCollection()));
    }
    
    /// <summary>
    /// The interface's full name serves as the key under which this model registers.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.DeclarationDUCS.IAssociationOrganismeRubrique";
    }
    
    public override global::System.Resources.ResourceManager GetResourceManager()
    {
      return global::AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
    }
    
    /// <summary>
    /// Empty hook, called at the end of the constructor.
    /// </summary>
    private void ConstructorUserCode()
    {
    }
  }
}
