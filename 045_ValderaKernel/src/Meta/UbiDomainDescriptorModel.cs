/*
 * Defines the stored layout of domain descriptor records and creates their collections. The
 * constructor declares the Id, DomainType, Name and Options properties, an index over Name, the
 * table name, a sequence feeding Id, and a primary key on Id. Collections come back as
 * UbiList<IUbiDomainDescriptor>, both from the typed NewCollection and from the override it
 * expects the base call to reach.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta
{
  [Serializable]
  public abstract class UbiDomainDescriptorModel : UbiBaseObject.Factory, ISbfSystemFactory
  {
    internal readonly UbiProperty IdProperty;
    internal readonly UbiProperty DomainTypeProperty;
    internal readonly UbiProperty NameProperty;
    internal readonly UbiProperty OptionsProperty;
    internal readonly UbiIndex ByNameIndex;

    internal UbiDomainDescriptorModel(UbiBaseWorld world) : base(world, typeof(UbiDomainDescriptorObject), "IUbiDomainDescriptor")
    {
      IdProperty = new UbiProperty( this, "Id", UbiInteger.Int64Domain);
      DomainTypeProperty = new UbiProperty( this, "DomainType", UbiCSharpEnum.Domain.MakeDomain( typeof(UbiDomainDescriptorObject.DomainTypeEnum), false));
      NameProperty = new UbiProperty( this, "Name", UbiString.Domain.Make( 30, true));
      OptionsProperty = new UbiProperty(this, "Options", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, false, true));

      ByNameIndex = new UbiIndex( this, "ByName", new UbiProperty[] { NameProperty }, true, true, "");
      
      TableName = "UbiPolymorphicDomain";
      // TableName is passed to SetSequence, so it must be assigned before this call.
      SetSequence(TableName, IdProperty);

      MakePrimaryKey( "IdxPrimaryKey", new UbiProperty[] { IdProperty });
    }    

    public new UbiList<IUbiDomainDescriptor> NewCollection()
    {
      // This cast holds only if the base call builds its collection through the override below;
      // any other collection type throws InvalidCastException here.
      return (UbiList<IUbiDomainDescriptor>)base.NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IUbiDomainDescriptor>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }    
  }
}
