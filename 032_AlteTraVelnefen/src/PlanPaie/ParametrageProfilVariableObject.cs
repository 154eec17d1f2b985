/*
 * Stores one setting that ties a payroll profile to a variable: the two ids, a profile type,
 * nullable activation and favourite flags, and read-only links to the variable and profile
 * objects. Each property reads or writes through the descriptor the model exposes, fetched by
 * _getModel. The nested Factory is that model. Its NewInstance calls the private constructor with
 * itself, and its own constructor gives it a typed FactoryContext.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.PlanPaie
{
	/// <summary>
	/// Implémentation de base résultant de la compilation d'un modèle objet.
	/// </summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", 
		"SA1600:ElementsMustBeDocumented", 
		Justification = "AutoBase.")]
	[Serializable]
	public sealed class ParametrageProfilVariableObject : PaieObject, IParametrageProfilVariable
	{

    /// <summary>
    /// Private, so new objects come from the nested Factory's NewInstance, which passes the factory
    /// itself as the model.
    /// </summary>
    private ParametrageProfilVariableObject(ParametrageProfilVariableModel model, UbiMainManager mainMng) :
      base(model, mainMng)
    {
      _constructorUserCode();
    }
    #region Properties

    #region IdProfil
    public Guid IdProfil
    {
      get
      {
        // Each accessor fetches the typed model again from GetFactory instead of keeping it in a
        // field.
        return this.GuidPropertyValue(_getModel().IdProfilProperty);
      }
      set
      {
        this.SetGuidPropertyValue(_getModel().IdProfilProperty, value);
      }
    }
    #endregion IdProfil

    #region IdVariable
    public Guid IdVariable
    {
      get
      {
        return this.GuidPropertyValue(_getModel().IdVariableProperty);
      }
      set
      {
        this.SetGuidPropertyValue(_getModel().IdVariableProperty, value);
      }
    }
    #endregion IdVariable

    #region FrontActivee
    /// <summary>
    /// Renvoie ou spécifie le forçage de l'activation de la rubrique.
    /// </summary>
    public Nullable<bool> FrontActivee
    {
      get
      {
        // Nullable so a profile can store no value and leave the variable's activation unforced.
        // True or false forces it.
        return this.NullableBooleanPropertyValue(_getModel().FrontActiveeProperty);
      }
      set
      {
        this.SetBooleanPropertyValue(_getModel().FrontActiveeProperty, value);
      }
    }
    #endregion FrontActivee

    #region FrontFavori
    public Nullable<bool> FrontFavori
    {
      get
      {
        // Read as a nullable boolean, so, like FrontActivee, it can return null when no value is
        // stored.
        return this.NullableBooleanPropertyValue(_getModel().FrontFavoriProperty);
      }
      set
      {
        this.SetBooleanPropertyValue(_getModel().FrontFavoriProperty, value);
      }
    }
    #endregion FrontFavori

    #region TypeProfil
    public TypeProfilEnum TypeProfil
    {
      get
      {
        // EnumPropertyValue is not typed as TypeProfilEnum, so its result is cast back here; the
        // setter passes the enum value unchanged.
        return (TypeProfilEnum) EnumPropertyValue(_getModel().TypeProfilProperty);
      }
      set
      {
        SetEnumPropertyValue(_getModel().TypeProfilProperty, value);
      }
    }
    #endregion TypeProfil

    #region Variable
    /// <summary>
    /// No setter, so the linked variable cannot be assigned through this property.
    /// </summary>
    public IVariable Variable
    {
      get
      {
        return (IVariable) GetPropertyValue(_getModel().VariableProperty);
      }
    }
    #endregion Variable

    #region Profil
    public IProfil Profil
    {
      get
      {
        // Read-only like Variable: the value stored under ProfilProperty is cast to IProfil.
        return (IProfil) GetPropertyValue(_getModel().ProfilProperty);
      }
    }
    #endregion Profil

    #endregion Properties

    #region AutoCode

    private ParametrageProfilVariableModel _getModel()
    {
      // Factory derives from ParametrageProfilVariableModel, so the factory that NewInstance hands
      // to the constructor is of the type this cast expects.
      return (ParametrageProfilVariableModel) GetFactory();
    }


    private ParametrageProfilVariableObject.Factory.FactoryContext _getFactoryContext()
    {
      // The Factory constructor sets Context to an instance of this nested FactoryContext type,
      // and this cast relies on that.
      return (ParametrageProfilVariableObject.Factory.FactoryContext) GetFactory().Context;
    }
    #endregion AutoCode

    #region UserCode
    private void _constructorUserCode()
    {
    }
    #endregion UserCode

    #region Factory

    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", 
		"SA1600:ElementsMustBeDocumented", 
		Justification = "AutoBase.")]
    [Serializable]
		public sealed class Factory : ParametrageProfilVariableModel
		{

      #region AutoCode

      internal Factory(PaieModel model) :
        base(model, typeof(ParametrageProfilVariableObject), "IParametrageProfilVariable")
      {
        // Set once the base model is built, so the context receives the finished factory as its
        // model.
        base.Context = new ParametrageProfilVariableObject.Factory.FactoryContext(this);
      }


      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        // Hands this factory to the private constructor as the new object's model.
        return new ParametrageProfilVariableObject(this, mainMng);
      }


      #region FactoryContext
      
      [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", 
		"SA1600:ElementsMustBeDocumented", 
		Justification = "AutoBase.")]
		public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{

        #region AutoCode

        internal FactoryContext(ParametrageProfilVariableModel model) :
          base(model)
        {
          // Empty hook that runs after the base context has been built with the model.
          _factoryContextConstructorUserCode();
        }


        /// <summary>
        /// Hides the base Model with the typed one. The cast holds because the constructor only
        /// accepts a ParametrageProfilVariableModel.
        /// </summary>
        public new ParametrageProfilVariableModel Model
        {
          get
          {
            return (ParametrageProfilVariableModel) base.Model;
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
