using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
/// <summary>
/// The factory name ties the ILigneMSARemunerationSalaires1 interface to this binding type. The
/// manager type attribute names the manager that builds and selects instances of it.
/// </summary>
[UbiDataBindingFactoryName("ILigneMSARemunerationSalaires1"), UbiDataBindingManagerType(typeof(LigneMSARemunerationSalaires1BindingManager))]
[Serializable]
public sealed class LigneMSARemunerationSalaires1BindingObject : LigneMSASalarieBindingObject
{
    #region Constructor

     /// <summary>
     /// Parameterless constructor required for creation by the binding manager and for
     /// serialization. State arrives later through SetBusinessObject.
     /// </summary>
     public LigneMSARemunerationSalaires1BindingObject()
    {
    }
    #endregion

    #region Accessors

    /// <summary>
	/// Gets the Ubiquis business object as a LigneMSARemunerationSalaires1.
	/// </summary>
	public ILigneMSARemunerationSalaires1 LigneMSARemunerationSalaires1Instance
    {
        // "as" yields null when nothing is bound or the bound object is another line type. Every
        // getter below checks for that null, but no setter does.
        get { return Transactable as ILigneMSARemunerationSalaires1; }
    }

    /// <summary>
    /// Gets or sets the UbiDate DateDebutPeriode Wrapped as a Nullable DateTime
    /// </summary>
    public Nullable<DateTime> DateDebutPeriode
    {
        get
        {
            // The explicit null check is needed because ToNullableDateTime is applied to a member
            // of the instance. Without the check, an unbound object would throw instead of
            // returning null.
            if (LigneMSARemunerationSalaires1Instance == null)
                return null;
            else
                return LigneMSARemunerationSalaires1Instance.DateDebutPeriode.ToNullableDateTime();
        }
        // Setters write straight through to the business object. With none bound, this throws
        // NullReferenceException; a null value is converted by FromNullableDateTime.
        set { LigneMSARemunerationSalaires1Instance.DateDebutPeriode = value.FromNullableDateTime(); }
    }

    /// <summary>
    /// Gets or sets the UbiDate DateFinPeriode Wrapped as a Nullable DateTime
    /// </summary>
    public Nullable<DateTime> DateFinPeriode
    {
        get
        {
            if (LigneMSARemunerationSalaires1Instance == null)
                return null;
            else
                return LigneMSARemunerationSalaires1Instance.DateFinPeriode.ToNullableDateTime();
        }
        set { LigneMSARemunerationSalaires1Instance.DateFinPeriode = value.FromNullableDateTime(); }
    }

    /// <summary>
    /// Gets or sets the String TopNeutralisationPlafond
    /// </summary>
    public String TopNeutralisationPlafond
    {
        // Flag and code strings read as "" when either the instance or its value is null, so
        // reports never receive null for text fields.
        get { return LigneMSARemunerationSalaires1Instance?.TopNeutralisationPlafond ?? ""; }
        // Setting stores the value as given, null included. A read after setting null therefore
        // returns "", not null.
        set { LigneMSARemunerationSalaires1Instance.TopNeutralisationPlafond = value; }
    }

    /// <summary>
    /// Gets or sets the Int32 NbJoursTravaillesPeriode
    /// </summary>
    public Nullable<Int32> NbJoursTravaillesPeriode
    {
        // Counts and amounts keep null, both for an unbound object and for an unset value. Reports
        // must handle empty cells here, unlike the text fields.
        get { return LigneMSARemunerationSalaires1Instance?.NbJoursTravaillesPeriode; }
        set { LigneMSARemunerationSalaires1Instance.NbJoursTravaillesPeriode = value; }
    }

