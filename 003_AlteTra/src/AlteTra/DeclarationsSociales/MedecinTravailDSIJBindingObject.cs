/*
 * Adapts an IMedecinTravailDSIJ business object for data binding. Properties read through
 * Transactable cast to IMedecinTravailDSIJ and return "" or Guid.Empty when nothing of that type
 * is bound. Setters write straight through. The EtablissementDSIJ link property exposes the parent
 * establishment as a one-item list of binding objects, with a factory that creates a new
 * establishment. Selection, key matching and creation use DeclarationDSIJManager with the
 * "InstanceId" Guid.
 */
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.DeclarationsSociales
{
    using System;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;    
    using Valdera.Kernel.Serialization;    
	
	/// <summary>
	/// The attributes bind this class to the IMedecinTravailDSIJ factory name and to
	/// MedecinTravailDSIJBindingManager.
	/// </summary>
	[UbiDataBindingManagerType(typeof(MedecinTravailDSIJBindingManager)), UbiDataBindingFactoryName("IMedecinTravailDSIJ")]
	public sealed class MedecinTravailDSIJBindingObject : PaieDataBindingObject
	{
		public MedecinTravailDSIJBindingObject() : base() {}

		/// <summary>
		/// Evaluated on every access, so it is null whenever Transactable is unset or of another
		/// type.
		/// </summary>
		private IMedecinTravailDSIJ _medecinTravailDSIJ
		{
			get
			{ 
				return Transactable as IMedecinTravailDSIJ;
			}
		}
		
		public IMedecinTravailDSIJ MedecinTravailDSIJInstance
		{
			get
			{ 
				return Transactable as IMedecinTravailDSIJ;
			}
		}
		
		public Guid IdEtablissementDSIJ
		{
			get
			{
				// Guid.Empty stands for both "unbound" and "no establishment id set".
				if (_medecinTravailDSIJ == null) return Guid.Empty;
				return _medecinTravailDSIJ.IdEtablissementDSIJ;
			}
			set
			{
				_medecinTravailDSIJ.IdEtablissementDSIJ = value;
			}
		}
		
		public String NomVoie
		{
			get
			{
				// Unbound reads give "" so bound controls always receive a string.
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.NomVoie;
			}
			set
			{
				_medecinTravailDSIJ.NomVoie = value;
			}
		}
		
		public String MentionDistribution
		{
			get
			{
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.MentionDistribution;
			}
			set
			{
				_medecinTravailDSIJ.MentionDistribution = value;
			}
		}
		
		public String NomPays
		{
			get
			{
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.NomPays;
			}
			set
			{
				_medecinTravailDSIJ.NomPays = value;
			}
		}
		
		public String Civilite
		{
			get
			{
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.Civilite;
			}
			set
			{
				_medecinTravailDSIJ.Civilite = value;
			}
		}
		
		public String NomFamille
		{
			get
			{
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.NomFamille;
			}
			set
			{
				_medecinTravailDSIJ.NomFamille = value;
			}
		}
		
		public String Prenom
		{
			get
			{
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.Prenom;
			}
			set
			{
				_medecinTravailDSIJ.Prenom = value;
			}
		}
		
		public String CodePostal
		{
			get
			{
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.CodePostal;
			}
			set
			{
				_medecinTravailDSIJ.CodePostal = value;
			}
		}
		
		public String Ville
		{
			get
			{
				if (_medecinTravailDSIJ == null) return "";
				return _medecinTravailDSIJ.Ville;
			}
			set
			{
				_medecinTravailDSIJ.Ville = value;
			}
		}
		/// <summary>
		/// Factory the link property calls to create a new establishment. The business object comes
		/// from EtablissementDSIJBindingObject.CreateObject and is attached to the same wrapper
		/// that made it.
		/// </summary>
		private EtablissementDSIJBindingObject _newEtablissementDSIJ()
		{
			EtablissementDSIJBindingObject etablissementDSIJ = new EtablissementDSIJBindingObject();
			etablissementDSIJ.SetBusinessObject(etablissementDSIJ.CreateObject());
			
			return etablissementDSIJ ;
		}
		
		public UbiDataBindingLinkProperty<EtablissementDSIJBindingObject> EtablissementDSIJ
		{
			get 
			{ 
				// Rebuilt on each read with no caching, so two reads yield two separate lists.
				var bindingProperty = new UbiDataBindingLinkProperty<EtablissementDSIJBindingObject>(_newEtablissementDSIJ); 
				// The list holds one wrapper for the linked establishment, or stays empty when
				// nothing is bound or no establishment is linked.
				if (_medecinTravailDSIJ != null && _medecinTravailDSIJ.EtablissementDSIJ != null)
				{
					EtablissementDSIJBindingObject etablissementDSIJBindingObject = new EtablissementDSIJBindingObject();
					etablissementDSIJBindingObject.SetBusinessObject(_medecinTravailDSIJ.EtablissementDSIJ);
					bindingProperty.Add(etablissementDSIJBindingObject);
				}
				
				return bindingProperty;
			}
		}

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Missing "InstanceId" yields null, and the Guid cast throws on any other value type.
            if (!keys.Contains("InstanceId")) return null;
			
			Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetMedecinTravailDSIJByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The `&&` means the cast runs only when the key is present.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Creation goes through DeclarationDSIJManager, like the lookups.
            return PaieMainManager.DeclarationDSIJManager.CreateMedecinTravailDSIJ();
        }
    }
}
