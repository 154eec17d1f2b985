/*
 * Presents one IBaseSociete to data-bound screens. Most properties read through to
 * BaseSocieteInstance and fall back to an empty string, zero, false, Guid.Empty, null or a fixed
 * enum value when there is none; the writable ones pass values straight back to it. Other
 * properties derive display values: alert icons, tooltips, colors, and the database name or path
 * chosen by TypeSGBD. The LocalizedLabel properties turn enum values into labels. Entity,
 * InfosSociete and ClientPaie expose linked records as link properties with factories for blank
 * ones, while SelectObject, IsPrimaryKeyInValues and CreateObject go through the administration
 * manager by InstanceId.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Sage.Components.Tenant.Model.Application;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Report.Data;
using DeclarationsSociales.Sources;
using DeclarationsSocialesProtocolGenerated;

[Serializable]
[UbiDataBindingManagerType(typeof(BaseSocieteBindingManager))]
[UbiDataBindingFactoryName("IBaseSociete")]
public sealed class BaseSocieteBindingObject : PaieOrchestraDataBindingObject
{
    #region Public constructors

    public BaseSocieteBindingObject()
    {
    }

    #endregion

    #region Propriétés classe métier

    public long IdProduit
    {
        get
        {
            // Unlike most getters here, this one reads BaseSocieteInstance without a null check,
            // so it needs a business record. It returns 0 when GetProduitIsis finds no product and
            // that product's IDProduit otherwise.
            IIsisProduit produit = BaseSocieteInstance.GetProduitIsis();

            if (produit != null)
            {
                return produit.IDProduit;
            }

            return 0;
        }
    }

    public string ImageDossierValide
    {
        get
        {
            // This returns the alert icon string when the dossier is not validated and null
            // otherwise, so a bound image column shows the icon only for those rows. Like
            // IdProduit, it needs a business record.
            if (!BaseSocieteInstance.Valide)
            {
                return "SpriteIcones Icones16x16 BoutonsAlerte";
            }

            return null;
        }
    }

    public string ToolTipImageDossierValide
    {
        get
        {
            // This pairs with ImageDossierValide: the tooltip text is set exactly when the icon
            // is, and is null otherwise.
            if (!BaseSocieteInstance.Valide)
            {
                return "Dossier non validé";
            }

            return null;
        }
    }

    public string ImageTousSalariesValides
    {
        get
        {
            // This uses the same icon string as ImageDossierValide, here driven by
            // TousSalariesValides; it also reads the instance without a null check.
            if (!BaseSocieteInstance.TousSalariesValides)
            {
                return "SpriteIcones Icones16x16 BoutonsAlerte";
            }

            return null;
        }
    }

    public string ToolTipImageTousSalariesValides
    {
        get
        {
            // The tooltip is set whenever ImageTousSalariesValides returns its icon, and is null
            // otherwise.
            if (!BaseSocieteInstance.TousSalariesValides)
            {
                return "Présence de salarié(s) non validé(s)";
            }

            return null;
        }
    }

    public Color VersionColor
    {
        get
        {
            // Red marks a base whose Version differs from the version of the reference base
            // configured in ParametrageOrchestra; with no configuration or no reference base the
            // color stays black. For example, reference 5.2 against this base's 5.1 gives red, and
            // equal strings give black.
            IParametrageOrchestra parametrageOrchestra = PaieOrchestraMainManager.AdministrationManager.ParametrageOrchestra;

            if (parametrageOrchestra != null)
            {
                IBaseSociete baseReference = parametrageOrchestra.BaseSocieteReference;

                // The comparison is plain string inequality, so it is exact and case-sensitive; a
                // base without a business record has an empty Version and turns red whenever the
                // reference version is not empty.
                if (baseReference != null && baseReference.Version != Version)
                {
                    return Color.Red;
                }
            }

            return Color.Black;
        }
    }

    public Color AccesClientDesactiveColor
    {
        get
        {
            // AccesClientDesactive is false without a business record, so such an object stays
            // black.
            if (AccesClientDesactive)
            {
                return Color.OrangeRed;
            }

            return Color.Black;
        }
    }

    public string BaseDossier
    {
        get
        {
            // Every TypeSGBD other than SQLCompact is identified by NomBase, while SQLCompact is
            // identified by FichierPourSQLCE. Without a business record TypeSGBD reports
            // SQLServer, so this returns the empty NomBase.
            if (TypeSGBD != TypeSGBD.SQLCompact)
            {
                return NomBase;
            }
            else
            {
                return FichierPourSQLCE;
            }
        }
    }
    /// <summary>
    /// Where the files tracking window finds the database: its server, or for SQL Compact its file's folder.
    /// </summary>
    public string CheminDossier
    {
        get
        {
            // This uses the same split as BaseDossier, so together the pair gives either server
            // and base name, or folder and file for SQLCompact.
            if (TypeSGBD != TypeSGBD.SQLCompact)
            {
                return NomServeur;
            }
            else
            {
                return CheminPourSQLCE;
            }
        }
    }
    /// <summary>
    /// BaseSociete classe métier simplifiée.
    /// </summary>
    public IBaseSociete BaseSocieteInstance
    {
        get
        {
            // This is null when there is no transactable or it is not an IBaseSociete. Most
            // getters check for that, but every setter and the icon, tooltip and IdProduit getters
            // dereference it directly.
            return Transactable as IBaseSociete;
        }
    }

    //**************************************
    public string Code
    {
        get
        {
            // The string getters map a missing business record to an empty string, while the
            // setter requires one to exist.
            return BaseSocieteInstance?.Code ?? "";
        }
        set
        {
            BaseSocieteInstance.Code = value;
        }
    }

    //**************************************
    public TypeSGBD TypeSGBDWithoutMulticache
    {
        get
        {
            // Without a business record this reports SQLServer, the same fallback as TypeSGBD.
            return BaseSocieteInstance == null ? TypeSGBD.SQLServer : BaseSocieteInstance.TypeSGBDWithoutMulticache;
        }
        set
        {
            BaseSocieteInstance.TypeSGBDWithoutMulticache = value;
        }
    }

    //**************************************
    public string TypeSGBDWithoutMulticacheLocalizedLabel
    {
        get
        {
            // The LocalizedLabel properties pass the current enum value, fallback included, to
            // UbiCSharpEnum.Domain.GetEnumLabel, so an object without a business record still gets
            // the label of the fallback, here SQLServer.
            return UbiCSharpEnum.Domain.GetEnumLabel(TypeSGBDWithoutMulticache);
        }
    }

    //**************************************
    public string NomServeurWithoutMulticache
    {
        get
        {
            return BaseSocieteInstance?.NomServeurWithoutMulticache ?? "";
        }
        set
        {
            BaseSocieteInstance.NomServeurWithoutMulticache = value;
        }
    }

    //**************************************
    public string NomBaseWithoutMulticache
    {
        get
        {
            return BaseSocieteInstance?.NomBaseWithoutMulticache ?? "";
        }
        set
        {
            BaseSocieteInstance.NomBaseWithoutMulticache = value;
        }
    }

    //**************************************
    public string CodeClientPaie
    {
        get
        {
            // This is a read-only pass-through: with no setter, a bound editor cannot write
            // CodeClientPaie back through this object.
            return BaseSocieteInstance?.CodeClientPaie ?? "";
        }
    }

    //**************************************
    public string PeriodeEnCours
    {
        get
        {
            return BaseSocieteInstance?.PeriodeEnCours ?? "";
        }
    }

    //**************************************
    public int NbSalaries
    {
        get
        {
            // Numeric getters like this one report 0 without a business record.
            return BaseSocieteInstance == null ? 0 : BaseSocieteInstance.NbSalaries;
        }
    }

    //**************************************
    public string RaisonSociale
    {
        get
        {
            return BaseSocieteInstance?.RaisonSociale ?? "";
        }
        set
        {
            BaseSocieteInstance.RaisonSociale = value;
        }
    }

    //**************************************
    public IPaieMainManager PaieMainManager
    {
        get
        {
            // This returns the base's own PaieMainManager, or null when there is no business
            // record, so callers must check before using it.
            return BaseSocieteInstance == null ? null : BaseSocieteInstance.PaieMainManager;
        }
    }

    //**************************************
    public string Contact
    {
        get
        {
            return BaseSocieteInstance?.Contact ?? "";
        }
    }

    //**************************************
    public string NoTelephoneContact
    {
        get
        {
            return BaseSocieteInstance?.NoTelephoneContact ?? "";
        }
    }

    //**************************************
    public string UrlLogoExpert
    {
        get
        {
            return BaseSocieteInstance?.UrlLogoExpert ?? "";
        }
        set
        {
            BaseSocieteInstance.UrlLogoExpert = value;
        }
    }

    //**************************************
    public string TitreLogoExpert
    {
        get
        {
            return BaseSocieteInstance?.TitreLogoExpert ?? "";
        }
        set
        {
            BaseSocieteInstance.TitreLogoExpert = value;
        }
    }

    //**************************************
    public string ThemeExpert
    {
        get
        {
            return BaseSocieteInstance?.ThemeExpert ?? "";
        }
        set
        {
            BaseSocieteInstance.ThemeExpert = value;
        }
    }

    //**************************************
    public Guid IdClientPaie
    {
        get
        {
            // Guid.Empty stands for no business record here, and the setter writes the id straight
            // to the instance.
            return BaseSocieteInstance == null ? Guid.Empty : BaseSocieteInstance.IdClientPaie;
        }
        set
        {
            BaseSocieteInstance.IdClientPaie = value;
        }
    }

    //**************************************
    public string NomServeurPourConnexion
    {
        get
        {
            return BaseSocieteInstance?.NomServeurPourConnexion ?? "";
        }
    }

    //**************************************
    public bool IsOffLine
    {
        get
        {
            // This is false without a business record. The underlying IsOffLine flag is the one
            // BaseSocieteBindingManager uses to split its online and offline lists.
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.IsOffLine;
        }
        set
        {
            BaseSocieteInstance.IsOffLine = value;
        }
    }

    //**************************************
    public string Version
    {
        get
        {
            // This is empty without a business record, and it is the value VersionColor compares
            // with the reference base's version.
            return BaseSocieteInstance?.Version ?? "";
        }
    }

    //**************************************
    public string CodeClientSI
    {
        get
        {
            return BaseSocieteInstance?.CodeClientSI ?? "";
        }
    }

    //**************************************
    public bool Valide
    {
        get
        {
            // Valide also feeds ImageDossierValide and its tooltip, but those read the instance
            // directly instead of going through this null-safe property.
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.Valide;
        }
    }

    //**************************************
    public bool TousSalariesValides
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.TousSalariesValides;
        }
    }

    //**************************************
    public Nullable<DateTime> DateCreationDossier
    {
        get
        {
            // ToNullableDateTime turns the instance's date into a Nullable<DateTime>, and the
            // result is null when there is no business record.
            return BaseSocieteInstance == null ? null : BaseSocieteInstance.DateCreationDossier.ToNullableDateTime();
        }
    }

    //**************************************
    public StatutAssistanceEnum StatutAssistance
    {
        get
        {
            // default(StatutAssistanceEnum) is the enum's zero value, used when there is no
            // business record; StatutAssistanceLocalizedLabel labels that value too.
            return BaseSocieteInstance == null ? default(StatutAssistanceEnum) : BaseSocieteInstance.StatutAssistance;
        }
    }

    //**************************************
    public string StatutAssistanceLocalizedLabel
    {
        get
        {
            return UbiCSharpEnum.Domain.GetEnumLabel(StatutAssistance);
        }
    }

    //**************************************
    public string CodeConventionCollective
    {
        get
        {
            return BaseSocieteInstance?.CodeConventionCollective ?? "";
        }
    }

    //**************************************
    public bool AccesClientDesactive
    {
        get
        {
            // This drives AccesClientDesactiveColor and is false without a business record.
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.AccesClientDesactive;
        }
    }

    //**************************************
    public string FichierPourSQLCE
    {
        get
        {
            // BaseDossier returns this value when TypeSGBD is SQLCompact.
            return BaseSocieteInstance?.FichierPourSQLCE ?? "";
        }
    }

    //**************************************
    public int NbConnexions
    {
        get
        {
            return BaseSocieteInstance == null ? 0 : BaseSocieteInstance.NbConnexions;
        }
    }

    //**************************************
    public string CheminPourSQLCE
    {
        get
        {
            // CheminDossier returns this value when TypeSGBD is SQLCompact.
            return BaseSocieteInstance?.CheminPourSQLCE ?? "";
        }
    }

    //**************************************
    public bool DesactiveParClient
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.DesactiveParClient;
        }
    }

    //**************************************
    public TypeMarque Marque
    {
        get
        {
            // This falls back to the zero value of TypeMarque, whereas MarquePourListeSocietes
            // uses an explicit Aucune.
            return BaseSocieteInstance == null ? default(TypeMarque) : BaseSocieteInstance.Marque;
        }
    }

    //**************************************
    public string MarqueLocalizedLabel
    {
        get
        {
            return UbiCSharpEnum.Domain.GetEnumLabel(Marque);
        }
    }

    //**************************************
    public bool ForceAutorisation
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.ForceAutorisation;
        }
    }

    //**************************************
    public bool ForceEDI
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.ForceEDI;
        }
    }

    //**************************************
    public TypeContratEnum TypeContrat
    {
        get
        {
            // With no business record the contract type is the enum's zero value, and
            // TypeContratLocalizedLabel labels it the same way.
            return BaseSocieteInstance == null ? default(TypeContratEnum) : BaseSocieteInstance.TypeContrat;
        }
    }

    //**************************************
    public string TypeContratLocalizedLabel
    {
        get
        {
            return UbiCSharpEnum.Domain.GetEnumLabel(TypeContrat);
        }
    }

    //**************************************
    public TypeMarquePourListeSocietesEnum MarquePourListeSocietes
    {
        get
        {
            // Aucune is the explicit fallback when there is no business record.
            return BaseSocieteInstance == null ? TypeMarquePourListeSocietesEnum.Aucune : BaseSocieteInstance.MarquePourListeSocietes;
        }
    }

    //**************************************
    public string MarquePourListeSocietesLocalizedLabel
    {
        get
        {
            return UbiCSharpEnum.Domain.GetEnumLabel(MarquePourListeSocietes);
        }
    }

    //**************************************
    public string DbSchemaNameWithoutMulticache
    {
        get
        {
            return BaseSocieteInstance?.DbSchemaNameWithoutMulticache ?? "";
        }
        set
        {
            BaseSocieteInstance.DbSchemaNameWithoutMulticache = value;
        }
    }

    //**************************************
    public Guid? IdSbfEntity
    {
        get
        {
            // This returns null when there is no business record, and the setter assigns whatever
            // nullable value it receives to the instance.
            return BaseSocieteInstance == null ? null : BaseSocieteInstance.IdSbfEntity;
        }
        set
        {
            BaseSocieteInstance.IdSbfEntity = value;
        }
    }

    //**************************************
    public long? IdProduitSI
    {
        get
        {
            return BaseSocieteInstance == null ? null : BaseSocieteInstance.IdProduitSI;
        }
    }

    //**************************************
    public EtatActivationDSNEnum EtatActivationDSN
    {
        get
        {
            // NonActive is the fallback state without a business record, so
            // EtatActivationDSNLocalizedLabel shows the label for NonActive.
            return BaseSocieteInstance == null ? EtatActivationDSNEnum.NonActive : BaseSocieteInstance.EtatActivationDSN;
        }
        set
        {
            BaseSocieteInstance.EtatActivationDSN = value;
        }
    }

    //**************************************
    public string EtatActivationDSNLocalizedLabel
    {
        get
        {
            return UbiCSharpEnum.Domain.GetEnumLabel(EtatActivationDSN);
        }
    }

    //**************************************
    public TypeSGBD TypeSGBD
    {
        get
        {
            // The SQLServer fallback also steers BaseDossier and CheminDossier: with no business
            // record they take the non-SQLCompact branch.
            return BaseSocieteInstance == null ? TypeSGBD.SQLServer : BaseSocieteInstance.TypeSGBD;
        }
        set
        {
            BaseSocieteInstance.TypeSGBD = value;
        }
    }

    //**************************************
    public string TypeSGBDLocalizedLabel
    {
        get
        {
            return UbiCSharpEnum.Domain.GetEnumLabel(TypeSGBD);
        }
    }

    //**************************************
    public string DbSchemaName
    {
        get
        {
            return BaseSocieteInstance?.DbSchemaName ?? "";
        }
        set
        {
            BaseSocieteInstance.DbSchemaName = value;
        }
    }

    //**************************************
    public string NomBase
    {
        get
        {
            return BaseSocieteInstance?.NomBase ?? "";
        }
        set
        {
            BaseSocieteInstance.NomBase = value;
        }
    }

    //**************************************
    public string NomServeur
    {
        get
        {
            return BaseSocieteInstance?.NomServeur ?? "";
        }
        set
        {
            BaseSocieteInstance.NomServeur = value;
        }
    }

    //**************************************
    public int VelneFenVersion
    {
        get
        {
            // This is 0 without a business record, and the setter writes the number straight to
            // the instance.
            return BaseSocieteInstance == null ? 0 : BaseSocieteInstance.VelneFenVersion;
        }
        set
        {
            BaseSocieteInstance.VelneFenVersion = value;
        }
    }

    //**************************************
    public bool PayslipModelService
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.PayslipModelService;
        }
        set
        {
            BaseSocieteInstance.PayslipModelService = value;
        }
    }

    //**************************************
    public string IdentifiantLinkup
    {
        get
        {
            return BaseSocieteInstance?.IdentifiantLinkup ?? "";
        }
        set
        {
            BaseSocieteInstance.IdentifiantLinkup = value;
        }
    }

    //**************************************
    public bool EstSsp
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.EstSsp;
        }
    }

    //**************************************
    public bool SynchroLinkupGeActive
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.SynchroLinkupGeActive;
        }
        set
        {
            BaseSocieteInstance.SynchroLinkupGeActive = value;
        }
    }

    //**************************************
    public bool ModeleAJour
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.ModeleAJour;
        }
    }

    //**************************************
    public bool IsDeleted
    {
        get
        {
            return BaseSocieteInstance == null ? false : BaseSocieteInstance.IsDeleted;
        }
        set
        {
            BaseSocieteInstance.IsDeleted = value;
        }
    }

    //**************************************
    public Nullable<DateTime> DateIsDeleted
    {
        get
        {
            // The getter and setter convert between the instance's date type and
            // Nullable<DateTime> through ToNullableDateTime and FromNullableDateTime; without a
            // business record the getter returns null.
            return BaseSocieteInstance == null ? null : BaseSocieteInstance.DateIsDeleted.ToNullableDateTime();
        }
        set
        {
            BaseSocieteInstance.DateIsDeleted = value.FromNullableDateTime();
        }
    }

    //**************************************
    public string CloudStorage
    {
        get
        {
            return BaseSocieteInstance?.CloudStorage ?? "";
        }
        set
        {
            BaseSocieteInstance.CloudStorage = value;
        }
    }

    //**************************************
    private SbfEntityBindingObject NewEntity()
    {
        // A blank entity comes from SbfEntityBindingObject's own CreateObject, and no link back to
        // this base is set, unlike in NewInfosSociete.
        SbfEntityBindingObject item = new SbfEntityBindingObject();
        item.SetBusinessObject(item.CreateObject());
        return item;
    }
    public UbiDataBindingLinkProperty<SbfEntityBindingObject> Entity
    {
        get
        {
            // on utilise UbiDataBindingLinkProperty & la delegate NewDataBindingObject pour instanciée un objet 
            // en cas de valeur null.
            //**************************************
            UbiDataBindingLinkProperty<SbfEntityBindingObject> collection = new UbiDataBindingLinkProperty<SbfEntityBindingObject>(new UbiDataBindingLinkProperty<SbfEntityBindingObject>.NewDataBindingObject(NewEntity));

            // The link property holds at most one wrapped entity, the base's current Entity, and
            // is rebuilt on every read; it stays empty when there is no business record or no
            // entity.
            ISbfEntity item = BaseSocieteInstance == null ? null : BaseSocieteInstance.Entity;

            if (item != null)
            {
                SbfEntityBindingObject o = new SbfEntityBindingObject();
                o.SetBusinessObject(item);

                collection.Add(o);
            }

            return collection;
        }
    }
    
    //**************************************
    private InfosSocieteBindingObject NewInfosSociete()
    {
        InfosSocieteBindingObject item = new InfosSocieteBindingObject();
        item.SetBusinessObject(item.CreateObject());
        // This copies this base's InstanceId into the new record's IdBaseSociete, so a blank
        // InfosSociete made through the link property already points at this base.
        item.IdBaseSociete = InstanceId;
        return item;
    }
    public UbiDataBindingLinkProperty<InfosSocieteBindingObject> InfosSociete
    {
        get
        {
            // on utilise UbiDataBindingLinkProperty & la delegate NewDataBindingObject pour instanciée un objet 
            // en cas de valeur null.
            //**************************************
            UbiDataBindingLinkProperty<InfosSocieteBindingObject> collection = new UbiDataBindingLinkProperty<InfosSocieteBindingObject>(new UbiDataBindingLinkProperty<InfosSocieteBindingObject>.NewDataBindingObject(NewInfosSociete));

            // This uses the same single-item construction as Entity, wrapping the base's
            // InfosSociete when there is one.
            IInfosSociete item = BaseSocieteInstance == null ? null : BaseSocieteInstance.InfosSociete;

            if (item != null)
            {
                InfosSocieteBindingObject o = new InfosSocieteBindingObject();
                o.SetBusinessObject(item);

                collection.Add(o);
            }

            return collection;
        }
    }
    
    //**************************************
    private ClientPaieBindingObject NewClientPaie()
    {
        ClientPaieBindingObject item = new ClientPaieBindingObject();
        item.SetBusinessObject(item.CreateObject());
        return item;
    }
    public UbiDataBindingLinkProperty<ClientPaieBindingObject> ClientPaie
    {
        get
        {
            // on utilise UbiDataBindingLinkProperty & la delegate NewDataBindingObject pour instanciée un objet 
            // en cas de valeur null.
            //**************************************
            UbiDataBindingLinkProperty<ClientPaieBindingObject> collection = new UbiDataBindingLinkProperty<ClientPaieBindingObject>(new UbiDataBindingLinkProperty<ClientPaieBindingObject>.NewDataBindingObject(NewClientPaie));

            // This uses the same single-item construction for ClientPaie; NewClientPaie, like
            // NewEntity, sets no link from the new client to this base.
            IClientPaie item = BaseSocieteInstance == null ? null : BaseSocieteInstance.ClientPaie;

            if (item != null)
            {
                ClientPaieBindingObject o = new ClientPaieBindingObject();
                o.SetBusinessObject(item);

                collection.Add(o);
            }

            return collection;
        }
    }
    #endregion

    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // This is the same lookup as BaseSocieteBindingManager.SelectObject: null when InstanceId
        // is absent, otherwise the unboxed Guid goes to GetBaseSociete.
        if (!keys.Contains("InstanceId"))
        {
            return null;
        }

        Guid instanceId = (Guid)keys["InstanceId"];

        return PaieOrchestraMainManager.AdministrationManager.GetBaseSociete(instanceId);
    }
    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
        // Short-circuit evaluation means the Guid unboxing runs only when the key exists; a boxed
        // value of another type would throw InvalidCastException.
        return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
        // This returns a new base from the administration manager without attaching it; factories
        // such as NewEntity pair CreateObject with SetBusinessObject to do that for their own
        // types.
        return PaieOrchestraMainManager.AdministrationManager.CreateBaseSociete();
    }
}
