/*
 * Binds the ASSEDIC settings of an establishment: affiliation numbers, headcount, insurance and
 * agreement flags, membership date, employee status, signatory and contact details.
 * EtablissementAssedicBindingObject forwards these to the wrapped IEtablissementAssedic and
 * returns defaults when none is bound. It also shows the owning establishment as a link property.
 * EtablissementAssedicBindingManager creates these wrappers and fetches records by "InstanceId"
 * through the ASSEDIC declaration manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationASSEDIC;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// The attributes name EtablissementAssedicBindingManager as the manager and
	/// "IEtablissementAssedic" as the factory name.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(EtablissementAssedicBindingManager))]
	[UbiDataBindingFactoryName("IEtablissementAssedic")]
	public sealed class EtablissementAssedicBindingObject : PaieDataBindingObject
	{
		#region constructor
			
		public EtablissementAssedicBindingObject() : base()
		{
		}
		
		#endregion
		
		#region Instance
		public IEtablissementAssedic EtablissementAssedicInstance
		{
			get
			{
				// This is null for an unbound or differently typed transactable. Getters then read
				// "", 0, false, null or Guid.Empty.
				return Transactable as IEtablissementAssedic;
			}
		}
		
		#endregion
		
		#region Properties
		
		public string OrganismeRecouvrement
		{
			get
			{
				// This property has only a getter, so bindings can show it but not write it. Its
				// key is set separately through IdOrganismeRecouvrement.
				return EtablissementAssedicInstance?.OrganismeRecouvrement ?? "";
			}
		}

		public string NumeroAffiliationOrganisme
		{
			get
			{
				return EtablissementAssedicInstance?.NumeroAffiliationOrganisme ?? "";
			}
			set
			{
				// Setters dereference the instance without a null check, so a business object must
				// be bound before a value is assigned.
				EtablissementAssedicInstance.NumeroAffiliationOrganisme = value;
			}
		}

		public string NumeroAffiliationURSSAF
		{
			get
			{
				return EtablissementAssedicInstance?.NumeroAffiliationURSSAF ?? "";
			}
			set
			{
				EtablissementAssedicInstance.NumeroAffiliationURSSAF = value;
			}
		}

		public int NbSalaries3112
		{
			get
			{
				return EtablissementAssedicInstance?.NbSalaries3112 ?? default(int);
			}
			set
			{
				EtablissementAssedicInstance.NbSalaries3112 = value;
			}
		}

		public bool EmployeurAutoAssurance
		{
			get
			{
				// With nothing bound, every flag reads false, which cannot be told apart from a
				// stored false.
				return EtablissementAssedicInstance?.EmployeurAutoAssurance ?? default(bool);
			}
			set
			{
				EtablissementAssedicInstance.EmployeurAutoAssurance = value;
			}
		}

		public bool ConventionDeGestion
		{
			get
			{
				return EtablissementAssedicInstance?.ConventionDeGestion ?? default(bool);
			}
			set
			{
				EtablissementAssedicInstance.ConventionDeGestion = value;
			}
		}

		public string NumeroConventionDeGestion
		{
			get
			{
				return EtablissementAssedicInstance?.NumeroConventionDeGestion ?? "";
			}
			set
			{
				EtablissementAssedicInstance.NumeroConventionDeGestion = value;
			}
		}

		public string CodeAnalytique
		{
			get
			{
				return EtablissementAssedicInstance?.CodeAnalytique ?? "";
			}
			set
			{
				EtablissementAssedicInstance.CodeAnalytique = value;
			}
		}

		public bool AdhesionRegimesParticuliers
		{
			get
			{
				return EtablissementAssedicInstance?.AdhesionRegimesParticuliers ?? default(bool);
			}
			set
			{
				EtablissementAssedicInstance.AdhesionRegimesParticuliers = value;
			}
		}

		public bool AdhesionTitreRevocable
		{
			get
			{
				return EtablissementAssedicInstance?.AdhesionTitreRevocable ?? default(bool);
			}
			set
			{
				EtablissementAssedicInstance.AdhesionTitreRevocable = value;
			}
		}

		public DateTime? DateAdhesion
		{
			get
			{
				if (EtablissementAssedicInstance == null)
				{
					return null;
				}
				// The model date is converted to a nullable DateTime. The setter converts it back
				// with UbiDate.FromNullableDateTime.
				return UbiDate.ToNullableDateTime(EtablissementAssedicInstance.DateAdhesion);
			}
			set
			{
				EtablissementAssedicInstance.DateAdhesion = UbiDate.FromNullableDateTime(value);
			}
		}

		public TypeStatutSalarieEnum StatutDuSalarie
		{
			get
			{
				// When nothing is bound this falls back to the enum's default value, not null.
				return EtablissementAssedicInstance?.StatutDuSalarie ?? default(TypeStatutSalarieEnum);
			}
			set
			{
				EtablissementAssedicInstance.StatutDuSalarie = value;
			}
		}
		public string StatutDuSalarieLocalizedLabel
		{
			get
			{
				// The label is taken from StatutDuSalarie, so an unbound wrapper shows the label
				// of the default enum value.
				return UbiCSharpEnum.Domain.GetEnumLabel(StatutDuSalarie);
			}
		}
		public string SignataireNom
		{
			get
			{
				return EtablissementAssedicInstance?.SignataireNom ?? "";
			}
			set
			{
				EtablissementAssedicInstance.SignataireNom = value;
			}
		}

		public string SignatairePrenom
		{
			get
			{
				return EtablissementAssedicInstance?.SignatairePrenom ?? "";
			}
			set
			{
				EtablissementAssedicInstance.SignatairePrenom = value;
			}
		}

		public string SignataireQualite
		{
			get
			{
				return EtablissementAssedicInstance?.SignataireQualite ?? "";
			}
			set
			{
				EtablissementAssedicInstance.SignataireQualite = value;
			}
		}

		public string FaitA
		{
			get
			{
				return EtablissementAssedicInstance?.FaitA ?? "";
			}
			set
			{
				EtablissementAssedicInstance.FaitA = value;
			}
		}

		public string PersonneAJoindre
		{
			get
			{
				return EtablissementAssedicInstance?.PersonneAJoindre ?? "";
			}
			set
			{
				EtablissementAssedicInstance.PersonneAJoindre = value;
			}
		}

		public string TelephoneAJoindre
		{
			get
			{
				return EtablissementAssedicInstance?.TelephoneAJoindre ?? "";
			}
			set
			{
				EtablissementAssedicInstance.TelephoneAJoindre = value;
			}
		}
		#endregion

		#region attributs hors composants (foreinkeys)
		public Guid IdEtablissement
		{
			get
			{
				// The required establishment key reads Guid.Empty when unbound.
				return EtablissementAssedicInstance?.IdEtablissement ?? Guid.Empty;
			}
			set
			{
				EtablissementAssedicInstance.IdEtablissement = value;
			}
		}
		public Guid? IdOrganismeRecouvrement
		{
			get
			{
				// This key is nullable and has no fallback, so it reads null both when nothing is
				// bound and when no organism is set.
				return EtablissementAssedicInstance?.IdOrganismeRecouvrement;
			}
			set
			{
				EtablissementAssedicInstance.IdOrganismeRecouvrement = value;
			}
		}

		#endregion
		
		#region Liens
		/// <summary>
		/// The Etablissement link property calls this factory to add a new establishment. The new
		/// wrapper creates and binds its own business object.
		/// </summary>
		private EtablissementBindingObject NewEtablissement()
		{
			EtablissementBindingObject o = new EtablissementBindingObject();
			o.SetBusinessObject(o.CreateObject());
			return o;
		}

		public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
		{
			get
			{
				// A new link property is built on every read. It holds the owning establishment in
				// a fresh wrapper, or nothing when none is linked or no instance is bound.
				UbiDataBindingLinkProperty<EtablissementBindingObject> prop = new UbiDataBindingLinkProperty<EtablissementBindingObject>(new UbiDataBindingLinkProperty<EtablissementBindingObject>.NewDataBindingObject(NewEtablissement));
				AlteTra.Model.Dossier.IEtablissement etabliss = EtablissementAssedicInstance?.Etablissement;
				if (etabliss != null)
				{
					EtablissementBindingObject etablissBind = new EtablissementBindingObject();
					etablissBind.SetBusinessObject(etabliss);
					prop.Add(etablissBind);
				}
				return prop;
			}
		}

		#endregion

		

		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A missing "InstanceId" key returns null without a lookup, and a present key must
			// hold a boxed Guid.
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationASSEDICManager.GetEtablissementAssedicByPK(oId);
			}
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The "&&" checks the key before casting, so values without "InstanceId" give false.
			return values.Contains("InstanceId") && ((Guid) values["InstanceId"]) == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			// New records come from the ASSEDIC declaration manager instead of a constructor, and
			// NewEtablissement relies on that through the wrapper's CreateObject.
			return PaieMainManager.DeclarationASSEDICManager.CreateEtablissementAssedic();
		}
	}

	/// <summary>
	/// Data sources use this manager to list and select establishment ASSEDIC bindings; its
	/// SelectObject repeats the binding object's key lookup.
	/// </summary>
	public class EtablissementAssedicBindingManager : PaieDataBindingManager
	{
		
		public EtablissementAssedicBindingManager() : base()
		{
		}
		
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new EtablissementAssedicBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(EtablissementAssedicBindingObject);
			}
		}
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationASSEDICManager.GetEtablissementAssedicByPK(oId);
			}
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<EtablissementAssedicBindingObject> SelectObjects()
		{
			// Each base item is cast to the typed wrapper, so an item of another binding type
			// throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, EtablissementAssedicBindingObject>(item => (EtablissementAssedicBindingObject) item));
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new EtablissementAssedicBindingObject Select(System.Collections.IDictionary keys)
		{
			// This hides the base Select to return the typed wrapper, and a null result passes
			// through the cast unchanged.
			return (EtablissementAssedicBindingObject)base.Select(keys);
		}
	}
}
