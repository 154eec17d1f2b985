/*
 * Metadata model for Etape records stored in table "Etape". Each step has a required Code used as
 * secondary key, a label and a required 32-bit Ordre. Two nullable GUIDs link it to an action and
 * a job; the action is exposed as a derived reference and the job as a plain reference, each
 * resolved through the target's primary-key index. Read-only derived codes of the action and job
 * accompany them. The IdxTravail index over (IdTravail, InstanceId) is what TravailModel reads to
 * list a job's steps. Collections are always UbiList<IEtape>.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Traitements
{
  [Serializable]
  public abstract class EtapeModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel
  {
    public readonly UbiProperty CodeProperty;
    public readonly UbiProperty LibelleProperty;
    public readonly UbiProperty OrdreProperty;
    public readonly UbiProperty CodeActionProperty;
    public readonly UbiProperty CodeTravailProperty;
    public readonly UbiProperty IdActionProperty;
    public readonly UbiProperty IdTravailProperty;
    public readonly UbiProperty ActionProperty;
    public readonly UbiProperty TravailProperty;
    public readonly UbiIndex IdxTravailIndex;

    protected EtapeModel( UbiBaseWorld world, Type type, string name )
      : base(world, type, name, "Etape")
    {
      CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default), UbiProperty.Flags.Required);
      LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true));
      // Required, so every step carries an explicit integer order.
      OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.Int32Domain, UbiProperty.Flags.Required);
      // Both derived codes are 15 characters, matching Code on ActionModel and TravailModel.
      CodeActionProperty = new UbiProperty(this, "CodeAction", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true), UbiProperty.Flags.Derived | UbiProperty.Flags.ReadOnly);
      CodeActionProperty.SetIsResult();
      CodeTravailProperty = new UbiProperty(this, "CodeTravail", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true), UbiProperty.Flags.Derived | UbiProperty.Flags.ReadOnly);
      CodeTravailProperty.SetIsResult();
      IdActionProperty = new UbiProperty(this, "IdAction", UbiGuid.NullableDomain);
      IdTravailProperty = new UbiProperty(this, "IdTravail", UbiGuid.NullableDomain);
      // Derived and typed by a thunk naming IAction, looked up through IdAction in the action
      // primary-key index.
      ActionProperty = new UbiProperty( this, "Action", new UbiDomainThunk("AlteTra.Orchestra.Model.Traitements.IAction"), "IAction.IdxPrimaryKey(IdAction)", UbiProperty.Flags.Derived );
      // Unlike Action, not flagged derived and typed with the generic object domain instead of a
      // named thunk.
      TravailProperty = new UbiProperty( this, "Travail", UbiBaseObject.DefaultDomain, "ITravail.IdxPrimaryKey(IdTravail)");
      // Columns are IdTravail then InstanceId. TravailModel's Etapes expression
      // IdxTravail(InstanceId,*) fills the first with the job's InstanceId and leaves the second
      // open, so renaming the index or reordering its columns breaks that collection.
      IdxTravailIndex = new UbiIndex(this, "IdxTravail", new[]{IdTravailProperty, InstanceIdProperty}, true, true, "", true);
      MakeSecondaryKey(new[] { CodeProperty }, true);
      // Both GUIDs are declared to refer to InstanceId of IPaieOrchestraTransactable.
      IdActionProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
      IdTravailProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
      TableName = "Etape";
      ConstructorUserCode();
    }


    /// <summary>
    /// The cast holds only when the base returns a UbiList&lt;IEtape&gt;, as the override below
    /// builds.
    /// </summary>
    public UbiList<IEtape>  NewCollection()
    {
      return (UbiList<IEtape> ) base.NewCollection();
    }

    public override UbiCollection NewCollection( object[] contents
                                               , UbiExpression[] sortExpressions
                                               , int sortBits
                                               , object[] restrictingValues
                                               , bool readOnly
                                               )
    {
      return new UbiList<IEtape>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override string GetDefaultRegistrationKey()
    {
      // Same interface name TravailModel's Etapes expression targets as IEtape.
      return "AlteTra.Orchestra.Model.Traitements.IEtape";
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
