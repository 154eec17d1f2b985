/*
 * Describes the stored shape of a journal-control entry: account codes and labels, debit and
 * credit amounts, journal, piece number and analytic account, each built as a UbiProperty in the
 * constructor. It also makes typed UbiList collections of IListeJournalControle_Ecritures and
 * supplies the registration key. Object creation is refused here, since both CreateObject
 * overloads end in UbiException at this level.
 */
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using System;
using UC = Valdera.Kernel.Core;
using UBK = Valdera.Kernel;
using AlteTra.Model.Main;

//@begin USE_NAMESPACE@
using UM = Valdera.Kernel.Meta;
using UK = Valdera.Kernel;
using UBC = Valdera.Kernel.Core;
using US = Valdera.Security.Model;
using UBS = Valdera.Security.Model;
using Valdera.Kernel.Core;
namespace AlteTra.Model.Comptabilite.Editions {
//@end@

public abstract class ListeJournalControle_EcrituresModel : PaieSerializableObject.Factory
{
  public readonly UbiProperty CompteGeneralProperty;
  public readonly UbiProperty LibelleCompteGeneralProperty;
  public readonly UbiProperty LibelleCompteAuxiliaireProperty;
  public readonly UbiProperty CompteAuxiliaireProperty;
  /// <summary>
  /// Debit and Credit are built with identical decimal domain arguments, including the
  /// "DecimalMontant" name, so both amounts are stored alike.
  /// </summary>
  public readonly UbiProperty DebitProperty;
  public readonly UbiProperty CreditProperty;
  public readonly UbiProperty JournalProperty;
  public readonly UbiProperty NumeroPieceProperty;
  public readonly UbiProperty CompteAnalytiqueProperty;
  public readonly UbiProperty LibellePieceProperty;
  
		#region Ctor
		
		protected ListeJournalControle_EcrituresModel(string name, Type type)
			: base(name, type) 
		{
			// The account codes (general, auxiliary, analytic) get 40-length string domains and
			// the XmlAttribute flag. The labels, LibellePiece and Journal get 100-length domains
			// without that flag.
			this.CompteGeneralProperty = new UbiProperty(this, "CompteGeneral", UbiString.Domain.Make(40), UbiProperty.Flags.XmlAttribute);
			this.LibelleCompteGeneralProperty = new UbiProperty(this, "LibelleCompteGeneral", UbiString.Domain.Make(100));
			this.LibelleCompteAuxiliaireProperty = new UbiProperty(this, "LibelleCompteAuxiliaire", UbiString.Domain.Make(100));
			this.CompteAuxiliaireProperty = new UbiProperty(this, "CompteAuxiliaire", UbiString.Domain.Make(40), UbiProperty.Flags.XmlAttribute);
			this.DebitProperty = new UbiProperty(this, "Debit", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.XmlAttribute);
			this.CreditProperty = new UbiProperty(this, "Credit", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.XmlAttribute);
			this.JournalProperty = new UbiProperty(this, "Journal", UbiString.Domain.Make(100));
			// NumeroPiece uses the 64-bit integer domain and is also marked XmlAttribute.
			this.NumeroPieceProperty = new UbiProperty(this, "NumeroPiece", UbiInteger.Int64Domain, UbiProperty.Flags.XmlAttribute);
			this.CompteAnalytiqueProperty = new UbiProperty(this, "CompteAnalytique", UbiString.Domain.Make(40), UbiProperty.Flags.XmlAttribute);
			this.LibellePieceProperty = new UbiProperty(this, "LibellePiece", UbiString.Domain.Make(100));
			#region SpecializationUserCode

			#endregion
			// Runs only after all ten properties exist, so that hook can rely on them; here it is
			// empty.
			this.ConstructorUserCode();
		}
		
		#endregion

	  #region Collection
	  /// <summary>
	  /// The cast relies on base.NewCollection() producing the list built by the override below;
	  /// any other type raises InvalidCastException.
	  /// </summary>
	  public UbiList<IListeJournalControle_Ecritures> NewCollection() 
	  {
			return (UbiList<IListeJournalControle_Ecritures>) base.NewCollection();
	  }

	  public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
	  {
			#region SpecializationUserCode
			#endregion
			return new UbiList<IListeJournalControle_Ecritures>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
	  }
		#endregion
  
	#region Registration
	/// <summary>
	/// Literal full name of IListeJournalControle_Ecritures. It is not derived from the type, so it
	/// must be kept in step with the interface's full name by hand.
	/// </summary>
	protected override string GetDefaultRegistrationKey() 
	{
		return "AlteTra.Model.Comptabilite.Editions.IListeJournalControle_Ecritures";
	}
  #endregion

	#region Construction

	public override UbiSerializableObject CreateObject(object parent) 
	{
		return CreateObject(parent, null);
	}
	  
	/// <summary>
	/// Throws unconditionally. The one-argument overload forwards here with a null main manager, so
	/// it throws as well.
	/// </summary>
	public override UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) 
	{
		throw new UbiException("Invalid call on model layer");
	}
	#endregion
  
	#region UserCode
	private void ConstructorUserCode() 
	{
	}
	#endregion
}

//@begin UNUSE_NAMESPACE@
}
//@end@
