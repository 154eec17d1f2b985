/*
 * Defines the persisted model of per-company information, stored in the InfosSociete table. The
 * constructor declares a model version string, a GUID pointing to the base company, and a boolean
 * flag, then indexes the GUID. It also declares that the GUID references the InstanceId of
 * transactable objects. Typed list factories, the registration key and the shared administration
 * resource manager complete the model.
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
public abstract class InfosSocieteModel : PaieOrchestraTransactableModel
{
	#region champs public

	public readonly UbiProperty VersionModeleProperty;

	public readonly UbiProperty IdBaseSocieteProperty;

	public readonly UbiProperty IsDossierModelisationProperty;

	public readonly UbiIndex IdxBaseSocieteIndex;

	#endregion

	#region Constructeur

	protected InfosSocieteModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "InfosSociete")
	{
		// This overload takes a second string, identical to the property name, that the other
		// models' properties do not pass.
		VersionModeleProperty = new UbiProperty(this, "VersionModele", "VersionModele", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
		IdBaseSocieteProperty = new UbiProperty(this, "IdBaseSociete", "IdBaseSociete", UbiGuid.DefaultDomain, UbiProperty.Flags.Persistent);
		IsDossierModelisationProperty = new UbiProperty(this, "IsDossierModelisation", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
		// This index covers only IdBaseSociete and passes true, true as its flags, whereas the
		// Consentement user index passes false, true.
		IdxBaseSocieteIndex = new UbiIndex(this, "IdxBaseSociete", new UbiProperty[] { IdBaseSocieteProperty }, true, true);
    // The reference is set after the index, declaring that IdBaseSociete holds the InstanceId of
    // an IPaieOrchestraTransactable object.
    IdBaseSocieteProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(base.WorldObject, "IPaieOrchestraTransactable", "InstanceId") };
		TableName = @"InfosSociete";
		#region Code non généré partie génération constructeur
		ConstructorUserCode();
		#endregion
	}

    public new UbiList<IInfosSociete> NewCollection()
    {
      return (UbiList<IInfosSociete>) base.NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
		// The arguments pass straight through, so sorting and restriction are applied by the list
		// itself.
		return new UbiList<IInfosSociete>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    
	protected override String GetDefaultRegistrationKey() 
	{ 
		 return "AlteTra.Orchestra.Model.Administration.IInfosSociete"; 
	}

	

        #endregion
		public override ResourceManager GetResourceManager()
		{
			return AdministrationBaseStrings.ResourceManager;
		}
		#region Code non généré1 partie modèle
		private void ConstructorUserCode()
		{
		}
      #endregion
	
	}
}