    /// <summary>
    /// Gets or sets the Int32 NbHeuresPeriode
    /// </summary>
    public Nullable<Int32> NbHeuresPeriode
    {
        get { return LigneMSARemunerationSalaires1Instance?.NbHeuresPeriode; }
        set { LigneMSARemunerationSalaires1Instance.NbHeuresPeriode = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul1
    /// </summary>
    public String TypeElementCalcul1
    {
        // The five TypeElementCalculN, ValeurElementCalculN and LibelleElementCalculN triples
        // share an index. Element 1 is read from the 1 fields of each kind, and so on up to 5.
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul1 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul1 = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul1
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul1
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul1; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul1 = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul2
    /// </summary>
    public String TypeElementCalcul2
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul2 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul2 = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul2
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul2
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul2; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul2 = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul3
    /// </summary>
    public String TypeElementCalcul3
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul3 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul3 = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul3
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul3
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul3; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul3 = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul4
    /// </summary>
    public String TypeElementCalcul4
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul4 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul4 = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul4
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul4
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul4; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul4 = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul5
    /// </summary>
    public String TypeElementCalcul5
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul5 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul5 = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul5
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul5
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul5; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul5 = value; }
    }

    /// <summary>
    /// Gets or sets the String TopFillonBonifie
    /// </summary>
    public String TopFillonBonifie
    {
        get { return LigneMSARemunerationSalaires1Instance?.TopFillonBonifie ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TopFillonBonifie = value; }
    }

    /// <summary>
    /// Gets or sets the String TopSuspensionExoneration
    /// </summary>
    public String TopSuspensionExoneration
    {
        get { return LigneMSARemunerationSalaires1Instance?.TopSuspensionExoneration ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TopSuspensionExoneration = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal MontantSMIC
    /// </summary>
    public Nullable<Decimal> MontantSMIC
    {
        get { return LigneMSARemunerationSalaires1Instance?.MontantSMIC; }
        set { LigneMSARemunerationSalaires1Instance.MontantSMIC = value; }
    }

    /// <summary>
    /// Gets or sets the String UniteGestionMSA
    /// </summary>
    public String UniteGestionMSA
    {
        get { return LigneMSARemunerationSalaires1Instance?.UniteGestionMSA ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.UniteGestionMSA = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul1
    /// </summary>
    public String LibelleElementCalcul1
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul1 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul1 = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul2
    /// </summary>
    public String LibelleElementCalcul2
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul2 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul2 = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul3
    /// </summary>
    public String LibelleElementCalcul3
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul3 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul3 = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul4
    /// </summary>
    public String LibelleElementCalcul4
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul4 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul4 = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul5
    /// </summary>
    public String LibelleElementCalcul5
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul5 ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul5 = value; }
    }

    /// <summary>
    /// Gets or sets the UbiDate DateDebutPeriodeInitiale Wrapped as a Nullable DateTime
    /// </summary>
    public Nullable<DateTime> DateDebutPeriodeInitiale
    {
        // The "Initial" or "Initiale" properties mirror the current ones and hold the line's
        // original values alongside them. Both must be set independently; nothing here copies one
        // into the other.
        get
        {
            if (LigneMSARemunerationSalaires1Instance == null)
                return null;
            else
                return LigneMSARemunerationSalaires1Instance.DateDebutPeriodeInitiale.ToNullableDateTime();
        }
        set { LigneMSARemunerationSalaires1Instance.DateDebutPeriodeInitiale = value.FromNullableDateTime(); }
    }

    /// <summary>
    /// Gets or sets the UbiDate DateFinPeriodeInitiale Wrapped as a Nullable DateTime
    /// </summary>
    public Nullable<DateTime> DateFinPeriodeInitiale
    {
        get
        {
            if (LigneMSARemunerationSalaires1Instance == null)
                return null;
            else
                return LigneMSARemunerationSalaires1Instance.DateFinPeriodeInitiale.ToNullableDateTime();
        }
        set { LigneMSARemunerationSalaires1Instance.DateFinPeriodeInitiale = value.FromNullableDateTime(); }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul1Initial
    /// </summary>
    public String LibelleElementCalcul1Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul1Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul1Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul2Initial
    /// </summary>
    public String LibelleElementCalcul2Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul2Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul2Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul3Initial
    /// </summary>
    public String LibelleElementCalcul3Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul3Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul3Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul4Initial
    /// </summary>
    public String LibelleElementCalcul4Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul4Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul4Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String LibelleElementCalcul5Initial
    /// </summary>
    public String LibelleElementCalcul5Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.LibelleElementCalcul5Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.LibelleElementCalcul5Initial = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal MontantSMICInitial
    /// </summary>
    public Nullable<Decimal> MontantSMICInitial
    {
        get { return LigneMSARemunerationSalaires1Instance?.MontantSMICInitial; }
        set { LigneMSARemunerationSalaires1Instance.MontantSMICInitial = value; }
    }

    /// <summary>
    /// Gets or sets the Int32 NbHeuresPeriodeInitial
    /// </summary>
    public Nullable<Int32> NbHeuresPeriodeInitial
    {
        get { return LigneMSARemunerationSalaires1Instance?.NbHeuresPeriodeInitial; }
        set { LigneMSARemunerationSalaires1Instance.NbHeuresPeriodeInitial = value; }
    }

    /// <summary>
    /// Gets or sets the Int32 NbJoursTravaillesPeriodeInitial
    /// </summary>
    public Nullable<Int32> NbJoursTravaillesPeriodeInitial
    {
        get { return LigneMSARemunerationSalaires1Instance?.NbJoursTravaillesPeriodeInitial; }
        set { LigneMSARemunerationSalaires1Instance.NbJoursTravaillesPeriodeInitial = value; }
    }

    /// <summary>
    /// Gets or sets the String TopFillonBonifieInitial
    /// </summary>
    public String TopFillonBonifieInitial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TopFillonBonifieInitial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TopFillonBonifieInitial = value; }
    }

    /// <summary>
    /// Gets or sets the String TopNeutralisationPlafondInitial
    /// </summary>
    public String TopNeutralisationPlafondInitial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TopNeutralisationPlafondInitial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TopNeutralisationPlafondInitial = value; }
    }

