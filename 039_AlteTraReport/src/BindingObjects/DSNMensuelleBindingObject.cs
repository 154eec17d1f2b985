using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe de présentation : DSN Mensuelle
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(DSNMensuelleBindingManager))]
	[UbiDataBindingFactoryName("IDSNMensuelle")]
	public sealed class DSNMensuelleBindingObject : DSNAncetreBindingObject
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNMensuelleBindingObject()
		{
		}

		#region Propriétés

		/// <summary>
		/// Instance interne : DSN Mensuelle
		/// </summary>
		public IDSNMensuelle DSNMensuelleInstance
		{
			get
			{
				// Casts with "as", so a transactable of another type or none at all yields null,
				// which every getter below turns into a default value.
				return this.Transactable as IDSNMensuelle;
			}
		}

		/// <summary>
		/// Instance interne : identifiant de l'établissement de la déclaration.
		/// </summary>
		public Guid IdEtablissement
		{
			get
			{
				// Getters fall back to a default (Guid.Empty, 0, false, empty string, Aucun) when
				// no instance is bound, so reports never fail on an empty row; setters have no
				// such guard and throw NullReferenceException without an instance.
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.IdEtablissement : Guid.Empty);
			}
			set
			{
				DSNMensuelleInstance.IdEtablissement = value;
			}
		}

		/// <summary>
		/// Instance interne : Numéro de cette fraction
		/// </summary>
		public int NumeroFraction
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NumeroFraction : 0);
			}
			set
			{
				DSNMensuelleInstance.NumeroFraction = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de fractions dans la déclaration
		/// </summary>
		public int NombreFractions
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NombreFractions : 0);
			}
			set
			{
				DSNMensuelleInstance.NombreFractions = value;
			}
		}

		/// <summary>
		/// Instance interne : Le Guid de la première fraction créée dans la déclaration.
		/// </summary>
		public Guid? IdDSNPremiereFraction
		{
			get
			{
				// Null means no first fraction is recorded, and also that no instance is bound;
				// callers cannot tell the two cases apart from this value.
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.IdDSNPremiereFraction : null);
			}
			set
			{
				DSNMensuelleInstance.IdDSNPremiereFraction = value;
			}
		}

		/// <summary>
		/// Instance interne : Fractionnement autorisé
		/// </summary>
		public Boolean FractionnementAutorise
		{
			get
			{
				// Read-only here: the binding layer can display this flag but never change it.
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.FractionnementAutorise : false);
			}
		}

		/// <summary>
		/// Instance interne : Champ DSN dans lequel une erreur a été trouvée.
		/// </summary>
		public ChampDeclarationDSN ChampDeclaration
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.ChampDeclaration : ChampDeclarationDSN.Aucun);
			}
			set
			{
				DSNMensuelleInstance.ChampDeclaration = value;
			}
		}

		/// <summary>
		/// Instance interne : Champ DSN dans lequel une erreur a été trouvée.
		/// </summary>
		public string ChampDeclarationLocalizedLabel
		{
			get
			{
				// The label follows ChampDeclaration, so with no instance it is the label of
				// ChampDeclarationDSN.Aucun rather than an empty string.
				return Domain.GetEnumLabel(ChampDeclaration);
			}
		}

		/// <summary>
		/// Instance interne : Reprise historique
		/// </summary>
		public Boolean RepriseHistorique
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.RepriseHistorique : false);
			}
			set
			{
				DSNMensuelleInstance.RepriseHistorique = value;
			}
		}

		/// <summary>
		/// Instance interne : Identifiant de la déclaration de référence en cas de reprise historique
		/// </summary>
		public Guid? IdDSNReferenceReprise
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.IdDSNReferenceReprise : null);
			}
			set
			{
				DSNMensuelleInstance.IdDSNReferenceReprise = value;
			}
		}

		/// <summary>
		/// Instance interne : Date d'échéance
		/// </summary>
		public DateTime? DateEcheance
		{
			get
			{
				// The model stores a UbiDate; the conversion exposes it as a nullable DateTime so
				// that bound controls can show an empty date.
				return (DSNMensuelleInstance != null ? UbiDate.ToNullableDateTime(DSNMensuelleInstance.DateEcheance) : null);
			}
			set
			{
				// A null value is converted back through UbiDate.FromNullableDateTime rather than
				// assigned directly.
				DSNMensuelleInstance.DateEcheance = UbiDate.FromNullableDateTime(value);
			}
		}

		/// <summary>
		/// Instance interne : Nombre de salariés
		/// </summary>
		public int NbSalaries
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbSalaries : 0);
			}
			set
			{
				DSNMensuelleInstance.NbSalaries = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de contrats.
		/// </summary>
		public int NbContratTravail
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbContratTravail : 0);
			}
			set
			{
				DSNMensuelleInstance.NbContratTravail = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de contrats CDI.
		/// </summary>
		public int NbContratCDI
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbContratCDI : 0);
			}
			set
			{
				DSNMensuelleInstance.NbContratCDI = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de contrats CDD.
		/// </summary>
		public int NbContratCDD
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbContratCDD : 0);
			}
			set
			{
				DSNMensuelleInstance.NbContratCDD = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de contrats STAGIAIRES.
		/// </summary>
		public int NbContratStagiaire
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbContratStagiaire : 0);
			}
			set
			{
				DSNMensuelleInstance.NbContratStagiaire = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de contrats d'apprentissage.
		/// </summary>
		public int NbContratApprenti
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbContratApprenti : 0);
			}
			set
			{
				DSNMensuelleInstance.NbContratApprenti = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre d'entrées dans le mois.
		/// </summary>
		public int NbEntreeMois
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbEntreeMois : 0);
			}
			set
			{
				DSNMensuelleInstance.NbEntreeMois = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de contrats se terminant sur le mois
		/// </summary>
		public int NbContratFinMois
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbContratFinMois : 0);
			}
			set
			{
				DSNMensuelleInstance.NbContratFinMois = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre d'arrêts de travail sur le mois.
		/// </summary>
		public int NbArretTravailMois
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbArretTravailMois : 0);
			}
			set
			{
				DSNMensuelleInstance.NbArretTravailMois = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de suspensions sur le mois.
		/// </summary>
		public int NbSuspensionContratMois
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbSuspensionContratMois : 0);
			}
			set
			{
				DSNMensuelleInstance.NbSuspensionContratMois = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de bordereaux URSSAF.
		/// </summary>
		public int NbBordereauxUrssaf
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbBordereauxUrssaf : 0);
			}
			set
			{
				DSNMensuelleInstance.NbBordereauxUrssaf = value;
			}
		}

		/// <summary>
		/// Instance interne : Nombre de Versements URSSAF.
		/// </summary>
		public int NbVersementUrssaf
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NbVersementUrssaf : 0);
			}
			set
			{
				DSNMensuelleInstance.NbVersementUrssaf = value;
			}
		}

		/// <summary>
		/// Instance interne : Code prévoyance.
		/// </summary>
		public string PrevoyanceCode
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.PrevoyanceCode : string.Empty);
			}
			set
			{
				DSNMensuelleInstance.PrevoyanceCode = value;
			}
		}

		/// <summary>
		/// Instance interne : Code Retraite Complémentaire.
		/// </summary>
		public string RetraiteComplementaireCode
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.RetraiteComplementaireCode : string.Empty);
			}
			set
			{
				DSNMensuelleInstance.RetraiteComplementaireCode = value;
			}
		}

		/// <summary>
		/// Instance interne : Concaténation des identifiants URSSAF et ORGANISME des bordereaux pour stockage dans la base.
		/// </summary>
		public string CaissesBordereaux
		{
			get
			{
				// These strings hold several fund identifiers concatenated for storage; this layer
				// passes them through unchanged and never splits them.
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.CaissesBordereaux : string.Empty);
			}
			set
			{
				DSNMensuelleInstance.CaissesBordereaux = value;
			}
		}

		/// <summary>
		/// Instance interne : Concaténation des identifiants URSSAF et ORGANISME des déclarations pour stockage dans la base.
		/// </summary>
		public string Caisses
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.Caisses : string.Empty);
			}
			set
			{
				DSNMensuelleInstance.Caisses = value;
			}
		}

		/// <summary>
		/// Instance interne : Concaténation des identifiants URSSAF et ORGANISME des versements pour stockage dans la base.
		/// </summary>
		public string CaissesVersements
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.CaissesVersements : string.Empty);
			}
			set
			{
				DSNMensuelleInstance.CaissesVersements = value;
			}
		}

		/// <summary>
		/// Instance interne : Concaténation des identifiants URSSAF et ORGANISME des versements composants pour stockage dans la base.
		/// </summary>
		public string CaissesVersementComposants
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.CaissesVersementComposants : string.Empty);
			}
			set
			{
				DSNMensuelleInstance.CaissesVersementComposants = value;
			}
		}

		/// <summary>
		/// Instance interne : Statut de l'employeur/établissement.
		/// </summary>
		public StatutPAS StatutPAS
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.StatutPAS : default(StatutPAS));
			}
			set
			{
				DSNMensuelleInstance.StatutPAS = value;
			}
		}

		/// <summary>
		/// Instance interne : Statut de l'employeur/établissement.
		/// </summary>
		public string StatutPASLocalizedLabel
		{
			get
			{
				return Domain.GetEnumLabel(StatutPAS);
			}
		}

		/// <summary>
		/// Instance interne : L'établissement est-il susceptible d'être un PASRAU ?
		/// </summary>
		public bool EstPASRAU
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.EstPASRAU : false);
			}
			set
			{
				DSNMensuelleInstance.EstPASRAU = value;
			}
		}

		/// <summary>
		/// Instance interne : Version d'un PASRAU, c'est à dire le URSSAF auprès duquel sont faites les DSN.
		/// </summary>
		public VersionPASRAU VersionPASRAU
		{
			get
			{
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.VersionPASRAU : default(VersionPASRAU));
			}
			set
			{
				DSNMensuelleInstance.VersionPASRAU = value;
			}
		}

		/// <summary>
		/// Instance interne : Version d'un PASRAU, c'est à dire le URSSAF auprès duquel sont faites les DSN.
		/// </summary>
		public string VersionPASRAULocalizedLabel
		{
			get
			{
				return Domain.GetEnumLabel(VersionPASRAU);
			}
		}

		/// <summary>
		/// Instance interne : Nature d'un PASRAU, s'agit il d'une simulation ou du paiement réel des PAS de l'établissement.
		/// </summary>
		public NaturePASRAU NaturePASRAU
		{
			get
			{
				// Unlike the other enums, the fallback here is Reelle rather than Aucun, so an
				// unbound row reads as a real payment and not as a simulation.
				return (DSNMensuelleInstance != null ? DSNMensuelleInstance.NaturePASRAU : default(NaturePASRAU));
			}
			set
			{
				DSNMensuelleInstance.NaturePASRAU = value;
			}
		}

		/// <summary>
		/// Instance interne : Nature d'un PASRAU, s'agit il d'une simulation ou du paiement réel des PAS de l'établissement.
		/// </summary>
		public string NaturePASRAULocalizedLabel
		{
			get
			{
				return Domain.GetEnumLabel(NaturePASRAU);
			}
		}

		#endregion

		/// <summary>
		/// Crée un Binding Object initialisé.
		/// </summary>
		/// <returns>Binding Object DSNMensuelleBindingObject rattaché à cette première fraction.</returns>
		public DSNMensuelleBindingObject NewDSNAutresFractions()
		{
			DSNMensuelleBindingObject parent;

			// The variable is named parent, but the new object is actually a later fraction that
			// points back to this one as its first fraction.
			parent = new DSNMensuelleBindingObject();
			// The business object must be attached before IdDSNPremiereFraction is set, because
			// that setter writes through DSNMensuelleInstance and would throw on null.
			parent.SetBusinessObject(parent.CreateObject());
			// Links the new fraction to this declaration through its InstanceId. Only the id is
			// set; the fraction number and fraction count stay at whatever CreateDSNMensuelle
			// gives.
			parent.IdDSNPremiereFraction = this.InstanceId;

			return parent;
		}

		/// <summary>
		/// Le liens au DSNAutresFractions.
		/// </summary>
		public UbiDataBindingLinkProperty<DSNMensuelleBindingObject> DSNAutresFractions
		{
			get
			{
				UbiDataBindingLinkProperty<DSNMensuelleBindingObject> links;

				// The factory delegate lets the bound list create a new fraction already linked to
				// this first fraction.
				links = new UbiDataBindingLinkProperty<DSNMensuelleBindingObject>(NewDSNAutresFractions);

				// Null when no instance is bound or the model has no list; the property then
				// returns an empty link set, not null.
				UbiList<IDSNMensuelle> objListe = DSNMensuelleInstance?.DSNAutresFractions ?? null;

				if (objListe != null)
				{
					foreach (IDSNMensuelle obj in objListe)
					{
						// A fresh wrapper is built for each fraction on every read, so wrappers
						// are not shared between two reads of this property.
						DSNMensuelleBindingObject ado = new DSNMensuelleBindingObject();
						ado.SetBusinessObject(obj);

						links.Add(ado);
					}
				}
				return links;
			}
		}

		/// <summary>
		/// Crée un Binding Object initialisé.
		/// </summary>
		/// <returns>Binding Object DSNMensuelleBindingObject.</returns>
		private DSNMensuelleBindingObject NewDSNPremiereFraction()
		{
			DSNMensuelleBindingObject parent;

			parent = new DSNMensuelleBindingObject();
			// Unlike NewDSNAutresFractions, nothing is linked here: the new first fraction is
			// created standalone.
			parent.SetBusinessObject(parent.CreateObject());

			return parent;
		}

		/// <summary>
		/// Le liens au DSNPremiereFraction.
		/// </summary>
		public UbiDataBindingLinkProperty<DSNMensuelleBindingObject> DSNPremiereFraction
		{
			get
			{
				UbiDataBindingLinkProperty<DSNMensuelleBindingObject> links;

				// This is a single-valued link exposed as a collection: it holds at most one
				// element, or none if no first fraction exists.
				links = new UbiDataBindingLinkProperty<DSNMensuelleBindingObject>(NewDSNPremiereFraction);

				IDSNMensuelle obj = DSNMensuelleInstance?.DSNPremiereFraction ?? null;

				if (obj != null)
				{
					DSNMensuelleBindingObject ado = new DSNMensuelleBindingObject();
					ado.SetBusinessObject(obj);

					links.Add(ado);
				}
				return links;
			}
		}

		/// <summary>
		/// Recherche d'une déclaration mensuelle grâce aux données transmises par les DataBinding côté client
		/// </summary>
		/// <param name="keys">Valeurs de clés reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing key returns null rather than throwing. A key that is present but not a
			// Guid throws InvalidCastException on the cast below.
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNMensuelleByPK(instanceId);
		}

		/// <summary>
		/// Ce binding object appartient-il déjà à cette liste ?
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Both checks are needed: the cast is only attempted once the key is known to exist,
			// so a dictionary without InstanceId simply gives false.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}

		#region FACTORY METHODS

		/// <summary>
		/// Création du transactable
		/// </summary>
		/// <returns>DSN Mensuelle créée</returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateDSNMensuelle();
		}

		#endregion
	}

	/// <summary>
	/// Classe de Présentation : DSN Mensuelle Binding Manager.
	/// </summary>
	public class DSNMensuelleBindingManager : DSNAncetreBindingManager
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public DSNMensuelleBindingManager()
		{
		}

		/// <summary>
		/// Créer la bonne classe de présentation selon le type de transactable(ici DSNMensuelleBindingObject).
		/// </summary>
		/// <param name="transactable"></param>
		/// <returns></returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each transactable gets a new wrapper; the manager keeps no cache of wrappers.
			UbiDataBindingObject obj = new DSNMensuelleBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}

		/// <summary>
		/// Récupère le type de mon modèle de présentation
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(DSNMensuelleBindingObject); }
		}

		//
		// Méthodes relatives au binding manager
		//

		/// <summary>
		/// Recherche à partir de valeurs de clés un transactable correspondant (DSNMensuelle).
		/// </summary>
		/// <param name="keys">Valeurs de clé reçues du client</param>
		/// <returns>Transactable retrouvé ou null sinon</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same lookup rule as DSNMensuelleBindingObject.SelectObject: no InstanceId key means
			// no result.
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];

			// Recherche d'un transactable correspondant à l'instanceId
			return PaieMainManager.DeclarationDSNManager.GetDSNMensuelleByPK(instanceId);
		}

		/// <summary>
		/// A partir de valeurs de clé, sélectionner les objets correspondants
		/// </summary>
		/// <returns>Liste des documents correspondants, appel à ce Binding Manager</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DSNMensuelleBindingObject> SelectObjects()
		{
			// On appelle la méthode héritée du manager
			return base.SelectObjects().ConvertAll(delegate (DSNAncetreBindingObject item)
			{
				// The cast assumes the inherited selection returns only monthly declarations; any
				// other DSNAncetreBindingObject throws InvalidCastException.
				return (DSNMensuelleBindingObject)item;  // Cast explicite
			});
		}

		/// <summary>
		/// A partir de valeurs de clé, obtenir un DSNMensuelleBindingObject
		/// </summary>
		/// <param name="keys">Valeur de clé reçue du client</param>
		/// <returns>DSNMensuelleBindingObject</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new DSNMensuelleBindingObject Select(IDictionary keys)
		{
			// The new modifier hides the base Select rather than overriding it, so callers that go
			// through the base type get the untyped result.
			return (DSNMensuelleBindingObject)base.Select(keys); // Cast explicite
		}
	}
}
