using AlteTra.Velnefen.Declarations;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
    /// <summary>
    /// <p>
    /// Implémentation de l'objet métier <code>CalculDSIJObject</code>.
    /// </p>
    /// </summary>
[System.Serializable]
public sealed class CalculDSIJObject : CalculDonneeObject, ICalculDSIJ
{

    /// <summary>
    /// <p>
    /// Constructeur privé de l'objet.
    /// </p>
    /// 
    /// <p>
    /// Ce constructeur est appelé par la méthode <code>NewInstance</code> de la classe <code>Factory</code>.<br />
    /// L'instanciation d'un objet métier ne doit pas être réalisée en dehors de ce contexte.
    /// </p>
    /// </summary>
    /// <param name="pModel">Modèle de l'objet permettant de créer l'instance.</param>
    /// <param name="pMainMng">Main manager de l'objet permettant de persister l'instance.</param>
    /// 
    private CalculDSIJObject(CalculDSIJModel pModel, UbiMainManager pMainMng) : base(pModel,pMainMng)
    {
        // Runs once per instance, after the base constructor has attached the model and main
        // manager, so the hook can rely on both.
        this._constructorUserCode();
    }
    
    /// <summary>
    /// <p>Retourne le modèle de l'objet.</p>
    /// </summary>
    /// <returns>Modèle de l'objet d'accès aux méta-données.</returns>
    private new CalculDSIJModel _getModel()
    {
        // The factory that built this instance is its model, so the cast to CalculDSIJModel holds
        // for every instance created through NewInstance.
        return (CalculDSIJModel)this.GetFactory();
    }
    
    /// <summary>
    /// <p>
    /// Retourne le contexte de construction de l'objet.
    /// </p>
    /// </summary>
    /// <returns>Contexte de construction de l'objet.</returns>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/CalculDSIJObject.cs.htm#_getfactorycontext" target="code">Voir l'implémentation</seealso>
    private new global::AlteTra.Velnefen.DeclarationDSIJ.CalculDSIJObject.Factory.FactoryContext _getFactoryContext()
    {
        // The context is the one the Factory constructor assigns, so it is always this class's own
        // FactoryContext type.
        return (global::AlteTra.Velnefen.DeclarationDSIJ.CalculDSIJObject.Factory.FactoryContext)this.GetFactory().Context;
    }
    
    

    /// <summary>
    /// <p>
    /// Méthode de construction de l'objet calculDSIJ.
    /// </p>
    /// </summary>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/CalculDSIJObject.cs.htm#_constructorusercode" target="code">Voir l'implémentation</seealso>
    private void _constructorUserCode()
    {
      #region " velnefen : _constructorusercode "
      #endregion
    }
    /// <summary>
    /// The factory doubles as the metadata model for the object; the world builds one per PaieModel
    /// and uses it to create every instance.
    /// </summary>
    [System.Serializable]
    public new sealed class Factory : global::AlteTra.Model.DeclarationDSIJ.CalculDSIJModel
    {
        /// <summary>
        /// <p>
        /// Constructeur.
        /// </p>
        /// </summary>
        /// <param name="pModelContainer">World auquel appartient le modèle.</param>
        internal Factory(PaieModel pModelContainer) : base((UbiBaseWorld)pModelContainer,typeof(CalculDSIJObject),"ICalculDSIJ")
        {
            // The context is created last, once the base model is fully initialised, because
            // FactoryContext reads it through base.Model.
            this.Context = new FactoryContext(this);
        }

        /// <summary>
        /// <p>
        /// Méthode de création d'un nouvel objet métier PaieObject.
        /// </p>
        /// <p>Les instances creees a partir de cette methode ne sont pas persistees.</p>
        /// </summary>
        /// <param name="pMainManager"><see cref="UbiMainManager">UbiMainManager</see> pour lequel
        /// l'instance est creee.</param>
        /// <returns><see cref="UbiBaseObject">UbiBaseObject</see> instance creee pour le model.</returns>
        /// 
        /// <seealso href="source/Velnefen/DeclarationDSIJ/CalculDSIJObject.cs.htm#_newinstance" target="code">Voir l'implémentation</seealso>
        public override UbiBaseObject NewInstance(UbiMainManager pMainManager)
        {
            // This is the only path to the private constructor; the instance is returned unsaved
            // and must be persisted through its main manager.
            return new CalculDSIJObject(this,pMainManager);
        }
        
        /// <summary>
        /// <p>
        /// Classe représentant le contexte de construction d'un objet métier.
        /// </p>
        /// </summary>
        public new sealed class FactoryContext : global::AlteTra.Velnefen.Declarations.CalculDonneeObject.Factory.FactoryContext
        {
            /// <summary>
            /// <p>Constructeur</p>
            /// </summary>
            /// <param name="pModel">Modèle des objets de cette classe.</param>
            internal FactoryContext(CalculDSIJModel pModel) : base(pModel)
            {
                // Hook for context-specific setup, run after the base context is built.
                this._factoryContextConstructorUserCode();
            }
            
            /// <summary>
            /// Narrows the base Model to CalculDSIJModel so callers need no cast.
            /// </summary>
            public new CalculDSIJModel Model
            {
                get { return (CalculDSIJModel)base.Model;}
            }
            
            

            /// <summary>
            /// <p>
            /// Méthode de construction du contexte de construction de l'objet calculDSIJ.
            /// </p>
            /// </summary>
            /// 
            /// <seealso href="source/Velnefen/DeclarationDSIJ/CalculDSIJObject.cs.htm#_factorycontextconstructorusercode" target="code">Voir l'implémentation</seealso>
            private void _factoryContextConstructorUserCode()
            {
              #region " velnefen : _factorycontextconstructorusercode "
              #endregion
            }
      }//end of inner class Factory.FactoryContext
    }//end of inner class Factory

}

}
