/*
 * Links enterprise-level declaration items to payroll data. The constructor maps the item Numero
 * to a field key, and for keys listed in the shared AssociationsRubriqueVariable table it also
 * records a fixed declaration variable name. SIREN, company name and NIC of the declared company
 * can be read and written. The CRE values and the result-establishment values are only read; for
 * the CRE values the establishment source is tried first, then the third-party source. Keys found
 * in the shared table are read and written through the base class's fixed-variable storage, and
 * dates found there are reformatted on read.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    [Serializable]
    public class RubriqueDonneeEntreprise : RubriqueDonneePaie
    {
        private readonly String _nomDonneePaie;
        /// <summary>
        /// Holds the fixed variable name for keys in AssociationsRubriqueVariable; with the current
        /// table it is "AGREMENT_ANSP" for Champ_AgrementANSP and null for every other key.
        /// </summary>
        private readonly String _nomDonneeDADSUFixe;

        public const string Champ_SIREN = "Entreprise_SIREN";
        public const string Champ_RaisonSociale = "Entreprise_RaisonSociale";
        public const string Champ_NIC = "Entreprise_NIC";

        /// <summary>
        /// SetToPaie has no branch for the CRE and Resultat keys, so writing them returns false.
        /// </summary>
        public const string Champ_CRE_SIREN = "Entreprise_CRE_SIREN";
        public const string Champ_CRE_NIC = "Entreprise_CRE_NIC";
        public const string Champ_CRE_EMail = "Entreprise_CRE_EMail";

        public const string Champ_Resultat_NIC = "Entreprise_Resultat_NIC";
        public const string Champ_Resultat_RaisonSociale = "Entreprise_Resultat_RaisonSociale";

        public const string Champ_AgrementANSP = "Etablissement_AgrementANSP";

        /// <summary>
        /// _nomDonneePaie comes from the item number. If the number is unmapped it stays null, and
        /// the fixed variable lookup is skipped, since TryGetValue throws on a null key.
        /// </summary>
        public RubriqueDonneeEntreprise(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
            : base(parent, rubriqueCahierTechnique, rubriqueCached)
        {

            (Dadsu as DADSUPaie).CorrespondancesEntrepriseDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);
            if (_nomDonneePaie != null)
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
        }

        /// <summary>
        /// Returns null when no declared company is found, instead of failing.
        /// </summary>
        private string GetSIREN()
        {
            var declarant = DadsuPaie.GetEntrepriseDeclaree();
            return declarant?.Siren;
        }

        /// <summary>
        /// Returns false when there is no declared company, so the caller sees that the write did
        /// not happen.
        /// </summary>
        private Boolean SetSIREN(String value)
        {
            var declarant = DadsuPaie.GetEntrepriseDeclaree();
            if(declarant != null)
            {
                declarant.Siren = value;
                return true;
            }
            return false;
        }

        private string GetRaisonSociale()
        {
            var declarant = DadsuPaie.GetEntrepriseDeclaree();
            return declarant?.RaisonSociale;
        }

        private Boolean SetRaisonSociale(String value)
        {
            var declarant = DadsuPaie.GetEntrepriseDeclaree();
            if (declarant != null)
            {
                declarant.RaisonSociale = value;
                return true;
            }
            return false;
        }
         
        private string GetNIC()
        {
            var declarant = DadsuPaie.GetEntrepriseDeclaree();
            return (declarant == null)?null:declarant.Nic;
        }

        private Boolean SetNIC(String value)
        {
            var declarant = DadsuPaie.GetEntrepriseDeclaree();
            if (declarant != null)
            {
                declarant.Nic = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The third-party source is consulted only when no establishment is found. An
        /// establishment with a null Siren therefore gives null, without falling back to the third
        /// party.
        /// </summary>
        private string GetCRESIREN()
        {
            var declarant = DadsuPaie.GetCompteRenduExploitationEtablissement();
            if (declarant != null)
            {
                return declarant.Siren;
            }
            else
            {
                var tiersDeclarant = DadsuPaie.GetCompteRenduExploitationTiers();
                if (tiersDeclarant != null)
                {
                    return tiersDeclarant.Siren;
                }
            }
            return null;
        }
        private string GetCRENIC()
        {
            var declarant = DadsuPaie.GetCompteRenduExploitationEtablissement();
            if (declarant != null)
            {
                return declarant.Nic;
            }
            else
            {
                var tiersDeclarant = DadsuPaie.GetCompteRenduExploitationTiers();
                if (tiersDeclarant != null)
                {
                    return tiersDeclarant.Nic;
                }
            }
            return null;
        }
        /// <summary>
        /// The e-mail is taken from the contact's address. For an establishment, the contact is the
        /// one of type DADSU in its EtablissementDeclarations; for a third party, it is its
        /// ContactDeclarations directly. Any missing link gives null. As with SIREN and NIC, an
        /// existing establishment with no contact does not fall back to the third party.
        /// </summary>
        private string GetCREEMail()
        {
            IContactDeclaration contactDeclaration = null;

            var declarant = DadsuPaie.GetCompteRenduExploitationEtablissement();
            if (declarant != null)
            {
                var etablissementDeclaration = declarant.EtablissementDeclarations;
                if (etablissementDeclaration != null)
                {
                    contactDeclaration = etablissementDeclaration.GetContact(TypeDeclarationEnum.DADSU);
                }
            }
            else
            {
                var tiersDeclarant = DadsuPaie.GetCompteRenduExploitationTiers();
                if (tiersDeclarant != null)
                {
                    contactDeclaration = tiersDeclarant.ContactDeclarations;
                }
            }
            if (contactDeclaration != null)
            {
                IAdresse adresse = contactDeclaration.Adresse;
                if (adresse != null)
                {
                    return adresse.Email;
                }
            }
            return null;
        }

        /// <summary>
        /// Read-only lookup on the result establishment; gives null when there is none.
        /// </summary>
        private string GetResultatNIC()
        {
            var declarant = DadsuPaie.GetEtablissementDeclarantResultat();
            return declarant?.Nic;
        }

        private string GetResultatRaisonSociale()
        {
            var declarant = DadsuPaie.GetEtablissementDeclarantResultat();
            return declarant?.RaisonSociale;
        }

        /// <summary>
        /// The lock is static, so every instance shares it. The table is built inside the lock on
        /// first access, and the same dictionary instance is returned to all callers afterwards.
        /// </summary>
        private static readonly UbiLock _valueLock = new UbiLock();
        private static Dictionary<string, string> _associationsRubriqueVariable = null;
        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            get
            {
                lock (_valueLock.SyncRoot)
                {
                    if (_associationsRubriqueVariable == null)
                    {
                        _associationsRubriqueVariable = new Dictionary<string, string>();

                        // This is the only entry. A key added here is handled by the generic
                        // branches of both GetFromPaie and SetToPaie, but only if
                        // CorrespondancesEntrepriseDADSUPaie can also yield that key.
                        _associationsRubriqueVariable.Add(Champ_AgrementANSP, "AGREMENT_ANSP");
                    }

                    return _associationsRubriqueVariable;
                }
            }
        }

        /// <summary>
        /// Checks run in order: the unmapped fallback first, then the named keys, then the
        /// fixed-variable table. A key that matches none of them reads as null.
        /// </summary>
        protected override String GetFromPaie(IPaieTransactable objetPaie, out Boolean valeurFinale)
        {
            valeurFinale = false;
            if (_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            if (_nomDonneePaie == Champ_SIREN)
            {
                return GetSIREN();
            }
            if (_nomDonneePaie == Champ_RaisonSociale)
            {
                return GetRaisonSociale();
            }
            if (_nomDonneePaie == Champ_NIC)
            {
                return GetNIC();
            }

            if (_nomDonneePaie == Champ_CRE_SIREN)
            {
                return GetCRESIREN();
            }
            if (_nomDonneePaie == Champ_CRE_NIC)
            {
                return GetCRENIC();
            }
            if (_nomDonneePaie == Champ_CRE_EMail)
            {
                return GetCREEMail();
            }

            if (_nomDonneePaie == Champ_Resultat_NIC)
            {
                return GetResultatNIC();
            }
            if (_nomDonneePaie == Champ_Resultat_RaisonSociale)
            {
                return GetResultatRaisonSociale();
            }
            if (AssociationsRubriqueVariable.ContainsKey(_nomDonneePaie))
            {
                var result = GetFromDonneeDADSUFixe(objetPaie, _nomDonneeDADSUFixe, true);

                // For Date items, the stored text is parsed and reformatted by DADSUDateHelper. If
                // parsing fails, TryParse leaves DateTime.MinValue, and that value is the one
                // formatted.
                if (!String.IsNullOrEmpty(result) && Nature == TypeNature.Date)
                {
                    DateTime date = new DateTime();
                    DateTime.TryParse(result, out date);
                    result = DADSUDateHelper.NullableDateTimeToString(date);
                }
                return result;
            }

            return null;
        }

        /// <summary>
        /// Only SIREN, company name, NIC and the fixed-variable keys can be written. The
        /// fixed-variable branch always reports true, since SetToDonneeDADSUFixe returns nothing.
        /// </summary>
        protected override Boolean SetToPaie(IPaieTransactable objetPaie, String value)
        {
            if (_nomDonneePaie == null)
            {
                return false;
            }

            if (_nomDonneePaie == Champ_SIREN)
            {
                return SetSIREN(value);
            }
            if (_nomDonneePaie == Champ_RaisonSociale)
            {
                return SetRaisonSociale(value);
            }
            if (_nomDonneePaie == Champ_NIC)
            {
                return SetNIC(value);
            }
            if (AssociationsRubriqueVariable.ContainsKey(_nomDonneePaie))
            {
                SetToDonneeDADSUFixe(objetPaie, _nomDonneeDADSUFixe);
                return true;
            }

            return false;
        }
    }
}
