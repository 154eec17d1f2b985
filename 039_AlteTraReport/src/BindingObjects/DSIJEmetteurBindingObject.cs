/*
 * Wraps one DSIJ issuer business object so its fields can be bound by name. Every scalar property
 * reads through the attached transactable cast to the issuer interface: with nothing attached, or
 * an object of another type, getters give Guid.Empty or an empty string, while setters write
 * straight through and need an issuer to be attached. The DSIJ property exposes the parent
 * declaration as a link collection of at most one element. CreateObject, SelectObject and
 * IsPrimaryKeyInValues tie the object to DeclarationDSIJManager for creation, lookup by InstanceId
 * and key matching.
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

	[UbiDataBindingManagerTypeAttribute(typeof(DSIJEmetteurBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IDSIJEmetteur")]
	public sealed class DSIJEmetteurBindingObject : PaieDataBindingObject
	{
		public DSIJEmetteurBindingObject() : base()
		{}

		/// <summary>
		/// Retourne l'objet DSIJEmetteur.
		/// </summary>
		private AlteTra.Model.DeclarationDSIJ.IDSIJEmetteur _dSIJEmetteur 
		{
			// Recomputed on each access with as, so a transactable of another type gives null
			// rather than an exception; each getter below tests this result for null.
			get 
			{ 
				return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJEmetteur;
			}
		}
        
		public AlteTra.Model.DeclarationDSIJ.IDSIJEmetteur DSIJEmetteurInstance
		{
			get 
			{ 
				// Same cast as the private accessor, made public for callers that need the model
				// interface itself rather than the bound fields.
				return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJEmetteur;
			}
		}
		
		public Guid IdDSIJ 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return Guid.Empty;
				}
				return _dSIJEmetteur.IdDSIJ;
			}
			// There is no null test on the write side: setting IdDSIJ, or any other property
			// below, with no issuer attached throws NullReferenceException.
			set { _dSIJEmetteur.IdDSIJ = value; }
		}
		
		public string Siret 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.Siret;
			}
			set { _dSIJEmetteur.Siret = value; }
		}
		
		public string Email 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.Email;
			}
			set { _dSIJEmetteur.Email = value; }
		}
		
		public string Civilite 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.Civilite;
			}
			set { _dSIJEmetteur.Civilite = value; }
		}
		
		public string NomUsage 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.NomUsage;
			}
			set { _dSIJEmetteur.NomUsage = value; }
		}
		
		public string Prenom 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.Prenom;
			}
			set { _dSIJEmetteur.Prenom = value; }
		}
		
		public string NomFamille 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.NomFamille;
			}
			set { _dSIJEmetteur.NomFamille = value; }
		}
		
		public string CodePostal 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.CodePostal;
			}
			set { _dSIJEmetteur.CodePostal = value; }
		}
		
		public string Ville 
		{
			get 
			{
			    if (_dSIJEmetteur == null)
			    {
					return "";
				}
				return _dSIJEmetteur.Ville;
			}
			set { _dSIJEmetteur.Ville = value; }
		}
		
		#region DSIJEmetteur(DSIJ)

		private DSIJBindingObject _newDSIJ()
		{
			DSIJBindingObject objectBD = new DSIJBindingObject();
			// The new DSIJ model object comes from the DSIJ binding object's own CreateObject and
			// is attached to that same binding object.
			objectBD.SetBusinessObject(objectBD.CreateObject());
			return objectBD;
		}

		#region DSIJEmetteur(DSIJ):Get
		
		public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
		{
			get
			{
				// A new link collection is built on every read and given _newDSIJ as its creation
				// callback; it holds the parent DSIJ only when one is attached, so it has zero or
				// one element.
				UbiDataBindingLinkProperty<DSIJBindingObject> objects 
				    = new UbiDataBindingLinkProperty< DSIJBindingObject >(_newDSIJ);
			
				if (_dSIJEmetteur != null && _dSIJEmetteur.DSIJ != null)
				{
					// The parent is wrapped in a fresh DSIJBindingObject on each read, so two
					// reads give two distinct wrapper instances.
					DSIJBindingObject newBindingObject = new DSIJBindingObject();
					newBindingObject.SetBusinessObject(_dSIJEmetteur.DSIJ);
					objects.Add(newBindingObject);
				}
			
				return objects;
			}
		}

		#endregion

		#endregion

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
			// Same lookup as the manager's SelectObject: without InstanceId the result is null,
			// otherwise the value must be a boxed Guid.
			if (!keys.Contains("InstanceId"))
			{
			    return null;
			}
			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEmetteurByPK(id);
		}
		
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The short-circuit && keeps the unboxing from running when InstanceId is absent; the
            // result is true only when the dictionary's InstanceId equals this object's own
            // InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }
		
		public override UbiTransactable CreateObject()
        {
			// The model object is obtained from DeclarationDSIJManager instead of being
			// constructed here; the binding object does not attach it itself.
			return PaieMainManager.DeclarationDSIJManager.CreateDSIJEmetteur();
		}
	}
}
