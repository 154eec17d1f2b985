using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Diagnostics;

namespace AlteTra.Report.BindingObjects
{
	/// <summary> 
	/// Classe DSIJEmployeurBindingObject auto-générée pour contrôler la présentation de l'instance métier DSIJEmployeur
	/// note : cette classe ne doit pas être retouchée. 
	/// Pour la personnaliser, il faut la créer dans le dossier Code.
	/// </summary>
	[UbiDataBindingManagerType(typeof(DSIJEmployeurBindingManager))]
	[UbiDataBindingFactoryName("IDSIJEmployeur")]
	public sealed class DSIJEmployeurBindingObject : PaieDataBindingObject
	{
		// constructeur d'instance
		public DSIJEmployeurBindingObject()
			: base()
		{
		}

		#region propriétés
		private IDSIJEmployeur _dSIJEmployeur
		{
			// A safe cast: if no employer record is attached, or the record has another type, this
			// is null and the getters below return their defaults.
			get { return Transactable as IDSIJEmployeur; }
		}

		/// <summary>
		/// Propriété DSIJEmployeurInstance
		/// </summary>
		public IDSIJEmployeur DSIJEmployeurInstance
		{
			// The same cast as the private accessor, made public so reports can reach members not
			// mirrored here.
			get { return Transactable as IDSIJEmployeur; }
		}

		/// <summary>
		/// Propriété IdDSIJ
		/// </summary>
		public Guid IdDSIJ
		{
			// With no record attached, the report gets Guid.Empty rather than an exception.
			get { return _dSIJEmployeur == null ? Guid.Empty : _dSIJEmployeur.IdDSIJ; }
			set { _dSIJEmployeur.IdDSIJ = value; }
		}

		/// <summary>
		/// Propriété Siret
		/// </summary>
		public string Siret
		{
			// Every string getter in this class returns string.Empty when no record is attached. A
			// null stored on an attached record is passed through unchanged.
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.Siret; }
			set { _dSIJEmployeur.Siret = value; }
		}

