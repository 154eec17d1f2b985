/*
 * Exposes an association between a dossier's contrat social and a rubrique to report data binding.
 * It wraps the bound business object, held as Transactable, behind typed properties. The scalar
 * getters read through to that object and return Guid.Empty when nothing is bound. The two
 * navigation properties rebuild, on every read, a link list holding at most one wrapped entity.
 * The manager class wraps the transactables handed to it in this binding object and, like the
 * binding object itself, loads records by the "InstanceId" key through
 * PaieMainManager.DossierManager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Report.BindingObjects;
using ClassAssociationDossierContratSocialRubriqueInstanceHelper = AlteTra.Model.Dossier.IAssociationDossierContratSocialRubrique;
using System.Data;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationDossierContratSocialRubriqueBindingManager))]
	[UbiDataBindingFactoryName("IAssociationDossierContratSocialRubrique")]
	public sealed class AssociationDossierContratSocialRubriqueBindingObject : PaieDataBindingObject
	{
		public AssociationDossierContratSocialRubriqueBindingObject()
		{}
		
		
		/// <summary>
		/// Null when no business object is bound or when Transactable does not implement the
		/// association interface; the getters below check this before reading.
		/// </summary>
		public ClassAssociationDossierContratSocialRubriqueInstanceHelper AssociationDossierContratSocialRubriqueInstance
		{
			get{return Transactable as ClassAssociationDossierContratSocialRubriqueInstanceHelper;}
		}
		
        public System.Guid IdDossierContratSocial
		{
			get {return AssociationDossierContratSocialRubriqueInstance != null ? AssociationDossierContratSocialRubriqueInstance.IdDossierContratSocial : System.Guid.Empty;}
			// Writes straight to the bound instance, so a business object must be bound before
			// setting; only the getter has a fallback.
			set {AssociationDossierContratSocialRubriqueInstance.IdDossierContratSocial = value;}
		}
	
				public System.Guid IdRubrique
		{
			get {return AssociationDossierContratSocialRubriqueInstance != null ? AssociationDossierContratSocialRubriqueInstance.IdRubrique : System.Guid.Empty;}
			set {AssociationDossierContratSocialRubriqueInstance.IdRubrique = value;}
		}
				
				
		/// <summary>
		/// Handed to the link property below as its delegate: it builds a DossierContratSocial
		/// binding object around a newly created business object, without writing
		/// IdDossierContratSocial on this association.
		/// </summary>
		private DossierContratSocialBindingObject NewDossierContratSocial()
		{
			var dataBindingObject = new DossierContratSocialBindingObject();
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}
		
		public UbiDataBindingLinkProperty<DossierContratSocialBindingObject> DossierContratSocial
		{
			get
			{
                // Rebuilt on each read: zero items when the association or its contrat social is
                // absent, otherwise exactly one freshly wrapped entity.
                var list = new UbiDataBindingLinkProperty<DossierContratSocialBindingObject>(NewDossierContratSocial);                
                var entity = AssociationDossierContratSocialRubriqueInstance != null ? AssociationDossierContratSocialRubriqueInstance.DossierContratSocial : null;                 
                if (entity != null)
                {
                    var dataBindingObject = new DossierContratSocialBindingObject() ;
                    dataBindingObject.SetBusinessObject(entity);
                    
                    list.Add(dataBindingObject);
                }
                return list;
			}
		}
						
				
		private RubriqueBindingObject NewRubrique()
		{
			var dataBindingObject = new RubriqueBindingObject();
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}
		
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
		{
			get
			{
                var list = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);                
                // Same shape as DossierContratSocial: zero or one wrapped rubrique, rebuilt on
                // each read.
                var entity = AssociationDossierContratSocialRubriqueInstance != null ? AssociationDossierContratSocialRubriqueInstance.Rubrique : null;                 
                if (entity != null)
                {
                    var dataBindingObject = new RubriqueBindingObject() ;
                    dataBindingObject.SetBusinessObject(entity);
                    
                    list.Add(dataBindingObject);
                }
                return list;
			}
		}
				
			
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
		    // Returns null rather than throwing when the key is absent; a value that is present
		    // must be a boxed Guid or the cast throws.
		    if(!keys.Contains("InstanceId")) return null;

			var instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetAssociationDossierContratSocialRubriqueByPK(instanceId);
		}
	
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
		    // True only when the key is present and equals this object's InstanceId; a dictionary
		    // without "InstanceId" yields false before any cast is tried.
		    return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
		}
	
        public override UbiTransactable CreateObject()
	   {	
	       return PaieMainManager.DossierManager.CreateAssociationDossierContratSocialRubrique();
	   }
	}

	/// <summary>
	/// Manager registered on the class above through UbiDataBindingManagerType.
	/// </summary>
	public class AssociationDossierContratSocialRubriqueBindingManager : PaieDataBindingManager
	{
		public AssociationDossierContratSocialRubriqueBindingManager()
		{}
		
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps whatever transactable it is given; the typed accessor on the result returns
			// null if that transactable is not this association.
			UbiDataBindingObject dataBindingObject = new AssociationDossierContratSocialRubriqueBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}
	
        public override System.Type DataBindingObjectType
        {
            get
            {
                 return typeof(AssociationDossierContratSocialRubriqueBindingObject);
            }       
        } 
         
	   public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
       {
            if(!keys.Contains("InstanceId")) return null;
            
            var instanceId = (System.Guid)keys["InstanceId"];
            return PaieMainManager.DossierManager.GetAssociationDossierContratSocialRubriqueByPK(instanceId);
       }
	   
	   [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
       public List<AssociationDossierContratSocialRubriqueBindingObject> SelectObjects() 
       {               
           // Casts each item the base selection returns, so an item of another binding type would
           // throw InvalidCastException.
           return base.SelectObjects().ConvertAll(item => (AssociationDossierContratSocialRubriqueBindingObject)item);
       }
       
       [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
       public AssociationDossierContratSocialRubriqueBindingObject Select(System.Collections.IDictionary keys)
       {
           return (AssociationDossierContratSocialRubriqueBindingObject)base.Select(keys);
       }
	}
}
