/*
 * Presents a validation model to data binding through Transactable cast with as. Getters fall back
 * to defaults when nothing is attached, and setters write straight through. Lookup by InstanceId
 * and creation of new models go through the validations manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Validations;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(ValidationBindingManager))]
	[UbiDataBindingFactoryName("IValidation")]
	public sealed class ValidationBindingObject : PaieDataBindingObject
	{
		public ValidationBindingObject() : base()
		{
		}
		
		public IValidation ValidationInstance
		{
			get
			{
				// The as cast yields null for a transactable of another type, which the getters
				// absorb.
				return Transactable as IValidation;
			}
		}
		
		public Traitement TraitementValide
		{
			get
			{
				// With no instance this yields the zero value of Traitement.
				return ValidationInstance?.TraitementValide ?? default(Traitement);
			}
			set
			{
				// Throws NullReferenceException when no validation is attached.
				ValidationInstance.TraitementValide = value;
			}
		}
		
		public string TraitementValideLocalizedLabel
		{
			get
			{
				// With no instance this gives the label of the enum's zero value.
				return UbiCSharpEnum.Domain.GetEnumLabel(TraitementValide);
			}
		}
		
		public bool BlocageSage
		{
			get
			{
				return ValidationInstance?.BlocageSage ?? false;
			}
			set
			{
				ValidationInstance.BlocageSage = value;
			}
		}
		
		public ModeValidation ModeSage
		{
			get
			{
				return ValidationInstance?.ModeSage ?? default(ModeValidation);
			}
			set
			{
				ValidationInstance.ModeSage = value;
			}
		}
		
		public string ModeSageLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(ModeSage);
			}
		}
		
		public bool NotificationSage
		{
			get
			{
				return ValidationInstance?.NotificationSage ?? false;
			}
			set
			{
				ValidationInstance.NotificationSage = value;
			}
		}
		
		public bool BlocageExpert
		{
			get
			{
				return ValidationInstance?.BlocageExpert ?? false;
			}
			set
			{
				ValidationInstance.BlocageExpert = value;
			}
		}
		
		public ModeValidation ModeExpert
		{
			get
			{
				return ValidationInstance?.ModeExpert ?? default(ModeValidation);
			}
			set
			{
				ValidationInstance.ModeExpert = value;
			}
		}
		
		public string ModeExpertLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(ModeExpert);
			}
		}
		
		public bool NotificationExpert
		{
			get
			{
				return ValidationInstance?.NotificationExpert ?? false;
			}
			set
			{
				ValidationInstance.NotificationExpert = value;
			}
		}
		
		public string Libelle
		{
			get
			{
				// Read-only here, unlike the writable Libelle of SaisieValidationBindingDto, and
				// "" when absent or null.
				return ValidationInstance?.Libelle ?? "";
			}
		}
		
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId"))
			{
				// A missing InstanceId key gives null.
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _G_guid = (Guid)(keys["InstanceId"]);
			
			return PaieMainManager.ValidationsManager.GetValidationByPK(_G_guid);
		}

		
		/// <summary>
		/// The &amp;&amp; guards the cast: no key gives false, and a matching Guid gives true.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// On verifie que les cle primaire existent et que les valeurs sont les meme que les valeurs du binding object
			return values.Contains("InstanceId") && 
				((Guid)(values["InstanceId"])== InstanceId); 

		}

		
		public override UbiTransactable CreateObject()
		{
			// Creates a new validation through the validations manager, not through the salaries
			// manager.
			return PaieMainManager.ValidationsManager.CreateValidation();
		}
		

	}
}
