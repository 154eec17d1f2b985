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
	[UbiDataBindingFactoryName("IBulletinCompteur")]
    [UbiDataBindingManagerType(typeof(BulletinCompteurBindingManager))]
	[Serializable()]
	public sealed class BulletinCompteurBindingObject : PaieDataBindingObject
    {
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public BulletinCompteurBindingObject() : base()
        {
		}

		/// <summary>
		/// Base Instance du BO
		/// </summary>
		public IBulletinCompteur BulletinCompteurInstance
        {
			// This is null when no business object is set or when it is not an IBulletinCompteur.
			// Every getter below then falls back to "", zero, Guid.Empty or null instead of
			// throwing.
			get { return Transactable as IBulletinCompteur; }
		}

		/// <summary>
		/// Accesseur sur la propriété CodeCompteur.
		/// </summary>
		public string CodeCompteur
        {
			// An empty string is returned rather than null, so bound controls always get text.
			get { return BulletinCompteurInstance?.CodeCompteur ?? ""; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurAcquiseSupplementaire.
		/// </summary>
		public decimal ValeurAcquiseSupplementaire
        {
			get { return BulletinCompteurInstance?.ValeurAcquiseSupplementaire ?? decimal.Zero; }
			// Setters have no null check. Writing to a binding object with no IBulletinCompteur
			// behind it throws NullReferenceException, and this applies to every setter in the
			// class.
			set { BulletinCompteurInstance.ValeurAcquiseSupplementaire = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurAcquise.
		/// </summary>
		public decimal ValeurAcquise
        {
			get { return BulletinCompteurInstance?.ValeurAcquise ?? decimal.Zero; }
			set { BulletinCompteurInstance.ValeurAcquise = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPrise.
		/// </summary>
		public decimal ValeurPrise
        {
			get { return BulletinCompteurInstance?.ValeurPrise ?? decimal.Zero; }
			set { BulletinCompteurInstance.ValeurPrise = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété IdBulletin.
		/// </summary>
		public Guid IdBulletin
        {
			get { return BulletinCompteurInstance?.IdBulletin ?? Guid.Empty; }
			set { BulletinCompteurInstance.IdBulletin = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété IdCompteur.
		/// </summary>
		public Guid IdCompteur
        {
			get { return BulletinCompteurInstance?.IdCompteur ?? Guid.Empty; }
			set { BulletinCompteurInstance.IdCompteur = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseJoursPeriodeStockee.
		/// </summary>
		public string ValeurPriseJoursPeriodeStockee
        {
			// The stored string form and the decimal array form of each period value are exposed
			// side by side. Both are read and written straight on the business object, with no
			// conversion here.
			get { return BulletinCompteurInstance?.ValeurPriseJoursPeriodeStockee ?? ""; }
			set { BulletinCompteurInstance.ValeurPriseJoursPeriodeStockee = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseJoursPeriode.
		/// </summary>
		public decimal[] ValeurPriseJoursPeriode
        {
            // When there is no business object, the array property yields null, so report code
            // must test for null before indexing.
            get { return BulletinCompteurInstance?.ValeurPriseJoursPeriode ?? null; }
			set { BulletinCompteurInstance.ValeurPriseJoursPeriode = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseJours.
		/// </summary>
		public decimal ValeurPriseJours
        {
			get { return BulletinCompteurInstance?.ValeurPriseJours ?? decimal.Zero; }
			set { BulletinCompteurInstance.ValeurPriseJours = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseHeures.
		/// </summary>
		public decimal ValeurPriseHeures
        {
			get { return BulletinCompteurInstance?.ValeurPriseHeures ?? decimal.Zero; }
			set { BulletinCompteurInstance.ValeurPriseHeures = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseMontant.
		/// </summary>
		public decimal ValeurPriseMontant
        {
			get { return BulletinCompteurInstance?.ValeurPriseMontant ?? decimal.Zero; }
			set { BulletinCompteurInstance.ValeurPriseMontant = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseHeuresPeriodeStockee.
		/// </summary>
		public string ValeurPriseHeuresPeriodeStockee
        {
			get { return BulletinCompteurInstance?.ValeurPriseHeuresPeriodeStockee ?? ""; }
			set { BulletinCompteurInstance.ValeurPriseHeuresPeriodeStockee = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseMontantPeriodeStockee.
		/// </summary>
		public string ValeurPriseMontantPeriodeStockee
        {
			get { return BulletinCompteurInstance?.ValeurPriseMontantPeriodeStockee ?? ""; }
			set { BulletinCompteurInstance.ValeurPriseMontantPeriodeStockee = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseHeuresPeriode.
		/// </summary>
		public decimal[] ValeurPriseHeuresPeriode
        {
			get { return BulletinCompteurInstance?.ValeurPriseHeuresPeriode ?? null; }
			set { BulletinCompteurInstance.ValeurPriseHeuresPeriode = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPriseMontantPeriode.
		/// </summary>
		public decimal[] ValeurPriseMontantPeriode
        {
            get { return BulletinCompteurInstance?.ValeurPriseMontantPeriode ?? null; }
			set { BulletinCompteurInstance.ValeurPriseMontantPeriode = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété ValeurPrisePeriode.
		/// </summary>
		public decimal[] ValeurPrisePeriode
        {
            get { return BulletinCompteurInstance?.ValeurPrisePeriode ?? null; }
			set { BulletinCompteurInstance.ValeurPrisePeriode = value; }
		}

		/// <summary>
		/// Fonction permettant de générer un nouvel objet métier 'Compteur'.
		/// </summary>
		/// <returns>L'objet métier générer</returns>
		private CompteurBindingObject NewCompteur()
        {
			// This is a factory handed to the link property, used when the binding layer needs a
			// new counter. It creates a real business object through CreateObject rather than an
			// empty binding object.
			var bo = new CompteurBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		/// <summary>
		/// Accesseur sur la relation 'Compteur'.
		/// </summary>
		public UbiDataBindingLinkProperty<CompteurBindingObject> Compteur
        {
            get
            {
                // A new link is built on every read, so changes made to a previously returned link
                // are not kept by this property. The link holds at most one item.
                var link = new UbiDataBindingLinkProperty<CompteurBindingObject>(new UbiDataBindingLinkProperty<CompteurBindingObject>.NewDataBindingObject(NewCompteur));
                var ubiObj = BulletinCompteurInstance?.Compteur;
                // When the counter relation is missing, an empty link is returned rather than
                // null.
                if (ubiObj != null)
                {
                    var bo = new CompteurBindingObject();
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
                // This follows the same pattern as the Compteur relation: a fresh link on each
                // read, holding zero or one payslip.
                var link = new UbiDataBindingLinkProperty<BulletinBindingObject>(new UbiDataBindingLinkProperty<BulletinBindingObject>.NewDataBindingObject(NewBulletin));
                var ubiObj = BulletinCompteurInstance?.Bulletin;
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
			return PaieMainManager.BulletinsManager.GetBulletinCompteurByPK(pk);
		}

		/// <summary>
		/// Méthode indiquant si le BO est identifié dans le dictionaire values
		/// </summary>
		/// <param name="values">Dictionnaire à  analyser</param>
		/// <returns>True si le BO est identifié dans le dictionaire values, sinon False</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
        {
			// Contains is checked first, so a dictionary without the key gives false instead of
			// failing on the cast.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Méthode de création de l'objet métier
		/// </summary>
		/// <returns>L'objet métier crée</returns>
		public override UbiTransactable CreateObject()
        {
			// Creation is delegated to the payslip manager, which owns the business object.
			return PaieMainManager.BulletinsManager.CreateBulletinCompteur();
		}
	}

    /// <summary>
    /// Classe Auto-généré car attribut spécifique à l'affichage défini dans le BO par défaut.
    /// </summary>
    public class BulletinCompteurBindingManager : PaieDataBindingManager
    {
		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public BulletinCompteurBindingManager() : base()
        {
		}

		/// <summary>
		/// Methode de création d'un BO à  partir d'un objet métier
		/// </summary>
		/// <param name="transactable">Objet métier initialisé</param>
		/// <returns>Le BO lié à  l'objet métier passé en paramètre</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
			// The business object is not checked here. A transactable of another type leaves every
			// getter on its default value.
			UbiDataBindingObject res = new BulletinCompteurBindingObject();
			res.SetBusinessObject(transactable);
			return res;
		}

		/// <summary>
		/// Retourne le type d'objet métier contenu dans un BO.
		/// </summary>
		public override Type DataBindingObjectType
        {
			get { return typeof(BulletinCompteurBindingObject); }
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
			return PaieMainManager.BulletinsManager.GetBulletinCompteurByPK(instanceId);
		}

		/// <summary>
		/// Sélection d'un ensemble d'objets métier
		/// </summary>
		/// <returns>Ensemble d'objets métier selectionné</returns>        
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<BulletinCompteurBindingObject> SelectObjects()
        {
			// The cast relies on NewBindingObject producing BulletinCompteurBindingObject items.
			return base.SelectObjects().ConvertAll(item => (BulletinCompteurBindingObject)item);
		}

		/// <summary>
		/// Sélection d'un objet métier 
		/// </summary>
		/// <param name="keys">Critères sur la clé primaire identifiant l'objet métier recherché</param>
		/// <returns>Objet métier récupéré</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public BulletinCompteurBindingObject Select(IDictionary keys)
        {
			return (BulletinCompteurBindingObject)base.Select(keys);
		}

	}
}
