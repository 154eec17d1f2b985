/*
 * Exposes an employee's contract with an external body to data binding. It adds the employee id,
 * the dossier social contract title and a deactivated flag to the inherited contract fields. Two
 * link properties, DADSU contract-organisation rows and the employee, wrap the related records in
 * fresh binding objects on each read. Their New* helpers create and bind a new record when a bound
 * control adds a row.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

using AlteTra.Model.LienPaieExterne;


namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Contrat sur SIRET salarié d'un organisme externe
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalarieContratExterneBindingManager))]
	[UbiDataBindingFactoryName("ISalarieContratExterne")]
	public sealed class SalarieContratExterneBindingObject : ContratExterneBindingObject
	{
		#region constructors
		public SalarieContratExterneBindingObject()
			: base()
		{
			
		}
		#endregion constructors

		#region properties
		/// <summary>
		/// Null when unbound or of another type; getters fall back to Guid.Empty, "" or false,
		/// while setters require a bound record.
		/// </summary>
		public ISalarieContratExterne SalarieContratExterneInstance
		{
			get
			{
				return Transactable as ISalarieContratExterne;
			}
		}
		public Guid IdSalarie
		{
			get
			{
				return SalarieContratExterneInstance != null ? SalarieContratExterneInstance.IdSalarie : Guid.Empty;
			}
			set
			{
				SalarieContratExterneInstance.IdSalarie = value;
			}
		}
		public String IntituleDossierContratSocial
		{
			get
			{
				return SalarieContratExterneInstance != null ? SalarieContratExterneInstance.IntituleDossierContratSocial : "";
			}
			set
			{
				SalarieContratExterneInstance.IntituleDossierContratSocial = value;
			}
		}
		public bool Desactive
		{
			get
			{
				return SalarieContratExterneInstance != null ? SalarieContratExterneInstance.Desactive : false;
			}
			set
			{
				SalarieContratExterneInstance.Desactive = value;
			}
		}
		/// <summary>
		/// Creates the record through CreateObject, binds it and sets IdSalarieContratExterne to
		/// this contract's InstanceId, so the new row is attached to this contract; it is passed as
		/// the link property's creator.
		/// </summary>
		public DADSUSalarieContratOrganismeBindingObject NewDADSUSalarieContratsOrganismes()
		{
			var dADSUSalarieContratOrganisme = new DADSUSalarieContratOrganismeBindingObject();
			dADSUSalarieContratOrganisme.SetBusinessObject(dADSUSalarieContratOrganisme.CreateObject());
			dADSUSalarieContratOrganisme.IdSalarieContratExterne = this.InstanceId;
			return dADSUSalarieContratOrganisme;		
		}
		/// <summary>
		/// Wrappers are rebuilt on every read and not cached, so changes made through a previous
		/// result's wrappers live only in the shared records; unbound or null collections give an
		/// empty link list.
		/// </summary>
		public UbiDataBindingLinkProperty<DADSUSalarieContratOrganismeBindingObject> DADSUSalarieContratsOrganismes
		{
			get
			{
				var links = new UbiDataBindingLinkProperty<DADSUSalarieContratOrganismeBindingObject>(NewDADSUSalarieContratsOrganismes);
				
				var dADSUSalarieContratsOrganismes0_N = SalarieContratExterneInstance != null ? SalarieContratExterneInstance.DADSUSalarieContratsOrganismes : null;
				if(dADSUSalarieContratsOrganismes0_N != null)
				{
					foreach (var dADSUSalarieContratOrganisme in dADSUSalarieContratsOrganismes0_N)
					{
						var dataBinding = new DADSUSalarieContratOrganismeBindingObject();
						dataBinding.SetBusinessObject(dADSUSalarieContratOrganisme);
						links.Add(dataBinding);
					}
				}
				
				return links;
			}
		}
		/// <summary>
		/// Unlike NewDADSUSalarieContratsOrganismes, it sets no link back to this contract, so the
		/// new employee stays unattached until assigned elsewhere.
		/// </summary>
		private SalarieBindingObject NewSalarie()
		{
			var salarie = new SalarieBindingObject();
			salarie.SetBusinessObject(salarie.CreateObject());
			return salarie;
		}
		/// <summary>
		/// Holds at most one element: the contract's employee, or none when unbound or unset.
		/// </summary>
		public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				var links = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
				
				var salarie0_1 = SalarieContratExterneInstance != null ? SalarieContratExterneInstance.Salarie : null;
				if(salarie0_1 != null)
				{
					var dataBinding = new SalarieBindingObject();
					dataBinding.SetBusinessObject(salarie0_1);
					links.Add(dataBinding);
				}
				return links;
			}
		}
		#endregion properties

		#region workers
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetSalarieContratExterneByPK(instanceId);
		}
		/// <summary>
		/// True only when "InstanceId" is present and equal to this object's key; a non-Guid value
		/// throws on the cast.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.LienPaieExterneManager.CreateSalarieContratExterne();
		}
		#endregion workers
	}
}
