/*
 * Exposes an établissement–organisme association to report data binding by wrapping the bound
 * business object, and adds display strings built from the linked organisme. Key and flag getters
 * read through the wrapped instance. When nothing is bound they fall back to an empty string,
 * Guid.Empty, false, null or the enum default, while the setters write to it directly.
 * Etablissement, Organisme and EtablissementPayeurDSN each return a fresh link list holding zero
 * or one wrapped entity. The display strings go through Organisme.SingleItem, so each of them
 * rebuilds that list on every access. The manager wraps transactables in this type and loads
 * records by "InstanceId" through PaieMainManager.DossierManager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Report.BindingObjects;
using ClassAssociationEtablissementOrganismeInstanceHelper = AlteTra.Model.Dossier.IAssociationEtablissementOrganisme;
using System.Data;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Domains;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationEtablissementOrganismeBindingManager))]
	[UbiDataBindingFactoryName("IAssociationEtablissementOrganisme")]
	public sealed class AssociationEtablissementOrganismeBindingObject : PaieDataBindingObject
	{
		public AssociationEtablissementOrganismeBindingObject()
		{}
        
        /// <summary>
        /// Reads through Organisme.SingleItem. What it gives when the association has no organisme
        /// depends on the link property; the same holds for the four strings that follow.
        /// </summary>
        public string LabelOrganisme
        {
            get
            {
                return Organisme.SingleItem.RaisonSociale;
            }
        }
        
        public string RaisonSocialeCode
        {
            get
            {
                // Reads Organisme twice, so two link lists are built; with RaisonSociale "Alpha"
                // and Code "42" the result is "Alpha (42)".
                return Organisme.SingleItem.RaisonSociale + " (" + Organisme.SingleItem.Code + ")";
            }
        }
        
        public string CodeRaisonSocialeType
        {
            get
            {
                // For the same values this yields "42 - " followed by the localized type label and
                // then " (Alpha)".
                return Organisme.SingleItem.Code + " - " + TypeOrganismeLocalizedLabel + " (" + Organisme.SingleItem.RaisonSociale + ")";
            }
        }

        
        public string RaisonSocialeType
        {
            get
            {
                // For the same values this yields "Alpha - " followed by the localized type label.
                return Organisme.SingleItem.RaisonSociale + " - " + TypeOrganismeLocalizedLabel;
            }
        }
        
        public string TooltipOrganisme
        {
            get
            {
                return "Code organisme : " + Organisme.SingleItem.Code;
            }
        }
        		
		public ClassAssociationEtablissementOrganismeInstanceHelper AssociationEtablissementOrganismeInstance
		{
			get{return Transactable as ClassAssociationEtablissementOrganismeInstanceHelper;}
		}
		
        public string CodeEtablissement
		{
			// Both a missing association and a null code give "", so bound controls never receive
			// null; this property and CodeOrganisme have no setter here.
			get {return AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.CodeEtablissement ?? "" : "";}
		}
	
				public string CodeOrganisme
		{
			get {return AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.CodeOrganisme ?? "" : "";}
		}
	
				public string NoAffiliation
		{
			get {return AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.NoAffiliation ?? "" : "";}
			set {AssociationEtablissementOrganismeInstance.NoAffiliation = value;}
		}
	
						        
		public TypeOrganismeEnum TypeOrganisme
		{
			// With no bound instance this is the enum's zero value, which
			// TypeOrganismeLocalizedLabel then labels like any other member.
			get {return AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.TypeOrganisme : default(TypeOrganismeEnum);}
		}
				
		public string TypeOrganismeLocalizedLabel
		{
			get {return UbiCSharpEnum.Domain.GetEnumLabel(TypeOrganisme);}
		}
	
		
        public System.Guid IdEtablissement
		{
			get {return AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.IdEtablissement : System.Guid.Empty;}
			set {AssociationEtablissementOrganismeInstance.IdEtablissement = value;}
		}
	
		
        public System.Guid IdOrganisme
		{
			get {return AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.IdOrganisme : System.Guid.Empty;}
			set {AssociationEtablissementOrganismeInstance.IdOrganisme = value;}
		}
	
				public bool Defaut
		{
			// False both when nothing is bound and when the flag itself is false;
			// CompteCotisantSpecifique uses the same short-circuit.
			get {return AssociationEtablissementOrganismeInstance != null && AssociationEtablissementOrganismeInstance.Defaut;}
			set {AssociationEtablissementOrganismeInstance.Defaut = value;}
		}
        
        
        public System.Nullable<System.Guid> IdEtablissementPayeurDSN
		{
			// Null when nothing is bound, which callers cannot tell apart from an association with
			// no stored value.
			get {return AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.IdEtablissementPayeurDSN : null;}
			set {AssociationEtablissementOrganismeInstance.IdEtablissementPayeurDSN = value;}
		}
        
        public bool CompteCotisantSpecifique
		{
			get {return AssociationEtablissementOrganismeInstance != null && AssociationEtablissementOrganismeInstance.CompteCotisantSpecifique;}
			set {AssociationEtablissementOrganismeInstance.CompteCotisantSpecifique = value;}
		}
        
				
				
		/// <summary>
		/// Delegate for Etablissement; the new établissement is not written into IdEtablissement.
		/// </summary>
		private EtablissementBindingObject NewEtablissement()
		{
			var dataBindingObject = new EtablissementBindingObject();
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}
		
		public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
		{
			get
			{
                var list = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);                
                var entity = AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.Etablissement : null;                 
                if (entity != null)
                {
                    var dataBindingObject = new EtablissementBindingObject() ;
                    dataBindingObject.SetBusinessObject(entity);
                    
                    list.Add(dataBindingObject);
                }
                return list;
			}
		}
						
				
		private OrganismeBindingObject NewOrganisme()
		{
			var dataBindingObject = new OrganismeBindingObject();
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			
			// Unlike the two établissement delegates, this one points the association at the new
			// organisme by copying its InstanceId into IdOrganisme after SetBusinessObject. This
			// binding object must therefore hold a business object, because the IdOrganisme setter
			// has no null fallback.
			IdOrganisme = dataBindingObject.InstanceId;
			return dataBindingObject;
		}
		
		public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
		{
			get
			{
                var list = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganisme);                
                var entity = AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.Organisme : null;                 
                if (entity != null)
                {
                    var dataBindingObject = new OrganismeBindingObject() ;
                    dataBindingObject.SetBusinessObject(entity);
                    
                    list.Add(dataBindingObject);
                }
                return list;
			}
		}
						
        
        private EtablissementBindingObject NewEtablissementPayeurDSN()
		{
			var dataBindingObject = new EtablissementBindingObject();
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());			
			return dataBindingObject;
		}
        
        /// <summary>
        /// Zero or one wrapped établissement, like Etablissement, but read from the instance's
        /// EtablissementPayeurDSN.
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> EtablissementPayeurDSN
		{
			get
			{
                var list = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissementPayeurDSN);                
                var entity = AssociationEtablissementOrganismeInstance != null ? AssociationEtablissementOrganismeInstance.EtablissementPayeurDSN : null;                 
                if (entity != null)
                {
                    var dataBindingObject = new EtablissementBindingObject() ;
                    dataBindingObject.SetBusinessObject(entity);
                    
                    list.Add(dataBindingObject);
                }
                return list;
			}
		}
						
			
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
		    // Null for a missing key; a value under "InstanceId" that is not a Guid throws on the
		    // cast.
		    if(!keys.Contains("InstanceId")) return null;

			var instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetAssociationEtablissementOrganismeByPK(instanceId);
		}
	
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
		    // Matches only when the dictionary carries this object's own InstanceId.
		    return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
		}
	
        public override UbiTransactable CreateObject()
	   {	
	       return PaieMainManager.DossierManager.CreateAssociationEtablissementOrganisme();
	   }
	}

	public class AssociationEtablissementOrganismeBindingManager : PaieDataBindingManager
	{
		public AssociationEtablissementOrganismeBindingManager()
		{}
		
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new AssociationEtablissementOrganismeBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}
	
        public override System.Type DataBindingObjectType
        {
            get
            {
                 return typeof(AssociationEtablissementOrganismeBindingObject);
            }       
        } 
         
	   public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
       {
            // Same lookup as the binding object's SelectObject, run from the manager.
            if(!keys.Contains("InstanceId")) return null;
            
            var instanceId = (System.Guid)keys["InstanceId"];
            return PaieMainManager.DossierManager.GetAssociationEtablissementOrganismeByPK(instanceId);
       }
	   
	   [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
       public List<AssociationEtablissementOrganismeBindingObject> SelectObjects() 
       {               
           // Casts every item from the base selection to this binding type; an item of another
           // type would throw.
           return base.SelectObjects().ConvertAll(item => (AssociationEtablissementOrganismeBindingObject)item);
       }
       
       [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
       public AssociationEtablissementOrganismeBindingObject Select(System.Collections.IDictionary keys)
       {
           // The cast lets a null base result through and throws only on another binding type.
           return (AssociationEtablissementOrganismeBindingObject)base.Select(keys);
       }
	}
}