    /// <summary>
    /// Gets or sets the String TopSuspensionExonerationInitial
    /// </summary>
    public String TopSuspensionExonerationInitial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TopSuspensionExonerationInitial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TopSuspensionExonerationInitial = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul1Initial
    /// </summary>
    public String TypeElementCalcul1Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul1Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul1Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul2Initial
    /// </summary>
    public String TypeElementCalcul2Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul2Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul2Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul3Initial
    /// </summary>
    public String TypeElementCalcul3Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul3Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul3Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul4Initial
    /// </summary>
    public String TypeElementCalcul4Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul4Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul4Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String TypeElementCalcul5Initial
    /// </summary>
    public String TypeElementCalcul5Initial
    {
        get { return LigneMSARemunerationSalaires1Instance?.TypeElementCalcul5Initial ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.TypeElementCalcul5Initial = value; }
    }

    /// <summary>
    /// Gets or sets the String UniteGestionMSAInitiale
    /// </summary>
    public String UniteGestionMSAInitiale
    {
        get { return LigneMSARemunerationSalaires1Instance?.UniteGestionMSAInitiale ?? ""; }
        set { LigneMSARemunerationSalaires1Instance.UniteGestionMSAInitiale = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul1Initiale
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul1Initiale
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul1Initiale; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul1Initiale = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul2Initiale
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul2Initiale
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul2Initiale; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul2Initiale = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul3Initiale
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul3Initiale
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul3Initiale; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul3Initiale = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul4Initiale
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul4Initiale
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul4Initiale; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul4Initiale = value; }
    }

    /// <summary>
    /// Gets or sets the Decimal ValeurElementCalcul5Initiale
    /// </summary>
    public Nullable<Decimal> ValeurElementCalcul5Initiale
    {
        get { return LigneMSARemunerationSalaires1Instance?.ValeurElementCalcul5Initiale; }
        set { LigneMSARemunerationSalaires1Instance.ValeurElementCalcul5Initiale = value; }
    }

    /// <summary>
    /// Gets or sets the Nullable<Decimal> PourcExoTO
    /// </summary>
    public Nullable<Decimal> PourcExoTO
    {
        // PourcExoTO and PourExoTOInitial are spelled differently. Binding names in report
        // definitions must match each spelling exactly.
        get { return LigneMSARemunerationSalaires1Instance?.PourcExoTO; }
        set { LigneMSARemunerationSalaires1Instance.PourcExoTO = value; }
    }

