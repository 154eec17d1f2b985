using System;using System.Collections.Generic;using System.Data;using System.Diagnostics;using System.Linq;using System.Resources;using System.Text.RegularExpressions;using AlteTra.Model.Main;using Valdera.Kernel.Collections;using Valdera.Kernel.Core;using Valdera.Kernel.DateTime;using Valdera.Kernel.Expressions;using Valdera.Kernel.Meta;using Valdera.Security;using Valdera.Script;namespace AlteTra.Model.DeclarationCICE{/// <inheritdoc/>
/// <summary>
/// Establishment row attached to a declaration through IdCICE, with a code and a company name
/// copied at declaration time.
/// </summary>
[Serializable()]public abstract class CICEEtablissementModel : PaieTransactableModel{    /// <summary>
    /// CDATA[The is a unique Id of today's etablissement salaries details, since there cannot be any history of etablissements]]
    /// </summary>
    public readonly UbiProperty CodeProperty;    public readonly UbiProperty RaisonSocialeProperty;    /// <summary>
    /// CDATA[Interfaces the etablissement object of the etablissement]]
    /// </summary>
    public readonly UbiProperty IdEtablissementProperty;    public readonly UbiProperty IdCICEProperty;    public readonly UbiProperty CICEProperty;    /// <summary>
    /// Constructor.
    /// <summary>
    /// <param name="world"></param>
    /// <param name="type"></param>
    /// <param name="name"></param>
    protected CICEEtablissementModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "CICEEtablissement")    {          
        // ICICEEtablissementModel.Code
        CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseInsensitive, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Indexed)
;                    // ICICEEtablissementModel.RaisonSociale
        // Company name holds at most 100 characters and compares case-insensitively; the two
        // trailing flags differ from Code's domain, which uses only the defaults.
        RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseInsensitive, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true))
;                        // ICICEEtablissementModel.IdEtablissement
        // Indexed link to the establishment this row describes; it is a bare Guid with no object
        // relation declared here.
        IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Indexed)
;                    // ICICEEtablissementModel.IdCICE
        IdCICEProperty = new UbiProperty(this, "IdCICE", UbiGuid.DefaultDomain, UbiProperty.Flags.Indexed)
;                // ICICEEtablissementModel.CICE
        // Resolves the owning declaration through the primary key of ICICE using the IdCICE value,
        // so IdCICE must be set before CICE can load.
        CICEProperty = new UbiProperty(this, "CICE", UbiBaseObject.DefaultDomain, "ICICE.IdxPrimaryKey(IdCICE)", UbiProperty.Flags.Indexed)
;                // Secondary key on IdCICE and InstanceId
        // The key over IdCICE plus InstanceId is what the manager's two-wildcard filter for
        // cICEEtablissements matches; the final argument makes it unique, so an establishment row
        // cannot appear twice under one declaration.
        MakeSecondaryKey(new UbiProperty[]
            {
                IdCICEProperty, InstanceIdProperty
            }, true);
        // Declares that IdCICE holds the InstanceId of another transactable object, tying this
        // foreign key to the owner's identity column.
        IdCICEProperty.PropertyReferences = new[]
            {
                new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
            };
        // Must stay equal to the external name given in the base constructor call.
        TableName = "CICEEtablissement";
        CanHaveFactoryPatcher = false;
        ConstructorUserCode();
    }     /// <summary>
    /// Creates a new collection of CICEEtablissement.
    /// </summary>
    /// <returns>The new collection in an UbiList collection.</returns>
    public new UbiList<ICICEEtablissement> NewCollection()    {
    // Safe cast: the override below always returns an UbiList of ICICEEtablissement.
    return (UbiList<ICICEEtablissement>)base.NewCollection();
    }    /// <summary>
    /// Creates a new empty collection of CICEEtablissementModel type.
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
        // Builds the typed list that the parameterless NewCollection relies on; keep the element
        // type in step with that cast.
        return new UbiList<ICICEEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);    }    protected override string GetDefaultRegistrationKey()    {            return "AlteTra.Model.DeclarationCICE.ICICEEtablissement";    }    /// <summary>
    ///Gets the resource manager for this class
    ///</summary>
    public override ResourceManager GetResourceManager()    {
    // All models of the module resolve their strings through the same base resource manager.
    return DeclarationCICEBaseStrings.ResourceManager;
    }    private void ConstructorUserCode()    {
    }}}
