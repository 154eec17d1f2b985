using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System.Globalization;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    /// <summary>
    /// Contient la valeur d'une rubrique de la DADS-U
    /// Rubrique portant les informations de l'émetteur (intitulé dans la DADS : DO-emetteur)
    /// </summary>
    [Serializable]
    public class RubriqueDonneeEmetteur : RubriqueDonneePaie
    {
        /// <summary>
        /// Instance de DADSUPaie de la rubrique
        /// </summary>
        private readonly DADSUPaie _dadsuPaie;

        /// <summary>
        /// Nom associé à la donnée de paie
        /// </summary>
        private readonly string _nomDonneePaie;

        /// <summary>
        /// Nom associé à la donnée SIREN
        /// </summary>
        public const string Champ_SIREN = "Emetteur_SIREN";

        /// <summary>
        /// Nom associé à la donnée NIC
        /// </summary>
        public const string Champ_NIC = "Emetteur_NIC";

        /// <summary>
        /// Nom associé à la donnée RaisonSociale
        /// </summary>
        public const string Champ_RaisonSociale = "Emetteur_RaisonSociale";

        /// <summary>
        /// Nom associé à la donnée Reference
        /// </summary>
        public const string Champ_Reference = "Emetteur_Reference";        
        
        /// <summary>
        /// Nom associé à la donnée NomLogicielID
        /// </summary>
        public const string Champ_NomLogiciel = "Emetteur_NomLogiciel";

        /// <summary>
        /// Nom associé à la donnée NomEditeur
        /// </summary>
        public const string Champ_NomEditeur = "Emetteur_NomEditeur";

        /// <summary>
        /// Nom associé à la donnée VersionLogiciel
        /// </summary>
        public const string Champ_VersionLogiciel = "Emetteur_VersionLogiciel";

        /// <summary>
        /// Nom associé à la donnée Civilite
        /// </summary>
        public const string Champ_Civilite = "Emetteur_Civilite";

        /// <summary>
        /// Nom associé à la donnée NomPrenom
        /// </summary>
        public const string Champ_NomPrenom = "Emetteur_NomPrenom";

        /// <summary>
        /// Nom associé à la donnée DomaineIntervention
        /// </summary>
        public const string Champ_DomaineIntervention = "Emetteur_DomaineIntervention";

        /// <summary>
        /// Nom associé à la donnée EMail
        /// </summary>
        public const string Champ_EMail = "Emetteur_EMail";

        /// <summary>
        /// Nom associé à la donnée Telephone
        /// </summary>
        public const string Champ_Telephone = "Emetteur_Telephone";

        /// <summary>
        /// Nom associé à la donnée Fax
        /// </summary>
        public const string Champ_Fax = "Emetteur_Fax";

        /// <summary>
        /// Nom associé à la donnée SignataireNom
        /// </summary>
        public const string Champ_SignataireNom = "Emetteur_SignataireNom";

        /// <summary>
        /// Nom associé à la donnée SignatairePrenom
        /// </summary>
        public const string Champ_SignatairePrenom = "Emetteur_SignatairePrenom";

        /// <summary>
        /// Nom associé à la donnée SignataireQualite
        /// </summary>
        public const string Champ_SignataireQualite = "Emetteur_SignataireQualite";

        /// <summary>
        /// Nom associé à la donnée SignataireLieu
        /// </summary>
        public const string Champ_SignataireLieu = "Emetteur_SignataireLieu";

        /// <summary>
        /// Nom associé à la donnée SignataireDate
        /// </summary>
        public const string Champ_SignataireDate = "Emetteur_SignataireDate";

        /// <summary>
        /// Nom associé à la donnée SignatairePersonneAJoindre
        /// </summary>
        public const string ChampSignatairePersonneAJoindre = "Emetteur_SignatairePersonneAJoindre";

        /// <summary>
        /// Nom associé à la donnée SignataireTelephone
        /// </summary>
        public const string Champ_SignataireTelephone = "Emetteur_SignataireTelephone";
        
        /// <summary>
        /// Constructeur d'une rubrique simple
        /// </summary>
        /// <param name="parent">Rubrique parente probablement de type Donnees</param>
        /// <param name="rubriqueCahierTechnique">Rubrique du cache technique contenant les intervalles de validité</param>
        /// <param name="rubriqueCached">Rubrique cahier technique</param>
        public RubriqueDonneeEmetteur(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
            : base(parent, rubriqueCahierTechnique, rubriqueCached)
        {
            // The DADSU is cast once here and kept, because the software name, publisher and
            // version are read from this instance.
            this._dadsuPaie = this.Dadsu as DADSUPaie;

            // Recherche du nom de la donnée de paie associée à la rubrique
            this._dadsuPaie.CorrespondancesEmetteurDADSUPaie.TryGetValue(this.Numero, out this._nomDonneePaie);
        }

        /// <summary>
        /// Retourne le SIREN de l'entité déclarante
        /// </summary>
        /// <returns>le SIREN de l'entité déclarante</returns>
        private string GetSIREN()
        {
            // The sender's identity is read from the issuing establishment first and from the
            // declaring third party only when there is no establishment; SIREN, NIC, company name
            // and place keep this same order.
            IEtablissement etablissement = this.DadsuPaie.GetEmetteurEtablissement();

            if (etablissement != null)
            {
                return etablissement.Siren;
            }

            ITiersDeclarant tiersDeclarant = this.DadsuPaie.GetEmetteurTiers();

            // An establishment with a null SIREN does not fall through to the third party; the
            // fallback depends only on whether the establishment exists.
            if (tiersDeclarant != null)
            {
                return tiersDeclarant.Siren;
            }

            return null;
        }

        /// <summary>
        /// Retourne le NIC de l'établissement déclarant (null s'il n'y pas d'établissement)
        /// </summary>
        /// <returns>le NIC de l'établissement déclarant (null s'il n'y pas d'établissement)</returns>
        private string GetNIC()
        {
            IEtablissement etablissement = this.DadsuPaie.GetEmetteurEtablissement();

            if (etablissement != null)
            {
                return etablissement.Nic;
            }

            ITiersDeclarant tiersDeclarant = this.DadsuPaie.GetEmetteurTiers();

            if (tiersDeclarant != null)
            {
                return tiersDeclarant.Nic;
            }

            return null;
        }

        /// <summary>
        /// Retourne la raison sociale de l'entité déclarante
        /// </summary>
        /// <returns>la raison sociale de l'entité déclarante</returns>
        private string GetRaisonSociale()
        {
            IEtablissement etablissement = this.DadsuPaie.GetEmetteurEtablissement();

            if (etablissement != null)
            {
                return etablissement.RaisonSociale;
            }

            ITiersDeclarant tiersDeclarant = this.DadsuPaie.GetEmetteurTiers();

            if (tiersDeclarant != null)
            {
                return tiersDeclarant.RaisonSociale;
            }

            return null;
        }

        /// <summary>
        /// Retourne la référence de l'entité déclarante (dans notre cas, la date format AAMMJJHHMMSS)
        /// (Concernant la date intérieure, dans la dds S10.G00.00.007 est alimentée avec une donnée d’un type numérique)
        /// (Mais se sera bien traité comme un string)
        /// </summary>
        /// <returns>la date format AAMMJJHHMMSS comme référence de l'entité déclarante</returns>
        private string GetReference()
        {
            // The reference is built from the current clock time, not from stored data, so every
            // read gives a new value, e.g. 23 March 2024 14:05:09 gives "240323140509".
            return DateTime.Now.ToString("yyMMddHHmmss", CultureInfo.GetCultureInfo("fr-FR"));
        }

        /// <summary>
        /// Retourne le nom du program de paie (comme pour l'instant, le NOMSOCIETEDADS est 'Sage Paye')
        /// </summary>
        /// <returns>Le nom du program de paie</returns>
        private string GetNomLogiciel()
        {
            return this._dadsuPaie.NomLogicielPaie;
        }

        /// <summary>
        /// Retourne le nom de l'éditeur de paie (comme pour l'instant, le NOMSOCIETEDADS est 'Sage')
        /// </summary>
        /// <returns>Le nom de l'éditeur de paie</returns>
        private string GetNomEditeur()
        {
            return _dadsuPaie.NomEditeurPaie;
        }

        /// <summary>
        /// Retourne le version du program de paie
        /// </summary>
        /// <returns>Le version du program de paie</returns>
        private string GetVersionLogiciel()
        {
            // The payroll version and the short DS version are joined with "/" and then cut to the
            // field's maximum length.
            string retour = _dadsuPaie.VersionLogicielPaie + "/" + PaieVersion.CurrentVersionDSCourteAsString;
            if (retour.Length<=this.LongueurMax)
            {
                return retour;
            }

            // Truncation keeps the leftmost characters, so with a maximum of 10 "12.00/3.45.6"
            // becomes "12.00/3.45".
            return retour.Substring(0,this.LongueurMax);
        }

        /// <summary>
        /// Retourne la civilité du contact de l'établissement déclarant
        /// </summary>
        /// <returns>la civilité du contact de l'établissement déclarant</returns>
        private string GetCivilite()
        {
            IContactDeclaration contact = this.DadsuPaie.GetContact();

            if (contact != null)
            {
                CiviliteEnum civilite = contact.Civilite;
                // From stored declaration version 2 onward, Mademoiselle is written out as Madame;
                // earlier versions keep the value as stored.
                if ((short)this.DadsuPaie.DADSUStockee.Version >= 2 && civilite == CiviliteEnum.Mlle)
                { 
                    civilite = CiviliteEnum.Mme; // civilité Mademoiselle remplacé par Madame en sortie de DADS
                }

                return PaieUbiquisHelper.EnumToString(civilite);
            }

            return null;
        }

        /// <summary>
        /// Retourne le nom et prénom du contact de l'établissement déclarant
        /// </summary>
        /// <returns>le nom et prénom du contact de l'établissement déclarant</returns>
        private string GetNomPrenom()
        {
            IContactDeclaration contact = this.DadsuPaie.GetContact();

            if (contact != null)
            {
                // The first and last name are joined with a space even when one of them is null,
                // so a missing first name leaves a trailing space.
                return contact.Nom + " " + contact.Prenom;
            }

            return null;
        }     

        /// <summary>
        /// Retourne le domaine d'intervention du contact de l'établissement déclarant
        /// </summary>
        /// <returns>le domaine d'intervention du contact de l'établissement déclarant, sinon la 1er valeur de la nomenclature si le code est vide voir CECI-10-00002 § 2.15</returns>
        private string GetDomaineIntervention()
        {
            string domaineIntervention = null;
            IContactDeclaration contact = this.DadsuPaie.GetContact();

            if (contact != null)
            {
                domaineIntervention = contact.DomaineIntervention;
            }

            // A null or empty area, or no contact at all, gives the default code "01".
            if (!string.IsNullOrEmpty(domaineIntervention))
            {
                return domaineIntervention;
            }

            return "01";
        }

        /// <summary>
        /// Retourne l'E-mail du contact de l'établissement déclarant
        /// </summary>
        /// <returns>l'E-mail du contact de l'établissement déclarant</returns>
        private string GetEMail()
        {
            IAdresse adresse = this.DadsuPaie.GetAdresseContact();

            if (adresse != null)
            {
                return adresse.Email;
            }

            return null;
        }

        /// <summary>
        /// Retourne le numéro de téléphone du contact de l'établissement déclarant
        /// </summary>
        /// <returns>le numéro de téléphone du contact de l'établissement déclarant</returns>
        private string GetTelephone()
        {
            IAdresse adresse = this.DadsuPaie.GetAdresseContact();

            if (adresse != null)
            {
                return adresse.Telephone1;
            }

            return null;
        }

        /// <summary>
        /// Retourne le numéro de fax du contact de l'établissement déclarant
        /// </summary>
        /// <returns>le numéro de fax du contact de l'établissement déclarant</returns>
        private string GetFax()
        {
            IAdresse adresse = this.DadsuPaie.GetAdresseContact();

            if (adresse != null)
            {
                return adresse.Fax;
            }

            return null;
        }

        /// <summary>
        /// Retourne le nom de la personne habilité à signer
        /// </summary>
        /// <returns>le nom de la personne habilité à signer</returns>
        private string GetSignataireNom()
        {
            IContactDeclaration contact = this.DadsuPaie.GetContact();

            if (contact != null)
            {
                return contact.Nom;
            }

            return null;
        }

        /// <summary>
        /// Retourne le prénom de la personne habilité à signer
        /// </summary>
        /// <returns>le prénom de la personne habilité à signer</returns>
        private string GetSignatairePrenom()
        {
            IContactDeclaration contact = this.DadsuPaie.GetContact();

            if (contact != null)
            {
                return contact.Prenom;
            }

            return null;
        }

        /// <summary>
        /// Retourne la qualité du signataire de la personne habilité à signer
        /// </summary>
        /// <returns>la qualité du signataire de la personne habilité à signer</returns>
        private string GetSignataireQualite()
        {
            IContactDeclaration contact = this.DadsuPaie.GetContact();

            if (contact != null)
            {
                return contact.QualiteDadsu;
            }

            return null;
        }

        /// <summary>
        /// Retourne le lieu de signature le la personne déclarante 
        /// il s'agit de la ville de l'établissement déclarant (on ne tiendra pas compte de l'établissement déclaré, s'il existe)
        /// </summary>
        /// <returns>le lieu de signature de la personne déclarante</returns>
        private string GetSignataireLieu()
        {
            // Always the issuing establishment's city (or the third party's when there is no
            // establishment), never the declared establishment's.
            IAdresse adresse = null;
            IEtablissement etablissement = this.DadsuPaie.GetEmetteurEtablissement();

            if (etablissement != null)
            {
                adresse = etablissement.Adresse;
            }
            else
            {
                ITiersDeclarant tiersDeclarant = this.DadsuPaie.GetEmetteurTiers();

                if (tiersDeclarant != null)
                {
                    adresse = tiersDeclarant.Adresse;
                }
            }

            if (adresse == null)
            {
                return null;
            }

            return adresse.Ville;
        }

        /// <summary>
        /// Retourne la date format JJMMAAAA
        /// </summary>
        /// <returns>la date format JJMMAAAA</returns>
        private string GetSignataireDate()
        {
            // The signature date is the stored declaration's creation date, not today's date.
            return DADSUPaieDateHelper.UbiDateToString(this.DadsuStockee.DateCreation);
        }

        /// <summary>
        /// Retourne concaténation des noms du signataire et du déclarant (en supprimant l'espace s'il en manque un des deux noms)
        /// </summary>
        /// <returns>Concaténation des noms du signataire et du déclarant (en supprimant l'espace s'il en manque un des deux noms)</returns>
        private string GetSignatairePersonneAJoindre()
        {
            string signataireNom = this.GetSignataireNom();
            string signatairePrenom = this.GetSignatairePrenom();

            // The space is only added when both parts exist: ("DUPONT", "Jean") gives "DUPONT
            // Jean", ("DUPONT", null) gives "DUPONT", (null, "Jean") gives "Jean", and both null
            // gives null.
            string nomPrenom = null;
            if (signataireNom != null)
            {
                nomPrenom = signataireNom;
                if (signatairePrenom != null)
                {
                    nomPrenom = nomPrenom + " " + signatairePrenom;
                }
            }
            else
            {
                nomPrenom = signatairePrenom;
            }                       
            
            return nomPrenom;
        }

        /// <summary>
        /// Retourne le numéro de téléphone du contact de l'établissement déclarant
        /// </summary>
        /// <returns>le numéro de téléphone du contact de l'établissement déclarant</returns>
        private string GetSignataireTelephone()
        {
            IContactDeclaration contact = this.DadsuPaie.GetContact();

            // The signer's phone comes from the contact's own address, while GetTelephone reads
            // the contact address returned by GetAdresseContact.
            if (contact != null && contact.Adresse != null)
            {
                return contact.Adresse.Telephone1;
            }

            return null;
        }

        /// <summary>
        /// Lecture de la donnée dans la paye en restant au plus près de l'énumération du cahier des charges
        /// </summary>
        /// <param name="objetPaie">Objet de paie qui détient la valeur <see cref="IPaieTransactable"/></param>
        /// <param name="valeurFinale">Détermine si cette valeur doit être conservée comme résultat final du type de la rubrique</param>
        /// <returns>
        /// Valeur retournée sous forme de chaine de caractères
        /// null lorsque le nom de la valeur ne correspond à rien
        /// </returns>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // Assigned first so every return path leaves the out parameter set.
            valeurFinale = false;
            if (this._nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            if (this._nomDonneePaie == Champ_SIREN)
            {
                return this.GetSIREN();
            }

            if (this._nomDonneePaie == Champ_NIC)
            {
                return this.GetNIC();
            }

            if (this._nomDonneePaie == Champ_RaisonSociale)
            {
                return this.GetRaisonSociale();
            }

            if (this._nomDonneePaie == Champ_Reference)
            {
                return this.GetReference();
            }
            
            if (this._nomDonneePaie == Champ_NomLogiciel)
            {
                return this.GetNomLogiciel();
            }

            if (this._nomDonneePaie == Champ_NomEditeur)
            {
                return this.GetNomEditeur();
            }

            if (this._nomDonneePaie == Champ_VersionLogiciel)
            {
                return this.GetVersionLogiciel();
            }

            if (this._nomDonneePaie == Champ_Civilite)
            {
                return this.GetCivilite();
            }

            if (this._nomDonneePaie == Champ_NomPrenom)
            {
                return this.GetNomPrenom();
            }

            if (this._nomDonneePaie == Champ_DomaineIntervention)
            {
                return this.GetDomaineIntervention();
            }

            if (this._nomDonneePaie == Champ_EMail)
            {
                return this.GetEMail();
            }

            if (this._nomDonneePaie == Champ_Telephone)
            {
                return this.GetTelephone();
            }

            if (this._nomDonneePaie == Champ_Fax)
            {
                return this.GetFax();
            }

            if (this._nomDonneePaie == Champ_SignataireNom)
            {
                return this.GetSignataireNom();
            }

            if (this._nomDonneePaie == Champ_SignatairePrenom)
            {
                return this.GetSignatairePrenom();
            }

            if (this._nomDonneePaie == Champ_SignataireQualite)
            {
                return this.GetSignataireQualite();
            }

            if (this._nomDonneePaie == Champ_SignataireLieu)
            {
                return this.GetSignataireLieu();
            }

            if (this._nomDonneePaie == Champ_SignataireDate)
            {
                return this.GetSignataireDate();
            }

            if (this._nomDonneePaie == ChampSignatairePersonneAJoindre)
            {
                return this.GetSignatairePersonneAJoindre();
            }

            if (this._nomDonneePaie == Champ_SignataireTelephone)
            {
                return this.GetSignataireTelephone();
            }
            
            // A mapped name that matches no constant gives null.
            return null;
        }

        /// <summary>
        /// Valorise la donnée de paie ave la valeur reçue en argument
        /// </summary>
        /// <param name="objetPaie">le <see cref="IPaieTransactable"/> sur lequel setter les valeurs</param>
        /// <param name="value">Valeur à setter</param>
        /// <returns>Booléen indiquant le succés du set</returns>
        protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
        {
            // Sender data is never written back to payroll.
            return false;
        }
    }
}
