/*
 * Maps one imported payroll row onto a DSIJ declaration handled by
 * MainManager.DeclarationDSIJManager. Each property stores its value under a property descriptor
 * of the DSIJImportModel returned by GetFactory. VerifiePrimaryKey requires the employee code to
 * resolve and a start date to be present. TrouvePaieObject looks up an existing declaration,
 * CreatePaieObject builds a new one from the same key fields, and RemplitPaieObject copies the end
 * date and part-time resumption details into the object held in Transactable. The nested Factory
 * creates instances and attaches a typed FactoryContext.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Implémentation de base résultant de la compilation d'un modèle objet.
	/// </summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", 
		"SA1600:ElementsMustBeDocumented", 
		Justification = "AutoBase.")]
	[Serializable]
	public sealed class DSIJImportObject : DonneeImportObject, IDSIJImport
	{

    /// <summary>
    /// The constructor is private, so instances come from Factory.NewInstance, which passes itself
    /// as the model.
    /// </summary>
    private DSIJImportObject(DSIJImportModel model, UbiMainManager mainMng) :
      base(model, mainMng)
    {
      _constructorUserCode();
    }
    #region Properties

    #region CodeSalarie
    /// <summary>
    /// Imported employee code; every lookup turns it into the employee key through
    /// ImportHelper.GetPKSalarie.
    /// </summary>
    public string CodeSalarie
    {
      get
      {
        return StringPropertyValue(_getModel().CodeSalarieProperty);
      }
      set
      {
        SetStringPropertyValue(_getModel().CodeSalarieProperty, value);
      }
    }
    #endregion CodeSalarie

    #region DateDebut
    public UbiDate DateDebut
    {
      get
      {
        return DatePropertyValue(_getModel().DateDebutProperty);
      }
      set
      {
        SetDatePropertyValue(_getModel().DateDebutProperty, value);
      }
    }
    #endregion DateDebut

    #region DateFin
    public UbiDate DateFin
    {
      get
      {
        return DatePropertyValue(_getModel().DateFinProperty);
      }
      set
      {
        SetDatePropertyValue(_getModel().DateFinProperty, value);
      }
    }
    #endregion DateFin

    #region TypeArret
    public AlteTra.Model.DeclarationDSIJ.TypeArretDSIJ TypeArret
    {
      get
      {
        return (AlteTra.Model.DeclarationDSIJ.TypeArretDSIJ) EnumPropertyValue(_getModel().TypeArretProperty);
      }
      set
      {
        SetEnumPropertyValue(_getModel().TypeArretProperty, value);
      }
    }
    #endregion TypeArret

    #region TypeAction
    public AlteTra.Model.DeclarationDSIJ.TypeActionDSIJ TypeAction
    {
      get
      {
        return (AlteTra.Model.DeclarationDSIJ.TypeActionDSIJ) EnumPropertyValue(_getModel().TypeActionProperty);
      }
      set
      {
        SetEnumPropertyValue(_getModel().TypeActionProperty, value);
      }
    }
    #endregion TypeAction

    #region DateArretInitial
    /// <summary>
    /// Fallback start date: TrouvePaieObject uses it to find the declaration when no declaration
    /// matches DateDebut.
    /// </summary>
    public UbiDate DateArretInitial
    {
      get
      {
        return DatePropertyValue(_getModel().DateArretInitialProperty);
      }
      set
      {
        SetDatePropertyValue(_getModel().DateArretInitialProperty, value);
      }
    }
    #endregion DateArretInitial

    #region RepriseTempsPartiel
    /// <summary>
    /// Only RemplitPaieObject reads this flag, to decide whether to fill in the resumption type on
    /// the linked arrest record.
    /// </summary>
    public bool RepriseTempsPartiel
    {
      get
      {
        return BooleanPropertyValue(_getModel().RepriseTempsPartielProperty);
      }
      set
      {
        SetBooleanPropertyValue(_getModel().RepriseTempsPartielProperty, value);
      }
    }
    #endregion RepriseTempsPartiel

    #endregion Properties

    #region AutoCode

    /// <summary>
    /// The cast holds for instances built by the nested Factory, because that factory derives from
    /// DSIJImportModel.
    /// </summary>
    private DSIJImportModel _getModel()
    {
      return (DSIJImportModel) GetFactory();
    }


    private DSIJImportObject.Factory.FactoryContext _getFactoryContext()
    {
      return (DSIJImportObject.Factory.FactoryContext) GetFactory().Context;
    }
    #endregion AutoCode

    #region UserCode
    private void _constructorUserCode()
    {
    }
    #endregion UserCode

    /// <summary>
    /// Both conditions must hold. An employee code that GetPKSalarie cannot resolve, or a null
    /// DateDebut, makes the key invalid.
    /// </summary>
    protected override bool VerifiePrimaryKey()
    {
      return ImportHelper.GetPKSalarie(this.CodeSalarie, this.MainManager) != null
             && this.DateDebut != null;
    }

    protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
    {
      // Only the key fields are set here. DateFin and the arrest details are written by
      // RemplitPaieObject.
      var dsij = MainManager.DeclarationDSIJManager.CreateDSIJ();
      // Reading .Value relies on the employee code resolving, which is the condition
      // VerifiePrimaryKey checks.
      dsij.IdSalarie = ImportHelper.GetPKSalarie(this.CodeSalarie, this.MainManager).Value;
      dsij.DateDebut = this.DateDebut;
      dsij.TypeArret = this.TypeArret;
      dsij.Action = this.TypeAction;
      return dsij;
    }

    protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
    {
      var idSalarie = ImportHelper.GetPKSalarie(this.CodeSalarie, this.MainManager);
      if (idSalarie != null)
      {
        // Looks the declaration up by its secondary key: employee, arrest type, start date and
        // action type, with a trailing 0 argument.
        var dsij = MainManager.DeclarationDSIJManager.GetDSIJBySK(idSalarie.Value, TypeArret, DateDebut, TypeAction, 0);
        // Tenter de trouver la DSIJ par la date d'arrêt initial, au cas où la date de début ait été modifiée.
        if (dsij == null)
        {
          dsij = MainManager.DeclarationDSIJManager.GetDSIJBySK(idSalarie.Value, TypeArret, DateArretInitial, TypeAction, 0);
        }
        if (dsij != null)
        {
          // Suppose the stored declaration has status Trs, the imported DateFin differs from the
          // stored one, and the import action is anything but Creer. The found declaration is then
          // not returned; a duplicate with action Intercalaire is returned in its place.
          if ((dsij.Statut == StatutDSIJ.Trs) && (DateFin != dsij.DateFin) && (Action != ActionImportEnum.Creer))
          {
            return MainManager.DeclarationDSIJManager.DupliquerDSIJ(dsij.InstanceId, TypeActionDSIJ.Intercalaire);
          }
        }
        // Returns either the declaration found by one of the two lookups or null.
        return dsij;
      }
      // An employee code that does not resolve yields no declaration.
      return null;
    }

    protected override void RemplitPaieObject()
    {
      // Transactable holds the declaration that was found or created for this row.
      var dsij = (IDSIJ)this.Transactable;
      // Declarations with status Trs are left untouched, including their end date.
      if (dsij.Statut == StatutDSIJ.Trs)
      {
        return;
      }
      dsij.DateFin = this.DateFin;
      // Resumption details are written only when the import asks for part-time resumption and the
      // form type is not Remplacement.
      if (RepriseTempsPartiel && dsij.TypeFormulaire != TypeFormulaireDSIJ.Remplacement)
      {
        var dsijArret = dsij.DSIJArret;
        // When no arrest record is attached, a new one is created and linked to the declaration
        // through IdDSIJ.
        if (dsijArret == null)
        {
          dsijArret = MainManager.DeclarationDSIJManager.CreateDSIJArret();
          dsijArret.IdDSIJ = dsij.InstanceId;
        }
        // The resumption type is set only while the declaration's own RepriseTempsPartiel flag is
        // false. It is "MMI" for an initial declaration and "MME" otherwise.
        if (dsij.RepriseTempsPartiel == false)
        {
          dsijArret.TypeRepriseActivite = dsij.Initiale ? "MMI" : "MME";
        }
      }
    }



    #region Factory

    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", 
		"SA1600:ElementsMustBeDocumented", 
		Justification = "AutoBase.")]
    [Serializable]
		public sealed class Factory : DSIJImportModel
		{

      #region AutoCode

      /// <summary>
      /// Registers the object type with the interface name "IDSIJImport" and attaches this
      /// factory's context.
      /// </summary>
      internal Factory(PaieModel model) :
        base(model, typeof(DSIJImportObject), "IDSIJImport")
      {
        base.Context = new DSIJImportObject.Factory.FactoryContext(this);
      }


      /// <summary>
      /// Each call builds a new import object bound to this factory and to the given main manager.
      /// </summary>
      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        return new DSIJImportObject(this, mainMng);
      }


      #region FactoryContext
      
      [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", 
		"SA1600:ElementsMustBeDocumented", 
		Justification = "AutoBase.")]
		public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{

        #region AutoCode

        internal FactoryContext(DSIJImportModel model) :
          base(model)
        {
          _factoryContextConstructorUserCode();
        }


        /// <summary>
        /// Hides the base Model with a version typed as DSIJImportModel, so callers need no cast.
        /// </summary>
        public new DSIJImportModel Model
        {
          get
          {
            return (DSIJImportModel) base.Model;
          }
        }
        #endregion AutoCode

        #region FactoryContext

        private void _factoryContextConstructorUserCode()
        {
        }
        #endregion FactoryContext
      }

      #endregion FactoryContext
      #endregion AutoCode
    }


    #endregion Factory

    	}
}
