/*
 * Adapts an IParametrageProfilRubrique business object, which links a profile to a rubric, for
 * data binding. Properties read through Transactable cast to the interface and return Guid.Empty,
 * null or the enum default when nothing of that type is bound. Two link properties wrap the
 * related objects. Profil picks its concrete wrapper through
 * ProfilBindingObject.NewConcreteBindingObject, while Rubrique also supplies a factory for new
 * rubrics. Lookup and creation go to PlanPaieManager keyed by the "InstanceId" Guid.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.DeclarationsSociales
{
    using System;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;    
    using Valdera.Kernel.Serialization;    
	
	[UbiDataBindingManagerType(typeof(ParametrageProfilRubriqueBindingManager)), UbiDataBindingFactoryName("IParametrageProfilRubrique")]
	public sealed class ParametrageProfilRubriqueBindingObject : PaieDataBindingObject
	{
		public ParametrageProfilRubriqueBindingObject() : base() {}

		/// <summary>
		/// Null when nothing is bound or the bound object has another type; every getter checks
		/// this.
		/// </summary>
		private IParametrageProfilRubrique _parametrageProfilRubrique
		{
			get
			{ 
				return Transactable as IParametrageProfilRubrique;
			}
		}
		
		public IParametrageProfilRubrique ParametrageProfilRubriqueInstance
		{
			get
			{ 
				return Transactable as IParametrageProfilRubrique;
			}
		}
		
		public Guid IdProfil
		{
			get
			{
				if (_parametrageProfilRubrique == null) return Guid.Empty;
				return _parametrageProfilRubrique.IdProfil;
			}
			set
			{
				_parametrageProfilRubrique.IdProfil = value;
			}
		}
		
		public Guid IdRubrique
		{
			get
			{
				if (_parametrageProfilRubrique == null) return Guid.Empty;
				return _parametrageProfilRubrique.IdRubrique;
			}
			set
			{
				_parametrageProfilRubrique.IdRubrique = value;
			}
		}
		
		public Boolean? FrontActivee
		{
			get
			{
				// Unbound returns null, which the nullable Boolean type can carry and a bound
				// value may also hold.
				if (_parametrageProfilRubrique == null) return null;
				return _parametrageProfilRubrique.FrontActivee;
			}
			set
			{
				_parametrageProfilRubrique.FrontActivee = value;
			}
		}
		
		public Boolean? FrontFavori
		{
			get
			{
				if (_parametrageProfilRubrique == null) return null;
				return _parametrageProfilRubrique.FrontFavori;
			}
			set
			{
				_parametrageProfilRubrique.FrontFavori = value;
			}
		}
		
		public TypeProfilEnum TypeProfil
		{
			get
			{
				// Unbound gives default(TypeProfilEnum), the enum's zero value, which looks the
				// same as a bound zero.
				if (_parametrageProfilRubrique == null) return default(TypeProfilEnum);
				return _parametrageProfilRubrique.TypeProfil;
			}
			set
			{
				_parametrageProfilRubrique.TypeProfil = value;
			}
		}
		
		public String TypeProfilLocalizedLabel
		{
			get
			{
				// Built from TypeProfil, so an unbound object shows the label of the default enum
				// value rather than an empty string.
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeProfil);
			}
		}
		public UbiDataBindingLinkProperty<ProfilBindingObject> Profil
		{
			get 
			{ 
				// No factory is passed here, unlike Rubrique.
				var bindingProperty = new UbiDataBindingLinkProperty<ProfilBindingObject>(); 
				if (_parametrageProfilRubrique != null && _parametrageProfilRubrique.Profil != null)
				{
					// The concrete wrapper depends on the profile's runtime type.
					// NewConcreteBindingObject only picks the class, so the profile is attached on
					// the next line.
					ProfilBindingObject profilBindingObject = ProfilBindingObject.NewConcreteBindingObject(_parametrageProfilRubrique.Profil);
					profilBindingObject.SetBusinessObject(_parametrageProfilRubrique.Profil);
					bindingProperty.Add(profilBindingObject);
				}
				
				return bindingProperty;
			}
		}
		/// <summary>
		/// Factory Rubrique hands to the link property for a new rubric, created through
		/// RubriqueBindingObject.CreateObject and attached to that same wrapper.
		/// </summary>
		private RubriqueBindingObject _newRubrique()
		{
			RubriqueBindingObject rubrique = new RubriqueBindingObject();
			rubrique.SetBusinessObject(rubrique.CreateObject());
			
			return rubrique ;
		}
		
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
		{
			get 
			{ 
				// Built on each read with no caching.
				var bindingProperty = new UbiDataBindingLinkProperty<RubriqueBindingObject>(_newRubrique); 
				// Holds one wrapper when a rubric is linked, or stays empty otherwise.
				if (_parametrageProfilRubrique != null && _parametrageProfilRubrique.Rubrique != null)
				{
					RubriqueBindingObject rubriqueBindingObject = new RubriqueBindingObject();
					rubriqueBindingObject.SetBusinessObject(_parametrageProfilRubrique.Rubrique);
					bindingProperty.Add(rubriqueBindingObject);
				}
				
				return bindingProperty;
			}
		}

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Null on a missing key; the Guid cast throws if the value has another type.
            if (!keys.Contains("InstanceId")) return null;
			
			Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetParametrageProfilRubriqueByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The cast runs only when "InstanceId" is present.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // New records come from PlanPaieManager.
            return PaieMainManager.PlanPaieManager.CreateParametrageProfilRubrique();
        }
    }
}
