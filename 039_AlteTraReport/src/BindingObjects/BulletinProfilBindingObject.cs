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
	[UbiDataBindingFactoryName("IBulletinProfil")]
    [UbiDataBindingManagerType(typeof(BulletinProfilBindingManager))]
	[Serializable()]
	public sealed class BulletinProfilBindingObject : ProfilBindingObject
    {
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public BulletinProfilBindingObject() : base()
        {
		}

		/// <summary>
		/// Base Instance du BO
		/// </summary>
		public IBulletinProfil BulletinProfilInstance
        {
			// The class derives from ProfilBindingObject, so profile properties come from the base
			// class. This accessor adds the payslip-specific view and is null when the object is
			// not an IBulletinProfil.
			get { return Transactable as IBulletinProfil; }
		}

		/// <summary>
		/// Accesseur sur la propriété IdBulletin.
		/// </summary>
		public Guid IdBulletin
        {
			get { return BulletinProfilInstance?.IdBulletin ?? Guid.Empty; }
			// The setter throws NullReferenceException when no IBulletinProfil is set.
			set { BulletinProfilInstance.IdBulletin = value; }
		}

		/// <summary>
		/// Fonction permettant de générer un nouvel objet métier 'Bulletin'.
		/// </summary>
		/// <returns>L'objet métier générer</returns>
		private BulletinBindingObject NewBulletin()
        {
			// This is a factory for the Bulletin link. It creates a real payslip through
			// CreateObject.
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
                // A new link is built on every read, holding zero or one payslip, and it is never
                // null.
                var link = new UbiDataBindingLinkProperty<BulletinBindingObject>(new UbiDataBindingLinkProperty<BulletinBindingObject>.NewDataBindingObject(NewBulletin));
                var ubiObj = BulletinProfilInstance?.Bulletin;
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
			// This overrides the profile lookup so that the key is resolved as a payslip profile.
			// A missing key returns null, and a value that is not a Guid makes the cast throw.
			if (!keys.Contains("InstanceId"))
				return null;

			var pk = (Guid)keys["InstanceId"];
			return PaieMainManager.BulletinsManager.GetBulletinProfilByPK(pk);
		}

		/// <summary>
		/// Méthode indiquant si le BO est identifié dans le dictionaire values
		/// </summary>
		/// <param name="values">Dictionnaire à  analyser</param>
		/// <returns>True si le BO est identifié dans le dictionaire values, sinon False</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
        {
			// Contains is checked first, so the cast only runs when the key exists.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Méthode de création de l'objet métier
		/// </summary>
		/// <returns>L'objet métier crée</returns>
		public override UbiTransactable CreateObject()
        {
			// Creation produces a payslip profile through the payslip manager, not a plain
			// profile.
			return PaieMainManager.BulletinsManager.CreateBulletinProfil();
		}
	}

    /// <summary>
    /// Classe Auto-généré car attribut spécifique à l'affichage défini dans le BO par défaut.
    /// </summary>
    public class BulletinProfilBindingManager : ProfilBindingManager
    {
		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public BulletinProfilBindingManager() : base()
        {
		}

		/// <summary>
		/// Methode de création d'un BO à  partir d'un objet métier
		/// </summary>
		/// <param name="transactable">Objet métier initialisé</param>
		/// <returns>Le BO lié à  l'objet métier passé en paramètre</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
			// The transactable type is not checked. Getters fall back to defaults on a mismatch.
			UbiDataBindingObject res = new BulletinProfilBindingObject();
			res.SetBusinessObject(transactable);
			return res;
		}

		/// <summary>
		/// Retourne le type d'objet métier contenu dans un BO.
		/// </summary>
		public override Type DataBindingObjectType
        {
			get { return typeof(BulletinProfilBindingObject); }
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
			// Lookups go to payslip profiles rather than the plain profiles of the base manager.
			return PaieMainManager.BulletinsManager.GetBulletinProfilByPK(instanceId);
		}

		/// <summary>
		/// Sélection d'un ensemble d'objets métier
		/// </summary>
		/// <returns>Ensemble d'objets métier selectionné</returns>        
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<BulletinProfilBindingObject> SelectObjects()
        {
			// The cast relies on NewBindingObject building BulletinProfilBindingObject items.
			return base.SelectObjects().ConvertAll(item => (BulletinProfilBindingObject)item);
		}

		/// <summary>
		/// Sélection d'un objet métier 
		/// </summary>
		/// <param name="keys">Critères sur la clé primaire identifiant l'objet métier recherché</param>
		/// <returns>Objet métier récupéré</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public BulletinProfilBindingObject Select(IDictionary keys)
        {
			return (BulletinProfilBindingObject)base.Select(keys);
		}

	}
}
