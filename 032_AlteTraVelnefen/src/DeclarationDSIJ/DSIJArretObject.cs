using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
    /// <summary>
    /// <p>
    /// Implémentation de l'objet métier <code>DSIJArretObject</code>.
    /// </p>
    /// </summary>
[System.Serializable]
public sealed class DSIJArretObject : PaieObject, IDSIJArret
{
    
    /// <summary>
    /// <p>
    /// Constructeur privé l'objet.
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
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.constructeur" target="code">Voir l'implémentation</seealso>
    ///
    private DSIJArretObject(DSIJArretModel pModel, UbiMainManager pMainMng) : base(pModel,pMainMng)
    {
        // Called after the base constructor so the hook sees a fully attached object.
        this._constructorUserCode();
    }
    


    /// <summary>
    /// <p>Retourne la valeur de la propriété <code>IdDSIJ</code>.</p>
    /// </summary>
    /// <returns>Valeur de la propriété <code>IdDSIJ</code>.</returns>
    public System.Guid IdDSIJ
    {
      get
      {
        // Reads go through the model's property descriptor, so the value comes from the object's
        // property store rather than a field here.
        return this.GuidPropertyValue(this._getModel().IdDSIJProperty);
      }
      set
      {
        // Writes also go through the descriptor, so whatever the base class does on a property
        // change happens here too.
        this.SetGuidPropertyValue(this._getModel().IdDSIJProperty, value);
      }
    }
    
    /// <summary>
    /// <p>Retourne la valeur de la propriété <code>DernierJourTravail</code>.</p>
    /// </summary>
    /// <returns>Valeur de la propriété <code>DernierJourTravail</code>.</returns>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.getdernierjourtravail" target="code">Voir l'implémentation</seealso>
    /// 
    /// <remarks>
    /// <p>Valeurs possibles de la propriété : <code>UbiDate &lt;&gt; null</code>.</p>
    /// </remarks>
    public Valdera.Kernel.DateTime.UbiDate DernierJourTravail
    {
      get
      {
        // The remarks require a non-null date, but this getter does not check that itself.
        return this.DatePropertyValue(this._getModel().DernierJourTravailProperty);
      }
      set
      {
        this.SetDatePropertyValue(this._getModel().DernierJourTravailProperty, value);
      }
    }
    
    /// <summary>
    /// <p>Retourne la valeur de la propriété <code>Motif</code>.</p>
    /// </summary>
    /// <returns>Valeur de la propriété <code>Motif</code>.</returns>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.getmotif" target="code">Voir l'implémentation</seealso>
    /// 
    /// <remarks>
    /// <p>Valeurs possibles de la propriété : <code>SUSP</code> : Suspension du contrat de travail, <code>FINC</code> : Fin de la période de travail, <code>AUTR</code> : Autre cessation de paiement.</p>
    /// </remarks>
    public string Motif
    {
      get
      {
        // Expected codes are SUSP, FINC and AUTR per the remarks; the getter returns whatever
        // string is stored.
        return this.StringPropertyValue(this._getModel().MotifProperty);
      }
      set
      {
        // No check against the allowed codes is made here; any string is stored as given.
        this.SetStringPropertyValue(this._getModel().MotifProperty, value);
      }
    }
    
    /// <summary>
    /// <p>Retourne la valeur de la propriété <code>TypeRepriseActivite</code>.</p>
    /// </summary>
    /// <returns>Valeur de la propriété <code>TypeRepriseActivite</code>.</returns>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.gettyperepriseactivite" target="code">Voir l'implémentation</seealso>
    /// 
    /// <remarks>
    /// <p>Valeurs possibles de la propriété : <code>EMPL</code> : Reprise d'emploi, <code>INDM</code> : Indemnisation.</p>
    /// </remarks>
    public string TypeRepriseActivite
    {
      get
      {
        // Expected codes are EMPL and INDM per the remarks; the value is not validated here.
        return this.StringPropertyValue(this._getModel().TypeRepriseActiviteProperty);
      }
      set
      {
        this.SetStringPropertyValue(this._getModel().TypeRepriseActiviteProperty, value);
      }
    }
    
    /// <summary>
    /// <p>Retourne la valeur de la propriété <code>DateReprise</code>.</p>
    /// </summary>
    /// <returns>Valeur de la propriété <code>DateReprise</code>.</returns>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.getdatereprise" target="code">Voir l'implémentation</seealso>
    /// 
    /// <remarks>
    /// <p>Valeurs possibles de la propriété : <code>UbiDate &lt;&gt; null</code>.</p>
    /// </remarks>
    public Valdera.Kernel.DateTime.UbiDate DateReprise
    {
      get
      {
        // Paired with TypeRepriseActivite to describe the return to work after the stoppage
        // recorded by DernierJourTravail.
        return this.DatePropertyValue(this._getModel().DateRepriseProperty);
      }
      set
      {
        this.SetDatePropertyValue(this._getModel().DateRepriseProperty, value);
      }
    }
    
