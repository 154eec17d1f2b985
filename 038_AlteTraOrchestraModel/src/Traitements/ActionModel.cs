/*
 * Metadata model for Action records stored in table "Action". It declares a required 15-character
 * Code that forms the secondary key, an optional label, a nullable GUID IdTraitement, and a
 * derived Traitement reference resolved by that GUID through the treatment primary-key index. A
 * read-only derived CodeTraitement sits alongside the reference. Collections built for this model
 * are always UbiList<IAction>, and display strings come from TraitementsBaseStrings.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Traitements
{
  [System.Serializable]
  public abstract class ActionModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel
  {
    public readonly UbiProperty CodeProperty;
    public readonly UbiProperty LibelleProperty;
    public readonly UbiProperty CodeTraitementProperty;
    public readonly UbiProperty IdTraitementProperty;
    public readonly UbiProperty TraitementProperty;

    protected ActionModel( UbiBaseWorld world, Type type, string name )
      : base(world, type, name, "Action")
    {
      CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default), UbiProperty.Flags.Required);
      LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true));
      // Flagged derived and read-only, and marked as a result on the next line; its 15-character
      // limit matches Code on TraitementModel.
      CodeTraitementProperty = new UbiProperty(this, "CodeTraitement", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true), UbiProperty.Flags.Derived | UbiProperty.Flags.ReadOnly);
      CodeTraitementProperty.SetIsResult();
      IdTraitementProperty = new UbiProperty(this, "IdTraitement", UbiGuid.NullableDomain);
      // The domain is a thunk naming the ITraitement interface as a string, so the target type is
      // looked up by name; the lookup key is this record's IdTraitement fed into the treatment
      // primary-key index.
      TraitementProperty = new UbiProperty( this, "Traitement", new UbiDomainThunk("AlteTra.Orchestra.Model.Traitements.ITraitement"), "ITraitement.IdxPrimaryKey(IdTraitement)", UbiProperty.Flags.Derived );
      // Placed after CodeProperty is built, since the key needs the property instance.
      MakeSecondaryKey(new[] { CodeProperty }, true);
      // Ties IdTraitement to the InstanceId property of IPaieOrchestraTransactable, the column the
      // reference above points at.
      IdTraitementProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
      TableName = "Action";
      ConstructorUserCode();
    }
    
    /// <summary>
    /// The cast holds only when the base returns a UbiList&lt;IAction&gt;, such as the one the
    /// override below builds.
    /// </summary>
    public UbiList<IAction>  NewCollection()
    {
      return (UbiList<IAction> ) base.NewCollection();
    }

    /// <summary>
    /// Each collection is bound to this model and receives the contents, sort, restriction and
    /// read-only settings unchanged.
    /// </summary>
    public override UbiCollection NewCollection( object[] contents
                                               , UbiExpression[] sortExpressions
                                               , int sortBits
                                               , object[] restrictingValues
                                               , bool readOnly
                                               )
    {
      return new UbiList<IAction>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override string GetDefaultRegistrationKey()
    {
      // Same interface name that EtapeModel's Action thunk uses.
      return "AlteTra.Orchestra.Model.Traitements.IAction";
    }
    public override System.Resources.ResourceManager GetResourceManager()
    {
      return TraitementsBaseStrings.ResourceManager;
    }

    private void ConstructorUserCode()
    {
    }
  }
}
