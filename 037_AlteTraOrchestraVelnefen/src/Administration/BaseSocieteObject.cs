/*
 * Represents one company database record: its code, name, connection settings, links to a
 * ClientPaie, tenant entity and InfosSociete, and several status flags. Stored values go through
 * typed accessors keyed by BaseSocieteModel descriptors, while derived figures and operational
 * methods are handed to BaseSocieteHelperObject. The four connection settings TypeSGBD, NomBase,
 * NomServeur and DbSchemaName choose between the tenant cache location looked up by Code and the
 * values stored under the WithoutMulticache names. Product-related flags walk from ClientPaie to
 * its product and fall back to false or the enum default when a link is missing.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Exploitation;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Velnefen.Main;
using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Cache;
using Sage.Components.Tenant.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Administration {

  [Serializable]
  public sealed class BaseSocieteObject : PaieOrchestraObject, IBaseSociete {
    #region Constructeur / Destructeur

    /// <summary>
    /// Private: only Factory.NewInstance creates instances, passing itself as the model.
    /// </summary>
    private BaseSocieteObject(BaseSocieteModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Administration.IBaseSociete

    public String Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    /// <summary>
    /// Raw stored value; read TypeSGBD for the effective type, which the cache location may
    /// override.
    /// </summary>
    public TypeSGBD TypeSGBDWithoutMulticache {
      get { return (TypeSGBD)EnumPropertyValue(Model.TypeSGBDWithoutMulticacheProperty); }
      set { SetEnumPropertyValue(Model.TypeSGBDWithoutMulticacheProperty, value); }
    }

    public String NomServeurWithoutMulticache {
      get { return StringPropertyValue(Model.NomServeurWithoutMulticacheProperty); }
      set { SetStringPropertyValue(Model.NomServeurWithoutMulticacheProperty, value); }
    }

    public String NomBaseWithoutMulticache {
      get { return StringPropertyValue(Model.NomBaseWithoutMulticacheProperty); }
      set { SetStringPropertyValue(Model.NomBaseWithoutMulticacheProperty, value); }
    }

    /// <summary>
    /// This and the other Helper-backed members have no setter and take their value from
    /// BaseSocieteHelperObject on every read.
    /// </summary>
    public String CodeClientPaie {
      get { return Helper.CodeClientPaie; }
    }

    public String PeriodeEnCours {
      get { return Helper.PeriodeEnCours; }
    }

    public int NbSalaries {
      get { return Helper.NbSalaries; }
    }

    public String RaisonSociale {
      get { return StringPropertyValue(Model.RaisonSocialeProperty); }
      set { SetStringPropertyValue(Model.RaisonSocialeProperty, value); }
    }

    public AlteTra.Model.Main.IPaieMainManager PaieMainManager {
      get { return Helper.PaieMainManager; }
    }

    public String Contact {
      get { return Helper.Contact; }
    }

    public String NoTelephoneContact {
      get { return Helper.NoTelephoneContact; }
    }

    public String UrlLogoExpert {
      get { return StringPropertyValue(Model.UrlLogoExpertProperty); }
      set { SetStringPropertyValue(Model.UrlLogoExpertProperty, value); }
    }

    public String TitreLogoExpert {
      get { return StringPropertyValue(Model.TitreLogoExpertProperty); }
      set { SetStringPropertyValue(Model.TitreLogoExpertProperty, value); }
    }

    public String ThemeExpert {
      get { return StringPropertyValue(Model.ThemeExpertProperty); }
      set { SetStringPropertyValue(Model.ThemeExpertProperty, value); }
    }

    public Guid IdClientPaie {
      get { return GuidPropertyValue(Model.IdClientPaieProperty); }
      set { SetGuidPropertyValue(Model.IdClientPaieProperty, value); }
    }

    public String NomServeurPourConnexion {
      get { return Helper.NomServeurPourConnexion; }
    }

    public Sage.Components.Tenant.Model.Application.ISbfEntity Entity {
      get { return (Sage.Components.Tenant.Model.Application.ISbfEntity)GetPropertyValue(Model.EntityProperty); }
      set { SetPropertyValue(Model.EntityProperty, value); }
    }

    public IInfosSociete InfosSociete {
      get { return (IInfosSociete)GetPropertyValue(Model.InfosSocieteProperty); }
      set { SetPropertyValue(Model.InfosSocieteProperty, value); }
    }

    public bool IsOffLine {
      get { return BooleanPropertyValue(Model.IsOffLineProperty); }
      set { SetBooleanPropertyValue(Model.IsOffLineProperty, value); }
    }

    public String Version {
      get { return Helper.Version; }
    }

    public String CodeClientSI {
      get { return Helper.CodeClientSI; }
    }

    public IClientPaie ClientPaie {
      get { return (IClientPaie)GetPropertyValue(Model.ClientPaieProperty); }
      set { SetPropertyValue(Model.ClientPaieProperty, value); }
    }

    /// <summary>
    /// Valid and TousSalariesValides are computed by the helper on read; nothing on this object
    /// stores them.
    /// </summary>
    public bool Valide {
      get { return Helper.Valide; }
    }

    public bool TousSalariesValides {
      get { return Helper.TousSalariesValides; }
    }

    public UbiDate DateCreationDossier {
      get { return Helper.DateCreationDossier; }
    }

    public StatutAssistanceEnum StatutAssistance {
      get { return Helper.StatutAssistance; }
    }

    public String CodeConventionCollective {
      get { return Helper.CodeConventionCollective; }
    }

    public bool AccesClientDesactive {
      get { return Helper.AccesClientDesactive; }
    }

    /// <summary>
    /// For SQL Server Compact the base name is the .sdf file name (without extension).
    /// </summary>
    public String FichierPourSQLCE {
      // Because TypeSGBD and NomBase both follow the multi-cache switch, this result follows it
      // too; for any other database type the result is an empty string, not null.
      get { return TypeSGBD == TypeSGBD.SqlServerCE ? NomBase : ""; }
    }

    /// <summary>
    /// Read-only count from the property store; nothing on this object changes it.
    /// </summary>
    public int NbConnexions {
      get { return IntPropertyValue(Model.NbConnexionsProperty); }
    }

    /// <summary>
    /// For SQL Server Compact the server name is the folder of the .sdf file.
    /// </summary>
    public String CheminPourSQLCE {
      // Uses the same test as FichierPourSQLCE but reads NomServeur. For example, TypeSGBD
      // SqlServerCE with NomServeur holding a folder path returns that path, and any other type
      // returns an empty string.
      get { return TypeSGBD == TypeSGBD.SqlServerCE ? NomServeur : ""; }
    }

    public bool DesactiveParClient {
      // The null-conditional chain gives false when ClientPaie is null or GetProduitIsis finds no
      // product, so a missing product reads as not disabled.
      get { return GetProduitIsis()?.DesactiveParClient ?? false; }
    }

    public TypeMarque Marque {
      // Returns default(TypeMarque), the enum's zero value, when no ClientPaie is linked.
      get { return ClientPaie?.Marque ?? default(TypeMarque); }
    }

    public bool ForceAutorisation {
      // As with DesactiveParClient, each read calls GetProduitIsis again, so reading several of
      // these flags repeats the product lookup.
      get { return GetProduitIsis()?.ForceAutorisation ?? false; }
    }

    public bool ForceEDI {
      get { return GetProduitIsis()?.ForceEDI ?? false; }
    }

    public TypeContratEnum TypeContrat {
      // Returns default(TypeContratEnum) when no client or no product is found.
      get { return GetProduitIsis()?.TypeContrat ?? default(TypeContratEnum); }
    }

    public TypeMarquePourListeSocietesEnum MarquePourListeSocietes {
      get { return (TypeMarquePourListeSocietesEnum)EnumPropertyValue(Model.MarquePourListeSocietesProperty); }
    }

    public String DbSchemaNameWithoutMulticache {
      get { return StringPropertyValue(Model.DbSchemaNameWithoutMulticacheProperty); }
      set { SetStringPropertyValue(Model.DbSchemaNameWithoutMulticacheProperty, value); }
    }

    /// <summary>
    /// Nullable id; a null value given to the setter is passed on unchanged to
    /// SetGuidPropertyValue.
    /// </summary>
    public Guid? IdSbfEntity {
      get { return NullableGuidPropertyValue(Model.IdSbfEntityProperty); }
      set { SetGuidPropertyValue(Model.IdSbfEntityProperty, value); }
    }

    public Int64? IdProduitSI {
      get { return NullableLongPropertyValue(Model.IdProduitSIProperty); }
    }

    public EtatActivationDSNEnum EtatActivationDSN {
      get { return (EtatActivationDSNEnum)EnumPropertyValue(Model.EtatActivationDSNProperty); }
      set { SetEnumPropertyValue(Model.EtatActivationDSNProperty, value); }
    }

    /// <summary>
    /// With the multi-cache on, read from the company's cache location; otherwise the stored
    /// TypeSGBDWithoutMulticache. Setting always writes TypeSGBDWithoutMulticache.
    /// </summary>
    public TypeSGBD TypeSGBD {
      // Falls back to the stored value in two cases: the multi-cache is off, or it is on but
      // GetCacheLocation returns null, because the is-pattern fails on null. For example, with the
      // multi-cache on and no cache for this Code, the result is TypeSGBDWithoutMulticache. With a
      // location, its server dialect is mapped through PaieCacheContainer.GetTypeSGDB.
      get { return SbfCacheConfigContainer.MultiCacheEnabled && GetCacheLocation() is ISbfDbCacheLocation loc ? PaieCacheContainer.GetTypeSGDB(loc.DbLocation.ServerLocation.Dialect) : TypeSGBDWithoutMulticache; }
      // Writes only the stored field, so while a cache location exists, a value set here is not
      // what the getter returns.
      set { TypeSGBDWithoutMulticache = value; }
    }

    /// <summary>
    /// With the multi-cache on, read from the company's cache location; otherwise the stored
    /// DbSchemaNameWithoutMulticache. Setting always writes DbSchemaNameWithoutMulticache.
    /// </summary>
    public String DbSchemaName {
      // Uses the same fallback rule as TypeSGBD, taking SchemaName from the cache location.
      get { return SbfCacheConfigContainer.MultiCacheEnabled && GetCacheLocation() is ISbfDbCacheLocation loc ? loc.SchemaName : DbSchemaNameWithoutMulticache; }
      set { DbSchemaNameWithoutMulticache = value; }
    }

    /// <summary>
    /// With the multi-cache on, read from the company's cache location; otherwise the stored
    /// NomBaseWithoutMulticache. Setting always writes NomBaseWithoutMulticache.
    /// </summary>
    public String NomBase {
      // Each read performs a fresh cache lookup, so reading several connection values in a row
      // triggers one lookup per value.
      get { return SbfCacheConfigContainer.MultiCacheEnabled && GetCacheLocation() is ISbfDbCacheLocation loc ? loc.DbName : NomBaseWithoutMulticache; }
      set { NomBaseWithoutMulticache = value; }
    }

    /// <summary>
    /// With the multi-cache on, read from the company's cache location; otherwise the stored
    /// NomServeurWithoutMulticache. Setting always writes NomServeurWithoutMulticache.
    /// </summary>
    public String NomServeur {
      // The server name comes from the cache location's DbLocation.ServerLocation, the same object
      // TypeSGBD reads its dialect from.
      get { return SbfCacheConfigContainer.MultiCacheEnabled && GetCacheLocation() is ISbfDbCacheLocation loc ? loc.DbLocation.ServerLocation.ServerName : NomServeurWithoutMulticache; }
      set { NomServeurWithoutMulticache = value; }
    }

    public int VelneFenVersion {
      get { return IntPropertyValue(Model.VelneFenVersionProperty); }
      set { SetIntPropertyValue(Model.VelneFenVersionProperty, value); }
    }

    public bool PayslipModelService {
      get { return BooleanPropertyValue(Model.PayslipModelServiceProperty); }
      set { SetBooleanPropertyValue(Model.PayslipModelServiceProperty, value); }
    }

    public String IdentifiantLinkup {
      get { return StringPropertyValue(Model.IdentifiantLinkupProperty); }
      set { SetStringPropertyValue(Model.IdentifiantLinkupProperty, value); }
    }

    public bool EstSsp {
      get { return BooleanPropertyValue(Model.EstSspProperty); }
    }

    public bool SynchroLinkupGeActive {
      get { return BooleanPropertyValue(Model.SynchroLinkupGeActiveProperty); }
      set { SetBooleanPropertyValue(Model.SynchroLinkupGeActiveProperty, value); }
    }

    public bool ModeleAJour {
      get { return BooleanPropertyValue(Model.ModeleAJourProperty); }
    }

    /// <summary>
    /// IsDeleted and DateIsDeleted are separate stored values; setting one does not touch the
    /// other.
    /// </summary>
    public bool IsDeleted {
      get { return BooleanPropertyValue(Model.IsDeletedProperty); }
      set { SetBooleanPropertyValue(Model.IsDeletedProperty, value); }
    }

    public UbiDate DateIsDeleted {
      get { return DatePropertyValue(Model.DateIsDeletedProperty); }
      set { SetDatePropertyValue(Model.DateIsDeletedProperty, value); }
    }

    public string CloudStorage {
      get { return StringPropertyValue(Model.CloudStorageProperty); }
      set { SetStringPropertyValue(Model.CloudStorageProperty, value); }
    }

    public int[] GetInfosFacturationForIsis(int annee, int mois, ref UbiDate dateReference) {
      // dateReference is passed by ref, so the helper may replace the caller's date; the int array
      // comes straight from the helper.
      return Helper.GetInfosFacturationForIsis(annee, mois, ref dateReference);
    }

    public bool GetNombreDeSalariesDepasseForIsis() {
      return Helper.GetNombreDeSalariesDepasseForIsis();
    }

    public bool GetNombreDeBulletinsDepasseForIsis(bool validationMois) {
      return Helper.GetNombreDeBulletinsDepasseForIsis(validationMois);
    }

    public void SetDepassementBoiteConfirme() {
      Helper.SetDepassementBoiteConfirme();
    }

    public void ReinitialisationMotPasse(TypeMarque marque) {
      Helper.ReinitialisationMotPasse(marque);
    }

    public IUtilisateur GetUtilisateurPrincipal() {
      return Helper.GetUtilisateurPrincipal();
    }

    public bool ExerciceRepriseCiel(int Annee) {
      return Helper.ExerciceRepriseCiel(Annee);
    }

    public void InvalidatePaieCache(String message) {
      Helper.InvalidatePaieCache(message);
    }

    /// <summary>
    /// CIEL client of the account owning this company's payroll client.
    /// </summary>
    public IIsisClientCiel GetClientISIS() {
      // Null when ClientPaie, its ClientSage, or that account's IsisClientCiel is missing.
      return ClientPaie?.ClientSage?.IsisClientCiel;
    }

    /// <summary>
    /// Product of the payroll client with the latest contract end.
    /// </summary>
    public IIsisProduit GetProduitIsis() {
      // Null when no ClientPaie is linked; the product flags above rely on this to return their
      // defaults.
      return ClientPaie?.GetIsisProduit();
    }

    /// <summary>
    /// Cache location of this company (cache named by its code in the payroll world), or null.
    /// </summary>
    public ISbfDbCacheLocation GetCacheLocation() {
      // The cache id pairs PaieWorld.Instance with Code, so changing Code changes which cache
      // location every multi-cache getter above reads.
      return SbfTenantCacheContainer.MainManager.CacheManagerObject.GetCacheLocationById(new SbfCacheId(PaieWorld.Instance, Code));
    }

    /// <summary>
    /// Valid cast because the creating Factory derives from BaseSocieteModel.
    /// </summary>
    private BaseSocieteModel Model {
      get { return (BaseSocieteModel)GetFactory(); }
    }

    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    public new BaseSocieteHelperObject Helper {
      get { return GetHelper<BaseSocieteHelperObject>(); }
    }

    /// <summary>
    /// Must stay the same type as the GetHelper argument in Helper, since every computed member
    /// reads through it.
    /// </summary>
    protected override PaieOrchestraHelperObject CreateHelper() {
      return new BaseSocieteHelperObject(this);
    }

    #endregion

    #region Factory

    [Serializable]
    public sealed class Factory : BaseSocieteModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(BaseSocieteObject), "IBaseSociete") {
        // Context is set in the constructor so the FactoryContext property on instances can cast
        // it back.
        Context = new FactoryContext(this);
      }

      /// <summary>
      /// Passes the factory itself as the model, which is why the Model and FactoryContext casts on
      /// the instance hold.
      /// </summary>
      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new BaseSocieteObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(BaseSocieteModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        public new BaseSocieteModel Model {
          get { return (BaseSocieteModel)base.Model; }
        }

        private void FactoryContextConstructorUserCode() {
        }
      }
    }
    #endregion

    #region Implémentation des méthodes de construction

    private void ConstructorUserCode() {
    }

    #endregion
  }
}
