/*
 * Metadata model for Travail records stored in table "Travail". A job has a required 15-character
 * Code used as secondary key and an optional label. Its Etapes collection is read from the step
 * model's IdxTravail index, keyed by this job's InstanceId. Collections built for this model are
 * always UbiList<ITravail>.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using AlteTra.Orchestra.Model.Traitements;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Traitements
{
  [System.Serializable]
  public abstract class TravailModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel
  {
    public readonly UbiProperty CodeProperty;
    public readonly UbiProperty LibelleProperty;
    /// <summary>
    /// Collection of the job's steps; it has no GUID column on this side, since the link is stored
    /// in each step's IdTravail.
    /// </summary>
    public readonly UbiProperty EtapesProperty;

    protected TravailModel( UbiBaseWorld world, Type type, string name )
      : base(world, type, name, "Travail")
    {
      CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default), UbiProperty.Flags.Required);
      LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.Default, false, true));
      // For a job whose InstanceId is G, the expression fills IdxTravail's first column,
      // IdTravail, with G and leaves InstanceId open, giving the steps whose IdTravail is G.
      EtapesProperty = new UbiProperty(this, "Etapes", UbiCollection.DefaultDomain, "IEtape.IdxTravail(InstanceId,*)");
      MakeSecondaryKey(new[] { CodeProperty }, true);
      TableName = "Travail";
      ConstructorUserCode();
    }


    public UbiList<ITravail>  NewCollection()
    {
      // The cast holds only when the base returns a UbiList<ITravail>, as the override below
      // builds.
      return (UbiList<ITravail> ) base.NewCollection();
    }

    public override UbiCollection NewCollection( object[] contents
                                               , UbiExpression[] sortExpressions
                                               , int sortBits
                                               , object[] restrictingValues
                                               , bool readOnly
                                               )
    {
      return new UbiList<ITravail>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Orchestra.Model.Traitements.ITravail";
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