    /// <summary>
    /// <p>Retourne la valeur de la propriété <code>DSIJ</code>.</p>
    /// </summary>
    /// <returns>Valeur de la propriété <code>DSIJ</code>.</returns>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.getdsij" target="code">Voir l'implémentation</seealso>
    /// 
    /// <remarks>
    /// <p>Valeurs possibles de la propriété : <code>&lt;&gt; null</code>.</p>
    /// </remarks>
    public AlteTra.Model.DeclarationDSIJ.IDSIJ DSIJ
    {
      get
      {
        // Returns the parent statement as an interface; the cast assumes the stored value
        // implements IDSIJ.
        return (AlteTra.Model.DeclarationDSIJ.IDSIJ)this.GetPropertyValue(this._getModel().DSIJProperty);
      }
      set
      {
        // Setting the parent is separate from IdDSIJ; this setter does not update IdDSIJ, which
        // has its own setter.
        this.SetPropertyValue(this._getModel().DSIJProperty, value);
      }
    }

    /// <summary>
    /// <p>
    /// Retourne le modèle de l'objet.
    /// </p>
    /// </summary>
    /// <returns>Modèle de l'objet d'accès aux méta-données.</returns>
    private new DSIJArretModel _getModel()
    {
        // The factory that built this instance is its model, so this cast holds for objects
        // created through NewInstance.
        return (DSIJArretModel)this.GetFactory();
    }
    
    /// <summary>
    /// <p>
    /// Retourne le contexte de construction de l'objet.
    /// </p>
    /// </summary>
    /// <returns>Contexte de construction de l'objet.</returns>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject._getfactorycontext" target="code">Voir l'implémentation</seealso>
    private new global::AlteTra.Velnefen.DeclarationDSIJ.DSIJArretObject.Factory.FactoryContext _getFactoryContext()
    {
        // Always the FactoryContext assigned in the Factory constructor.
        return (global::AlteTra.Velnefen.DeclarationDSIJ.DSIJArretObject.Factory.FactoryContext)this.GetFactory().Context;
    }

    

    /// <summary>
    /// <p>
    /// Méthode de construction de l'objet dsijArret.
    /// </p>
    /// </summary>
    /// 
    /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.constructorusercode" target="code">Voir l'implémentation</seealso>
    private void _constructorUserCode()
    {
      #region " velnefen : _constructorusercode "
      #endregion
    }
    /// <summary>
    /// Factory and metadata model in one; its constructor registers the IDSIJArret interface name.
    /// </summary>
    [System.Serializable]
    public new sealed class Factory : global::AlteTra.Model.DeclarationDSIJ.DSIJArretModel
    {
        internal Factory(PaieModel pModelContainer) : base((UbiBaseWorld)pModelContainer,typeof(DSIJArretObject),"IDSIJArret")
        {
            // Assigned after base construction because the context reads the model through
            // base.Model.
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
        /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.factory.newinstance" target="code">Voir l'implémentation</seealso>
        public override UbiBaseObject NewInstance(UbiMainManager pMainManager)
        {
            // Sole caller of the private constructor; the new stoppage is not yet persisted.
            return new DSIJArretObject(this,pMainManager);
        }
        

        /// <summary>
        /// <p>
        /// Classe représentant le contexte de construction d'un objet métier.
        /// </p>
        /// </summary>
        public new sealed class FactoryContext : global::AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
        {
            /// <summary>
            /// <p>Constructeur</p>
            /// </summary>
            /// <param name="pModel">Modèle des objets de cette classe.</param>
            internal FactoryContext(DSIJArretModel pModel) : base(pModel)
            {
                // Hook run once the base context exists.
                this._factoryContextConstructorUserCode();
            }
            
            /// <summary>
            /// Typed view of the base model.
            /// </summary>
            public new DSIJArretModel Model
            {
                get { return (DSIJArretModel)base.Model;}
            }


            /// <summary>
            /// <p>
            /// Méthode de construction du contexte de construction de l'objet dsijArret.
            /// </p>
            /// </summary>
            /// 
            /// <seealso href="source/Velnefen/DeclarationDSIJ/DSIJArretObject.cs.htm#DSIJArretObject.factorycontext.constructorusercode" target="code">Voir l'implémentation</seealso>
            private void _factoryContextConstructorUserCode()
            {
              #region " velnefen : _factorycontextconstructorusercode "
              #endregion
            }
      }//end of inner class Factory.FactoryContext
    }//end of inner class Factory

}

}
