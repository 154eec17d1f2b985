using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.DeclarationDUCS;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe exposant au DAL les objets de type BulletinRubrique de model.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(BulletinRubriqueBindingManager))]
	[UbiDataBindingFactoryName("IBulletinRubrique")]
	public sealed class BulletinRubriqueBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public BulletinRubriqueBindingObject()
		{
		}
        /// <summary>
        /// Unlike the other getters, this one has no null guard: it throws when no business object
        /// is attached or when no Rubrique is linked, since SingleItem is read from the link
        /// collection.
        /// </summary>
        public string LibelleRubrique
        {
            get { return this.Rubrique.SingleItem.Libelle; }
        }
		/// <summary>
		/// Objet métier sous jacent
		/// </summary>
		public IBulletinRubrique BulletinRubriqueInstance
		{
			// Null when detached or of another type; most members below fall back to a default in
			// that case.
			get { return this.Transactable as IBulletinRubrique; }
		}

		
		/// <summary>
		/// Code de cette rubrique déplié tel qu'il apparaît dans le 522.
		/// </summary>
		public string CodeRubrique
		{
			// Returns an empty string rather than null, so text fields in a report never receive
			// null.
			get { return BulletinRubriqueInstance?.CodeRubrique ?? ""; }
		}
		
		
		
		/// <summary>
		/// Base utilisée par le calcul de cette bulletinRubrique
		/// </summary>
		public decimal Base
		{
			get { return BulletinRubriqueInstance?.Base ?? decimal.Zero; }
			set { BulletinRubriqueInstance.Base = value; }
		}
		/// <summary>
		/// Taux salariale à appliquer pour le calcul du montant salarial. Il peut être hérité du taux de la caisse si cette rubrique
		/// correspond à une rubrique de type Cotisation reliée à une caisse.
		/// </summary>
		public decimal TauxSalarial
		{
			get { return BulletinRubriqueInstance?.TauxSalarial ?? decimal.Zero; }
			set { BulletinRubriqueInstance.TauxSalarial = value; }
		}
		/// <summary>
		/// Montant salariale de la rubrique. Valeur copiée de la rubrique de calcul.
		/// </summary>
		public decimal ValeurSalariale
		{
			get { return BulletinRubriqueInstance?.ValeurSalariale ?? decimal.Zero; }
			set { BulletinRubriqueInstance.ValeurSalariale = value; }
		}
		/// <summary>
		/// Taux patronal à appliquer pour le calcul du montant patronal. Il peut être hérité du taux de la caisse si cette rubrique
		/// correspond à une rubrique de type Cotisation reliée à une caisse.
		/// </summary>
		public decimal TauxPatronal
		{
			get { return BulletinRubriqueInstance?.TauxPatronal ?? decimal.Zero; }
			set { BulletinRubriqueInstance.TauxPatronal = value; }
		}
		/// <summary>
		/// Montant patronal de la rubrique. Valeur copiée de la rubrique de calcul.
		/// </summary>
		
		public decimal MontantPatronal
		{
			// Read-only: the value comes from the model and cannot be set through this adapter.
			get { return BulletinRubriqueInstance?.MontantPatronal ?? decimal.Zero; }
		}
		
		
		
		
		
		/// <summary>
		/// Montant de la rubrique si elle est positive (sens de la rubrique à Gain)
		/// </summary>
        
		public decimal MontantGain
		{
			// Read-only, like MontantRetenue, PartSalariale and PartPatronale; a detached object
			// gives zero.
			get { return BulletinRubriqueInstance?.MontantGain ?? decimal.Zero; }
		}
		
		/// <summary>
		/// Montant de la rubrique si elle est négative (sens de la rubrique à Retenue)
		/// </summary>
        
		public decimal MontantRetenue
		{
			get { return BulletinRubriqueInstance?.MontantRetenue ?? decimal.Zero; }
		}
		
		/// <summary>
		/// Montant salarial ou montant patronal selon le sens de la rubrique
		/// </summary>
		
		public decimal PartSalariale
		{
			get { return BulletinRubriqueInstance?.PartSalariale ?? decimal.Zero; }
		}
		
		/// <summary>
		/// Montant salarial ou montant patronal selon le sens de la rubrique
		/// </summary>
		
		public decimal PartPatronale
		{
			get { return BulletinRubriqueInstance?.PartPatronale ?? decimal.Zero; }
		}
		
		
		
		/// <summary>
		/// Sens du montant salarial de la rubrique.
		/// </summary>
		public SensEnum Sens
		{
			// A detached object reports default(SensEnum), the enum member whose value is 0.
			get { return BulletinRubriqueInstance?.Sens ?? default(SensEnum); }
			set { BulletinRubriqueInstance.Sens = value; }
		}
		/// <summary>
		/// Enumération de SensEnum converti dans la langue en cours
		/// </summary>
		public string SensLocalizedLabel
		{
			// Computed on every read from Sens, so a detached object gets the label of the default
			// value.
			get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.Sens);}
		}
		
		
		/// <summary>
		/// Montant patronal de la rubrique.
		/// </summary>
		public decimal ValeurPatronale
		{
			get { return BulletinRubriqueInstance?.ValeurPatronale ?? decimal.Zero; }
			set { BulletinRubriqueInstance.ValeurPatronale = value; }
		}
		/// <summary>
		/// Numéro ordre d'édition des rubriques sur le bulletin
		/// </summary>
		public long Ordre
		{
			// A detached object sorts at 0 together with any line whose real order is 0.
			get { return BulletinRubriqueInstance?.Ordre ?? 0L; }
			set { BulletinRubriqueInstance.Ordre = value; }
		}
		
		/// <summary>
		/// Base annuelle . Propriété cumulée issue de la rubrique de calcul.
		/// </summary>
		public decimal BaseAnnuelle
		{
			// The annual totals are read-only and cannot be written through this adapter.
			get { return BulletinRubriqueInstance?.BaseAnnuelle ?? decimal.Zero; }
		}
		
		
		/// <summary>
		/// Montant Salarial annuel . Propriété cumulée issue de la rubrique de calcul.
		/// </summary>
		public decimal PartSalarialeAnnuelle
		{
			get { return BulletinRubriqueInstance?.PartSalarialeAnnuelle ?? decimal.Zero; }
		}
		
		
		/// <summary>
		/// Montant patronal annuel . Propriété cumulée issue de la rubrique de calcul.
		/// </summary>
		public decimal PartPatronaleAnnuelle
		{
			get { return BulletinRubriqueInstance?.PartPatronaleAnnuelle ?? decimal.Zero; }
		}
		
		
		
		
		/// <summary>
		/// Lien vers le bulletin parent.<para>Fait partie de la clef primaire.</para>
		/// </summary>
		public System.Guid IdBulletin
		{
			// Part of the primary key according to the model; a detached object returns
			// Guid.Empty.
			get { return BulletinRubriqueInstance?.IdBulletin ?? Guid.Empty; }
			set { BulletinRubriqueInstance.IdBulletin = value; }
		}
		
		
		
		
		/// <summary>
		/// Lien vers la rubrique origine.<para>Fait partie de la clef primaire.</para>
		/// </summary>
		public System.Guid IdRubrique
		{
			get { return BulletinRubriqueInstance?.IdRubrique ?? Guid.Empty; }
			set { BulletinRubriqueInstance.IdRubrique = value; }
		}
		
		
		
		/// <summary>
		/// Montant salarial de la rubrique.
		/// </summary>
		public decimal MontantSalarial
		{
			get { return BulletinRubriqueInstance?.MontantSalarial ?? decimal.Zero; }
		}
		/// <summary>
		/// Libellé  de la rubrique  sur le bulletin.
		/// </summary>
		public string Libelle
		{
			get { return BulletinRubriqueInstance?.Libelle ?? ""; }
			set { BulletinRubriqueInstance.Libelle = value; }
		}
		/// <summary>
		/// Nombre de calcul de la rubrique. Correspond au champ nombre calculé de la rubrique de calcul.
		/// </summary>
		public System.Nullable<decimal> Nombre
		{
			// Kept nullable, so a report can tell "no count" apart from zero.
			get { return BulletinRubriqueInstance?.Nombre; }
			set { BulletinRubriqueInstance.Nombre = value; }
		}
		
		
		/// <summary>
		/// An empty string on read when detached; null can still be written through the setter.
		/// </summary>
		public string IDContratDADSU
		{
			get { return BulletinRubriqueInstance?.IDContratDADSU ?? ""; }
			set { BulletinRubriqueInstance.IDContratDADSU = value; }
		}
		
		
		public System.Nullable<System.Guid> IdCaisseDADSU
		{
			get { return BulletinRubriqueInstance?.IdCaisseDADSU; }
			set { BulletinRubriqueInstance.IdCaisseDADSU = value; }
		}
		/// <summary>
		/// Nullable like Nombre: absent values reach the report as null, not zero.
		/// </summary>
		public System.Nullable<decimal> DS_Assiette
		{
			get { return BulletinRubriqueInstance?.DS_Assiette; }
			set { BulletinRubriqueInstance.DS_Assiette = value; }
		}
		public string DS_CodeCtp
		{
			get { return BulletinRubriqueInstance?.DS_CodeCtp ?? ""; }
			set { BulletinRubriqueInstance.DS_CodeCtp = value; }
		}
		public string DS_CodeInseeCommune
		{
			get { return BulletinRubriqueInstance?.DS_CodeInseeCommune ?? ""; }
			set { BulletinRubriqueInstance.DS_CodeInseeCommune = value; }
		}
		
		
		
		/// <remarks>
		/// Conversion date DateTime/Nullable(DateTime)
		/// </remarks>
        public System.Nullable<System.DateTime> DateDebutRattachement
        {
            // An explicit ternary is used because the conversion is a static call that cannot hang
            // off the null-conditional operator; a detached object gives null.
            get { return BulletinRubriqueInstance == null ? null : UbiDate.ToNullableDateTime(BulletinRubriqueInstance.DateDebutRattachement);}
            // The setter converts back to the model's date type and throws when detached.
            set { BulletinRubriqueInstance.DateDebutRattachement = UbiDate.FromNullableDateTime(value);}
        }		/// <remarks>
		/// Conversion date DateTime/Nullable(DateTime)
		/// </remarks>
        public System.Nullable<System.DateTime> DateFinRattachement
        {
            get { return BulletinRubriqueInstance == null ? null : UbiDate.ToNullableDateTime(BulletinRubriqueInstance.DateFinRattachement);}
            set { BulletinRubriqueInstance.DateFinRattachement = UbiDate.FromNullableDateTime(value);}
        }
		
		
		
		
		/// <summary>
		/// Periodicité de l'attribut (employé dans DS.CTP). Propriété cumulée issue de la rubrique de calcul.
		/// </summary>
		public PeriodiciteEnum DS_Periodicite
		{
			// A detached object gives default(PeriodiciteEnum); the localized label below follows
			// the same value.
			get { return BulletinRubriqueInstance?.DS_Periodicite ?? default(PeriodiciteEnum); }
			set { BulletinRubriqueInstance.DS_Periodicite = value; }
		}
		/// <summary>
		/// Enumération de PeriodiciteEnum converti dans la langue en cours
		/// </summary>
		public string DS_PeriodiciteLocalizedLabel
		{
			get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.DS_Periodicite);}
		}
		
		
		
		/// <summary>
		/// Type de versement (employé dans DS.CTP). Propriété cumulée issue de la rubrique de calcul.
		/// </summary>
		public VersementEnum DS_Versement
		{
			get { return BulletinRubriqueInstance?.DS_Versement ?? default(VersementEnum); }
			set { BulletinRubriqueInstance.DS_Versement = value; }
		}
		/// <summary>
		/// Enumération de VersementEnum converti dans la langue en cours
		/// </summary>
		public string DS_VersementLocalizedLabel
		{
			get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.DS_Versement);}
		}
		
		
		
		
		/// <summary>
		/// Indique que la rubrique ne doit pas être éditée en sortie de DUCS-EDI. Propriété cumulée issue de la rubrique de calcul.
		/// </summary>
		public bool NePasDeclarer
		{
			// A detached object reads false, which a report treats as a line to be declared.
			get { return BulletinRubriqueInstance?.NePasDeclarer ?? false; }
			set { BulletinRubriqueInstance.NePasDeclarer = value; }
		}
		
		
		
		/// <summary>
		/// Indice de la ligne de rubrique pour la différencier des autres bulletinrubriques du bulletin. Utile dans le
		/// cas de bulletins générés par la vue du dictionnaire bulletinrubrique car l'instanceId est alors
		/// toujours le même à l'inverse des bulletins générés par le calcul de paie pour lequels l'instanceId
		/// est en Guid et différent pour chaque object.
		/// </summary>
		public short Indice
		{
			// Written with a ternary rather than ?. and ??, but gives the same fallback of 0 when
			// detached.
			get { return BulletinRubriqueInstance != null ? BulletinRubriqueInstance.Indice : (short)0; }
			set { BulletinRubriqueInstance.Indice = value; }
		}
		
		/// <summary>
		/// Like the other flags, this falls back to false when detached.
		/// </summary>
		public bool AnnulationRegularisation
		{
			get { return BulletinRubriqueInstance?.AnnulationRegularisation ?? false; }
			set { BulletinRubriqueInstance.AnnulationRegularisation = value; }
		}
		
		/// <summary>
		/// Regularisation taux cotisation
		/// </summary>
		public bool RegularisationTauxCotisation
		{
			get { return BulletinRubriqueInstance?.RegularisationTauxCotisation ?? false; }
			set { BulletinRubriqueInstance.RegularisationTauxCotisation = value; }
		}
		
		
		public bool RegularisationTauxApplicable
		{
			get { return BulletinRubriqueInstance?.RegularisationTauxApplicable ?? false; }
			set { BulletinRubriqueInstance.RegularisationTauxApplicable = value; }
		}
		

		/// <summary>
		/// Méthode de centralisation de la création des représentants DAL des objets métier de type RubriqueBindingObject
		/// </summary>
		private  RubriqueBindingObject NewRubrique()
		{
			 // The new Rubrique has its own transactable but no link back to this pay item, unlike
			 // the suffix and correction factories.
			 RubriqueBindingObject bindingObject = new  RubriqueBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
			
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type Rubrique
		/// </summary>
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
		{
			get
			{
				// The result holds at most one element; LibelleRubrique depends on it holding
				// exactly one.
				UbiDataBindingLinkProperty<RubriqueBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
				IRubrique businessInstance = BulletinRubriqueInstance?.Rubrique;
				if (businessInstance != null)
				{
					RubriqueBindingObject bo = new RubriqueBindingObject();
					bo.SetBusinessObject(businessInstance);
					bindingObject.Add(bo);
				}
				return bindingObject;
			}
		}
		/// <summary>
		/// Méthode de centralisation de la création des représentants DAL des objets métier de type SuffixeBulletinRubriqueDUCSBindingObject
		/// </summary>
		private SuffixeBulletinRubriqueDUCSBindingObject NewSuffixeBulletinRubriqueDUCS()
		{
			SuffixeBulletinRubriqueDUCSBindingObject bindingObject = new SuffixeBulletinRubriqueDUCSBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
            // Fills the back-reference so that a suffix created through the link belongs to this
            // pay item; InstanceId has to be valid at that moment.
            bindingObject.IdBulletinRubrique = InstanceId;			return bindingObject;
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type SuffixeBulletinRubriqueDUCS
		/// </summary>
		public UbiDataBindingLinkProperty<SuffixeBulletinRubriqueDUCSBindingObject> SuffixeBulletinRubriqueDUCS
		{
			get
			{
				UbiDataBindingLinkProperty<SuffixeBulletinRubriqueDUCSBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<SuffixeBulletinRubriqueDUCSBindingObject>(NewSuffixeBulletinRubriqueDUCS);
				// A missing suffix gives an empty link, not null.
				ISuffixeBulletinRubriqueDUCS businessInstance = BulletinRubriqueInstance?.SuffixeBulletinRubriqueDUCS;
				if (businessInstance != null)
				{
					SuffixeBulletinRubriqueDUCSBindingObject bo = new SuffixeBulletinRubriqueDUCSBindingObject();
					bo.SetBusinessObject(businessInstance);
					bindingObject.Add(bo);
				}
				return bindingObject;
			}
		}
		/// <summary>
		/// Méthode de centralisation de la création des représentants DAL des objets métier de type BulletinBindingObject
		/// </summary>
		private  BulletinBindingObject NewBulletin()
		{
			 BulletinBindingObject bindingObject = new  BulletinBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
			
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type Bulletin
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinBindingObject> Bulletin
		{
			get
			{
				UbiDataBindingLinkProperty<BulletinBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<BulletinBindingObject>(NewBulletin);
				// The parent slip is wrapped again on every read; identity is not preserved
				// between reads.
				IBulletin businessInstance = BulletinRubriqueInstance?.Bulletin;
				if (businessInstance != null)
				{
					BulletinBindingObject bo = new BulletinBindingObject();
					bo.SetBusinessObject(businessInstance);
					bindingObject.Add(bo);
				}
				return bindingObject;
			}
		}
		/// <summary>
		/// Méthode permettant de générer un nouveau BulletinRegularisationBindingObject à cet objet
		/// </summary>
		/// <returns> BulletinRegularisationBindingObject </returns>
		public BulletinRegularisationBindingObject NewBulletinRegularisations()
		{
			// Public, unlike the other factories, so callers can create a correction tied to this
			// line.
			BulletinRegularisationBindingObject bindingObject = new BulletinRegularisationBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			// Sets the back-reference to this pay item so that the new correction shows up as
			// being in error on this line.
			bindingObject.IdBulletinRubriqueEnErreur = InstanceId;
			return bindingObject;
		}
		
		/// <summary>
		/// Instance des représentants DAL des objets métier de type BulletinRegularisation
		/// </summary>
		public UbiDataBindingLinkProperty<BulletinRegularisationBindingObject> BulletinRegularisations
		{
			get
			{
				UbiDataBindingLinkProperty<BulletinRegularisationBindingObject> bindingObject = 
					new UbiDataBindingLinkProperty<BulletinRegularisationBindingObject>(NewBulletinRegularisations);
				// A detached object or a null list gives an empty link; list order is kept.
				UbiList<IBulletinRegularisation> businessList = BulletinRubriqueInstance?.BulletinRegularisations;
				if (businessList != null)
				{
					// Each element gets its own new wrapper; nothing is cached.
					foreach (IBulletinRegularisation businessInstance in businessList)
					{
						BulletinRegularisationBindingObject bo = new BulletinRegularisationBindingObject();
						bo.SetBusinessObject(businessInstance);
						bindingObject.Add(bo);
					}
				}
				return bindingObject;
			}
		}

		#region Methods

		/// <summary>
		/// Interrogation du lien aux données métier à partir des clés
		/// </summary>
		/// <param name="keys">clés</param>
		/// <returns>transactable</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Without an "InstanceId" entry this returns null; a value that is not a Guid throws
			// on the cast.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			Guid keyToSelect = (Guid)keys["InstanceId"];        
			// Lookup by primary key only; the other key parts, IdBulletin and IdRubrique, are not
			// used here.
			return PaieMainManager.BulletinsManager.GetBulletinRubriqueByPK(keyToSelect);
		}

		/// <summary>
		/// Validation de la clé primaire
		/// </summary>
		/// <param name="values">valeurs de clé à tester</param>
		/// <returns>vrai si la clé est valide.</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Compares only InstanceId, even though the model documents IdBulletin and IdRubrique
			// as key parts.
			return values.Contains("InstanceId")
			       && (Guid) values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Création du transactable de l'entité concernée par la création d'une rubrique de bulletin
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			// Gives new binding objects their transactable before any setter is called.
			return PaieMainManager.BulletinsManager.CreateBulletinRubrique();
		}

		#endregion
	}

	/// <summary>
	/// Manager de persistence pour les objets de type bulletin rubrique.
	/// </summary>
	public class BulletinRubriqueBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		public BulletinRubriqueBindingManager() : base()
		{
		}

		#region Propriétés

		/// <summary>
		/// Cette méthode sera appelée par le provider du DAL qui aura vu l'application de l'attribut
		/// NewBindingObject qui est lui même traité automatiquement par les providers du DAL.
		/// </summary>
		/// <param name="transactable">transactable a encapsuler dans le représentant DAL</param>
		/// <returns>représentant DAL</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Does not check the transactable's type; a mismatch makes BulletinRubriqueInstance
			// null.
			UbiDataBindingObject result = new BulletinRubriqueBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		#endregion Propriétés

		#region IBulletinRubriqueBindingManager membres

		public override Type DataBindingObjectType
		{
			get { return typeof(BulletinRubriqueBindingObject); }
		}

		/// <summary>
		/// Same key rules as BulletinRubriqueBindingObject.SelectObject.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			Guid keyToSelect = (Guid)keys["InstanceId"];        
			return PaieMainManager.BulletinsManager.GetBulletinRubriqueByPK(keyToSelect);
		}


		/// <summary>
		/// Interrogation du dommaine métier à partir des clés primaires de la Bd.
		/// </summary>
		/// <remarks>Cette méthode est exposée explicitement au niveau du DAL</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<BulletinRubriqueBindingObject> SelectObjects()
		{
			// Casts every element; the base list must hold only BulletinRubriqueBindingObject
			// instances.
			return base.SelectObjects().ConvertAll<BulletinRubriqueBindingObject>(item => (BulletinRubriqueBindingObject)item);
		}

		/// <summary>
		/// Interrogation du dommaine métier à partir des clés primaires de la Bd.
		/// </summary>
		/// <param name="keys">Colonnes de Clés de lecture</param>
		/// <remarks>Cette méthode est exposée explicitement au niveau du DAL</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public BulletinRubriqueBindingObject Select(System.Collections.IDictionary keys)
		{
			// Returns null when nothing matches; another binding type throws on the cast.
			return (BulletinRubriqueBindingObject)base.Select(keys);
		}

		#endregion
	}
}
