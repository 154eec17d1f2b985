/*
 * Exposes one DSIJ income record as typed properties over the generic PaieObject property store.
 * Each property reads and writes through a base accessor keyed by a property descriptor taken from
 * the model, so the values live in the base object and not in fields of this class. The nested
 * Factory derives from DSIJRevenuModel, so it is itself the model that GetFactory() returns and
 * that supplies those descriptors. Its NewInstance is the only caller of the private constructor,
 * and FactoryContext hands the same model back with its specific type.
 */
using System;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
  #region Classe DSIJRevenuObject
  /// <summary>
  /// Définition de la classe DSIJRevenuObject.
  /// </summary>
  [Serializable()]
  public sealed class DSIJRevenuObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.DeclarationDSIJ.IDSIJRevenu
  {
    #region MÃ©thodes privÃ©es
    /// <summary>
    /// Constructeur de l'objet utilisÃ© pour passer la main au utilisateur.
    /// </summary>
    /// <param name="model">Modele associÃ© Ã  l'objet gÃ©rÃ© par ce manager.</param>
    private void _constructorUserCode() {}
    /// <summary>
    /// Private, so instances come only from Factory.NewInstance, which passes itself as the model;
    /// the base class keeps that model, and _getModel later recovers it through GetFactory().
    /// </summary>
    private DSIJRevenuObject(DSIJRevenuModel model, UbiMainManager mainMng)
          : base(model, mainMng)
    {
      _constructorUserCode();
    }

    #endregion

    #region Sources des propriÃ©tÃ©s de DSIJRevenu
    public System.Guid IdDSIJ
    {
      // Every accessor below follows this pattern: _getModel() supplies the descriptor of the
      // field, and the typed base getter or setter does the reading and writing.
      get { return GuidPropertyValue(this._getModel().IdDSIJProperty); }
      set { SetGuidPropertyValue(this._getModel().IdDSIJProperty, value); }
    }
    public Valdera.Kernel.DateTime.UbiDate Debut
    {
      get { return DatePropertyValue(this._getModel().DebutProperty); }
      set { SetDatePropertyValue(this._getModel().DebutProperty, value); }
    }
    public Valdera.Kernel.DateTime.UbiDate Fin
    {
      get { return DatePropertyValue(this._getModel().FinProperty); }
      set { SetDatePropertyValue(this._getModel().FinProperty, value); }
    }
    /// <summary>
    /// The getter returns null when no amount is stored, and the setter accepts null as well, so an
    /// empty amount is kept distinct from zero. The other amount fields follow the same rule.
    /// </summary>
    public Decimal? Montant
    {
      get { return NullableDecimalPropertyValue(this._getModel().MontantProperty); }
      set { SetDecimalPropertyValue(this._getModel().MontantProperty, value); }
    }
    public AlteTra.Model.DeclarationDSIJ.TypeSalaireDSIJ TypeRevenu
    {
      // The base returns the stored value untyped, so it is cast here to TypeSalaireDSIJ; the
      // setter hands the enum value over as is.
      get { return (AlteTra.Model.DeclarationDSIJ.TypeSalaireDSIJ)EnumPropertyValue(this._getModel().TypeRevenuProperty); }
      set { SetEnumPropertyValue(this._getModel().TypeRevenuProperty, value); }
    }
    public Valdera.Kernel.DateTime.UbiDate Echeance
    {
      get { return DatePropertyValue(this._getModel().EcheanceProperty); }
      set { SetDatePropertyValue(this._getModel().EcheanceProperty, value); }
    }
    public Decimal? Cotisations
    {
      get { return NullableDecimalPropertyValue(this._getModel().CotisationsProperty); }
      set { SetDecimalPropertyValue(this._getModel().CotisationsProperty, value); }
    }
    public Decimal? Avantages
    {
      get { return NullableDecimalPropertyValue(this._getModel().AvantagesProperty); }
      set { SetDecimalPropertyValue(this._getModel().AvantagesProperty, value); }
    }
    public Decimal? Gratifications
    {
      get { return NullableDecimalPropertyValue(this._getModel().GratificationsProperty); }
      set { SetDecimalPropertyValue(this._getModel().GratificationsProperty, value); }
    }
    public Decimal? FraisProfessionnels
    {
      get { return NullableDecimalPropertyValue(this._getModel().FraisProfessionnelsProperty); }
      set { SetDecimalPropertyValue(this._getModel().FraisProfessionnelsProperty, value); }
    }
    public Decimal? Deductions
    {
      get { return NullableDecimalPropertyValue(this._getModel().DeductionsProperty); }
      set { SetDecimalPropertyValue(this._getModel().DeductionsProperty, value); }
    }
    public System.Guid? IdBulletin
    {
      // Unlike IdDSIJ, this link can be absent: the nullable getter returns null when the field
      // holds no bulletin id.
      get { return NullableGuidPropertyValue(this._getModel().IdBulletinProperty); }
      set { SetGuidPropertyValue(this._getModel().IdBulletinProperty, value); }
    }
    public System.Boolean AIgnorer
    {
      get { return BooleanPropertyValue(this._getModel().AIgnorerProperty); }
      set { SetBooleanPropertyValue(this._getModel().AIgnorerProperty, value); }
    }
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite> DSIJInterruptionsActivite
    {
      // Read-only: the base returns the child collection, which is cast to the typed list, and
      // callers change its contents instead of replacing it.
      get { return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite>)this.CollectionPropertyValue(this._getModel().DSIJInterruptionsActiviteProperty); }
    }
    public IDSIJInterruptionActivite GetFromDSIJInterruptionsActivite(Int32 indice)
    {
      // Searches the secondary key index of the interruption model instead of walking the
      // DSIJInterruptionsActivite list.
      UbiIndex index = this.World.DeclarationDSIJModel.DSIJInterruptionActiviteModel.SecondaryKey;
      // Returns the first interruption whose key matches this record's InstanceId together with
      // the given index, cast to IDSIJInterruptionActivite.
      return (IDSIJInterruptionActivite)index.GetFirstThat(MainManagerObject, InstanceId, indice);
    }
    public AlteTra.Model.DeclarationDSIJ.IDSIJ DSIJ
    {
      // Reference to the parent declaration, read and written as an object through the generic
      // accessor and cast to IDSIJ.
      get { return (AlteTra.Model.DeclarationDSIJ.IDSIJ)GetPropertyValue(this._getModel().DSIJProperty); }
      set { SetPropertyValue(this._getModel().DSIJProperty, value); }
    }
    #endregion

    #region Fonctions internes

    /// <summary>
    /// Accédesseur du Model spécifique à cet objet.
    /// </summary>
    /// <returns>Model spécifique à cet objet.</returns>
    private DSIJRevenuModel _getModel()
    {
      // The cast holds because the factory of this object is always a DSIJRevenuObject.Factory,
      // which derives from DSIJRevenuModel.
      return (DSIJRevenuModel)GetFactory();
    }

    /// <summary>
    /// Accédesseur sur le context de l'usine spécifique à cet objet.
    /// </summary>
    /// <returns>Context de l'usine spécifique à cet objet.</returns>
    private Factory.FactoryContext _getFactoryContext()
    {
      // Context is the FactoryContext that the Factory constructor creates, so this cast matches
      // it.
      return (Factory.FactoryContext)this.GetFactory().Context;
    }
    #endregion

    #region Definition de la classe Factory

    /// <summary>
    /// Fabrique des instances de la classe DSIJRevenuObject.
    /// </summary>
    [Serializable()]
    public sealed class Factory : AlteTra.Model.DeclarationDSIJ.DSIJRevenuModel
    {
      internal Factory(AlteTra.Model.Main.PaieModel model)
        : base(model, typeof(DSIJRevenuObject), "IDSIJRevenu")
      {
        // The context is created after the base constructor has run, and it receives this factory
        // as its model.
        this.Context = new Factory.FactoryContext(this);
      }
      /// <summary>
      /// Création d'une instance.
      /// </summary>
      /// <param name="mainMng">MainManager propriétaire de l'instance créé.</param>
      /// <returns>L'instance soulevée.</returns>
      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        // Gives the new object this factory as its model, which _getModel and _getFactoryContext
        // rely on.
        return new DSIJRevenuObject(this, mainMng);
      }

      #region Defintion de FactoryContext

      /// <summary>
      /// Usine de vos objets.
      /// </summary>
      public sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
      {
        #region Methodes privees

        private void _factoryContextConstructorUserCode(){}

        internal FactoryContext(AlteTra.Model.DeclarationDSIJ.DSIJRevenuModel model)
          : base(model)
        {
          _factoryContextConstructorUserCode();
        }

        #endregion

        #region Methodes internes

        /// <summary>
        /// Model de l'objet prï¿½sentï¿½ dans cet usine.
        /// </summary>
        public AlteTra.Model.DeclarationDSIJ.DSIJRevenuModel Model
        {
          // Hides the untyped base Model with the DSIJRevenuModel the context was built with.
          get { return (AlteTra.Model.DeclarationDSIJ.DSIJRevenuModel)base.Model; }
        }
        #endregion

      }
      #endregion

    }
    #endregion


  }
  #endregion
  #region DEBUT Points d'entrÃ©e du code utilisateur
  #region MÃ©thodes maÃ®tre de la classe DSIJRevenuObject
  #endregion



  #endregion
}
