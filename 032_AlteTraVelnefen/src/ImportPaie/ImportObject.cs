using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;

namespace AlteTra.Velnefen.ImportPaie
{
    /// <summary>
    /// <p>
    /// Implémentation de l'objet métier <code>ImportObject</code>.
    /// </p>
    /// </summary>
[System.Serializable]
public sealed class ImportObject : global::AlteTra.Velnefen.Main.PaieObject, global::AlteTra.Model.ImportPaie.IImport
{

    #region " private "
    /// <summary>
    /// These five collections are never part of persisted state; they are built together on first
    /// access and live only with this instance.
    /// </summary>
    private UbiList<IEtablissementImport> _etablissements;
    private UbiList<ISalarieImport> _salaries;
    private UbiList<IBulletinImport> _bulletins;
    private UbiList<IDSIJImport> _dsijs;
    private UbiList<IParametrageCalculImport> _parametragesCalcul;
    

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
    private ImportObject(ImportModel pModel, UbiMainManager pMainMng) : base(pModel,pMainMng)
    {
        this._constructorUserCode();
    }
    
    #endregion

    /// <summary>
    /// Raw bytes of the imported XML file, stored as a binary property.
    /// </summary>
    public byte[] FichierXML
    {
      get
      {
        return this.BytesPropertyValue(this._getModel().FichierXMLProperty);
      }
      set
      {
        this.SetBytesPropertyValue(this._getModel().FichierXMLProperty, value);
      }
    }
    
    /// <summary>
    /// Flag kept in the object's property store; nothing in this class sets it.
    /// </summary>
    public bool Importe
    {
      get
      {
        return this.BooleanPropertyValue(this._getModel().ImporteProperty);
      }
      set
      {
        this.SetBooleanPropertyValue(this._getModel().ImporteProperty, value);
      }
    }
    
    /// <summary>
    /// Derived from the persisted imported rows and not stored, so it is 0 when there are none.
    /// </summary>
    public int NbLignes
    {
      get
      {
        return _nbLignesImplementation;
      }
    }
    
    /// <summary>
    /// The first access to any of these lists creates all five at once.
    /// </summary>
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IEtablissementImport> Etablissements
    {
      get
      {
        return _etablissementsImplementation;
      }
    }
    
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.ISalarieImport> Salaries
    {
      get
      {
        return _salariesImplementation;
      }
    }
    
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IBulletinImport> Bulletins
    {
      get
      {
        return _bulletinsImplementation;
      }
    }
    
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IDSIJImport> DSIJs
    {
      get
      {
        return _dSIJsImplementation;
      }
    }
    
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IParametrageCalculImport> ParametragesCalcul
    {
      get
      {
        return _parametragesCalculImplementation;
      }
    }

    /// <summary>
    /// <p>Retourne la valeur de la propriété <code>DonneesImportees</code>.</p>
    /// </summary>
    /// <returns>Valeur de la propriété <code>DonneesImportees</code>.</returns>
    /// 
    /// <seealso href="../../Velnefen/ImportPaie/ImportObject.cs.htm#ImportObject.getdonneesimportees" target="code">Voir l'implémentation</seealso>
    /// 
    /// <remarks>
    /// <p>Valeurs possibles de la propriété : <code>*acces au travers d'accesseurs methode dans model</code>.</p>
    /// </remarks>
    public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IDonneeImport> DonneesImportees
    {
      get
      {
        // A collection property exposed through the model's accessors; the cast assumes the
        // collection holds IDonneeImport rows.
        return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.IDonneeImport>)this.CollectionPropertyValue(this._getModel().DonneesImporteesProperty);
      }
    }
    
