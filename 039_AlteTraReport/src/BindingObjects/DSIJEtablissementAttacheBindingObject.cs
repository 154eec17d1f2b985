/*
 * Wraps one DSIJ attached-establishment business object so its code, identifiers and address
 * fields can be bound by name. Every getter goes through the transactable cast to the
 * establishment interface and falls back to an empty string, or Guid.Empty for IdDSIJ, when that
 * cast gives null. Setters assign directly and need an attached establishment. The DSIJ property
 * presents the parent declaration as a link collection of zero or one element. Creation and lookup
 * by InstanceId are handed to DeclarationDSIJManager, and IsPrimaryKeyInValues compares a key
 * dictionary with this object's own InstanceId.
 */
namespace AlteTra.Report.BindingObjects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using Valdera.Kernel;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;

	[UbiDataBindingManagerTypeAttribute(typeof(DSIJEtablissementAttacheBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IDSIJEtablissementAttache")]
	public sealed class DSIJEtablissementAttacheBindingObject : PaieDataBindingObject
	{
		public DSIJEtablissementAttacheBindingObject() : base()
		{}

		/// <summary>
		/// Retourne l'objet DSIJEtablissementAttache.
		/// </summary>
		private AlteTra.Model.DeclarationDSIJ.IDSIJEtablissementAttache _dSIJEtablissementAttache 
		{
			get 
			{ 
				// Uses as, so a transactable of another type is treated the same as no
				// transactable: every getter then returns its empty value.
				return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJEtablissementAttache;
			}
		}
        
		public AlteTra.Model.DeclarationDSIJ.IDSIJEtablissementAttache DSIJEtablissementAttacheInstance
		{
			get 
			{ 
				// Public twin of the private accessor, for code that needs the model interface
				// rather than the individual bound fields.
				return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJEtablissementAttache;
			}
		}
		
		public string CodeRisque 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.CodeRisque;
			}
			// Writes straight to the model with no null test; with no establishment attached this
			// and the other setters throw NullReferenceException.
			set { _dSIJEtablissementAttache.CodeRisque = value; }
		}
		
		public Guid IdDSIJ 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return Guid.Empty;
				}
				return _dSIJEtablissementAttache.IdDSIJ;
			}
			// Unlike the string properties, the empty value here is Guid.Empty, so a zero Guid
			// cannot be told apart from no attached object.
			set { _dSIJEtablissementAttache.IdDSIJ = value; }
		}
		
		public string Siret 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.Siret;
			}
			set { _dSIJEtablissementAttache.Siret = value; }
		}
		
		public string NomVoie 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.NomVoie;
			}
			set { _dSIJEtablissementAttache.NomVoie = value; }
		}
		
		public string MentionDistribution 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.MentionDistribution;
			}
			set { _dSIJEtablissementAttache.MentionDistribution = value; }
		}
		
		public string NomPays 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.NomPays;
			}
			set { _dSIJEtablissementAttache.NomPays = value; }
		}
		
		public string Email 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.Email;
			}
			set { _dSIJEtablissementAttache.Email = value; }
		}
		
		public string CodePostal 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.CodePostal;
			}
			set { _dSIJEtablissementAttache.CodePostal = value; }
		}
		
		public string Ville 
		{
			get 
			{
			    if (_dSIJEtablissementAttache == null)
			    {
					return "";
				}
				return _dSIJEtablissementAttache.Ville;
			}
			set { _dSIJEtablissementAttache.Ville = value; }
		}
		
		#region DSIJEtablissementAttache(DSIJ)

		private DSIJBindingObject _newDSIJ()
		{
			DSIJBindingObject objectBD = new DSIJBindingObject();
			// The DSIJ binding object creates its own model object through CreateObject and is
			// then attached to it, so the result is ready to bind.
			objectBD.SetBusinessObject(objectBD.CreateObject());
			return objectBD;
		}

		#region DSIJEtablissementAttache(DSIJ):Get
		
		public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
		{
			get
			{
				// The collection is rebuilt on each read with _newDSIJ as its creation callback;
				// it receives the parent only when both the establishment and its DSIJ are
				// non-null.
				UbiDataBindingLinkProperty<DSIJBindingObject> objects 
				    = new UbiDataBindingLinkProperty< DSIJBindingObject >(_newDSIJ);
			
				if (_dSIJEtablissementAttache != null && _dSIJEtablissementAttache.DSIJ != null)
				{
					// A new wrapper is made each time the property is read, so reads never share a
					// DSIJBindingObject instance.
					DSIJBindingObject newBindingObject = new DSIJBindingObject();
					newBindingObject.SetBusinessObject(_dSIJEtablissementAttache.DSIJ);
					objects.Add(newBindingObject);
				}
			
				return objects;
			}
		}

		#endregion

		#endregion

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
			// Mirrors the manager's lookup: no InstanceId gives null, and a present value must
			// unbox to Guid.
			if (!keys.Contains("InstanceId"))
			{
			    return null;
			}
			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEtablissementAttache(id);
		}
		
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // && stops before the unboxing when InstanceId is missing; for example, a dictionary
            // whose InstanceId equals this object's InstanceId gives true, any other Guid gives
            // false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }
		
		public override UbiTransactable CreateObject()
        {
			// The new establishment comes from DeclarationDSIJManager and is returned unattached;
			// attaching it is left to the caller.
			return PaieMainManager.DeclarationDSIJManager.CreateDSIJEtablissementAttache();
		}
	}
}
