/*
 * Exposes a DSIJ attachment record (owning DSIJ identifier and reference, file name, MIME type and
 * file bytes) as an object whose properties keep no fields of their own: each one reads and writes
 * through a property descriptor of its model. The nested Factory is itself the model. It names the
 * object type and interface, builds its FactoryContext, and its NewInstance is the only route to
 * the private constructor. Each accessor calls _getModel, which casts the factory returned by
 * GetFactory back to DSIJPieceJointeModel.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
  /// <summary>
  /// - ObjetStateless persistant par défaut (listeInstance.mdm par défaut)
  /// - Droits d'accès : (1111)
  /// - Cycle de vie : AucunAuxiliaire
  /// - AddParenCallback non généré
  /// - Ne pas oublier de mettre à jour les informations de localisation dans DALObjectTemplates.xml
  /// </summary>
  [Serializable]
  public sealed class DSIJPieceJointeObject : PaieObject, IDSIJPieceJointe
  {
    /// <summary>
    /// Empty hook run last in the constructor, so code placed here sees the model and manager
    /// already bound by the base constructor.
    /// </summary>
    private void _constructorUserCode()
    {
    }

    private DSIJPieceJointeObject(DSIJPieceJointeModel model, UbiMainManager mainMng)
      : base(model, mainMng)
    {
      _constructorUserCode();
    }

    #region properties

    /// <summary>
    /// Identifier of the owning DSIJ, stored under its own model property; the DSIJ reference below
    /// uses a separate property, and nothing in this class keeps the two in step.
    /// </summary>
    public Guid IdDSIJ
    {
      get { return GuidPropertyValue(_getModel().IdDSIJProperty); }
      set { SetGuidPropertyValue(_getModel().IdDSIJProperty, value); }
    }

    public String NomFichier
    {
      get { return StringPropertyValue(_getModel().NomFichierProperty); }
      set { SetStringPropertyValue(_getModel().NomFichierProperty, value); }
    }

    public String TypeMime
    {
      get { return StringPropertyValue(_getModel().TypeMimeProperty); }
      set { SetStringPropertyValue(_getModel().TypeMimeProperty, value); }
    }

    /// <summary>
    /// Attachment content kept as raw bytes through the bytes property type of the model.
    /// </summary>
    public Byte[] Fichier
    {
      get { return BytesPropertyValue(_getModel().FichierProperty); }
      set { SetBytesPropertyValue(_getModel().FichierProperty, value); }
    }

    public IDSIJ DSIJ
    {
      get { return (IDSIJ)GetPropertyValue(_getModel().DSIJProperty); }
      set { SetPropertyValue(_getModel().DSIJProperty, value); }
    }

    #endregion
    #region methodes privees du proxy
    /// <summary>
    /// The factory of this object is the nested Factory, which derives from DSIJPieceJointeModel,
    /// so the cast holds for instances built by NewInstance.
    /// </summary>
    private AlteTra.Model.DeclarationDSIJ.DSIJPieceJointeModel _getModel()
    {
      return (AlteTra.Model.DeclarationDSIJ.DSIJPieceJointeModel)GetFactory();
    }

    /// <summary>
    /// Declared new to hide the base accessor and hand back the typed FactoryContext without a cast
    /// at each call site.
    /// </summary>
    private new AlteTra.Velnefen.DeclarationDSIJ.DSIJPieceJointeObject.Factory.FactoryContext _getFactoryContext()
    {
      return (AlteTra.Velnefen.DeclarationDSIJ.DSIJPieceJointeObject.Factory.FactoryContext)GetFactory().Context;
    }

    #endregion

    #region factory
    [Serializable]
    public sealed class Factory : DSIJPieceJointeModel
    {
      #region constructeur et methodes d'instanciation
      /// <summary>
      /// Registers this object type with the interface name "IDSIJPieceJointe" and creates the
      /// context at once, so Context is set before any instance exists.
      /// </summary>
      internal Factory(PaieModel model)
        : base(model, typeof(DSIJPieceJointeObject), "IDSIJPieceJointe")
      {
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        return new DSIJPieceJointeObject(this, mainMng);
      }
      #endregion

      #region context
      public sealed class FactoryContext : PaieObject.Factory.FactoryContext
      {
        private void _factoryContextConstructorUserCode()
        {
        }

        internal FactoryContext(DSIJPieceJointeModel model)
          : base(model)
        {
          _factoryContextConstructorUserCode();
        }

        public new DSIJPieceJointeModel Model
        {
          get { return (DSIJPieceJointeModel)base.Model; }
        }
      }
      #endregion
    }
    #endregion
  }
}
