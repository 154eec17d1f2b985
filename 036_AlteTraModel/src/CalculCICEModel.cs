using System;using System.Collections.Generic;using System.Data;using System.Diagnostics;using System.Linq;using System.Resources;using System.Text.RegularExpressions;using AlteTra.Model.Main;using Valdera.Kernel.Collections;using Valdera.Kernel.Core;using Valdera.Kernel.DateTime;using Valdera.Kernel.Expressions;using Valdera.Kernel.Meta;using Valdera.Security;using Valdera.Script;namespace AlteTra.Model.DeclarationCICE{/// <inheritdoc/>
/// <summary>
/// Inherits its properties and keys from the shared calculation data model; this class only fixes
/// the table name, the registration key and the resource source.
/// </summary>
[Serializable()]public abstract class CalculCICEModel : AlteTra.Model.Declarations.CalculDonneeModel{    /// <summary>
    /// Constructor.
    /// <summary>
    /// <param name="world"></param>
    /// <param name="type"></param>
    /// <param name="name"></param>
    protected CalculCICEModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "CalculCICE")    {
        // The storage table name matches the external name passed to the base constructor; the two
        // must be kept in step when renamed.
        TableName = "CalculCICE";
        // Turns off factory patching for this entity, so its factory stays exactly as declared
        // here.
        CanHaveFactoryPatcher = false;
        ConstructorUserCode();
    }     /// <summary>
    /// Creates a new collection of CalculCICE.
    /// </summary>
    /// <returns>The new collection in an UbiList collection.</returns>
    public new UbiList<ICalculCICE> NewCollection()    {
    // The cast holds because the overriding NewCollection below always builds an UbiList of
    // ICalculCICE.
    return (UbiList<ICalculCICE>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }    /// <summary>
    /// Creates a new empty collection of CalculCICEModel type.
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
        // Every collection made for this model is typed to ICalculCICE, which is what lets the
        // parameterless NewCollection cast its result safely.
        return new UbiList<ICalculCICE>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);    }    protected override string GetDefaultRegistrationKey()    {            return "AlteTra.Model.DeclarationCICE.ICalculCICE";    }    /// <summary>
    ///Gets the resource manager for this class
    ///</summary>
    public override ResourceManager GetResourceManager()    {
    // Shares one resource set with every model of this module, so localized labels are looked up
    // in DeclarationCICEBaseStrings.
    return DeclarationCICEBaseStrings.ResourceManager;
    }    private void ConstructorUserCode()    {
    }}}