    public AlteTra.Model.ImportPaie.IDonneeImport GetFromDonneesImportees(System.Guid instanceId)
    {
      // The index keys are (import id, row id), so the lookup only finds rows that belong to this
      // import.
      UbiIndex lIndex = World.ImportPaieModel.DonneeImportModel.IdxImportIndex;
      // Returns the first match in this main manager's scope; the order of the key array must
      // match the index definition.
      return (IDonneeImport)lIndex.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId });
    }



    /// <summary>
    /// <p>
    /// Retourne le modèle de l'objet.
    /// </p>
    /// </summary>
    /// <returns>Modèle de l'objet d'accès aux méta-données.</returns>
    private new ImportModel _getModel()
    {
        // This instance's factory is its ImportModel.
        return (ImportModel)this.GetFactory();
    }

    /// <summary>
    /// <p>
    /// Retourne le contexte de construction de l'objet.
    /// </p>
    /// </summary>
    /// <returns>Contexte de construction de l'objet.</returns>
    /// 
    /// <seealso href="../../Velnefen/ImportPaie/ImportObject.cs.htm#getFactoryContext" target="code">Voir l'implémentation</seealso>
    private new global::AlteTra.Velnefen.ImportPaie.ImportObject.Factory.FactoryContext _getFactoryContext()
    {
        // The context set by the Factory constructor.
        return (global::AlteTra.Velnefen.ImportPaie.ImportObject.Factory.FactoryContext)this.GetFactory().Context;
    }
    
    
    private int _nbLignesImplementation
    {
      get
      {
        
        // Each call re-reads the collection, so the count always reflects rows currently attached.
        return this.DonneesImportees.Count;
      }
    }



    /// <summary>
    /// <p>
    /// Instancie les différents objets composant l'import
    /// </p>
    /// </summary>
    private void _prepareSousObjets()
    {
        // All five lists are recreated together; calling this again would drop any items already
        // added to them.
        this._etablissements = AlteTra.Model.Main.PaieUbiList.ImportPaie.EtablissementImportCollection();
        this._salaries = AlteTra.Model.Main.PaieUbiList.ImportPaie.SalarieImportCollection();
        this._bulletins = AlteTra.Model.Main.PaieUbiList.ImportPaie.BulletinImportCollection();
        this._dsijs = AlteTra.Model.Main.PaieUbiList.ImportPaie.DSIJImportCollection();
        this._parametragesCalcul = AlteTra.Model.Main.PaieUbiList.ImportPaie.ParametrageCalculImportCollection();
    }

    private UbiList<IEtablissementImport> _etablissementsImplementation
    {
      get
      {
        // Lazy creation; because all five are filled together, the first getter called also
        // creates the other four.
        if (null == this._etablissements) 
        {
          this._prepareSousObjets();
        }
        return this._etablissements;
      }
    }
    
    private UbiList<ISalarieImport> _salariesImplementation
    {
      get
      {
        if (null == this._salaries) 
        {
          this._prepareSousObjets();
        }
        return this._salaries;
      }
    }
    
    private UbiList<IBulletinImport> _bulletinsImplementation
    {
      get
      {
        if (null == this._bulletins) 
        {
          this._prepareSousObjets();
        }
        return this._bulletins;
      }
    }
    
    private UbiList<IDSIJImport> _dSIJsImplementation
    {
      get
      {
        if (null == this._dsijs) 
        {
          this._prepareSousObjets();
        }
        return this._dsijs;
      }
    }
    
    private UbiList<IParametrageCalculImport> _parametragesCalculImplementation
    {
      get
      {
        if (null == this._parametragesCalcul) 
        {
          this._prepareSousObjets();
        }
        return this._parametragesCalcul;
      }
    }

    
    /// <summary>
    /// <p>
    /// Méthode de construction de l'objet import.
    /// </p>
    /// </summary>
    /// 
    /// <seealso href="../../Velnefen/ImportPaie/ImportObject.cs.htm#constructorusercode" target="code">Voir l'implémentation</seealso>
    private void _constructorUserCode()
    {
      #region " velnefen : _constructorusercode "
      #endregion
    }
    /// <summary>
    /// Factory and ImportModel in one; it registers the IImport interface name.
    /// </summary>
    [System.Serializable]
    public new sealed class Factory : global::AlteTra.Model.ImportPaie.ImportModel
    {
        /// <summary>
        /// <p>
        /// Constructeur.
        /// </p>
        /// </summary>
        /// <param name="pModelContainer">World auquel appartient le modèle.</param>
        internal Factory(PaieModel pModelContainer) : base((UbiBaseWorld)pModelContainer,typeof(ImportObject),"IImport")
        {
            // Context assigned last, after the base model is ready.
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
        /// <seealso href="../../Velnefen/ImportPaie/ImportObject.cs.htm#factory.constructor" target="code">Voir l'implémentation</seealso>
        public override UbiBaseObject NewInstance(UbiMainManager pMainManager)
        {
            // The only way to build an ImportObject; the returned instance is not persisted.
            return new ImportObject(this,pMainManager);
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
            internal FactoryContext(ImportModel pModel) : base(pModel)
            {
                // Hook for context setup.
                this._factoryContextConstructorUserCode();
            }

            /// <summary>
            /// Typed access to the base model.
            /// </summary>
            public new ImportModel Model
            {
                get { return (ImportModel)base.Model;}
            }



            /// <summary>
            /// <p>
            /// Méthode de construction du contexte de construction de l'objet import.
            /// </p>
            /// </summary>
            /// 
            /// <seealso href="../../Velnefen/ImportPaie/ImportObject.cs.htm#factorycontext.constructorusercode" target="code">Voir l'implémentation</seealso>
            private void _factoryContextConstructorUserCode()
            {
              #region " velnefen : _factorycontextconstructorusercode "
              #endregion
            }
      }//end of inner class Factory.FactoryContext
    }//end of inner class Factory

}

}
