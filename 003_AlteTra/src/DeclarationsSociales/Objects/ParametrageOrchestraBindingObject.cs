/*
 * Exposes the single administration settings object to data-bound UI, together with a manager that
 * resolves every lookup to that same object. Both SelectObject overrides ignore their keys and
 * return AdministrationManager.ParametrageOrchestra, and SelectSingleton wraps that object or
 * returns null when there is none. Properties read through ParametrageOrchestraInstance and return
 * fallback values when nothing is bound; setters write to the bound instance and need one. The
 * linked company base is rebuilt as a fresh link property on each read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding ;

using AlteTra.Orchestra.Model ;
using AlteTra.Orchestra.Model.Administration;

namespace DeclarationsSociales.Objects
{
	#region Class ParametrageOrchestraBindingObject

	/// <summary>
	/// Generated class
	/// </summary>
	[Serializable]

	[UbiDataBindingManagerTypeAttribute(typeof(ParametrageOrchestraBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IParametrageOrchestra")]
	public sealed class ParametrageOrchestraBindingObject : PaieOrchestraDataBindingObject
	{
		

		public ParametrageOrchestraBindingObject() : base()
		{
		}

		/// <summary>
		/// Null when nothing is bound or when the bound object is not an IParametrageOrchestra;
		/// every getter below checks for that case with ?. before reading.
		/// </summary>
		public AlteTra.Orchestra.Model.Administration.IParametrageOrchestra ParametrageOrchestraInstance
		{
			get
			{
				return this.Transactable as AlteTra.Orchestra.Model.Administration.IParametrageOrchestra;
			}
		}
	
		/// <summary>
		/// Read-only, since it has no setter; an unbound object reads as an empty string.
		/// </summary>
		public string CodeBaseSocieteReference
		{
			get
			{
                return ParametrageOrchestraInstance?.CodeBaseSocieteReference ?? "";
            }
		}
		public Nullable<System.Guid> IdBaseSocieteReference
		{
			get
			{
                // Null both when nothing is bound and when the stored id is itself null, so
                // callers cannot tell the two cases apart from this value.
                return ParametrageOrchestraInstance?.IdBaseSocieteReference;
            }
			set
			{
				ParametrageOrchestraInstance.IdBaseSocieteReference = value;
			}
		}
		public string FileExtPJDemandeRappelHL
		{
			get
			{
                return ParametrageOrchestraInstance?.FileExtPJDemandeRappelHL ?? "";
            }
			set
			{
				ParametrageOrchestraInstance.FileExtPJDemandeRappelHL = value;
			}
		}
		public string AlerteHomePage
		{
			get
			{
                return ParametrageOrchestraInstance?.AlerteHomePage ?? "";
            }
			set
			{
				ParametrageOrchestraInstance.AlerteHomePage = value;
			}
		}
		public bool DesactivationFluxEDI
		{
			get
			{
                return ParametrageOrchestraInstance?.DesactivationFluxEDI ?? false;
            }
			set
			{
				ParametrageOrchestraInstance.DesactivationFluxEDI = value;
			}
		}
		public string AlerteAssistanceHomePage
		{
			get
			{
                return ParametrageOrchestraInstance?.AlerteAssistanceHomePage ?? "";
            }
			set
			{
				ParametrageOrchestraInstance.AlerteAssistanceHomePage = value;
			}
		}
		public bool ProposerActivationDSN
		{
			get
			{
                return ParametrageOrchestraInstance?.ProposerActivationDSN ?? false;
            }
			set
			{
				ParametrageOrchestraInstance.ProposerActivationDSN = value;
			}
		}
		public Int32 IntervalleAppelWebServiceEdi
		{
			get
			{
                // 480 is returned only when nothing is bound; a bound instance's own value is
                // passed through unchanged, including zero.
                return ParametrageOrchestraInstance?.IntervalleAppelWebServiceEdi ?? 480;
            }
			set
			{
				ParametrageOrchestraInstance.IntervalleAppelWebServiceEdi = value;
			}
		}
		public bool MajAutoNomenclatures
		{
			get
			{
                // Unlike the other boolean settings, this one reads as true when nothing is bound.
                return ParametrageOrchestraInstance?.MajAutoNomenclatures ?? true;
            }
			set
			{
				ParametrageOrchestraInstance.MajAutoNomenclatures = value;
			}
		}
		public bool AutoriserArchivage
		{
			get
			{
                return ParametrageOrchestraInstance?.AutoriserArchivage ?? false;
            }
			set
			{
				ParametrageOrchestraInstance.AutoriserArchivage = value;
			}
		}
		/// <summary>
		/// Factory for new link items: BaseSocieteBindingObject.CreateObject supplies a new
		/// business object, which is bound before the wrapper is returned.
		/// </summary>
		private BaseSocieteBindingObject NewBaseSocieteReference()
		{
			BaseSocieteBindingObject dataBindingObject = new BaseSocieteBindingObject() ;
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject()) ;
			return dataBindingObject ;
		}
	
		public UbiDataBindingLinkProperty< BaseSocieteBindingObject > BaseSocieteReference
		{
			get
			{
				// Built anew on each read, with no item when no company base is referenced and
				// exactly one otherwise.
				UbiDataBindingLinkProperty< BaseSocieteBindingObject > prop = new UbiDataBindingLinkProperty< BaseSocieteBindingObject >(new UbiDataBindingLinkProperty<BaseSocieteBindingObject>.NewDataBindingObject(NewBaseSocieteReference)) ;
				AlteTra.Orchestra.Model.Administration.IBaseSociete businessObject = this.ParametrageOrchestraInstance?.BaseSocieteReference ;
				if (businessObject != null)
				{
					BaseSocieteBindingObject dataBindingObject = new BaseSocieteBindingObject() ;
					dataBindingObject.SetBusinessObject(businessObject) ;
					prop.Add(dataBindingObject) ;
				}
				return prop;
			}
		}
	
		/// <summary>
		/// Keys are never read, so any dictionary, empty or not, yields the shared settings object.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			return (PaieOrchestraMainManager.AdministrationManager.ParametrageOrchestra) ;
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing InstanceId returns false before the Guid cast runs; a value that is not a
			// Guid throws InvalidCastException.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId ;
		}
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			// Creation goes through AdministrationManager, which returns the new settings object
			// as a transactable.
			return (PaieOrchestraMainManager.AdministrationManager.CreateParametrageOrchestra()) ;
		}

	}

	#endregion Class ParametrageOrchestraBindingObject

	#region Class ParametrageOrchestraBindingManager

	/// <summary>
	/// Generated class
	/// </summary>
	public class ParametrageOrchestraBindingManager : PaieOrchestraDataBindingManager
	{
		public ParametrageOrchestraBindingManager()
		{
		}

		/// <summary>
		/// Returns null rather than an empty wrapper when no settings object exists; otherwise it
		/// wraps the same object that SelectObject returns.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public DeclarationsSociales.Objects.ParametrageOrchestraBindingObject SelectSingleton()
		{
			AlteTra.Orchestra.Model.Administration.IParametrageOrchestra parametrageOrchestra = PaieOrchestraMainManager.AdministrationManager.ParametrageOrchestra ;
			if (parametrageOrchestra == null)
			{
				return null ;
			}
			else
			{
				DeclarationsSociales.Objects.ParametrageOrchestraBindingObject dataBindingObject = new DeclarationsSociales.Objects.ParametrageOrchestraBindingObject() ;
				dataBindingObject.SetBusinessObject(parametrageOrchestra) ;
				return dataBindingObject ;
			}
		}

		/// <summary>
		/// Each call builds a new wrapper, so two calls with the same transactable give two
		/// distinct binding objects.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			DeclarationsSociales.Objects.ParametrageOrchestraBindingObject bindingObject = new DeclarationsSociales.Objects.ParametrageOrchestraBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
	
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(ParametrageOrchestraBindingObject);
			}
		}

		/// <summary>
		/// Ignores its keys just like the binding object's override, so every key set resolves to
		/// the same settings object.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			return (PaieOrchestraMainManager.AdministrationManager.ParametrageOrchestra) ;
		}
			
		/// <summary>
		/// Also flagged as a default select method alongside SelectSingleton and Select; each base
		/// item is cast to this type and would throw InvalidCastException if it were another type.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DeclarationsSociales.Objects.ParametrageOrchestraBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (DeclarationsSociales.Objects.ParametrageOrchestraBindingObject)item);
		}

		/// <summary>
		/// Hides the base Select only to narrow the return type; a null base result stays null.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new DeclarationsSociales.Objects.ParametrageOrchestraBindingObject Select(IDictionary keys)
		{
			return (DeclarationsSociales.Objects.ParametrageOrchestraBindingObject)base.Select(keys);
		}
		
	}

	#endregion Class ParametrageOrchestraBindingManager
}
