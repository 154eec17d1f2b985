using System;using System.Collections.Generic;using System.Data;using System.Diagnostics;using System.Linq;using System.Resources;using System.Text.RegularExpressions;using AlteTra.Model.Main;using Valdera.Kernel.Collections;using Valdera.Kernel.Core;using Valdera.Kernel.DateTime;using Valdera.Kernel.Expressions;using Valdera.Kernel.Meta;using Valdera.Security;using Valdera.Script;namespace AlteTra.Model.DeclarationCICE{/// <inheritdoc/>
/// <summary>
/// One presence period of a declared employee; several periods may exist for one employee,
/// distinguished by their start and end dates.
/// </summary>
[Serializable()]public abstract class CICESalariePeriodeModel : PaieTransactableModel{    public readonly UbiProperty IdCICESalarieProperty;    public readonly UbiProperty DateDebutProperty;    public readonly UbiProperty DateFinProperty;    /// <summary>
    /// CDATA[Pourcentage de presence du salarie sur la période par le calcul]]
    /// </summary>
    public readonly UbiProperty PourcentagePresenceProperty;    /// <summary>
    /// CDATA[Identifiant de la p&eacute;riode dans le cas d'un m&ecirc;me contrat avec un changement d'&eacute;tablissement]]
    /// </summary>
    public readonly UbiProperty IdentifiantMemePeriodeProperty;    /// <summary>
    /// CDATA[Periode exclu]]
    /// </summary>
    public readonly UbiProperty ExcluProperty;    /// <summary>
    /// CDATA[Interface vers le salari&eacute; concern&eacute;]]
    /// </summary>
    public readonly UbiProperty CICESalarieProperty;    /// <summary>
    /// Constructor.
    /// <summary>
    /// <param name="world"></param>
    /// <param name="type"></param>
    /// <param name="name"></param>
    protected CICESalariePeriodeModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "CICESalariePeriode")    {          
        // ICICESalariePeriodeModel.IdCICESalarie
        IdCICESalarieProperty = new UbiProperty(this, "IdCICESalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Indexed)
;            // ICICESalariePeriodeModel.DateDebut
        // Start and end dates are non-nullable because together with IdCICESalarie they form the
        // unique secondary key.
        DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain)
;            // ICICESalariePeriodeModel.DateFin
        DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain)
;            // ICICESalariePeriodeModel.PourcentagePresence
        // Presence percentage is nullable, so a period not yet computed keeps no value instead of
        // zero.
        PourcentagePresenceProperty = new UbiProperty(this, "PourcentagePresence", UbiInteger.Int32Domain.MakeNullable())
;            // ICICESalariePeriodeModel.IdentifiantMemePeriode
        // Nullable identifier shared by periods of one contract split by an establishment change;
        // null when the period stands alone.
        IdentifiantMemePeriodeProperty = new UbiProperty(this, "IdentifiantMemePeriode", UbiInteger.Int32Domain.MakeNullable())
;            // ICICESalariePeriodeModel.Exclu
        // Indexed so that excluded periods can be filtered out cheaply.
        ExcluProperty = new UbiProperty(this, "Exclu", UbiBoolean.DefaultDomain, UbiProperty.Flags.Indexed)
;                // ICICESalariePeriodeModel.CICESalarie
        // Loads the owning employee through the primary key of ICICESalarie using IdCICESalarie.
        CICESalarieProperty = new UbiProperty(this, "CICESalarie", UbiBaseObject.DefaultDomain, "ICICESalarie.IdxPrimaryKey(IdCICESalarie)", UbiProperty.Flags.Indexed)
;                // Secondary key on IdCICESalarie, DateDebut and DateFin
        // Unique key over employee and both dates; this three-column key is what the manager's
        // three-wildcard filter for cICESalariePeriodes matches. Two periods with the same
        // employee and identical dates collide, while overlapping periods with different bounds
        // remain allowed.
        MakeSecondaryKey(new UbiProperty[]
            {
                IdCICESalarieProperty, DateDebutProperty, DateFinProperty
            }, true);
        // Marks IdCICESalarie as a reference to another transactable object's InstanceId.
        IdCICESalarieProperty.PropertyReferences = new[]
            {
                new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
            };
        TableName = "CICESalariePeriode";
        CanHaveFactoryPatcher = false;
        ConstructorUserCode();
    }     /// <summary>
    /// Creates a new collection of CICESalariePeriode.
    /// </summary>
    /// <returns>The new collection in an UbiList collection.</returns>
    public new UbiList<ICICESalariePeriode> NewCollection()    {
    // Safe cast because the override below always creates an UbiList of ICICESalariePeriode.
    return (UbiList<ICICESalariePeriode>)base.NewCollection();
    }    /// <summary>
    /// Creates a new empty collection of CICESalariePeriodeModel type.
    /// </summary>
    /// <param name="contents">The initial content of the collection. Can be
    /// null for an empty collection.</param>
    /// <param name="sortExpressions">An optional array of sort expressions.
    /// Can be null (default value).</param>
    /// <param name="sortBits">The sort order must be specified as a bit
    /// field indicating whether the sortExpressions array is in ascending or
    /// descending order. Bits are allocated starting from the least 
    /// significant bit: 1 means ascending, and 0 descending.</param>
    /// <param name="restrictingValues">An optional array of restricting
    /// values. Must be the same length as sortExpressions. Can be null 
    /// (default value).</param>
    /// <param name="readOnly">Defines if the collection is read only.</param>
    /// <returns>The new collection in an UbiList collection.</returns>
    public override UbiCollection NewCollection(
        object[] contents,
        UbiExpression[] sortExpressions,
        int sortBits,
        object[] restrictingValues,
        bool readOnly
        )
    {
        // Typed list creation; the element type must match the cast in the parameterless overload.
        return new UbiList<ICICESalariePeriode>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);    }    protected override string GetDefaultRegistrationKey()    {            return "AlteTra.Model.DeclarationCICE.ICICESalariePeriode";    }    /// <summary>
    ///Gets the resource manager for this class
    ///</summary>
    public override ResourceManager GetResourceManager()    {
    // Labels for this entity come from the module's shared resource manager.
    return DeclarationCICEBaseStrings.ResourceManager;
    }    private void ConstructorUserCode()    {
    }}}
