/*
 * Exposes a DUE declaration business object (IDUE) to data binding and reports. It also adds
 * values computed from the linked employee: sex and contract-type markers. Most properties read
 * and write straight through DUEInstance. Getters fall back to "", null, false or Guid.Empty when
 * no DUE is attached, but setters need one. Linked objects (URSSAF office, countries, employee)
 * are rebuilt as link properties on every read. DUEBindingManager wraps business objects in this
 * type and gives typed select methods. Both classes look up by the "InstanceId" Guid key through
 * PaieMainManager.DeclarationDUEManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    [Serializable()]
    [UbiDataBindingManagerType(typeof(DUEBindingManager))]
    [UbiDataBindingFactoryName("IDUE")]
    public sealed class DUEBindingObject : PaieDataBindingObject
    {
        public DUEBindingObject()
        { }

        /// <summary>
        /// Sexe du Salarie : F(Feminin) ou M(Masculin)
        /// </summary>
        public string Sexe
        {
            // Only CiviliteEnum.Monsieur gives "M". Every other civilité value, including any
            // added later, gives "F". The getter reads through Salarie directly, so an attached
            // DUE with a linked employee is required.
            get { return DUEInstance.Salarie.Civilite != CiviliteEnum.Monsieur ? "F" : "M"; }
        }

        /// <summary>
        /// CDI du Salarie : X ou vide
        /// </summary>
        public string CDI
        {
            get
            {
                //Code Contrat = 'CDI' 
                return ((this.DUEInstance.Salarie.SalariePoste.CodeContrat == CstDonnees.Instance.Contrat.Cdi) ? "X" : " ");
            }
        }

        /// <summary>
        /// CDD du Salarie : X ou vide
        /// </summary>
        public string CDD
        {
            get
            {
                //Code Contrat = 'CDD' 
                return ((this.DUEInstance.Salarie.SalariePoste.CodeContrat == CstDonnees.Instance.Contrat.Cdd) ? "X" : " ");
            }
        }

        /// <summary>
        /// Instance de la DUE
        /// </summary>
        public IDUE DUEInstance { get { return Transactable as IDUE; } }

        /// <summary>
        /// Heure d'embauche du Salarié  en date time ,en sql datatype ""time""
        /// </summary>
        public System.DateTime? HeureEmbauche
        {
            // The getter converts the time-of-day value through UbiTime and gives null when no DUE
            // is attached. The setter has no such guard, so writing needs an attached DUE.
            get { return DUEInstance == null ? null : UbiTime.ToNullableDateTime(DUEInstance.HeureEmbauche); }
            set { DUEInstance.HeureEmbauche = UbiTime.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Code URSSAF office de destination
        /// </summary>
        public String CodeURSSAFDestinataire
        {
            // The ?. and ?? operators together give "" both when no DUE is attached and when the
            // stored value is null. The setter writes the value as given, so a null written here
            // reads back as "". The same pattern is used by the string properties below.
            get { return DUEInstance?.CodeURSSAFDestinataire ?? ""; }
            set { DUEInstance.CodeURSSAFDestinataire = value; }
        }

        /// <summary>
        /// URSSAF destinataire
        /// </summary>
        public UbiDataBindingLinkProperty<OrganismeBindingObject> URSSAFDestinataire
        {
            get
            {
                // A new link property is built on each read. It holds zero items when no DUE is
                // attached or no URSSAF office is linked, and one OrganismeBindingObject wrapping
                // the office otherwise. No factory is passed, unlike the Salarie link.
                UbiDataBindingLinkProperty<OrganismeBindingObject> LinkProperty = new UbiDataBindingLinkProperty<OrganismeBindingObject>();
                IOrganisme LinkTransactable = DUEInstance == null ? null : DUEInstance.URSSAFDestinataire;
                if (LinkTransactable != null)
                {
                    OrganismeBindingObject LinkDataBindingObject = new OrganismeBindingObject();
                    LinkDataBindingObject.SetBusinessObject(LinkTransactable);
                    LinkProperty.Add(LinkDataBindingObject);
                }
                return LinkProperty;
            }
        }

        /// <summary>
        /// Ladate de Génaration de la DUE
        /// </summary>
        public System.DateTime? DateGeneration
        {
            // Dates go through UbiDate, not UbiTime as for HeureEmbauche. A null DateTime? written
            // here becomes the UbiDate produced by FromNullableDateTime.
            get { return DUEInstance == null ? null : UbiDate.ToNullableDateTime(DUEInstance.DateGeneration); }
            set { DUEInstance.DateGeneration = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Nom
        /// </summary>
        public String Nom
        {
            get { return DUEInstance?.Nom ?? ""; }
            set { DUEInstance.Nom = value; }
        }

        /// <summary>
        /// Prenom
        /// </summary>
        public String Prenom
        {
            get { return DUEInstance?.Prenom ?? ""; }
            set { DUEInstance.Prenom = value; }
        }

        /// <summary>
        ///  Code date naissance
        /// </summary>
        public System.DateTime? DateNaissance
        {
            get { return DUEInstance == null ? null : UbiDate.ToNullableDateTime(DUEInstance.DateNaissance); }
            set { DUEInstance.DateNaissance = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Code Lieu naissance
        /// </summary>
        public String LieuNaissance
        {
            get { return DUEInstance?.LieuNaissance ?? ""; }
            set { DUEInstance.LieuNaissance = value; }
        }


        /// <summary>
        /// Date d'embauche
        /// </summary>
        public System.DateTime? DateEmbauche
        {
            get { return DUEInstance == null ? null : UbiDate.ToNullableDateTime(DUEInstance.DateEmbauche); }
            set { DUEInstance.DateEmbauche = UbiDate.FromNullableDateTime(value); }
        }


        /// <summary>
        /// Pays de naissance
        /// </summary>
        public UbiDataBindingLinkProperty<PaysBindingObject> PaysNaissance
        {
            get
            {
                // Same zero-or-one pattern as URSSAFDestinataire, wrapping the birth country in a
                // PaysBindingObject.
                UbiDataBindingLinkProperty<PaysBindingObject> LinkProperty = new UbiDataBindingLinkProperty<PaysBindingObject>();
                IPays LinkTransactable = DUEInstance == null ? null : DUEInstance.PaysNaissance;
                if (LinkTransactable != null)
                {
                    PaysBindingObject LinkDataBindingObject = new PaysBindingObject();
                    LinkDataBindingObject.SetBusinessObject(LinkTransactable);
                    LinkProperty.Add(LinkDataBindingObject);
                }
                return LinkProperty;
            }
        }


        /// <summary>
        /// pays de nationalité
        /// </summary>
        public UbiDataBindingLinkProperty<PaysBindingObject> PaysNationalite
        {
            get
            {
                // Built independently of PaysNaissance: the same country linked twice gives two
                // separate binding objects.
                UbiDataBindingLinkProperty<PaysBindingObject> LinkProperty = new UbiDataBindingLinkProperty<PaysBindingObject>();
                IPays LinkTransactable = DUEInstance == null ? null : DUEInstance.PaysNationalite;
                if (LinkTransactable != null)
                {
                    PaysBindingObject LinkDataBindingObject = new PaysBindingObject();
                    LinkDataBindingObject.SetBusinessObject(LinkTransactable);
                    LinkProperty.Add(LinkDataBindingObject);
                }
                return LinkProperty;
            }
        }



        public Byte[] FichierEDI
        {
            // Returns the array held by the DUE, or null when no DUE is attached.
            get { return DUEInstance == null ? null : DUEInstance.FichierEDI; }
            set { DUEInstance.FichierEDI = value; }
        }

        /// <summary>
        /// Raison Sociale de la société
        /// </summary>
        public String SocieteRaisonSociale
        {
            get { return DUEInstance?.SocieteRaisonSociale ?? ""; }
            set { DUEInstance.SocieteRaisonSociale = value; }
        }
		
		/// <summary>
        /// Email de la société
        /// </summary>
        public String SocieteEMail
        {
            get { return DUEInstance?.SocieteEMail ?? ""; }
            set { DUEInstance.SocieteEMail = value; }
        }
		
		
        /// <summary>
        /// SIRET de l'établissement
        /// </summary>
        public String EtablissementSIRET
        {
            get { return DUEInstance?.EtablissementSIRET ?? ""; }
            set { DUEInstance.EtablissementSIRET = value; }
        }

        /// <summary>
        /// Raison sociale de l'établissement
        /// </summary>
        public String EtablissementRaisonSociale
        {
            get { return DUEInstance?.EtablissementRaisonSociale ?? ""; }
            set { DUEInstance.EtablissementRaisonSociale = value; }
        }

        /// <summary>
        /// APE de l'établissement
        /// </summary>
        public String EtablissementAPE
        {
            get { return DUEInstance?.EtablissementAPE ?? ""; }
            set { DUEInstance.EtablissementAPE = value; }
        }

        /// <summary>
        /// Adresse établissement (premiere ligne)
        /// </summary>
        public String EtablissementAdresse
        {
            get { return DUEInstance?.EtablissementAdresse ?? ""; }
            set { DUEInstance.EtablissementAdresse = value; }
        }

        /// <summary>
        /// Adresse établissement (deuxieme ligne)
        /// </summary>
        public String EtablissementComplement
        {
            get { return DUEInstance?.EtablissementComplement ?? ""; }
            set { DUEInstance.EtablissementComplement = value; }
        }

        /// <summary>
        /// Code Postal de l'établissement
        /// </summary>
        public String EtablissementCodePostal
        {
            get { return DUEInstance?.EtablissementCodePostal ?? ""; }
            set { DUEInstance.EtablissementCodePostal = value; }
        }

        /// <summary>
        /// Ville de l'établissement
        /// </summary>
        public String EtablissementVille
        {
            get { return DUEInstance?.EtablissementVille ?? ""; }
            set { DUEInstance.EtablissementVille = value; }
        }

        /// <summary>
        /// Numero de Sécurité social
        /// </summary>
        public String NumeroSS
        {
            get { return DUEInstance?.NumeroSS ?? ""; }
            set { DUEInstance.NumeroSS = value; }
        }

        /// <summary>
        /// Libelle Paye de naissance
        /// </summary>
        public String LibellePaysNaissance
        {
            get { return DUEInstance?.LibellePaysNaissance ?? ""; }
            set { DUEInstance.LibellePaysNaissance = value; }
        }

        /// <summary>
        /// Libelle Paye de nationalité 
        /// </summary>
        public String LibellePaysNationalite
        {
            get { return DUEInstance?.LibellePaysNationalite ?? ""; }
            set { DUEInstance.LibellePaysNationalite = value; }

        }

        /// <summary>
        /// Code indiquant si la mise à jour Paye à déjà été effectuée 
        /// </summary>		
        public Boolean MajPaie
        {
            // Reads false when no DUE is attached, so "no DUE" and "not yet updated" look the same
            // to a consumer.
            get { return DUEInstance == null ? false : DUEInstance.MajPaie; }
            set { DUEInstance.MajPaie = value; }
        }

        /// <summary>
        /// Fichier Pdf contenant la dernière déclaration de DUE générée
        /// </summary>
		public Byte[] FichierPdf
        {
            get { return DUEInstance == null ? null : DUEInstance.FichierPdf; }
            set { DUEInstance.FichierPdf = value; }
        }
        public Guid IdSalarie
        {
            // A missing DUE reads as Guid.Empty, which cannot be told apart from an employee id
            // that is empty.
            get { return DUEInstance == null ? Guid.Empty : DUEInstance.IdSalarie; }
            set { DUEInstance.IdSalarie = value; }
        }

        public Guid? IdPaysNaissance
        {
            // The nullable foreign keys read null both when no DUE is attached and when the link
            // is unset.
            get { return DUEInstance == null ? null : DUEInstance.IdPaysNaissance; }
            set { DUEInstance.IdPaysNaissance = value; }
        }

        public Guid? IdPaysNationalite
        {
            get { return DUEInstance == null ? null : DUEInstance.IdPaysNationalite; }
            set { DUEInstance.IdPaysNationalite = value; }
        }

        public Guid? IdURSSAFDestinataire
        {
            get { return DUEInstance == null ? null : DUEInstance.IdURSSAFDestinataire; }
            set { DUEInstance.IdURSSAFDestinataire = value; }
        }

        public Guid? IdEtablissementAPE
        {
            get { return DUEInstance == null ? null : DUEInstance.IdEtablissementAPE; }
            set { DUEInstance.IdEtablissementAPE = value; }
        }

        /// <summary>
        /// Fichier Pdf contenant le rapport de déclaration de la DUE
        /// </summary>
		public Byte[] RapportPdf
        {
            get { return DUEInstance == null ? null : DUEInstance.RapportPdf; }
            set { DUEInstance.RapportPdf = value; }
        }

        #region Navigation Properties

        /// <summary>
        /// Factory passed to the Salarie link property. It creates a fresh employee business object
        /// through SalarieBindingObject.CreateObject and wraps it in a new binding object.
        /// </summary>
        private SalarieBindingObject NewSalarie()
        {
            SalarieBindingObject LinkDataBindingObject = new SalarieBindingObject();
            LinkDataBindingObject.SetBusinessObject(LinkDataBindingObject.CreateObject());
            return LinkDataBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
        {
            get
            {
                // Of the DUE's links, only this one is built with a factory (NewSalarie).
                // Otherwise it follows the same zero-or-one item rule as the country and URSSAF
                // links.
                UbiDataBindingLinkProperty<SalarieBindingObject> LinkProperty = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
                ISalarie LinkTransactable = DUEInstance == null ? null : DUEInstance.Salarie;
                if (LinkTransactable != null)
                {
                    SalarieBindingObject LinkDataBindingObject = new SalarieBindingObject();
                    LinkDataBindingObject.SetBusinessObject(LinkTransactable);
                    LinkProperty.Add(LinkDataBindingObject);
                }
                return LinkProperty;
            }
        }
        #endregion

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            // A missing "InstanceId" key gives null; any other value must be a Guid or the
            // unboxing cast throws.
            return PaieMainManager.DeclarationDUEManager.GetDUEByPK(keyInstanceId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The key presence check runs first, so the cast never sees a missing key. The result
            // is true only when the Guid equals this object's InstanceId.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            // New DUEs are created by the DUE declaration manager.
            return PaieMainManager.DeclarationDUEManager.CreateDUE();
        }
    }

    public class DUEBindingManager : PaieDataBindingManager
    {
        public DUEBindingManager()
        { }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Always wraps in DUEBindingObject, whatever the transactable's concrete type.
            UbiDataBindingObject DataBindingObject = new DUEBindingObject();
            DataBindingObject.SetBusinessObject(transactable);
            return DataBindingObject;
        }

        public override Type DataBindingObjectType { get { return typeof(DUEBindingObject); } }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            // Same lookup as DUEBindingObject.SelectObject. Keep the two in step.
            return PaieMainManager.DeclarationDUEManager.GetDUEByPK(keyInstanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DUEBindingObject> SelectObjects()
        {
            // Casts every item. A base result holding another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<DUEBindingObject>(item => (DUEBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DUEBindingObject Select(System.Collections.IDictionary keys)
        {
            // Typed wrapper over the base Select; the cast passes a null result through.
            return (DUEBindingObject)base.Select(keys);
        }
    }

}