		/// <summary>
		/// Propriété NomVoie
		/// </summary>
		public string NomVoie
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.NomVoie; }
			set { _dSIJEmployeur.NomVoie = value; }
		}

		/// <summary>
		/// Propriété MentionDistribution
		/// </summary>
		public string MentionDistribution
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.MentionDistribution; }
			set { _dSIJEmployeur.MentionDistribution = value; }
		}

		/// <summary>
		/// Propriété NomPays
		/// </summary>
		public string NomPays
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.NomPays; }
			set { _dSIJEmployeur.NomPays = value; }
		}

		/// <summary>
		/// Propriété Telephone
		/// </summary>
		public string Telephone
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.Telephone; }
			set { _dSIJEmployeur.Telephone = value; }
		}

		/// <summary>
		/// Propriété RaisonSociale
		/// </summary>
		public string RaisonSociale
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.RaisonSociale; }
			set { _dSIJEmployeur.RaisonSociale = value; }
		}

		/// <summary>
		/// Propriété Civilite
		/// </summary>
		public string Civilite
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.Civilite; }
			set { _dSIJEmployeur.Civilite = value; }
		}

		/// <summary>
		/// Propriété NomUsage
		/// </summary>
		public string NomUsage
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.NomUsage; }
			set { _dSIJEmployeur.NomUsage = value; }
		}

		/// <summary>
		/// Propriété Prenom
		/// </summary>
		public string Prenom
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.Prenom; }
			set { _dSIJEmployeur.Prenom = value; }
		}

		/// <summary>
		/// Propriété NomFamille
		/// </summary>
		public string NomFamille
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.NomFamille; }
			set { _dSIJEmployeur.NomFamille = value; }
		}

		/// <summary>
		/// Propriété TypePersonneMorale
		/// </summary>
		public string TypePersonneMorale
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.TypePersonneMorale; }
			set { _dSIJEmployeur.TypePersonneMorale = value; }
		}

		/// <summary>
		/// Propriété CodePostal
		/// </summary>
		public string CodePostal
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.CodePostal; }
			set { _dSIJEmployeur.CodePostal = value; }
		}

		/// <summary>
		/// Propriété Ville
		/// </summary>
		public string Ville
		{
			get { return _dSIJEmployeur == null ? string.Empty : _dSIJEmployeur.Ville; }
			set { _dSIJEmployeur.Ville = value; }
		}
		#endregion

		#region liens
		/// <summary>
		/// Factory handed to the link property, used to create a fresh empty DSIJ business object
		/// when the link needs a new target.
		/// </summary>
		private DSIJBindingObject _newDSIJ()
		{
			DSIJBindingObject dataBindingObject = new DSIJBindingObject();
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}

		/// <summary>
		/// Propriété DSIJ.
		/// </summary>
		public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
		{
			get
			{
				// The link is never null. It holds the parent DSIJ when the employer record and
				// its DSIJ link are both set, and is empty otherwise.
				UbiDataBindingLinkProperty<DSIJBindingObject> result = new
					UbiDataBindingLinkProperty<DSIJBindingObject>(
						_newDSIJ);
				// Checked in order, so the DSIJ link is only read once a record is known to be
				// attached.
				if (_dSIJEmployeur != null && _dSIJEmployeur.DSIJ != null)
				{
					DSIJBindingObject item = new DSIJBindingObject();
					item.SetBusinessObject(_dSIJEmployeur.DSIJ);
					result.Add(item);
				}
				return result;
			}
		}
		#endregion

		#region Méthodes
		/// <summary>
		/// Méthode utilisée par le binding manager pendant une demande de donnée pour savoir s'il doit retourner un object métier générer par SelectObject.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing key returns null. A present key must hold a Guid, or the cast throws
			// InvalidCastException.
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEmployeurByPK(instanceId);
		}

		/// <summary>
		/// Méthode pour vérifier que les valeurs de la clef primaire, instantiée par la table est la même que l'instance courante.
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Short-circuit evaluation keeps the Guid cast from running when the key is absent.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		/// <summary>
		/// Méthode de création d'instance
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			// The new employer record comes from the DSIJ manager, so the instance is created and
			// tracked by that manager, not by this adapter.
			return PaieMainManager.DeclarationDSIJManager.CreateDSIJEmployeur();
		}
		#endregion
	}

	/// <summary>
	/// Classe DSIJEmployeurBindingManager auto-générée utilisée comme helper pour obtenir une instance de DSIJEmployeurBindingObject.
	/// note : cette classe ne doit pas être retouchée. 
	/// Pour la personnaliser, il faut la créer dans le dossier Code.
	/// </summary>
	public class DSIJEmployeurBindingManager : PaieDataBindingManager
	{
		#region Méthodes
		/// <summary>
		/// Méthode pour obtenir toutes les instances
		/// </summary>
		/// <returns></returns>
		public override UbiCollection AllObjects()
		{
			// Every employer record known to the DSIJ manager, whatever declaration it belongs to.
			return PaieMainManager.DeclarationDSIJManager.GetAllDSIJEmployeurs();
		}

		/// <summary>
		/// Méthode utilisée pour obtenir une instance de DSIJEmployeurBindingObject.
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The wrapper used for every transactable from the queries above. The typed Select
			// methods below cast back to this type.
			UbiDataBindingObject dataBindingObject = new DSIJEmployeurBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		/// <summary>
		/// Méthode utilisée pour connaître le type de DSIJEmployeurBindingObject.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DSIJEmployeurBindingObject); }
		}

		/// <summary>
		/// Méthode utilisée pour obtenir une collection des instances à partir des filtres.
		/// </summary>
		/// <param name="suchThat"></param>
		/// <param name="sortExpression"></param>
		/// <returns></returns>
		public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			// The filter and sort strings are passed through unchanged; the middle argument is
			// always empty.
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEmployeurs(suchThat, string.Empty, sortExpression);
		}

		/// <summary>
		/// Méthode utilisée pour obtenir la transactable ciblé par l'ODS.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule as in the binding object: no key gives null, and a non-Guid value
			// throws.
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEmployeurByPK(instanceId);
		}
		#endregion

		#region Select des binding object

		/// <summary>
		/// Méthode pour obtenir les instances de DSIJEmployeurBindingObject
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<DSIJEmployeurBindingObject> SelectObjects()
		{
			// Assumes every item was built by NewBindingObject, or this cast throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll<DSIJEmployeurBindingObject>(delegate(UbiDataBindingObject item)
			{
				return (DSIJEmployeurBindingObject)item;
			});
		}

		/// <summary>
		/// Méthode pour obtenir une instance remplie de DSIJEmployeurBindingObject à partir des filtres.
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public DSIJEmployeurBindingObject Select(IDictionary keys)
		{
			// A null result from the base Select passes through the cast as null.
			return (DSIJEmployeurBindingObject)base.Select(keys);
		}

		/// <summary>
		/// Méthode pour obtenir les instances de DSIJEmployeurBindingObject à partir des filtres.
		/// </summary>
		/// <param name="values"></param>
		/// <param name="sortExpression"></param>
		/// <returns></returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<DSIJEmployeurBindingObject> SelectObjectsSuchThat(IDictionary values,
			string sortExpression)
		{
			// Typed list of the filtered results, for data sources that bind to a concrete item
			// type.
			return base.SelectObjectsSuchThat(values, sortExpression)
				.ConvertAll<DSIJEmployeurBindingObject>(delegate(UbiDataBindingObject item)	{
				return (DSIJEmployeurBindingObject)item;
			});
		}
		#endregion
	}
}
