//Model Persistent Class
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using System;
using UC = Valdera.Kernel.Core;
using UBK = Valdera.Kernel;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;

//@begin USE_NAMESPACE@
namespace AlteTra.Model.Comptabilite.Editions {
//@end@

public abstract class ListeJournalControleModel : PaieSerializableObject.Factory
{
  /// <summary>
  /// The two date properties use the UbiDate default domain and are marked XmlAttribute.
  /// IntituleDossier below has a 100-length string domain and no flags.
  /// </summary>
  public readonly UbiProperty DebutPeriodeProperty;
  public readonly UbiProperty FinPeriodeProperty;
  public readonly UbiProperty IntituleDossierProperty;
  
		#region Ctor
		
		/// <summary>
		/// The properties are built before ConstructorUserCode runs, so that hook can already use
		/// them; here it is empty.
		/// </summary>
		protected ListeJournalControleModel(string name, Type type)
			: base(name, type) 
		{
			this.DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode", UBK.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.XmlAttribute);
			this.FinPeriodeProperty = new UbiProperty(this, "FinPeriode", UBK.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.XmlAttribute);
			this.IntituleDossierProperty = new UbiProperty(this, "IntituleDossier", UbiString.Domain.Make(100));
			#region SpecializationUserCode

			#endregion
			this.ConstructorUserCode();
		}
		
		#endregion

	  #region Collection
	  /// <summary>
	  /// The cast expects base.NewCollection() to return the UbiList&lt;IListeJournalControle&gt;
	  /// made by the override below. Any other collection type would raise InvalidCastException.
	  /// </summary>
	  public UbiList<IListeJournalControle> NewCollection() 
	  {
			return (UbiList<IListeJournalControle>) base.NewCollection();
	  }

	  public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
	  {
			#region SpecializationUserCode
			#endregion
			return new UbiList<IListeJournalControle>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
	  }
		#endregion
  
	#region Registration
	/// <summary>
	/// The key is the full name of IListeJournalControle written as a literal string, so it must be
	/// kept in step with that interface by hand.
	/// </summary>
	protected override string GetDefaultRegistrationKey() 
	{
		return "AlteTra.Model.Comptabilite.Editions.IListeJournalControle";
	}
  #endregion

	#region Construction

	public override UbiSerializableObject CreateObject(object parent) 
	{
		return CreateObject(parent, null);
	}
	  
	/// <summary>
	/// Always throws UbiException, so the one-argument overload above throws too: this model layer
	/// creates no ListeJournalControle objects.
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
