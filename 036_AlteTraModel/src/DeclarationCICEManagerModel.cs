using System;using System.Collections.Generic;using System.Data;using System.Diagnostics;using System.Linq;using System.Resources;using System.Text.RegularExpressions;using AlteTra.Model.Main;using Valdera.Kernel.Collections;using Valdera.Kernel.Core;using Valdera.Kernel.DateTime;using Valdera.Kernel.Expressions;using Valdera.Kernel.Meta;using Valdera.Security;using Valdera.Script;namespace AlteTra.Model.DeclarationCICE{/// <summary>
/// Represents the 'DeclarationCICEManagerModel' manager for the 'DeclareCICE' module.
/// </summary>
[Serializable()]public abstract class DeclarationCICEManagerModel : PaieTransactableModel{    /// <summary>
    /// CDATA[Represents the meta 'cICEs' relation. 
    /// Inverse relation to ICICE.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColCICEProperty;    /// <summary>
    /// CDATA[Represents the meta 'cICESalaries' relation. 
    /// Inverse relation to ICICESalarie.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColCICESalarieProperty;    /// <summary>
    /// CDATA[Represents the meta 'cICESalarieBulletins' relation. 
    /// Inverse relation to ICICESalarieBulletin.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColCICESalarieBulletinProperty;    /// <summary>
    /// CDATA[Represents the meta 'calculCICEs' relation. 
    /// Inverse relation to ICalculCICE.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColCalculCICEProperty;    /// <summary>
    /// CDATA[Represents the meta 'cICEEtablissements' relation. 
    /// Inverse relation to ICICEEtablissement.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColCICEEtablissementProperty;    /// <summary>
    /// CDATA[Represents the meta 'cICESalariePeriodes' relation. 
    /// Inverse relation to ICICESalariePeriode.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColCICESalariePeriodeProperty;    /// <summary>
    /// CDATA[Represents the meta 'salariePosteCICEs' relation. 
    /// Inverse relation to ISalariePosteCICE.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColSalariePosteCICEProperty;    /// <summary>
    /// CDATA[Represents the meta 'salariePosteCICEHistoriques' relation. 
    /// Inverse relation to ISalariePosteCICEHistorique.MgrDeclCICE]]
    /// </summary>
    public readonly UbiProperty ColSalariePosteCICEHistoriqueProperty;    /// <summary>
    /// Used by ICICEMoodel initialization code to initialize sub-factories
    /// </summary>
    protected abstract void InitSubFactories();    /// <summary>
    /// Constructor.
    /// CDATA[Represents 'DeclarationCICEManager' the manager for the 'DeclareCICE' namespace and its related entities.]]
    /// </summary>
    /// <param name="world"></param>
    /// <param name="type"></param>
    /// <param name="name"></param>
    /// <param name="externalName"></param>
    protected DeclarationCICEManagerModel(UbiBaseWorld world, Type type, String name, String externalName) : base(world, type, name, externalName)    {
        // Marks this model as the manager of the module, so the collection properties declared
        // below act as the root relations for each entity rather than as ordinary fields.
        SetIsManager();        
        // IManagerModel.cICE/ICICE.MgrDeclCICE
        ColCICEProperty = new UbiProperty(this, "cICEs", UbiCollection.DefaultDomain, "ICICE.IdxSecondaryKey(*,*)")
;                                                // IManagerModel.cICESalarie/ICICESalarie.MgrDeclCICE
        // Each collection is bound to the secondary key of its entity, and the number of stars
        // must match that key's column count: two here, six for bulletins, one for calculations
        // and employee posts, three for periods and post history.
        ColCICESalarieProperty = new UbiProperty(this, "cICESalaries", UbiCollection.DefaultDomain, "ICICESalarie.IdxSecondaryKey(*,*)")
;                                                // IManagerModel.cICESalarieBulletin/ICICESalarieBulletin.MgrDeclCICE
        ColCICESalarieBulletinProperty = new UbiProperty(this, "cICESalarieBulletins", UbiCollection.DefaultDomain, "ICICESalarieBulletin.IdxSecondaryKey(*,*,*,*,*,*)")
;                                                // IManagerModel.calculCICE/ICalculCICE.MgrDeclCICE
        // The calculation entity declares a one-column secondary key, so its collection filter
        // takes a single wildcard.
        ColCalculCICEProperty = new UbiProperty(this, "calculCICEs", UbiCollection.DefaultDomain, "ICalculCICE.IdxSecondaryKey(*)")
;                                                // IManagerModel.cICEEtablissement/ICICEEtablissement.MgrDeclCICE
        ColCICEEtablissementProperty = new UbiProperty(this, "cICEEtablissements", UbiCollection.DefaultDomain, "ICICEEtablissement.IdxSecondaryKey(*,*)")
;                                                // IManagerModel.cICESalariePeriode/ICICESalariePeriode.MgrDeclCICE
        ColCICESalariePeriodeProperty = new UbiProperty(this, "cICESalariePeriodes", UbiCollection.DefaultDomain, "ICICESalariePeriode.IdxSecondaryKey(*,*,*)")
;                                                // IManagerModel.salariePosteCICE/ISalariePosteCICE.MgrDeclCICE
        ColSalariePosteCICEProperty = new UbiProperty(this, "salariePosteCICEs", UbiCollection.DefaultDomain, "ISalariePosteCICE.IdxSecondaryKey(*)")
;                                                // IManagerModel.salariePosteCICEHistorique/ISalariePosteCICEHistorique.MgrDeclCICE
        ColSalariePosteCICEHistoriqueProperty = new UbiProperty(this, "salariePosteCICEHistoriques", UbiCollection.DefaultDomain, "ISalariePosteCICEHistorique.IdxSecondaryKey(*,*,*)")
;        
        // Runs last because sub-factories may read the collection properties assigned above;
        // calling it earlier would expose them while still null.
        InitSubFactories();
    }    /// <summary>
    /// Gets the ICICEModel instance.
    /// </summary>
    public CICEModel CICEModel {get; protected set;}    /// <summary>
    /// Gets the ICICESalarieModel instance.
    /// </summary>
    public CICESalarieModel CICESalarieModel {get; protected set;}    /// <summary>
    /// Gets the ICICESalarieBulletinModel instance.
    /// </summary>
    public CICESalarieBulletinModel CICESalarieBulletinModel {get; protected set;}    /// <summary>
    /// Gets the ICalculCICEModel instance.
    /// </summary>
    public CalculCICEModel CalculCICEModel {get; protected set;}    /// <summary>
    /// Gets the ICICEEtablissementModel instance.
    /// </summary>
    public CICEEtablissementModel CICEEtablissementModel {get; protected set;}    /// <summary>
    /// Gets the ICICESalariePeriodeModel instance.
    /// </summary>
    public CICESalariePeriodeModel CICESalariePeriodeModel {get; protected set;}    /// <summary>
    /// Gets the ISalariePosteCICEModel instance.
    /// </summary>
    public SalariePosteCICEModel SalariePosteCICEModel {get; protected set;}    /// <summary>
    /// Gets the ISalariePosteCICEHistoriqueModel instance.
    /// </summary>
    public SalariePosteCICEHistoriqueModel SalariePosteCICEHistoriqueModel {get; protected set;}}}
