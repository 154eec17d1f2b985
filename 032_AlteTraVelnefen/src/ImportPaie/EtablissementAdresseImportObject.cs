using System;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.ImportPaie
{
  #region Classe EtablissementAdresseImportObject
  /// <summary>
  /// Définition de la classe EtablissementAdresseImportObject.
  /// </summary>
  [Serializable()]
  public sealed class EtablissementAdresseImportObject : AdresseImportObject, AlteTra.Model.ImportPaie.IEtablissementAdresseImport
  {
    #region MÃ©thodes privÃ©es
    /// <summary>
    /// Constructeur de l'objet utilisÃ© pour passer la main au utilisateur.
    /// </summary>
    /// <param name="model">Modele associÃ© Ã  l'objet gÃ©rÃ© par ce manager.</param>
    private void _constructorUserCode() {}
    /// <summary>
    /// Always accepted: the address is found through its parent site, not by a key of its own.
    /// </summary>
    protected override Boolean VerifiePrimaryKey()
    {
      return true;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      // The new address is linked to the site through the parent's InstanceId; parent must not be
      // null here.
      IEtablissementAdresse adresse = MainManager.DossierManager.CreateEtablissementAdresse();
      adresse.IdEtablissement = parent.InstanceId;
      return adresse;
    }
    
    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      // Only a site parent can yield an address; any other parent type gives null.
      IEtablissement etablissement = parent as IEtablissement;
      if (etablissement != null)
      {
        return etablissement.Adresse;
      }
      
      return null;
    }
    
    /// <summary>
    /// Private so that instances are created only through Factory.NewInstance.
    /// </summary>
    private EtablissementAdresseImportObject(EtablissementAdresseImportModel model, UbiMainManager mainMng)
          : base(model, mainMng)
    {
      _constructorUserCode();
    }

    #endregion

    #region Sources des propriÃ©tÃ©s de EtablissementAdresseImport
    /// <summary>
    /// Stored as a model string property, like the inherited address fields.
    /// </summary>
    public System.String CodeEtablissement
    {
      get { return StringPropertyValue(this._getModel().CodeEtablissementProperty); }
      set { SetStringPropertyValue(this._getModel().CodeEtablissementProperty, value); }
    }
    #endregion

    #region Fonctions internes

    /// <summary>
    /// Accédesseur du Model spécifique à cet objet.
    /// </summary>
    /// <returns>Model spécifique à cet objet.</returns>
    private EtablissementAdresseImportModel _getModel()
    {
      return (EtablissementAdresseImportModel)GetFactory();
    }

    /// <summary>
    /// Accédesseur sur le context de l'usine spécifique à cet objet.
    /// </summary>
    /// <returns>Context de l'usine spécifique à cet objet.</returns>
    private Factory.FactoryContext _getFactoryContext()
    {
      return (Factory.FactoryContext)this.GetFactory().Context;
    }
    #endregion

    #region Definition de la classe Factory

    /// <summary>
    /// Fabrique des instances de la classe EtablissementAdresseImportObject.
    /// </summary>
    [Serializable()]
    public sealed class Factory : AlteTra.Model.ImportPaie.EtablissementAdresseImportModel
    {
      /// <summary>
      /// The "IEtablissementAdresseImport" name binds this factory to the import interface it
      /// implements.
      /// </summary>
      internal Factory(AlteTra.Model.Main.PaieModel model)
        : base(model, typeof(EtablissementAdresseImportObject), "IEtablissementAdresseImport")
      {
        // The context derives from the address import context, so behaviour shared by all address
        // imports still applies.
        this.Context = new Factory.FactoryContext(this);
      }
      /// <summary>
      /// Création d'une instance.
      /// </summary>
      /// <param name="mainMng">MainManager propriétaire de l'instance créé.</param>
      /// <returns>L'instance soulevée.</returns>
      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        return new EtablissementAdresseImportObject(this, mainMng);
      }

      #region Defintion de FactoryContext

      /// <summary>
      /// Usine de vos objets.
      /// </summary>
      public sealed class FactoryContext : AdresseImportObject.Factory.FactoryContext
      {
        #region Methodes privees

        private void _factoryContextConstructorUserCode(){}

        internal FactoryContext(AlteTra.Model.ImportPaie.EtablissementAdresseImportModel model)
          : base(model)
        {
          _factoryContextConstructorUserCode();
        }

        #endregion

        #region Methodes internes

        /// <summary>
        /// Model de l'objet prï¿½sentï¿½ dans cet usine.
        /// </summary>
        public AlteTra.Model.ImportPaie.EtablissementAdresseImportModel Model
        {
          // Typed view of the base Model; the cast holds because the only constructor takes an
          // EtablissementAdresseImportModel.
          get { return (AlteTra.Model.ImportPaie.EtablissementAdresseImportModel)base.Model; }
        }
        #endregion

      }
      #endregion

    }
    #endregion


  }
  #endregion
  #region DEBUT Points d'entrÃ©e du code utilisateur
  #region MÃ©thodes maÃ®tre de la classe EtablissementAdresseImportObject
  #endregion



  #endregion
}
