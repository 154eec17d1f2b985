using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Meta;
using System.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Classe Auto-généré car attribut spécifique à l'affichage défini dans le BO par défaut.
    /// </summary>
	[UbiDataBindingFactoryName("IBulletinCumul")]
    [UbiDataBindingManagerType(typeof(BulletinCumulBindingManager))]
	[Serializable()]
	public sealed class BulletinCumulBindingObject : PaieDataBindingObject
    {
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public BulletinCumulBindingObject() : base()
        {
		}

        /// <summary>
        /// Permet d'avoir un retour mot d'un montant (pour les chèques).
        /// </summary>
        public string ValeurEnLettre
        {
            get
            {
                // Amount in words, used for cheques. Unlike the other getters, this one has no
                // null-conditional operator, so it needs a business object to be set.
                return PaieOutils.MontantEnLettre(BulletinCumulInstance.Valeur);
            }            
        }

        /// <summary>
        /// Base Instance du BO
        /// </summary>
        public IBulletinCumul BulletinCumulInstance
        {
			// This is null when nothing is set or the object is not an IBulletinCumul. Most
			// getters then return "", zero or Guid.Empty.
			get { return Transactable as IBulletinCumul; }
		}

		/// <summary>
		/// Accesseur sur la propriété CodeCumul.
		/// </summary>
		public string CodeCumul
        {
			// An empty string is returned instead of null, so bound text fields never receive
			// null.
			get { return BulletinCumulInstance?.CodeCumul ?? ""; }
		}

		/// <summary>
		/// Accesseur sur la propriété Valeur.
		/// </summary>
		public decimal Valeur
        {
			get { return BulletinCumulInstance?.Valeur ?? decimal.Zero; }
			// Valeur is the only writable amount. The monthly, quarterly and annual values are
			// read-only here, and this setter throws if no business object is set.
			set { BulletinCumulInstance.Valeur = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurMensuelle.
		/// </summary>
		public decimal ValeurMensuelle
        {
			get { return BulletinCumulInstance?.ValeurMensuelle ?? decimal.Zero; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurTrimestrielle.
		/// </summary>
		public decimal ValeurTrimestrielle
        {
			get { return BulletinCumulInstance?.ValeurTrimestrielle ?? decimal.Zero; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurAnnuelle.
		/// </summary>
		public decimal ValeurAnnuelle
        {
			get { return BulletinCumulInstance?.ValeurAnnuelle ?? decimal.Zero; }
		}

		/// <summary>
		/// Accesseur sur la propriété IdBulletin.
		/// </summary>
		public Guid IdBulletin
        {
			get { return BulletinCumulInstance?.IdBulletin ?? Guid.Empty; }
			set { BulletinCumulInstance.IdBulletin = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété IdCumul.
		/// </summary>
		public Guid IdCumul
        {
			get { return BulletinCumulInstance?.IdCumul ?? Guid.Empty; }
			set { BulletinCumulInstance.IdCumul = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété Valeur_SelonSens.
		/// </summary>
		public decimal Valeur_SelonSens
        {
			// The value is passed through unchanged from the business object and is zero when
			// there is none.
			get { return BulletinCumulInstance?.Valeur_SelonSens ?? decimal.Zero; }
		}

		/// <summary>
		/// Fonction permettant de générer un nouvel objet métier 'Cumul'.
		/// </summary>
		/// <returns>L'objet métier générer</returns>
		private CumulBindingObject NewCumul()
        {
			// This is a factory for the link property. It creates a real cumulative-total object
			// through CreateObject.
			var bo = new CumulBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		/// <summary>
		/// Accesseur sur la relation 'Cumul'.
		/// </summary>
		public UbiDataBindingLinkProperty<CumulBindingObject> Cumul
        {
            get
            {
                // The link is rebuilt on every read and holds at most one cumulative total. It is
                // empty, not null, when the relation is missing.
                var link = new UbiDataBindingLinkProperty<CumulBindingObject>(new UbiDataBindingLinkProperty<CumulBindingObject>.NewDataBindingObject(NewCumul));
                var ubiObj = BulletinCumulInstance?.Cumul;
                if (ubiObj != null)
                {
                    var bo = new CumulBindingObject();
                    bo.SetBusinessObject(ubiObj);
                    link.Add(bo);
                }
                return link;
            }
		}

		/// <summary>
		/// Fonction permettant de générer un nouvel objet métier 'Bulletin'.
		/// </summary>
		/// <returns>L'objet métier générer</returns>
		private BulletinBindingObject NewBulletin()
        {
			var bo = new BulletinBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		/// <summary>
		/// Accesseur sur la relation 'Bulletin'.
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> Bulletin
        {
            get
            {
                // This follows the same pattern as Cumul: zero or one payslip in a new link on
                // each read.
                var link = new UbiDataBindingLinkProperty<BulletinBindingObject>(new UbiDataBindingLinkProperty<BulletinBindingObject>.NewDataBindingObject(NewBulletin));
                var ubiObj = BulletinCumulInstance?.Bulletin;
                if (ubiObj != null)
                {
                    var bo = new BulletinBindingObject();
                    bo.SetBusinessObject(ubiObj);
                    link.Add(bo);
                }
                return link;
            }
        }

        /// <summary>
        /// Sélection d'un objet métier
        /// </summary>
        /// <param name="keys">Informations sur la clé primaire recherchée</param>
        /// <returns>L'objet métier</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
			// A missing key returns null. A value that is not a Guid makes the cast throw.
			if (!keys.Contains("InstanceId"))
				return null;

			var pk = (Guid)keys["InstanceId"];
			return PaieMainManager.BulletinsManager.GetBulletinCumulByPK(pk);
		}

		/// <summary>
		/// Méthode indiquant si le BO est identifié dans le dictionaire values
		/// </summary>
		/// <param name="values">Dictionnaire à  analyser</param>
		/// <returns>True si le BO est identifié dans le dictionaire values, sinon False</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
        {
			// Contains is tested first, so a dictionary without InstanceId gives false rather than
			// failing on the unboxing.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Méthode de création de l'objet métier
		/// </summary>
		/// <returns>L'objet métier crée</returns>
		public override UbiTransactable CreateObject()
        {
			return PaieMainManager.BulletinsManager.CreateBulletinCumul();
		}
	}

    /// <summary>
    /// Classe Auto-généré car attribut spécifique à l'affichage défini dans le BO par défaut.
    /// </summary>
    public class BulletinCumulBindingManager : PaieDataBindingManager
    {
		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public BulletinCumulBindingManager() : base()
        {
		}

		/// <summary>
		/// Methode de création d'un BO à  partir d'un objet métier
		/// </summary>
		/// <param name="transactable">Objet métier initialisé</param>
		/// <returns>Le BO lié à  l'objet métier passé en paramètre</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
			// The type of the transactable is not checked. Getters fall back to defaults if it is
			// not an IBulletinCumul.
			UbiDataBindingObject res = new BulletinCumulBindingObject();
			res.SetBusinessObject(transactable);
			return res;
		}

		/// <summary>
		/// Retourne le type d'objet métier contenu dans un BO.
		/// </summary>
		public override Type DataBindingObjectType
        {
			get { return typeof(BulletinCumulBindingObject); }
		}

		/// <summary>
		/// Sélection d'un objet métier
		/// </summary>
		/// <param name="keys">Informations sur la clé primaire recherchée</param>
		/// <returns>Objet métier récupéré</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
        {
			if (!keys.Contains("InstanceId"))
				return null;

			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.BulletinsManager.GetBulletinCumulByPK(instanceId);
		}

		/// <summary>
		/// Sélection d'un ensemble d'objets métier
		/// </summary>
		/// <returns>Ensemble d'objets métier selectionné</returns>        
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<BulletinCumulBindingObject> SelectObjects()
        {
			// The cast relies on NewBindingObject building BulletinCumulBindingObject items.
			return base.SelectObjects().ConvertAll(item => (BulletinCumulBindingObject)item);
		}

		/// <summary>
		/// Sélection d'un objet métier 
		/// </summary>
		/// <param name="keys">Critères sur la clé primaire identifiant l'objet métier recherché</param>
		/// <returns>Objet métier récupéré</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public BulletinCumulBindingObject Select(IDictionary keys)
        {
			return (BulletinCumulBindingObject)base.Select(keys);
		}

	}
}
