/*
 * Wraps an external contract event (code, date, type and exclusion flag) for report binding, with
 * link properties to its single values record and its parent contract. ContratReference builds a
 * display label from the parent contract's destination code at the event date and a contract
 * reference. When the event has no reference, it takes one from the first event of the matching
 * contract on the main establishment, and it caches the result. LibelleMotif resolves the code
 * through the static ListeMotifs table, which must be assigned beforehand or the label is null.
 * The manager builds this single concrete type directly, and creation and lookup go through the
 * LienPaieExterne manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	[Serializable, UbiDataBindingManagerType(typeof(ContratExterneEvenementBindingManager)), UbiDataBindingFactoryName("IContratExterneEvenement")]
	public sealed class ContratExterneEvenementBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Shared by every instance; while it is null, LibelleMotif returns null.
		/// </summary>
		public static SxxTable ListeMotifs;

		/// <summary>
		/// Cache for ContratReference; null means not yet computed. It stays null, and is
		/// recomputed on each read, when the event has no parent contract.
		/// </summary>
		private String _contratReference = null;

		public ContratExterneEvenementBindingObject()
		{ }

		public String ContratReference
		{
			get
			{
				if (_contratReference == null)
				{
					IContratExterne ContratExterne = ContratExterneEvenementInstance.ContratExterne;
					if (ContratExterne != null)
					{
						// The destination code is resolved as of this event's date, not the
						// contract's current value.
						_contratReference = (string)ContratExterne.GetInfoContrat(CstContratExterne.CodeDestinataire, ContratExterneEvenementInstance.Date, null, false);
						var valeurs = ContratExterneEvenementInstance.ContratExterneValeurs;
						// Fallback when the event has no values record or no reference: look for
						// the same contract on the main establishment.
						if (valeurs == null || valeurs.ReferenceContrat == null)
						{
							var etablissement = PaieMainManager.DossierManager.EtablissementPrincipal;
							if (etablissement != null)
							{
								foreach (var contratExterne in etablissement.EtablissementContratsExternes)
								{
									// A contract matches when both the caisse id and IDContrat are
									// equal.
									if (contratExterne.IdCaisseExterne == ContratExterne.IdCaisseExterne &&
										contratExterne.IDContrat == ContratExterne.IDContrat)
									{
										// Only the first event of the first matching contract is
										// used; the loop stops at that contract even when it has
										// no event.
										var evenement = contratExterne.ContratExterneEvenements.FirstElement;
										if (evenement == null)
											break;
										valeurs = evenement.ContratExterneValeurs;
										break;
									}
								}
							}
						}

						// For code "ABC" and reference "R1" the label is "ABC - R1"; a null
						// reference concatenates as empty and gives "ABC - ".
						if (valeurs != null)
							_contratReference = _contratReference + " - " + valeurs.ReferenceContrat;
					}
				}
				return _contratReference;
			}
		}

		public String LibelleMotif
		{
			get { return ListeMotifs?.LibelleFromCode(Code); }
		}

		public IContratExterneEvenement ContratExterneEvenementInstance
		{
			get { return Transactable as IContratExterneEvenement; }
		}


		public string Code
		{
			get { return ContratExterneEvenementInstance?.Code ?? ""; }
			set { ContratExterneEvenementInstance.Code = value; }
		}

		public DateTime? Date
		{
			get { return ContratExterneEvenementInstance == null ? null : UbiDate.ToNullableDateTime(ContratExterneEvenementInstance.Date); }
			set { ContratExterneEvenementInstance.Date = UbiDate.FromNullableDateTime(value); }
		}

		public Guid IdContratExterne
		{
			get { return ContratExterneEvenementInstance?.IdContratExterne ?? Guid.Empty; }
			set { ContratExterneEvenementInstance.IdContratExterne = value; }
		}

		public bool Exclu
		{
			get { return ContratExterneEvenementInstance?.Exclu ?? false; }
			set { ContratExterneEvenementInstance.Exclu = value; }
		}

		public TypeMotifContratExterneEvenement Type
		{
			// With no event attached, the type reads as Interruption.
			get { return ContratExterneEvenementInstance?.Type ?? TypeMotifContratExterneEvenement.Interruption; }
			set { ContratExterneEvenementInstance.Type = value; }
		}

		public string TypeLocalizedLabel
		{
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Type); }
		}

		/// <summary>
		/// Creates a values record keyed to this event; SetBusinessObject comes first so the key
		/// setter has an object to write into.
		/// </summary>
		private ContratExterneValeursBindingObject NewContratExterneValeurs()
		{
			ContratExterneValeursBindingObject bo = new ContratExterneValeursBindingObject();
			bo.SetBusinessObject(bo.CreateObject());

			bo.IdContratExterneEvenement = InstanceId;

			return bo;
		}

		public UbiDataBindingLinkProperty<ContratExterneValeursBindingObject> ContratExterneValeurs
		{
			get
			{
				UbiDataBindingLinkProperty<ContratExterneValeursBindingObject> dependsOn = new UbiDataBindingLinkProperty<ContratExterneValeursBindingObject>(NewContratExterneValeurs);
				IContratExterneValeurs transactable = ContratExterneEvenementInstance?.ContratExterneValeurs;

				if (transactable != null)
				{
					ContratExterneValeursBindingObject dependentObject = new ContratExterneValeursBindingObject();
					dependentObject.SetBusinessObject(transactable);
					dependsOn.Add(dependentObject);
				}

				return dependsOn;
			}
		}

		public UbiDataBindingLinkProperty<ContratExterneBindingObject> ContratExterne
		{
			get
			{
				// Built without a factory, so the parent contract cannot be created through this
				// link. NewConcreteBindingObject supplies the right subclass.
				UbiDataBindingLinkProperty<ContratExterneBindingObject> dependsOn = new UbiDataBindingLinkProperty<ContratExterneBindingObject>();
				IContratExterne transactable = ContratExterneEvenementInstance?.ContratExterne;

				if (transactable != null)
				{
					ContratExterneBindingObject dependentObject = ContratExterneBindingObject.NewConcreteBindingObject(transactable);
					dependentObject.SetBusinessObject(transactable);
					dependsOn.Add(dependentObject);
				}

				return dependsOn;
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetContratExterneEvenementByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Overrides creation so that NewContratExterneEvenements on the contract obtains its new
		/// model object from the LienPaieExterne manager.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.LienPaieExterneManager.CreateContratExterneEvenement();
		}
	}

	public class ContratExterneEvenementBindingManager : PaieDataBindingManager
	{
		public ContratExterneEvenementBindingManager()
		{ }

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Only one concrete type exists here, so no class dispatch is needed.
			var bo = new ContratExterneEvenementBindingObject();
			bo.SetBusinessObject(transactable);

			return bo;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(ContratExterneEvenementBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetContratExterneEvenementByPK(instanceId);
		}

		/// <summary>
		/// The true argument marks this as a default select method for data source controls.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<ContratExterneEvenementBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (ContratExterneEvenementBindingObject)item);
		}

		/// <summary>
		/// new hides the base Select and narrows its result to this binding object type.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new ContratExterneEvenementBindingObject Select(IDictionary keys)
		{
			return (ContratExterneEvenementBindingObject)base.Select(keys);
		}
	}
}
