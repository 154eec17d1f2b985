/*
 * Adapts an IDSIJSalarie business object for data binding. Each property reads through
 * Transactable cast to IDSIJSalarie and falls back to "", Guid.Empty or null when nothing of that
 * type is bound. Writes go straight to the business object. Date fields convert between UbiDate
 * and nullable DateTime in both directions. The DSIJ link property wraps the parent declaration in
 * its own binding object and gives the binding layer a factory for a new one. Selection,
 * primary-key matching and creation all go through DeclarationDSIJManager, keyed by the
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
    using Valdera.Kernel.DateTime;
	
	/// <summary>
	/// The factory name and manager type attributes tie this class to IDSIJSalarie and to
	/// DSIJSalarieBindingManager.
	/// </summary>
	[UbiDataBindingFactoryName("IDSIJSalarie") , UbiDataBindingManagerType(typeof(DSIJSalarieBindingManager))]
	public sealed class DSIJSalarieBindingObject : PaieDataBindingObject
	{
		public DSIJSalarieBindingObject() : base() {}

		/// <summary>
		/// Re-evaluated on each access, so the getters always reflect the business object currently
		/// set.
		/// </summary>
		private IDSIJSalarie _dSIJSalarie
		{
			get
			{ 
				return Transactable as IDSIJSalarie;
			}
		}
		
		public IDSIJSalarie DSIJSalarieInstance
		{
			get
			{ 
				return Transactable as IDSIJSalarie;
			}
		}
		
		public String NoSS
		{
			get
			{
				// With nothing bound, a grid showing this column gets "" instead of a
				// NullReferenceException.
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.NoSS;
			}
			set
			{
				_dSIJSalarie.NoSS = value;
			}
		}
		
		public Guid IdDSIJ
		{
			get
			{
				// Guid.Empty marks both "unbound" and an unset foreign key, so callers cannot tell
				// the two apart from this value.
				if (_dSIJSalarie == null) return Guid.Empty;
				return _dSIJSalarie.IdDSIJ;
			}
			set
			{
				_dSIJSalarie.IdDSIJ = value;
			}
		}
		
		public String Code
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.Code;
			}
			set
			{
				_dSIJSalarie.Code = value;
			}
		}
		
		public String NomVoie
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.NomVoie;
			}
			set
			{
				_dSIJSalarie.NomVoie = value;
			}
		}
		
		public String MentionDistribution
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.MentionDistribution;
			}
			set
			{
				_dSIJSalarie.MentionDistribution = value;
			}
		}
		
		public String NomPays
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.NomPays;
			}
			set
			{
				_dSIJSalarie.NomPays = value;
			}
		}
		
		public String Civilite
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.Civilite;
			}
			set
			{
				_dSIJSalarie.Civilite = value;
			}
		}
		
		public String NomUsage
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.NomUsage;
			}
			set
			{
				_dSIJSalarie.NomUsage = value;
			}
		}
		
		public String Prenom
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.Prenom;
			}
			set
			{
				_dSIJSalarie.Prenom = value;
			}
		}
		
		public String NomFamille
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.NomFamille;
			}
			set
			{
				_dSIJSalarie.NomFamille = value;
			}
		}
		
		public String AttributProf
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.AttributProf;
			}
			set
			{
				_dSIJSalarie.AttributProf = value;
			}
		}
		
		public DateTime? DateNaissanceEnfant
		{
			get
			{
				if (_dSIJSalarie == null) return null;
				// Unbound returns null directly, and a bound object has its UbiDate turned into a
				// DateTime? through ToNullableDateTime.
				return _dSIJSalarie.DateNaissanceEnfant.ToNullableDateTime();
			}
			set
			{
				// A null DateTime? from the UI is converted through UbiDate.FromNullableDateTime
				// before storage.
				_dSIJSalarie.DateNaissanceEnfant = UbiDate.FromNullableDateTime(value);
			}
		}
		
		public String StatutActivite
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.StatutActivite;
			}
			set
			{
				_dSIJSalarie.StatutActivite = value;
			}
		}
		
		public DateTime? DateEmbauche
		{
			get
			{
				if (_dSIJSalarie == null) return null;
				return _dSIJSalarie.DateEmbauche.ToNullableDateTime();
			}
			set
			{
				_dSIJSalarie.DateEmbauche = UbiDate.FromNullableDateTime(value);
			}
		}
		
		public String CodePostal
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.CodePostal;
			}
			set
			{
				_dSIJSalarie.CodePostal = value;
			}
		}
		
		public String Ville
		{
			get
			{
				if (_dSIJSalarie == null) return "";
				return _dSIJSalarie.Ville;
			}
			set
			{
				_dSIJSalarie.Ville = value;
			}
		}
		/// <summary>
		/// Factory passed to the DSIJ link property. It creates a new DSIJ business object through
		/// DSIJBindingObject.CreateObject and attaches it to that same wrapper.
		/// </summary>
		private DSIJBindingObject _newDSIJ()
		{
			DSIJBindingObject dSIJ = new DSIJBindingObject();
			dSIJ.SetBusinessObject(dSIJ.CreateObject());
			
			return dSIJ ;
		}
		
		public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
		{
			get 
			{ 
				// A new link property is built on every read, so nothing is cached between
				// accesses.
				var bindingProperty = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ); 
				// The list stays empty when nothing is bound or the employee has no parent DSIJ;
				// otherwise it holds one wrapper around that parent.
				if (_dSIJSalarie != null && _dSIJSalarie.DSIJ != null)
				{
					DSIJBindingObject dSIJBindingObject = new DSIJBindingObject();
					dSIJBindingObject.SetBusinessObject(_dSIJSalarie.DSIJ);
					bindingProperty.Add(dSIJBindingObject);
				}
				
				return bindingProperty;
			}
		}

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Same InstanceId lookup as the manager, here used by the binding object itself.
            if (!keys.Contains("InstanceId")) return null;
			
			Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetDSIJSalarieByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // True only when the values carry an "InstanceId" equal to this object's own
            // InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // New records come from DeclarationDSIJManager, so creation follows the same path as
            // the reads.
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJSalarie();
        }
    }
}
