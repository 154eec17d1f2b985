/*
 * Reads and writes one address field of a declaration item against an address held in payroll
 * data. The constructor turns the item's address field name into a field key through the
 * CorrespondancesAdresseDADSUPaie table of the current declaration. GetFromPaie and SetToPaie then
 * fetch the address for the payroll object and the item's Numero, and compare that key with the
 * Champ_ constants to pick the matching getter or setter. Most fields are copied as plain strings.
 * The country is the exception: it is turned into an ISO2 code on read and back into a country id
 * on write.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    [Serializable]
    public class RubriqueDonneeAdresse : RubriqueDonneePaie
    {
        /// <summary>
        /// Set once in the constructor. It stays null when champAdresse has no entry in the table;
        /// reads then go to the base class and writes return false.
        /// </summary>
        private readonly String _nomDonneePaie;

        /// <summary>
        /// These constants are the values _nomDonneePaie is compared against, so the table must
        /// yield exactly these strings. Any other value reads as null and fails on write.
        /// </summary>
        public const string Champ_Complement = "Adresse_Complement";
        public const string Champ_NumeroVoie = "Adresse_NumeroVoie";
        public const string Champ_CodeInsee = "Adresse_CodeInsee";
        public const string Champ_BureauDistributeur = "Adresse_BureauDistributeur";
        public const string Champ_CodePostal = "Adresse_CodePostal";
        public const string Champ_Ville = "Adresse_Ville";
        public const string Champ_Pays = "Adresse_Pays";
        public const string Champ_CodeDistributionEtranger = "Adresse_CodeDistributionEtranger";

        /// <summary>
        /// Dadsu must be a DADSUPaie here; otherwise the as-cast gives null and the call throws. A
        /// miss in TryGetValue leaves the key null, which is a valid state.
        /// </summary>
        public RubriqueDonneeAdresse(String champAdresse, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
            : base(parent, rubriqueCahierTechnique, rubriqueCached)
        {

            (Dadsu as DADSUPaie).CorrespondancesAdresseDADSUPaie.TryGetValue(champAdresse, out _nomDonneePaie);
        }

        private string GetComplement(IAdresse adresse)
        {
            return adresse.Complement;
        }

        /// <summary>
        /// Each setter returns true once the field is reached. The value itself is not checked, so
        /// true means only that a matching field and address existed.
        /// </summary>
        private bool SetComplement(IAdresse adresse, String value)
        {
            adresse.Complement = value;
            return true;
        }

        private string GetNumeroVoie(IAdresse adresse)
        {
            return adresse.NumeroVoie;
        }

        private bool SetNumeroVoie(IAdresse adresse, String value)
        {
            adresse.NumeroVoie = value;
            return true;
        }

        private string GetCodeInsee(IAdresse adresse)
        {
            return adresse.CodeInseeCommune;
        }

        private bool SetCodeInsee(IAdresse adresse, String value)
        {
            adresse.CodeInseeCommune = value;
            return true;
        }

        private string GetBureauDistributeur(IAdresse adresse)
        {
            return adresse.BureauDistributeur;
        }

        private bool SetBureauDistributeur(IAdresse adresse, String value)
        {
            adresse.BureauDistributeur = value;
            return true;
        }

        private string GetCodePostal(IAdresse adresse)
        {
            return adresse.CodePostal;
        }

        private bool SetCodePostal(IAdresse adresse, String value)
        {
            adresse.CodePostal = value;
            return true;
        }

        private string GetVille(IAdresse adresse)
        {
            return adresse.Ville;
        }

        private bool SetVille(IAdresse adresse, String value)
        {
            adresse.Ville = value;
            return true;
        }

        /// <summary>
        /// The country entity is resolved from the address through MainManager, then reduced to its
        /// two-letter ISO code for the declaration.
        /// </summary>
        private string GetPays(IAdresse adresse)
        {
            IPays pays = PaieQueriesHelper.GetAdressePays(adresse, DadsuPaie.MainManager);
            return RubriqueDonneePaieHelper.GetPaysCodeISO2(pays);
        }

        /// <summary>
        /// Stores whatever id the helper returns for the ISO2 code, and reports true in every case.
        /// </summary>
        private bool SetPays(IAdresse adresse, String value)
        {
            adresse.IdPays = RubriqueDonneePaieHelper.SetPaysCodeISO2(value, DadsuPaie.MainManager);

            return true;
        }

        private string GetCodeDistributionEtranger(IAdresse adresse)
        {
            return adresse.CodeDistributionEtranger;
        }

        private bool SetCodeDistributionEtranger(IAdresse adresse, String value)
        {
            adresse.CodeDistributionEtranger = value;
            return true;
        }

        /// <summary>
        /// valeurFinale is false on every path except the unmapped one, where the base class sets
        /// it. A missing address or an unknown key both give null.
        /// </summary>
        protected override String GetFromPaie(IPaieTransactable objetPaie, out Boolean valeurFinale)
        {
            valeurFinale = false;
            if (_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            // The item's Numero is passed along, so the address picked depends on which item is
            // being read and not only on the payroll object.
            var adresse = DadsuPaie.GetAdresse(objetPaie, Numero);
            if(adresse == null)
            {
                return null;
            }

            if (_nomDonneePaie == Champ_Complement)
            {
                return GetComplement(adresse);
            }
            if (_nomDonneePaie == Champ_NumeroVoie)
            {
                return GetNumeroVoie(adresse);
            }
            if (_nomDonneePaie == Champ_CodeInsee)
            {
                return GetCodeInsee(adresse);
            }
            if (_nomDonneePaie == Champ_BureauDistributeur)
            {
                return GetBureauDistributeur(adresse);
            }
            if (_nomDonneePaie == Champ_CodePostal)
            {
                return GetCodePostal(adresse);
            }
            if (_nomDonneePaie == Champ_Ville)
            {
                return GetVille(adresse);
            }
            if (_nomDonneePaie == Champ_Pays)
            {
                return GetPays(adresse);
            }
            if (_nomDonneePaie == Champ_CodeDistributionEtranger)
            {
                return GetCodeDistributionEtranger(adresse);
            }

            return null;
        }

        /// <summary>
        /// Returns false for an unmapped key, a missing address or a key that matches no constant.
        /// Otherwise it returns the setter's result, which is true.
        /// </summary>
        protected override Boolean SetToPaie(IPaieTransactable objetPaie, String value)
        {
            if (_nomDonneePaie == null)
            {
                return false;
            }

            var adresse = DadsuPaie.GetAdresse(objetPaie, Numero);
            if (adresse == null)
            {
                return false;
            }

            if (_nomDonneePaie == Champ_Complement)
            {
                return SetComplement(adresse, value);
            }
            if (_nomDonneePaie == Champ_NumeroVoie)
            {
                return SetNumeroVoie(adresse, value);
            }
            if (_nomDonneePaie == Champ_CodeInsee)
            {
                return SetCodeInsee(adresse, value);
            }
            if (_nomDonneePaie == Champ_BureauDistributeur)
            {
                return SetBureauDistributeur(adresse, value);
            }
            if (_nomDonneePaie == Champ_CodePostal)
            {
                return SetCodePostal(adresse, value);
            }
            if (_nomDonneePaie == Champ_Ville)
            {
                return SetVille(adresse, value);
            }
            if (_nomDonneePaie == Champ_Pays)
            {
                return SetPays(adresse, value);
            }
            if (_nomDonneePaie == Champ_CodeDistributionEtranger)
            {
                return SetCodeDistributionEtranger(adresse, value);
            }

            return false;
        }
    }
}
