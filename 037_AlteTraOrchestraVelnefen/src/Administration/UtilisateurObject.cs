/*
 * A persistent user record whose values live in the base object's property store rather than in
 * fields, each accessor going through a property descriptor taken from the UtilisateurModel that
 * created the object. Role and client links are stored once as association collections and exposed
 * twice: as the raw association list and as an indirect view of the linked objects. Password reset
 * and the connection check are handed to a UtilisateurHelperObject, built on first use by
 * CreateHelper and then kept by the main manager. Instances can only be made through the nested
 * Factory, which also supplies the typed context and model.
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

namespace AlteTra.Orchestra.Velnefen.Administration {

  [Serializable]
  public sealed class UtilisateurObject : PaieOrchestraObject, IUtilisateur {
    #region Constructeur / Destructeur

    /// <summary>
    /// Private, so instances come only from Factory.NewInstance; ConstructorUserCode runs after the
    /// base has bound the model and main manager, and it is empty here.
    /// </summary>
    private UtilisateurObject(UtilisateurModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Administration.IUtilisateur

    /// <summary>
    /// Each value property below holds no state of its own: it reads and writes through the base
    /// accessors, keyed by the matching descriptor on Model.
    /// </summary>
    public String Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    public String Nom {
      get { return StringPropertyValue(Model.NomProperty); }
      set { SetStringPropertyValue(Model.NomProperty, value); }
    }

    public String Prenom {
      get { return StringPropertyValue(Model.PrenomProperty); }
      set { SetStringPropertyValue(Model.PrenomProperty, value); }
    }

    public String MotPasse {
      get { return StringPropertyValue(Model.MotPasseProperty); }
      set { SetStringPropertyValue(Model.MotPasseProperty, value); }
    }

    public TypeUtilisateur TypeUtilisateur {
      // The base returns the stored enum untyped, so it is cast back here; a C# enum cast never
      // fails, so a stored number that is not a defined TypeUtilisateur member comes back as an
      // undefined value rather than an error.
      get { return (TypeUtilisateur)EnumPropertyValue(Model.TypeUtilisateurProperty); }
      set { SetEnumPropertyValue(Model.TypeUtilisateurProperty, value); }
    }

    public String Theme {
      get { return StringPropertyValue(Model.ThemeProperty); }
      set { SetStringPropertyValue(Model.ThemeProperty, value); }
    }

    /// <summary>
    /// Read-only and not backed by a model property; every read asks the helper again.
    /// </summary>
    public String CodeClientPaie {
      get { return Helper.CodeClientPaie; }
    }

    public TypeCivilite Civilite {
      get { return (TypeCivilite)EnumPropertyValue(Model.CiviliteProperty); }
      set { SetEnumPropertyValue(Model.CiviliteProperty, value); }
    }

    public String Telephone {
      get { return StringPropertyValue(Model.TelephoneProperty); }
      set { SetStringPropertyValue(Model.TelephoneProperty, value); }
    }

    public String Email {
      get { return StringPropertyValue(Model.EmailProperty); }
      set { SetStringPropertyValue(Model.EmailProperty, value); }
    }

    public Guid? IdClientPaie {
      get { return NullableGuidPropertyValue(Model.IdClientPaieProperty); }
      set { SetGuidPropertyValue(Model.IdClientPaieProperty, value); }
    }

    public UbiDate DateDerniereConnexion {
      get { return DatePropertyValue(Model.DateDerniereConnexionProperty); }
      set { SetDatePropertyValue(Model.DateDerniereConnexionProperty, value); }
    }

    public long? IDProduitIsisInscription {
      get { return NullableLongPropertyValue(Model.IDProduitIsisInscriptionProperty); }
      set { SetLongPropertyValue(Model.IDProduitIsisInscriptionProperty, value); }
    }

    public bool Suspendu {
      get { return BooleanPropertyValue(Model.SuspenduProperty); }
      set { SetBooleanPropertyValue(Model.SuspenduProperty, value); }
    }

    public TypeClientEnum TypeClient {
      get { return (TypeClientEnum)EnumPropertyValue(Model.TypeClientProperty); }
      set { SetEnumPropertyValue(Model.TypeClientProperty, value); }
    }

    public bool UtilisateurAccesRestreint {
      get { return BooleanPropertyValue(Model.UtilisateurAccesRestreintProperty); }
      set { SetBooleanPropertyValue(Model.UtilisateurAccesRestreintProperty, value); }
    }

    public UbiTimestamp LastPasswordUpdate {
      get { return TimestampPropertyValue(Model.LastPasswordUpdateProperty); }
      set { SetTimestampPropertyValue(Model.LastPasswordUpdateProperty, value); }
    }

    public bool NeedPasswordUpdate {
      get { return BooleanPropertyValue(Model.NeedPasswordUpdateProperty); }
      set { SetBooleanPropertyValue(Model.NeedPasswordUpdateProperty, value); }
    }

    public String LastPasswords {
      get { return StringPropertyValue(Model.LastPasswordsProperty); }
      set { SetStringPropertyValue(Model.LastPasswordsProperty, value); }
    }

    public int PasswordErrorCount {
      get { return IntPropertyValue(Model.PasswordErrorCountProperty); }
      set { SetIntPropertyValue(Model.PasswordErrorCountProperty, value); }
    }

    public bool IsGrantedAccessDS {
      get { return BooleanPropertyValue(Model.IsGrantedAccessDSProperty); }
      set { SetBooleanPropertyValue(Model.IsGrantedAccessDSProperty, value); }
    }

    public bool IsGrantedAccessScriptEditor {
      get { return BooleanPropertyValue(Model.IsGrantedAccessScriptEditorProperty); }
      set { SetBooleanPropertyValue(Model.IsGrantedAccessScriptEditorProperty, value); }
    }

    public String SageCloudId {
      get { return StringPropertyValue(Model.SageCloudIdProperty); }
      set { SetStringPropertyValue(Model.SageCloudIdProperty, value); }
    }

    public bool ForcerMigration {
      get { return BooleanPropertyValue(Model.ForcerMigrationProperty); }
      set { SetBooleanPropertyValue(Model.ForcerMigrationProperty, value); }
    }

    /// <summary>
    /// Reads the same AssociationsUtilisateurRoleProperty as AssociationsUtilisateurRole below, but
    /// through GetIndirectCollection, so both views come from one stored association collection.
    /// </summary>
    public UbiList<IRole> Roles {
      get { return (UbiList<IRole>)GetIndirectCollection(Model.AssociationsUtilisateurRoleProperty); }
    }

    public UbiList<IAssociationUtilisateurRole> AssociationsUtilisateurRole {
      get { return (UbiList<IAssociationUtilisateurRole>)CollectionPropertyValue(Model.AssociationsUtilisateurRoleProperty); }
    }

    /// <summary>
    /// Same pairing as Roles: this view and the association list below are both built from one
    /// stored association property, read here as the linked client objects.
    /// </summary>
    public UbiList<IClientSage> ClientsSage {
      get { return (UbiList<IClientSage>)GetIndirectCollection(Model.AssociationsUtilsateurClientSageProperty); }
    }

    public UbiList<IAssociationUtilisateurClientSage> AssociationsUtilsateurClientSage {
      get { return (UbiList<IAssociationUtilisateurClientSage>)CollectionPropertyValue(Model.AssociationsUtilsateurClientSageProperty); }
    }

    /// <summary>
    /// Reference with no setter on this type, cast from the untyped base value.
    /// </summary>
    public IClientPaie ClientPaie {
      get { return (IClientPaie)GetPropertyValue(Model.ClientPaieProperty); }
    }

    public UbiList<AlteTra.Orchestra.Model.Exploitation.IMessage> MessagesEmis {
      get { return (UbiList<AlteTra.Orchestra.Model.Exploitation.IMessage>)CollectionPropertyValue(Model.MessagesEmisProperty); }
    }

    public UbiList<IConsentement> Consentement {
      get { return (UbiList<IConsentement>)CollectionPropertyValue(Model.ConsentementProperty); }
    }

    public void ReinitialisationMotPasse(TypeMarque marque) {
      Helper.ReinitialisationMotPasse(marque);
    }

    /// <summary>
    /// Checked by the helper; on the proxy side asked to the other end.
    /// </summary>
    public bool ConnexionAutorisee(string motPasse) {
      // The layer is checked first, so on the relay side the password and this object go to the
      // sub-relay and the local helper is never built for the check; on any other layer the helper
      // decides.
      if (Layer == UbiBaseObject.LayerEnum.Relay)
        return ProxyContext.Relay.GetSubRelay<PaieOrchestraRelay>().UtilisateurConnexionAutorisee(this, motPasse);
      return Helper.ConnexionAutorisee(motPasse);
    }

    /// <summary>
    /// Valid because the object's factory is always the nested Factory, which derives from
    /// UtilisateurModel.
    /// </summary>
    private UtilisateurModel Model {
      get { return (UtilisateurModel)GetFactory(); }
    }

    /// <summary>
    /// Hides the base property with the typed context; the cast relies on Factory's constructor
    /// having set Context to a Factory.FactoryContext.
    /// </summary>
    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    /// <summary>
    /// Hides the base Helper with the typed one; the cast holds because CreateHelper below builds
    /// only UtilisateurHelperObject.
    /// </summary>
    public new UtilisateurHelperObject Helper {
      get { return GetHelper<UtilisateurHelperObject>(); }
    }

    /// <summary>
    /// Called by the base GetHelper only when the main manager has no helper registered for this
    /// object; the base then registers the new helper so later calls reuse it.
    /// </summary>
    protected override PaieOrchestraHelperObject CreateHelper() {
      return new UtilisateurHelperObject(this);
    }

    #endregion

    #region Factory

    /// <summary>
    /// Acts both as the user metadata (a UtilisateurModel) and as the instance builder, registered
    /// with the concrete type and the name "IUtilisateur".
    /// </summary>
    [Serializable]
    public sealed class Factory : UtilisateurModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(UtilisateurObject), "IUtilisateur") {
        // Context must be set here, because the FactoryContext property of the object casts it
        // without a null check.
        Context = new FactoryContext(this);
      }

      /// <summary>
      /// The only path to the private constructor; the new object gets this factory as its model.
      /// </summary>
      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new UtilisateurObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(UtilisateurModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        /// <summary>
        /// Hides the base Model with the typed one, cast from the model passed to the constructor.
        /// </summary>
        public new UtilisateurModel Model {
          get { return (UtilisateurModel)base.Model; }
        }

        private void FactoryContextConstructorUserCode() {
        }
      }
    }
    #endregion

    #region Implémentation des méthodes de construction

    /// <summary>
    /// Empty hook run at the end of construction.
    /// </summary>
    private void ConstructorUserCode() {
    }

    #endregion
  }
}
