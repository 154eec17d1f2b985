/*
 * Wraps an IVariable model object for data binding and exposes its fields and related collections
 * as bindable properties. Scalar properties forward reads and writes to the attached instance,
 * returning an empty string, false, null or the enum default when none is attached. The three
 * LocalizedLabel properties turn enum values into text. Collection properties rebuild a
 * UbiDataBindingLinkProperty on every read, wrapping each model item. Seven of them receive a New
 * method as creation delegate that makes a model object and sets its IdVariable to this
 * InstanceId. SelectObject and CreateObject go through PaieMainManager.PlanPaieManager.
 */
#pragma warning disable 1591
#region Ubiquis using directives

using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;
using Valdera.Kernel.DataBinding;


#endregion

// ReSharper disable ConvertPropertyToExpressionBody
namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(VariableBindingManager))]
    [UbiDataBindingFactoryName("IVariable")]
    public  sealed class VariableBindingObject: CalculBindingObject
    {
		
   		public VariableBindingObject()
				: base()
		{
		}


		/// <summary>
		/// Joins Alias and Libelle with " - ". For example, Alias "X1" and Libelle "Base" give "X1
		/// - Base". With no instance, Alias reads as empty, so the result starts with " - ". A null
		/// Libelle is concatenated as empty.
		/// </summary>
		public string Label
        {
			get
			{
				return Alias + " - " + Libelle;
			}
        }
		public IVariable VariableInstance
		{
			get
			{
				return this.Transactable as IVariable;
			}
		}

		public DeclenchementCalculEnum DeclenchementCalcul 
		{
			
			get
			{
				// Without an attached variable, this returns default(DeclenchementCalculEnum),
				// which is the enum's zero value. The setter needs an instance.
				return VariableInstance != null ? VariableInstance.DeclenchementCalcul: default(DeclenchementCalculEnum);
			}
			set
			{
				VariableInstance.DeclenchementCalcul = value;
			}
		}

	    public string DeclenchementCalculLocalizedLabel
	    {
	        get
	        {
	            // Reads DeclenchementCalcul through its getter, so with no instance the text is
	            // the label of the enum default. The text comes from
	            // UbiCSharpEnum.Domain.GetEnumLabel.
	            return UbiCSharpEnum.Domain.GetEnumLabel(DeclenchementCalcul);
	        }
	    }

		public TypeProfilEnum Niveau 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.Niveau: default(TypeProfilEnum);
			}
			set
			{
				VariableInstance.Niveau = value;
			}
		}

	    public string NiveauLocalizedLabel
	    {
	        get
	        {
	            // Same approach as DeclenchementCalculLocalizedLabel, applied to Niveau.
	            return UbiCSharpEnum.Domain.GetEnumLabel(Niveau);
	        }
	    }

		public UbiVariant Valeur 
		{
			
			get
			{
				// Returns null rather than an empty UbiVariant when no instance is attached.
				return VariableInstance != null ? VariableInstance.Valeur: null;
			}
			set
			{
				VariableInstance.Valeur = value;
			}
		}

		public long? ValeurDomaine 
		{
			
			get
			{
				// Null here means either that no instance is attached or that the instance itself
				// holds null; the two cases cannot be told apart from this value.
				return VariableInstance != null ? VariableInstance.ValeurDomaine: null;
			}
			set
			{
				VariableInstance.ValeurDomaine = value;
			}
		}

		public object ValeurStockee 
		{
			
			get
			{
				// Although typed object, this falls back to the string "" when the instance is
				// missing or its stored value is null. Callers therefore receive an empty string,
				// never null.
				return VariableInstance?.ValeurStockee ?? "";
			}
			set
			{
				VariableInstance.ValeurStockee = value;
			}
		}

		public string Alias 
		{
			
			get
			{
				// Alias also feeds Label. With no instance, it contributes an empty string there.
				return VariableInstance?.Alias ?? "";
			}
			set
			{
				VariableInstance.Alias = value;
			}
		}

		public string AliasUnique 
		{
			
			get
			{
				return VariableInstance?.AliasUnique ?? "";
			}
			set
			{
				VariableInstance.AliasUnique = value;
			}
		}

		public UniteEnum ValeurUnite 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.ValeurUnite: default(UniteEnum);
			}
			set
			{
				VariableInstance.ValeurUnite = value;
			}
		}

	    public string ValeurUniteLocalizedLabel
	    {
	        get
	        {
	            return UbiCSharpEnum.Domain.GetEnumLabel(ValeurUnite);
	        }
	    }

		public bool FrontSaisieElements 
		{
			
			get
			{
				// Each bool getter in this class returns false when no instance is attached. That
				// is indistinguishable from an attached variable whose flag is false.
				return VariableInstance != null ? VariableInstance.FrontSaisieElements: false;
			}
			set
			{
				VariableInstance.FrontSaisieElements = value;
			}
		}

		public bool FrontActivee 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.FrontActivee: false;
			}
			set
			{
				VariableInstance.FrontActivee = value;
			}
		}

		public string ConditionAffectation 
		{
			
			get
			{
				return VariableInstance?.ConditionAffectation ?? "";
			}
			set
			{
				VariableInstance.ConditionAffectation = value;
			}
		}

		public UbiDataBindingLinkProperty<VariableVersionBindingObject> VersionEnCours 
		{
			
			get
			{
				// Holds zero or one VariableVersionBindingObject, depending on whether a current
				// version exists. This list is built without a creation delegate.
				UbiDataBindingLinkProperty<VariableVersionBindingObject> links = new UbiDataBindingLinkProperty<VariableVersionBindingObject>();

				var instanceLink = VariableInstance != null ? VariableInstance.VersionEnCours: null;

				
				if (instanceLink != null)
				{
					var link = new VariableVersionBindingObject();
					link.SetBusinessObject(instanceLink);
					links.Add(link);
				}


				return links;
			}

		}

		public bool FrontFavori 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.FrontFavori: false;
			}
			set
			{
				VariableInstance.FrontFavori = value;
			}
		}

		public bool EstConditionAffectation 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.EstConditionAffectation: false;
			}
			set
			{
				VariableInstance.EstConditionAffectation = value;
			}
		}

		public string Aide 
		{
			
			get
			{
				return VariableInstance?.Aide ?? "";
			}
			set
			{
				VariableInstance.Aide = value;
			}
		}

		public bool Desactivee 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.Desactivee: false;
			}
			set
			{
				VariableInstance.Desactivee = value;
			}
		}

		public bool CalculDecalageDesactive 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.CalculDecalageDesactive: false;
			}
			set
			{
				VariableInstance.CalculDecalageDesactive = value;
			}
		}

		public bool EstFiscal 
		{
			
			get
			{
				return VariableInstance != null ? VariableInstance.EstFiscal: false;
			}
			set
			{
				VariableInstance.EstFiscal = value;
			}
		}



		

		/// <summary>
		/// Creation delegate for Versions. It creates and attaches a model version through the
		/// version binding object's CreateObject, then sets IdVariable to this variable's
		/// InstanceId.
		/// </summary>
		public VariableVersionBindingObject NewVersions()
		{
			var tbo = new VariableVersionBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdVariable = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<VariableVersionBindingObject> Versions 
		{
			
			get
			{
				// Built with NewVersions as factory. Every existing version is then wrapped in its
				// own binding object, in the order the model enumerates them.
				UbiDataBindingLinkProperty<VariableVersionBindingObject> links = new UbiDataBindingLinkProperty<VariableVersionBindingObject>(new UbiDataBindingLinkProperty<VariableVersionBindingObject>.NewDataBindingObject(NewVersions));

				var instanceLink = VariableInstance != null ? VariableInstance.Versions: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new VariableVersionBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public UbiDataBindingLinkProperty<ProfilBindingObject> ProfilsModificateurs 
		{
			
			get
			{
				// Built without a creation delegate, unlike the association lists below that take
				// a New method.
				UbiDataBindingLinkProperty<ProfilBindingObject> links = new UbiDataBindingLinkProperty<ProfilBindingObject>();

				var instanceLink = VariableInstance != null ? VariableInstance.ProfilsModificateurs: null;

				
				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						// The binding object comes from
						// ProfilBindingObject.NewConcreteBindingObject given the model item,
						// instead of a fixed constructor. The item is then still attached
						// explicitly with SetBusinessObject.
						var tbo =ProfilBindingObject.NewConcreteBindingObject(link);
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}

		/// <summary>
		/// Factory for ElementsProfilVariable. It creates and attaches a model element, then links
		/// it to this variable through IdVariable.
		/// </summary>
		public ElementProfilVariableBindingObject NewElementsProfilVariable()
		{
			var tbo = new ElementProfilVariableBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdVariable = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<ElementProfilVariableBindingObject> ElementsProfilVariable 
		{
			
			get
			{
				// Uses NewElementsProfilVariable as creation delegate and wraps each existing
				// element with a plain constructor.
				UbiDataBindingLinkProperty<ElementProfilVariableBindingObject> links = new UbiDataBindingLinkProperty<ElementProfilVariableBindingObject>(new UbiDataBindingLinkProperty<ElementProfilVariableBindingObject>.NewDataBindingObject(NewElementsProfilVariable));

				var instanceLink = VariableInstance != null ? VariableInstance.ElementsProfilVariable: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new ElementProfilVariableBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public UbiDataBindingLinkProperty<ProfilBindingObject> Profils 
		{
			
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> links = new UbiDataBindingLinkProperty<ProfilBindingObject>();

				// Same construction as ProfilsModificateurs, but it reads the instance's Profils
				// collection.
				var instanceLink = VariableInstance != null ? VariableInstance.Profils: null;

				
				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =ProfilBindingObject.NewConcreteBindingObject(link);
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}

		/// <summary>
		/// Factory for AssociationsProfilVariable, following the same create, attach and stamp
		/// IdVariable sequence as the other New methods.
		/// </summary>
		public AssociationProfilVariableBindingObject NewAssociationsProfilVariable()
		{
			var tbo = new AssociationProfilVariableBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdVariable = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject> AssociationsProfilVariable 
		{
			
			get
			{
				UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject> links = new UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject>(new UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject>.NewDataBindingObject(NewAssociationsProfilVariable));

				var instanceLink = VariableInstance != null ? VariableInstance.AssociationsProfilVariable: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new AssociationProfilVariableBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupes 
		{
			
			get
			{
				// Wraps each group with a plain constructor. No creation delegate is supplied.
				UbiDataBindingLinkProperty<GroupeVariableBindingObject> links = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();

				var instanceLink = VariableInstance != null ? VariableInstance.Groupes: null;

				
				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new GroupeVariableBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}

		/// <summary>
		/// Factory for AssociationsGroupeVariable. The new association receives this variable's
		/// InstanceId as IdVariable.
		/// </summary>
		public AssociationGroupeVariableBindingObject NewAssociationsGroupeVariable()
		{
			var tbo = new AssociationGroupeVariableBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdVariable = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject> AssociationsGroupeVariable 
		{
			
			get
			{
				UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject> links = new UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject>(new UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject>.NewDataBindingObject(NewAssociationsGroupeVariable));

				var instanceLink = VariableInstance != null ? VariableInstance.AssociationsGroupeVariable: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new AssociationGroupeVariableBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public UbiDataBindingLinkProperty<CumulVariableBindingObject> CumulVariables 
		{
			
			get
			{
				// Read-side list of cumul variables, built without a creation delegate.
				UbiDataBindingLinkProperty<CumulVariableBindingObject> links = new UbiDataBindingLinkProperty<CumulVariableBindingObject>();

				var instanceLink = VariableInstance != null ? VariableInstance.CumulVariables: null;

				
				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new CumulVariableBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}

		/// <summary>
		/// Factory for AssociationCumulVariable, stamping IdVariable with this InstanceId.
		/// </summary>
		public AssociationCumulVariableBindingObject NewAssociationCumulVariable()
		{
			var tbo = new AssociationCumulVariableBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdVariable = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject> AssociationCumulVariable 
		{
			
			get
			{
				UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject> links = new UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject>(new UbiDataBindingLinkProperty<AssociationCumulVariableBindingObject>.NewDataBindingObject(NewAssociationCumulVariable));

				var instanceLink = VariableInstance != null ? VariableInstance.AssociationCumulVariable: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new AssociationCumulVariableBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculsDonnees 
		{
			
			get
			{
				UbiDataBindingLinkProperty<CalculDonneeBindingObject> links = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();

				var instanceLink = VariableInstance != null ? VariableInstance.CalculsDonnees: null;

				
				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						// As with profiles, each CalculDonneeBindingObject is produced by
						// NewConcreteBindingObject from the item before the item is attached.
						var tbo =CalculDonneeBindingObject.NewConcreteBindingObject(link);
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}

		/// <summary>
		/// Factory for AssociationsCalculDonneeVariable, stamping IdVariable with this InstanceId.
		/// </summary>
		public AssociationCalculDonneeVariableBindingObject NewAssociationsCalculDonneeVariable()
		{
			var tbo = new AssociationCalculDonneeVariableBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdVariable = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject> AssociationsCalculDonneeVariable 
		{
			
			get
			{
				UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject> links = new UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject>.NewDataBindingObject(NewAssociationsCalculDonneeVariable));

				var instanceLink = VariableInstance != null ? VariableInstance.AssociationsCalculDonneeVariable: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new AssociationCalculDonneeVariableBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> CalculDonneeRegularisation 
		{
			
			get
			{
				// Wraps each regularisation item without a creation delegate.
				UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> links = new UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject>();

				var instanceLink = VariableInstance != null ? VariableInstance.CalculDonneeRegularisation: null;

				
				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new CalculDonneeRegularisationBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}

		/// <summary>
		/// Creation delegate for Links. It makes an
		/// AssociationCalculDonneeVariableRegularisationBindingObject and ties it to this variable
		/// through IdVariable.
		/// </summary>
		public AssociationCalculDonneeVariableRegularisationBindingObject NewLinks()
		{
			var tbo = new AssociationCalculDonneeVariableRegularisationBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdVariable = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeVariableRegularisationBindingObject> Links 
		{
			
			get
			{
				// Pairs with NewLinks as factory and wraps each model link in its own binding
				// object.
				UbiDataBindingLinkProperty<AssociationCalculDonneeVariableRegularisationBindingObject> links = new UbiDataBindingLinkProperty<AssociationCalculDonneeVariableRegularisationBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeVariableRegularisationBindingObject>.NewDataBindingObject(NewLinks));

				var instanceLink = VariableInstance != null ? VariableInstance.Links: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new AssociationCalculDonneeVariableRegularisationBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as VariableBindingManager.SelectObject: a missing InstanceId yields
            // null, and otherwise the Guid is passed to GetVariableByPK.
            if (!keys.Contains("InstanceId")) return null;
			else
			{
				var instanceId = (Guid)keys["InstanceId"];
            	return PaieMainManager.PlanPaieManager.GetVariableByPK(instanceId);
			}
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
			// True only when values carries an InstanceId equal to this object's own. A missing
			// key or a different Guid gives false.
			return values.Contains("InstanceId") && 
			        (Guid)values["InstanceId"] == InstanceId;
        }
		public override UbiTransactable CreateObject()
        {
            // Returns a new variable created by PlanPaieManager. It is not attached to this
            // binding object here.
            return PaieMainManager.PlanPaieManager.CreateVariable();
        }
    }
}
