/*
 * Binds a DSN specific bank identity setting to reports and adds three read-only text columns
 * computed from it. TypeIdentiteBancaireSpecifique and DeclarantIdentiteBancaireSpecifique turn
 * the payment type and the establishment-choice flags into fixed French labels.
 * CodeEtablissementBancaireSpecifique looks up the code of the fixed establishment through
 * PaieMainManager.DossierManager. The other accessors read and write the instance obtained by
 * casting the attached transactable to IParametrageDSNIdentiteBancaireSpecifique, and fall back to
 * null, false or 0 when nothing is attached. Lookup and creation go through
 * PaieMainManager.DeclarationDSNManager keyed by "InstanceId", and the manager leaves listing to
 * the inherited establishment-setting manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;


namespace AlteTra.Report.BindingObjects
{

	#region ParametrageDSNIdentiteBancaireSpecifiqueBindingObject

	/// <summary>
	/// Description of ParametrageDSNIdentiteBancaireSpecifiqueBindingObject.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof (ParametrageDSNIdentiteBancaireSpecifiqueBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IParametrageDSNIdentiteBancaireSpecifique")]
	public sealed class ParametrageDSNIdentiteBancaireSpecifiqueBindingObject : ParametrageDeclarationEtablissementBindingObject
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ParametrageDSNIdentiteBancaireSpecifiqueBindingObject() : base()
		{
		}

		#endregion

		#region Accesseurs

		/// <summary>
		/// Retourne le type d'identité bancaire spécifique pour le profil.
		/// </summary>
		public string TypeIdentiteBancaireSpecifique
			{
				get
				{
					// The null-conditional makes both comparisons false when nothing is attached,
					// so the label is null. A payment type other than the two tested also gives
					// null.
					if (ParametrageDSNIdentiteBancaireSpecifiqueInstance?.TypePaiement == TypePaiementDSN.IndemniteMaladie) return "Indemnités maladie - Subrogation";
					if (ParametrageDSNIdentiteBancaireSpecifiqueInstance?.TypePaiement == TypePaiementDSN.PaiementASP) return "Paiement ASP";
					return null;
				}
			}

		/// <summary>
		/// Retourne le déclarant de l'identité bancaire spécifique pour le profil.
		/// </summary>
		public string DeclarantIdentiteBancaireSpecifique
			{
				get
				{
					// The flags are tested in a fixed order and the first true one wins. For
					// example, with PrendreEtablissementPrincipal false,
					// PrendreEtablissementSalarie true and TypePaiement PaiementASP, the result is
					// "Etablissement déclaré". Unlike the type label, this getter reads the
					// instance directly, so it needs a business object attached.
					if (ParametrageDSNIdentiteBancaireSpecifiqueInstance.PrendreEtablissementPrincipal) return "Etablissement principal";
					if (ParametrageDSNIdentiteBancaireSpecifiqueInstance.PrendreEtablissementSalarie)
					{
						// Under the salarié flag the label depends on the payment type:
						// IndemniteMaladie gives "Etablissement salarié", and any other type gives
						// "Etablissement déclaré".
						if (ParametrageDSNIdentiteBancaireSpecifiqueInstance.TypePaiement == TypePaiementDSN.IndemniteMaladie) return "Etablissement salarié";
						else return "Etablissement déclaré";
					}
					if (ParametrageDSNIdentiteBancaireSpecifiqueInstance.UI_PrendreEtablissementFixe) return "Autre établissement";
					if (ParametrageDSNIdentiteBancaireSpecifiqueInstance.UI_PrendreAutreBanque) return "Autre banque";
					// Reached when none of the four flags is set.
					return null;
				}
			}

		/// <summary>
		/// Retourne l'établissement bancaire de l'identité bancaire spécifique pour le profil.
		/// </summary>
		public string CodeEtablissementBancaireSpecifique
			{
				get
				{
					// Needs an attached instance. When a fixed establishment id is set, the
					// establishment is loaded again on each read of this property.
					if (ParametrageDSNIdentiteBancaireSpecifiqueInstance.IdEtablissementFixe.HasValue)
						{
							var etab = PaieMainManager.DossierManager.GetEtablissementByPK(ParametrageDSNIdentiteBancaireSpecifiqueInstance.IdEtablissementFixe.Value);
							// An id with no matching establishment gives null, the same as having
							// no id.
							if (etab!=null) return etab.Code;
						}
					return null;
				}
			}


		public IParametrageDSNIdentiteBancaireSpecifique ParametrageDSNIdentiteBancaireSpecifiqueInstance
		{
			get
			{
				// Null when nothing is attached or the attached object does not implement
				// IParametrageDSNIdentiteBancaireSpecifique, so the nullable-safe getters test it.
				return this.Transactable as IParametrageDSNIdentiteBancaireSpecifique;
			}
		}

		/// <summary>
		/// Accesseur pour la propriété IdAutreBanque.
		/// </summary>
		public Guid? IdAutreBanque
		{
			get
			{
				// Null means either that no other bank id is set or that no instance is attached.
				return ParametrageDSNIdentiteBancaireSpecifiqueInstance == null ? null : ParametrageDSNIdentiteBancaireSpecifiqueInstance.IdAutreBanque;
			}
			// The setters have no null test, so a business object must be attached before any
			// assignment.
			set
			{
				ParametrageDSNIdentiteBancaireSpecifiqueInstance.IdAutreBanque = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété UI_PrendreAutreBanque.
		/// </summary>
		public bool UI_PrendreAutreBanque
		{
			get
			{
				return ParametrageDSNIdentiteBancaireSpecifiqueInstance == null ? false : ParametrageDSNIdentiteBancaireSpecifiqueInstance.UI_PrendreAutreBanque;
			}
			set
			{
				ParametrageDSNIdentiteBancaireSpecifiqueInstance.UI_PrendreAutreBanque = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété TypePaiement.
		/// </summary>
		public TypePaiementDSN TypePaiement
		{
			get
			{
				// With no instance the literal 0 converts to TypePaiementDSN, and
				// TypePaiementLocalizedLabel then gives that value's label.
				return ParametrageDSNIdentiteBancaireSpecifiqueInstance == null ? 0 : ParametrageDSNIdentiteBancaireSpecifiqueInstance.TypePaiement;
			}
			set
			{
				ParametrageDSNIdentiteBancaireSpecifiqueInstance.TypePaiement = value;
			}
		}
		public string TypePaiementLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypePaiement);
			}
		}

		/// <summary>
		/// Retourne un objet de liaison initialisé avec un élément : nouvel objet de liaison
		/// </summary>
		private AutreBanqueDSNBindingObject NewAutreBanqueDSN()
		{
			// Factory handed to the AutreBanqueDSN link property. The new bank object is not tied
			// to this setting here, and IdAutreBanque stays as it was.
			AutreBanqueDSNBindingObject concreteBindingObject = new AutreBanqueDSNBindingObject();
			concreteBindingObject.SetBusinessObject(concreteBindingObject.CreateObject());
			return concreteBindingObject;
		}
		/// <summary>
		/// Accesseur pour l'objet lie AutreBanqueDSN.
		/// </summary>
		public UbiDataBindingLinkProperty<AutreBanqueDSNBindingObject> AutreBanqueDSN
		{
			get
			{
				// Rebuilt on every read; it holds at most one wrapper, around the instance's
				// AutreBanqueDSN when one exists.
				var linkProperty = new UbiDataBindingLinkProperty<AutreBanqueDSNBindingObject>(NewAutreBanqueDSN);
				var bizobject = ParametrageDSNIdentiteBancaireSpecifiqueInstance == null ? null : ParametrageDSNIdentiteBancaireSpecifiqueInstance.AutreBanqueDSN;
				if (bizobject != null)
				{
					AutreBanqueDSNBindingObject concreteBindingObject = new AutreBanqueDSNBindingObject();
					concreteBindingObject.SetBusinessObject(bizobject);
					linkProperty.Add(concreteBindingObject);
				}
				return linkProperty;
			}
		}

		#endregion

		#region Methodes surchargees

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing "InstanceId" gives null, and a present value must be a boxed Guid or the
			// cast throws.
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetParametrageDSNIdentiteBancaireSpecifique(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing "InstanceId" gives false before the cast; otherwise it matches only on
			// equality with this object's InstanceId.
			return values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateParametrageDSNIdentiteBancaireSpecifique();
		}

		#endregion
	}

	/// <summary>
	/// Description of ParametrageDSNIdentiteBancaireSpecifiqueBindingManager.
	/// </summary>
	public class ParametrageDSNIdentiteBancaireSpecifiqueBindingManager : ParametrageDeclarationEtablissementBindingManager
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ParametrageDSNIdentiteBancaireSpecifiqueBindingManager() : base()
		{
		}

		#endregion

		#region Methode surchargees

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each business object passed in gets its own new wrapper, and nothing is cached.
			UbiDataBindingObject concreteBindingObject = new ParametrageDSNIdentiteBancaireSpecifiqueBindingObject();
			concreteBindingObject.SetBusinessObject(transactable);
			return concreteBindingObject;
		}

		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(ParametrageDSNIdentiteBancaireSpecifiqueBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			// Uses the same key rule and lookup as the binding object's SelectObject.
			return PaieMainManager.DeclarationDSNManager.GetParametrageDSNIdentiteBancaireSpecifique(instanceId);
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<ParametrageDSNIdentiteBancaireSpecifiqueBindingObject> SelectObjects()
		{
			// The base manager returns ParametrageDeclarationEtablissementBindingObject items;
			// each is cast down, which relies on NewBindingObject having built them.
			return base.SelectObjects()
				.ConvertAll<ParametrageDSNIdentiteBancaireSpecifiqueBindingObject>
					(delegate (ParametrageDeclarationEtablissementBindingObject item)
				{return (ParametrageDSNIdentiteBancaireSpecifiqueBindingObject)item ;}
			)
			;
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public ParametrageDSNIdentiteBancaireSpecifiqueBindingObject Select(System.Collections.IDictionary keys)
		{
			// The cast assumes base.Select returns a wrapper of this type.
			return (ParametrageDSNIdentiteBancaireSpecifiqueBindingObject)base.Select(keys);
		}

		#endregion
	}
	#endregion
}
