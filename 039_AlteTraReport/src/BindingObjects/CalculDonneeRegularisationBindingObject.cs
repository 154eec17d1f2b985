/*
 * Exposes a regularisation of calculated data to report data binding. Three element lists copy
 * what the wrapped instance's GetListe*Regularisation methods return. The scalar getters read its
 * id, period and DSN rubrique, giving Guid.Empty, null or "" when nothing is bound. Navigation
 * properties wrap each related entity in its binding type on every read. Rubrique and Variable are
 * built with no delegate, while the two association collections get delegates that create
 * associations already pointing at this regularisation. CalculDonnee asks
 * CalculDonneeBindingObject which concrete binding type to use. The manager wraps transactables
 * and loads them by "InstanceId" through PaieMainManager.DeclarationsManager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
	[UbiDataBindingManagerType(typeof(CalculDonneeRegularisationBindingManager))]
	[UbiDataBindingFactoryName("ICalculDonneeRegularisation")]
	public sealed class CalculDonneeRegularisationBindingObject : PaieDataBindingObject
	{
		public CalculDonneeRegularisationBindingObject()
		{}
       
        public List<ElementCalculDonnee> Elements
        {
            get
            {
                // Builds a new list on each read, empty when nothing is bound; adding to or
                // removing from it leaves the list returned by GetListeElementsRegularisation
                // unchanged.
                var data = new List<ElementCalculDonnee>();
                if (CalculDonneeRegularisationInstance != null)
                {
                    data.AddRange(CalculDonneeRegularisationInstance.GetListeElementsRegularisation());
                        
                }
                return data;
            }
        }

        public List<ElementCalculDonnee> ElementsRubriques
        {
            get
            {
                // Same pattern, for the rubrique elements only.
                var data = new List<ElementCalculDonnee>();
                if (CalculDonneeRegularisationInstance != null)
                {
                    data.AddRange(CalculDonneeRegularisationInstance.GetListeElementsRubriquesRegularisation());

                }
                return data;
            }
        }

        public List<ElementCalculDonnee> ElementsVariables
        {
            get
            {
                // Same pattern, for the variable elements only.
                var data = new List<ElementCalculDonnee>();
                if (CalculDonneeRegularisationInstance != null)
                {
                    data.AddRange(CalculDonneeRegularisationInstance.GetListeElementsVariablesRegularisation());

                }
                return data;
            }
        }

        public ICalculDonneeRegularisation CalculDonneeRegularisationInstance
		{
			// Null when nothing is bound or when Transactable is another type; every getter below
			// checks it.
			get{return Transactable as ICalculDonneeRegularisation;}
		}
		
        public System.Guid IdCalculDonnee
		{
			get {return CalculDonneeRegularisationInstance != null ? CalculDonneeRegularisationInstance.IdCalculDonnee : System.Guid.Empty;}
			set {CalculDonneeRegularisationInstance.IdCalculDonnee = value;}
		}
	
				public System.DateTime? PeriodeRegularisation
		{
			// Converted with ToNullableDateTime on read and FromNullableDateTime on write; with
			// nothing bound the getter returns null, while the setter still needs an instance.
			get {return CalculDonneeRegularisationInstance != null ? CalculDonneeRegularisationInstance.PeriodeRegularisation.ToNullableDateTime() : null;}
			set {CalculDonneeRegularisationInstance.PeriodeRegularisation = value.FromNullableDateTime();}
		}
	
	
				public string RubriqueDSN
		{
			// Read-only; a null value on the instance becomes "".
			get {return CalculDonneeRegularisationInstance != null ? CalculDonneeRegularisationInstance.RubriqueDSN ?? "" : "";}
		}
	
				
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
		    get
		    {                
                // Built with no delegate, unlike the association collections below. It holds one
                // wrapped rubrique for each entity in the instance's Rubrique collection, and none
                // when that collection is null.
                var list = new UbiDataBindingLinkProperty<RubriqueBindingObject>();                
                var entities = CalculDonneeRegularisationInstance != null ? CalculDonneeRegularisationInstance.Rubrique : null;                 
                if (entities != null)
                {
                    foreach (var item in entities)
                    {
                        var dataBindingObject = new RubriqueBindingObject() ;
                        dataBindingObject.SetBusinessObject(item);
                        
                        list.Add(dataBindingObject);
                    }
                }
                return list;
            }                        
        }       
        
				
		public AssociationCalculDonneeRubriqueRegularisationBindingObject NewAssociationsCalculDonneeRubriqueRegularisation()
		{
			var association = new AssociationCalculDonneeRubriqueRegularisationBindingObject();
			association.SetBusinessObject(association.CreateObject());
			
			// Links the new association to this regularisation through its InstanceId; the
			// AssociationsCalculDonneeRubriqueRegularisation property hands this method to its
			// link list.
			association.IdCalculDonneeRegularisation = InstanceId;
			return association;
		}
		
		public UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueRegularisationBindingObject> AssociationsCalculDonneeRubriqueRegularisation
		{
			get
			{
                // Rebuilt on every read, so the binding objects from one read are distinct from
                // those of the next, although they wrap the same entities.
                var list = new UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueRegularisationBindingObject>(NewAssociationsCalculDonneeRubriqueRegularisation);                
                var entities = CalculDonneeRegularisationInstance != null
                                   ? CalculDonneeRegularisationInstance.AssociationsCalculDonneeRubriqueRegularisation
                                   : null;                                 
                if (entities != null)
                {
                    foreach (var item in entities)
                    {
                        var dataBindingObject = new AssociationCalculDonneeRubriqueRegularisationBindingObject() ;
                        dataBindingObject.SetBusinessObject(item);
                        
                        list.Add(dataBindingObject);
                    }
                }
                return list;
			}
		}
						
		public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
		    get
		    {                
                // Same construction as Rubrique, over the instance's Variable collection.
                var list = new UbiDataBindingLinkProperty<VariableBindingObject>();                
                var entities = CalculDonneeRegularisationInstance != null ? CalculDonneeRegularisationInstance.Variable : null;                 
                if (entities != null)
                {
                    foreach (var item in entities)
                    {
                        var dataBindingObject = new VariableBindingObject() ;
                        dataBindingObject.SetBusinessObject(item);
                        
                        list.Add(dataBindingObject);
                    }
                }
                return list;
            }                        
        }       
        
				
		public AssociationCalculDonneeVariableRegularisationBindingObject NewAssociationsCalculDonneeVariableRegularisation()
		{
			var association = new AssociationCalculDonneeVariableRegularisationBindingObject();
			association.SetBusinessObject(association.CreateObject());
			
			// Links the association to this regularisation in the same way as the rubrique factory
			// above, for variable associations.
			association.IdCalculDonneeRegularisation = InstanceId;
			return association;
		}
		
		public UbiDataBindingLinkProperty<AssociationCalculDonneeVariableRegularisationBindingObject> AssociationsCalculDonneeVariableRegularisation
		{
			get
			{
                var list = new UbiDataBindingLinkProperty<AssociationCalculDonneeVariableRegularisationBindingObject>(NewAssociationsCalculDonneeVariableRegularisation);                
                var entities = CalculDonneeRegularisationInstance != null
                                   ? CalculDonneeRegularisationInstance.AssociationsCalculDonneeVariableRegularisation
                                   : null;                                 
                if (entities != null)
                {
                    foreach (var item in entities)
                    {
                        var dataBindingObject = new AssociationCalculDonneeVariableRegularisationBindingObject() ;
                        dataBindingObject.SetBusinessObject(item);
                        
                        list.Add(dataBindingObject);
                    }
                }
                return list;
			}
		}
						
		public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculDonnee
		{
			get
			{		        
                var list = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                var entity = CalculDonneeRegularisationInstance != null ? CalculDonneeRegularisationInstance.CalculDonnee : null;
                if (entity != null)
                {                    
                    // NewConcreteBindingObject chooses the binding type from the entity, which is
                    // then bound explicitly before the single item is added; the list is empty
                    // when there is no instance or no CalculDonnee.
                    var dataBindingObject = CalculDonneeBindingObject.NewConcreteBindingObject(entity);
                    dataBindingObject.SetBusinessObject(entity);
                                            
                    list.Add(dataBindingObject);
                }
                return list;
			}
		}
			
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
		    // Lookups here go to DeclarationsManager rather than DossierManager; a missing key
		    // yields null and a non-Guid value throws on the cast.
		    if(!keys.Contains("InstanceId")) return null;

			var instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationsManager.GetCalculDonneeRegularisationByPK(instanceId);
		}
	
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
		    // True only for a present key equal to this object's InstanceId.
		    return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == InstanceId;
		}
	
        public override UbiTransactable CreateObject()
	   {	
	       // Creates a new regularisation through DeclarationsManager. The association delegates
	       // above copy the InstanceId of whatever object is bound here.
	       return PaieMainManager.DeclarationsManager.CreateCalculDonneeRegularisation();
	   }
	}

	public class CalculDonneeRegularisationBindingManager : PaieDataBindingManager
	{
		public CalculDonneeRegularisationBindingManager()
		{}
		
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Accepts any transactable; CalculDonneeRegularisationInstance on the result is null
			// if it is not a regularisation.
			UbiDataBindingObject dataBindingObject = new CalculDonneeRegularisationBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}
	
        public override System.Type DataBindingObjectType
        {
            get
            {
                 return typeof(CalculDonneeRegularisationBindingObject);
            }       
        } 
         
	   public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
       {
            if(!keys.Contains("InstanceId")) return null;
            
            var instanceId = (System.Guid)keys["InstanceId"];
            // Same lookup as the binding object's SelectObject, run from the manager.
            return PaieMainManager.DeclarationsManager.GetCalculDonneeRegularisationByPK(instanceId);
       }
	   
	   [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
       public List<CalculDonneeRegularisationBindingObject> SelectObjects() 
       {               
           // Each base result is cast to this type; another binding type would throw
           // InvalidCastException.
           return base.SelectObjects().ConvertAll(item => (CalculDonneeRegularisationBindingObject)item);
       }
       
       [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
       public CalculDonneeRegularisationBindingObject Select(System.Collections.IDictionary keys)
       {
           // A direct cast of base.Select; a null result passes through unchanged.
           return (CalculDonneeRegularisationBindingObject)base.Select(keys);
       }
	}
}
