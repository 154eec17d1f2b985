/*
 * Exposes one planning event (an IEvenement) to data binding. Read-through properties cover its
 * dates, amount and day/hour counts, and links lead to its NatureEvenement, Valeurs, SalariePoste
 * and SalarieArretTravailDSN. A hand-written region adds display strings built from the nature's
 * label and the date range. It also allows edit and delete only when the validity date is not
 * before the start of the SalariePoste's BulletinEnCours. Date properties convert between the
 * model's values and nullable DateTime through UbiDate. NewValeurs also ties the new row to this
 * event.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
	[Serializable()]
	[UbiDataBindingManagerType(typeof(EvenementBindingManager))]
	[UbiDataBindingFactoryName("IEvenement")]
	public sealed class EvenementBindingObject : AlteTra.Report.BindingObjects.PaieDataBindingObject
	{
		#region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public EvenementBindingObject()
        {
        }
        #endregion

		/*$Region_PropertiesUser*/ //----- Début de la région de saisie manuelle pour PropertiesUser
        public string LabelNature
        {
            get
            {
                // Each read of NatureEvenement builds a new link, so this getter builds it twice
                // when a nature exists. An event with no nature gives an empty string.
                return NatureEvenement.SingleItem == null ? "" : NatureEvenement.SingleItem.Libelle;
            }
        }

        public string LibelleNaturePeriode
        {
            get
            {
                // Without a nature the label falls back to the literal "Absence", whereas
                // LabelNature returns an empty string.
                string natEvenement = this.NatureEvenement.SingleItem == null ? "Absence" : NatureEvenement.SingleItem.Libelle;
                // Cases are tried in order: an open-ended start, then a range whose ends differ,
                // then a single day.
                if (this.DateDebut.HasValue && !this.DateFin.HasValue)
                {
                    // Ongoing event with no end date yet, "Maladie, depuis le 03/02/2020."
                    return natEvenement + ", depuis le " + this.DateDebut.Value.ToShortDateString() + ".";
                }
                else if (this.DateDebut != this.DateFin)
                {
                    // Example: "Maladie, du 03/02/2020 au 07/02/2020." using the current culture's
                    // short date format. Throws if only the start date is null.
                    return natEvenement + ", du " + this.DateDebut.Value.ToShortDateString() + " au " + this.DateFin.Value.ToShortDateString() + ".";
                }
                else
                {
                    // Reached when DateDebut equals DateFin, giving "<nature>, le <date>." for a
                    // one-day event.
                    return natEvenement + ", le " + this.DateDebut.Value.ToShortDateString() + ".";
                }
            }
        }

        /// <summary>
        /// Retourne vrai si la commande d'édition de l'objet métier associé est visible.
        /// </summary>
        public override bool IsEditCommandValid
        {
            get
            {
                // Requires a BulletinEnCours on the event's SalariePoste and a validity date, and
                // the validity date must be on or after that payslip's DateDebut. Example: with a
                // payslip starting on the 1st, a validity date on the 5th gives true, while one in
                // the previous month gives false.
                return (this.EvenementInstance != null
                    && this.EvenementInstance.SalariePoste.BulletinEnCours != null
                    && this.EvenementInstance.DateValidite != null
                    && this.EvenementInstance.DateValidite >= this.EvenementInstance.SalariePoste.BulletinEnCours.DateDebut);
            }
        }
        public override bool IsDeleteCommandValid
        {
            get
            {
                // Delete follows the same rule as edit, so any change to IsEditCommandValid also
                // changes when deletion is offered.
                return this.IsEditCommandValid;
            }
        }
		/*$EndRegion_PropertiesUser*/ //----- Fin de la région de saisie manuelle pour PropertiesUser

		public IEvenement EvenementInstance { get { return this.Transactable as IEvenement; } }

		#region 'Primitive' Binding Members
		public string Commentaire
		{
			get { return EvenementInstance != null ? EvenementInstance.Commentaire : ""; }
			// Setters here dereference EvenementInstance without a check and throw
			// NullReferenceException when no event is bound.
			set { EvenementInstance.Commentaire = value; }
		}

		public DateTime? DateDebut
		{
			// UbiDate.ToNullableDateTime converts the model's value. An unbound event gives null,
			// which LibelleNaturePeriode reads as no start date.
			get { return EvenementInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(EvenementInstance.DateDebut) : null; }
			set { EvenementInstance.DateDebut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
		}

		public DateTime? DateFin
		{
			get { return EvenementInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(EvenementInstance.DateFin) : null; }
			set { EvenementInstance.DateFin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
		}

		public string CodeNature
		{
			// Read-only at this level, like CodeSalarie: there is no setter.
			get { return EvenementInstance != null ? EvenementInstance.CodeNature : ""; }
		}
		public decimal Montant
		{
			get { return EvenementInstance != null ? EvenementInstance.Montant : 0; }
			set { EvenementInstance.Montant = value; }
		}

		public decimal NbJours
		{
			get { return EvenementInstance != null ? EvenementInstance.NbJours : 0; }
			set { EvenementInstance.NbJours = value; }
		}

		public decimal NbHeures
		{
			get { return EvenementInstance != null ? EvenementInstance.NbHeures : 0; }
			set { EvenementInstance.NbHeures = value; }
		}

		public string CodeSalarie
		{
			get { return EvenementInstance != null ? EvenementInstance.CodeSalarie : ""; }
		}
		public bool ApresMidi
		{
			get { return EvenementInstance != null ? EvenementInstance.ApresMidi : false; }
			set { EvenementInstance.ApresMidi = value; }
		}
		public bool Matin
		{
			get { return EvenementInstance != null ? EvenementInstance.Matin : false; }
			set { EvenementInstance.Matin = value; }
		}

		public Guid IdSalariePoste
		{
			get { return EvenementInstance != null ? EvenementInstance.IdSalariePoste : Guid.Empty; }
			set { EvenementInstance.IdSalariePoste = value; }
		}
		public Guid IdNatureEvenement
		{
			get { return EvenementInstance != null ? EvenementInstance.IdNatureEvenement : Guid.Empty; }
			set { EvenementInstance.IdNatureEvenement = value; }
		}
		public DateTime? DateValidite
		{
			// The model's DateValidite is read directly by IsEditCommandValid and decides whether
			// edit and delete are offered.
			get { return EvenementInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(EvenementInstance.DateValidite) : null; }
			set { EvenementInstance.DateValidite = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
		}

		public Guid? IdSalarieArretTravailDSN
		{
			// A nullable Guid, passed through unchanged in both directions.
			get { return EvenementInstance != null ? EvenementInstance.IdSalarieArretTravailDSN : null; }
			set { EvenementInstance.IdSalarieArretTravailDSN = value; }
		}

		public decimal NbJoursOuvres
		{
			get { return EvenementInstance != null ? EvenementInstance.NbJoursOuvres : 0; }
			set { EvenementInstance.NbJoursOuvres = value; }
		}

		public decimal NbJoursCalendaires
		{
			get { return EvenementInstance != null ? EvenementInstance.NbJoursCalendaires : 0; }
			set { EvenementInstance.NbJoursCalendaires = value; }
		}
		private NatureEvenementBindingObject NewNatureEvenement()
		{
			NatureEvenementBindingObject objNatureEvenement = new NatureEvenementBindingObject();
			// The blank nature comes from NatureEvenementBindingObject's own CreateObject and is
			// not tied to this event.
			objNatureEvenement.SetBusinessObject(objNatureEvenement.CreateObject());
			return objNatureEvenement;
		}
		public UbiDataBindingLinkProperty<NatureEvenementBindingObject> NatureEvenement
		{
			get
			{
				// The link holds at most one item and is rebuilt on every read. LabelNature and
				// LibelleNaturePeriode read it through SingleItem.
				UbiDataBindingLinkProperty<NatureEvenementBindingObject> link = new UbiDataBindingLinkProperty<NatureEvenementBindingObject>(new UbiDataBindingLinkProperty<NatureEvenementBindingObject>.NewDataBindingObject(NewNatureEvenement));
				AlteTra.Model.Plannings.INatureEvenement innerInst = EvenementInstance != null ? EvenementInstance.NatureEvenement : null;
				if (innerInst != null)
				{
					NatureEvenementBindingObject objNatureEvenement = new NatureEvenementBindingObject();
					objNatureEvenement.SetBusinessObject(innerInst);
					link.Add(objNatureEvenement);
				}
				return link;
			}
		}
		public EvenementValeurBindingObject NewValeurs()
		{
			EvenementValeurBindingObject objValeurs = new EvenementValeurBindingObject();
			objValeurs.SetBusinessObject(objValeurs.CreateObject());
			// Pre-fills IdEvenement with this event's InstanceId so that the new value row refers
			// to this event.
			objValeurs.IdEvenement = InstanceId;
			return objValeurs;
		}
		public UbiDataBindingLinkProperty<EvenementValeurBindingObject> Valeurs
		{
			get
			{
				// One binding object is created per IEvenementValeur on each read. An unbound
				// event or a null list gives an empty link.
				UbiDataBindingLinkProperty<EvenementValeurBindingObject> link = new UbiDataBindingLinkProperty<EvenementValeurBindingObject>(new UbiDataBindingLinkProperty<EvenementValeurBindingObject>.NewDataBindingObject(NewValeurs));
				UbiList<AlteTra.Model.Plannings.IEvenementValeur> innerList = EvenementInstance != null ? EvenementInstance.Valeurs : null;
				if (innerList != null)
				{
					foreach (AlteTra.Model.Plannings.IEvenementValeur inst in innerList)
					{
						EvenementValeurBindingObject objValeurs = new EvenementValeurBindingObject();
						objValeurs.SetBusinessObject(inst);
						link.Add(objValeurs);
					}
				}
				return link;
			}
		}
		private SalarieArretTravailDSNBindingObject NewSalarieArretTravailDSN()
		{
			SalarieArretTravailDSNBindingObject objSalarieArretTravailDSN = new SalarieArretTravailDSNBindingObject();
			objSalarieArretTravailDSN.SetBusinessObject(objSalarieArretTravailDSN.CreateObject());
			return objSalarieArretTravailDSN;
		}
		public UbiDataBindingLinkProperty<SalarieArretTravailDSNBindingObject> SalarieArretTravailDSN
		{
			get
			{
				UbiDataBindingLinkProperty<SalarieArretTravailDSNBindingObject> link = new UbiDataBindingLinkProperty<SalarieArretTravailDSNBindingObject>(new UbiDataBindingLinkProperty<SalarieArretTravailDSNBindingObject>.NewDataBindingObject(NewSalarieArretTravailDSN));
				// Null when the event has no SalarieArretTravailDSN, which leaves the link empty.
				AlteTra.Model.DeclarationDSN.ISalarieArretTravailDSN innerInst = EvenementInstance != null ? EvenementInstance.SalarieArretTravailDSN : null;
				if (innerInst != null)
				{
					SalarieArretTravailDSNBindingObject objSalarieArretTravailDSN = new SalarieArretTravailDSNBindingObject();
					objSalarieArretTravailDSN.SetBusinessObject(innerInst);
					link.Add(objSalarieArretTravailDSN);
				}
				return link;
			}
		}
		private SalariePosteBindingObject NewSalariePoste()
		{
			SalariePosteBindingObject objSalariePoste = new SalariePosteBindingObject();
			objSalariePoste.SetBusinessObject(objSalariePoste.CreateObject());
			return objSalariePoste;
		}
		public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
		{
			get
			{
				UbiDataBindingLinkProperty<SalariePosteBindingObject> link = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(new UbiDataBindingLinkProperty<SalariePosteBindingObject>.NewDataBindingObject(NewSalariePoste));
				// IsEditCommandValid reads the same EvenementInstance.SalariePoste directly rather
				// than through this link.
				AlteTra.Model.Salaries.ISalariePoste innerInst = EvenementInstance != null ? EvenementInstance.SalariePoste : null;
				if (innerInst != null)
				{
					SalariePosteBindingObject objSalariePoste = new SalariePosteBindingObject();
					objSalariePoste.SetBusinessObject(innerInst);
					link.Add(objSalariePoste);
				}
				return link;
			}
		}
		#endregion

		#region Methods

		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			// A missing key returns null. A non-Guid value throws InvalidCastException at this
			// cast.
			Guid pk = (Guid)keys["InstanceId"];
			return PaieMainManager.PlanningsManager.GetEvenementByPK(pk);
		}
		
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The short-circuit keeps the cast from running when the key is absent; only the id is
			// compared.
			return values.Contains("InstanceId") &&
					(Guid)values["InstanceId"] == this.InstanceId;
		}

		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			// Also called by EvenementValeurBindingObject.NewEvenement to create its blank event.
			return PaieMainManager.PlanningsManager.CreateEvenement();
		}
		#endregion
	}
}
