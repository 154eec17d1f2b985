/*
 * Defines the persisted model of a user consent record, stored in the Consentement table. The
 * constructor declares the accepted version, date, user id, consent type and accepted flag, plus a
 * Utilisateur property resolved through a lookup expression on IdUtilisateur. An index is built on
 * IdUtilisateur, and that property is declared as referencing the InstanceId of transactable
 * objects. The collection factories return typed UbiList<IConsentement> instances, and display
 * strings come from the shared administration resource manager.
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
public abstract class ConsentementModel : PaieOrchestraTransactableModel
{
	#region champs public

	public readonly UbiProperty VersionAccepteeProperty;

	public readonly UbiProperty DateConsentementProperty;

	public readonly UbiProperty IdUtilisateurProperty;

	public readonly UbiProperty TypeConsentementProperty;

	public readonly UbiProperty AccepteProperty;

	public readonly UbiProperty UtilisateurProperty;

	public readonly UbiIndex IdxUtilisateurIndex;

	#endregion

	#region Constructeur

	protected ConsentementModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "Consentement")
	{
		// VersionAcceptee is the only property without the Persistent flag. It uses a
		// 255-character string domain.
		VersionAccepteeProperty = new UbiProperty(this, "VersionAcceptee", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.None, false, true));
		DateConsentementProperty = new UbiProperty(this, "DateConsentement", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.Persistent);
		IdUtilisateurProperty = new UbiProperty(this, "IdUtilisateur", UbiGuid.DefaultDomain, UbiProperty.Flags.Persistent);
		TypeConsentementProperty = new UbiProperty(this, "TypeConsentement", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeConsentement), false), UbiProperty.Flags.Persistent);
		AccepteProperty = new UbiProperty(this, "Accepte", UbiBoolean.DefaultDomain, UbiProperty.Flags.Persistent);
		// The expression text refers to IdUtilisateur by name, so renaming that property also
		// requires changing this string.
		UtilisateurProperty = new UbiProperty(this, "Utilisateur", UbiBaseObject.DefaultDomain, "IUtilisateur.IdxPrimaryKey(IdUtilisateur)", UbiProperty.Flags.Persistent);
		// The index is built from the already-assigned IdUtilisateurProperty, so it must come
		// after that property's construction.
		IdxUtilisateurIndex = new UbiIndex(this, "IdxUtilisateur", new UbiProperty[] { IdUtilisateurProperty }, false, true);
    // The reference declares that IdUtilisateur holds the InstanceId of an
    // IPaieOrchestraTransactable object.
    IdUtilisateurProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(base.WorldObject, "IPaieOrchestraTransactable", "InstanceId") };
		TableName = @"Consentement";
		#region Code non généré partie génération constructeur
		ConstructorUserCode();
		#endregion
	}

    /// <summary>
    /// The new keyword hides the base method, giving callers a list already typed to IConsentement.
    /// </summary>
    public new UbiList<IConsentement> NewCollection()
    {
      return (UbiList<IConsentement>) base.NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
		return new UbiList<IConsentement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    
	protected override String GetDefaultRegistrationKey() 
	{ 
		 return "AlteTra.Orchestra.Model.Administration.IConsentement"; 
	}

	

        #endregion
		/// <summary>
		/// The model returns the same resource manager as the other administration models in this
		/// document.
		/// </summary>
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