    /// <summary>
    /// Gets or sets the Nullable<Decimal> PourExoTOInitial
    /// </summary>
    public Nullable<Decimal> PourExoTOInitial
    {
        get { return LigneMSARemunerationSalaires1Instance?.PourExoTOInitial; }
        set { LigneMSARemunerationSalaires1Instance.PourExoTOInitial = value; }
    }

    /// <summary>
    /// Gets or sets the Int32 NumeroOrdre
    /// </summary>
    public Int32 NumeroOrdre
    {
        // Unlike the other numbers, NumeroOrdre is non-nullable and reads as 0 when unbound, so 0
        // cannot be told apart from "no line".
        get { return LigneMSARemunerationSalaires1Instance?.NumeroOrdre ?? 0; }
        set { LigneMSARemunerationSalaires1Instance.NumeroOrdre = value; }
    }

    #endregion

    /// <summary>
    /// Loads the business object for a key set. This duplicates the manager's SelectObject, so the
    /// two must be kept in step.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // A missing "InstanceId" key yields null rather than an exception. Callers must treat null
        // as "not found".
        if (!keys.Contains("InstanceId"))
            return null;

        // This unboxes the key value. It throws InvalidCastException for a non-Guid value, such as
        // a string form of the identifier, and NullReferenceException for a null value.
        var ID = (Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationMSAManager.GetLigneMSARemunerationSalaires1ByPK(ID);
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
        return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
    }

    /// <summary>
    /// Creates a fresh business object through the declaration manager. The binding object itself
    /// is not attached to it here.
    /// </summary>
    public override UbiTransactable CreateObject()
    {
        return PaieMainManager.DeclarationMSAManager.CreateLigneMSARemunerationSalaires1();
    }
}
/// <summary>
/// LigneMSARemunerationSalaires1's DataBindingManager
/// </summary>
public class LigneMSARemunerationSalaires1BindingManager : LigneMSASalarieBindingManager
{
    #region Constructor
    public LigneMSARemunerationSalaires1BindingManager() : base()
    {
    }
    #endregion

    #region DataBinding properties

    /// <summary>
    /// The only place this manager builds binding objects. SelectObjects and Select rely on it
    /// producing this exact type.
    /// </summary>
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        UbiDataBindingObject dataBindingObject = new LigneMSARemunerationSalaires1BindingObject();
        
        // The business object must be attached before the binding object is returned. Until then
        // every getter sees no instance and yields empty defaults.
        dataBindingObject.SetBusinessObject(transactable);

        return dataBindingObject;
    }

    /// <summary>
    /// Must match the type built in NewBindingObject and named in the class attributes, or binding
    /// lookups resolve to the wrong type.
    /// </summary>
    public override Type DataBindingObjectType
    {
        get { return typeof(LigneMSARemunerationSalaires1BindingObject); }
    }

    #endregion

    /// <summary>
    /// Overrides the base lookup by the "InstanceId" key. Returns null when the key is absent.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // Same rule as the binding object's SelectObject: no "InstanceId" key gives null, and a
        // non-Guid or null value throws on unboxing.
        if (!keys.Contains("InstanceId"))
            return null;

        var ID = (Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationMSAManager.GetLigneMSARemunerationSalaires1ByPK(ID);
    }

	/// <summary>
	/// Marks this as the default select method for data source designers. "new" hides the untyped
	/// base method so designers see the typed list.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new List<LigneMSARemunerationSalaires1BindingObject> SelectObjects()
	{
		// Each item is cast to this binding type. The cast holds because NewBindingObject always
		// builds a LigneMSARemunerationSalaires1BindingObject. If that factory changes, this
		// throws InvalidCastException.
		return base.SelectObjects().ConvertAll(item => (LigneMSARemunerationSalaires1BindingObject)item);
	}

	/// <summary>
	/// Typed counterpart of the base Select. The cast fails unless the base returns an object built
	/// by NewBindingObject; a null result passes through the cast unchanged.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new LigneMSARemunerationSalaires1BindingObject Select(IDictionary keys)
	{
		return (LigneMSARemunerationSalaires1BindingObject)base.Select(keys);
	}

}
}
