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
	[UbiDataBindingFactoryName("IBulletinCumulVariable")]
    [UbiDataBindingManagerType(typeof(BulletinCumulVariableBindingManager))]
	[Serializable()]
	public sealed class BulletinCumulVariableBindingObject : PaieDataBindingObject
    {
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public BulletinCumulVariableBindingObject() : base()
        {
		}

		/// <summary>
		/// Base Instance du BO
		/// </summary>
		public IBulletinCumulVariable BulletinCumulVariableInstance
        {
			// This is null when nothing is set or the object is not an IBulletinCumulVariable.
			// Getters then return "", zero or Guid.Empty.
			get { return Transactable as IBulletinCumulVariable; }
		}

		/// <summary>
		/// Accesseur sur la propriété CodeCumulVariable.
		/// </summary>
		public string CodeCumulVariable
        {
			// The code is read-only here, and an empty string stands in when there is no business
			// object.
			get { return BulletinCumulVariableInstance?.CodeCumulVariable ?? ""; }
		}

		/// <summary>
		/// Accesseur sur la propriété Valeur.
		/// </summary>
		public decimal Valeur
        {
			get { return BulletinCumulVariableInstance?.Valeur ?? decimal.Zero; }
			// Setters have no null check and throw NullReferenceException if no business object is
			// set.
			set { BulletinCumulVariableInstance.Valeur = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété IdBulletin.
		/// </summary>
		public Guid IdBulletin
        {
			get { return BulletinCumulVariableInstance?.IdBulletin ?? Guid.Empty; }
			set { BulletinCumulVariableInstance.IdBulletin = value; }
		}

		/// <summary>
		/// Accesseur sur la propriété IdCumulVariable.
		/// </summary>
		public Guid IdCumulVariable
        {
			get { return BulletinCumulVariableInstance?.IdCumulVariable ?? Guid.Empty; }
			set { BulletinCumulVariableInstance.IdCumulVariable = value; }
		}

		/// <summary>
		/// Fonction permettant de générer un nouvel objet métier 'CumulVariable'.
		/// </summary>
		/// <returns>L'objet métier générer</returns>
		private CumulVariableBindingObject NewCumulVariable()
        {
			// This is a factory for the CumulVariable link. It creates a real business object
			// through CreateObject, not an empty binding object.
			var bo = new CumulVariableBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		/// <summary>
		/// Accesseur sur la relation 'CumulVariable'.
		/// </summary>
		public UbiDataBindingLinkProperty<CumulVariableBindingObject> CumulVariable
        {
            get
            {
                // A new link is built on every read, with at most one variable total. It is empty,
                // not null, when the relation is missing.
                var link = new UbiDataBindingLinkProperty<CumulVariableBindingObject>(new UbiDataBindingLinkProperty<CumulVariableBindingObject>.NewDataBindingObject(NewCumulVariable));
                var ubiObj = BulletinCumulVariableInstance?.CumulVariable;
                if (ubiObj != null)
                {
                    var bo = new CumulVariableBindingObject();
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
                // The payslip relation follows the same pattern: a fresh link on each access,
                // holding zero or one item.
                var link = new UbiDataBindingLinkProperty<BulletinBindingObject>(new UbiDataBindingLinkProperty<BulletinBindingObject>.NewDataBindingObject(NewBulletin));
                var ubiObj = BulletinCumulVariableInstance?.Bulletin;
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
			return PaieMainManager.BulletinsManager.GetBulletinCumulVariableByPK(pk);
		}

		/// <summary>
		/// Méthode indiquant si le BO est identifié dans le dictionaire values
		/// </summary>
		/// <param name="values">Dictionnaire à  analyser</param>
		/// <returns>True si le BO est identifié dans le dictionaire values, sinon False</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
        {
			// The key is checked before the cast, so a dictionary without InstanceId simply gives
			// false.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Méthode de création de l'objet métier
		/// </summary>
		/// <returns>L'objet métier crée</returns>
		public override UbiTransactable CreateObject()
        {
			// Creation goes through the payslip manager, which owns the new variable total.
			return PaieMainManager.BulletinsManager.CreateBulletinCumulVariable();
		}
	}

    /// <summary>
    /// Classe Auto-généré car attribut spécifique à l'affichage défini dans le BO par défaut.
    /// </summary>
    public class BulletinCumulVariableBindingManager : PaieDataBindingManager
    {
		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public BulletinCumulVariableBindingManager() : base()
        {
		}

		/// <summary>
		/// Methode de création d'un BO à  partir d'un objet métier
		/// </summary>
		/// <param name="transactable">Objet métier initialisé</param>
		/// <returns>Le BO lié à  l'objet métier passé en paramètre</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
			// The transactable type is not checked. A mismatched object leaves every getter on its
			// default.
			UbiDataBindingObject res = new BulletinCumulVariableBindingObject();
			res.SetBusinessObject(transactable);
			return res;
		}

		/// <summary>
		/// Retourne le type d'objet métier contenu dans un BO.
		/// </summary>
		public override Type DataBindingObjectType
        {
			get { return typeof(BulletinCumulVariableBindingObject); }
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
			return PaieMainManager.BulletinsManager.GetBulletinCumulVariableByPK(instanceId);
		}

		/// <summary>
		/// Sélection d'un ensemble d'objets métier
		/// </summary>
		/// <returns>Ensemble d'objets métier selectionné</returns>        
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<BulletinCumulVariableBindingObject> SelectObjects()
        {
			// The cast relies on NewBindingObject producing BulletinCumulVariableBindingObject
			// items.
			return base.SelectObjects().ConvertAll(item => (BulletinCumulVariableBindingObject)item);
		}

		/// <summary>
		/// Sélection d'un objet métier 
		/// </summary>
		/// <param name="keys">Critères sur la clé primaire identifiant l'objet métier recherché</param>
		/// <returns>Objet métier récupéré</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public BulletinCumulVariableBindingObject Select(IDictionary keys)
        {
			return (BulletinCumulVariableBindingObject)base.Select(keys);
		}

	}
}
