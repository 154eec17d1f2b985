/*
 * Imports a parsed DADSU text declaration into the stored declaration model.
 * PreparationGenerationDADSU runs the import in a fixed order: it clears the stored declaration,
 * checks establishments and employees, imports establishments, then employees, and imports fee
 * beneficiaries last. For each fee beneficiary, an existing IBeneficiaireDADSU is matched on name,
 * first name, SIRET and company name, or created with the next free numeric code. One
 * IHonoraireDADSU per beneficiary, paying establishment and declaration end date is then found or
 * created and filled from the S70 groups. GetValeurImportee serves the generic field import and
 * redirects or filters some S40.G30.40 fields for versions V01R2 and V01R03.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Core.Helper;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.SourceTxt;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    internal class DADSUPaieImportV01X : DADSUPaieImport
    {
        #region Constructeur
        internal DADSUPaieImportV01X(DADSUPaie dadsuPaie, DADSUTxt dadsuTxt, int seuilDecoupage) : base(dadsuPaie, dadsuTxt, seuilDecoupage)
        {
        }
        #endregion

        #region Méthodes de préparation de la dadsu
        /// <summary>
        /// The steps run in this order, and fee beneficiaries come last, after the stored
        /// declaration has been emptied and refilled with establishments and employees.
        /// </summary>
        internal override void PreparationGenerationDADSU()
        {
            // etape suppression des objets dadsu
            VideDadsuStockee();

            // On récupère la liste des établissements
            VerifieEtablissementsEtSalaries();

            // Import des établissements
            ImporteEtablissementsDadsuTxt();

            // Import des salariés
            ImporteSalariesDadsuTxt();

            ImporteHonoraires();
        }

        internal override void ImporteHonoraires()
        {
            // Each beneficiary record is processed on its own, with its own transactions. The
            // beneficiary returned by the helper is not used here.
            foreach (var beneficiaireHonoraires in DadsuTxt.GetAllBeneficiairesHonoraires())
            {
                _prepareGenerationBeneficiaireHonoraires(beneficiaireHonoraires);
            }
        }

        /// <summary>
        /// Weawei23842 : Cette méthode ajoute en dessous d'un établissement, les bénéficiaires honoraires.
        /// </summary>
        /// <param name="fBeneficiaireHonoraires">Ficher contenant les bébéficiaires honoraires</param>
        private IBeneficiaireDADSU _prepareGenerationBeneficiaireHonoraires(FBeneficiaireHonoraires fBeneficiaireHonoraires)
        {
            // Récupération des déclarations de la DADSU en cours d'import
            List<FDeclaration> declarationDadsu = DadsuTxt.GetDeclarations();
            // With no declaration in the text, nothing is created and null is returned, so the
            // caller gets no beneficiary.
            if (declarationDadsu.Count <= 0)
            {
                return null;
            }
            FDeclaration cahierDeclaration = declarationDadsu[0];

            // The SIRET is SIREN followed by NIC. If the concatenation fails the French SIRET
            // check, it is stored as null, and null is also the value compared when matching
            // existing beneficiaries.
            string siret = fBeneficiaireHonoraires.Siren + fBeneficiaireHonoraires.Nic;

            if (!UbiString.VerifyFrenchSIRET(siret))
            {
                siret = null;
            }

            // recherche du bénéficiaire dans la DADSU déjà importée
            // Recherche de l'idx 223 le plus grand pour ajouter le 44 exemple : 44-100
            int idx223MaxUtilise = 0;
            IBeneficiaireDADSU beneficiaire = null;
            // One pass does two jobs: it finds a matching beneficiary and tracks the largest
            // numeric Code seen. Codes that do not parse count as 0. For example, codes "3", "12"
            // and "abc" give a maximum of 12, so a new beneficiary gets "13". With no
            // beneficiaries at all, it gets "1".
            foreach (IBeneficiaireDADSU currentBeneficiaire in MainManager.DeclarationDADSUManager.GetAllBeneficiaireDADSUs())
            {
                // Plain string equality is used, so the match is case-sensitive, and a null field
                // matches only a null field. The loop stops at the first match, which is then
                // reused instead of creating a duplicate.
                if (currentBeneficiaire.Nom == fBeneficiaireHonoraires.Nom &&
                    currentBeneficiaire.Prenom == fBeneficiaireHonoraires.Prenom &&
                    currentBeneficiaire.Siret == siret &&
                    currentBeneficiaire.RaisonSociale == fBeneficiaireHonoraires.RaisonSociale)
                {
                    beneficiaire = currentBeneficiaire;
                    break;
                }

                int idx223 = 0;
                int.TryParse(currentBeneficiaire.Code, out idx223);
                if (idx223 > idx223MaxUtilise)
                {
                    idx223MaxUtilise = idx223;
                }
            }

            // S'il n'existe pas, on le créé
            if (beneficiaire == null)
            {
                // The beneficiary is created and committed in its own transaction, before the fee
                // amounts are handled in a second transaction.
                using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
                {
                    beneficiaire = MainManager.DeclarationDADSUManager.CreateBeneficiaireDADSU();
                    beneficiaire.Code = (++idx223MaxUtilise).ToString();
                    beneficiaire.Nom = fBeneficiaireHonoraires.Nom;
                    beneficiaire.Prenom = fBeneficiaireHonoraires.Prenom;
                    beneficiaire.Siret = siret;
                    beneficiaire.RaisonSociale = fBeneficiaireHonoraires.RaisonSociale;
                    // A beneficiary counts as a person exactly when a surname is present; a record
                    // with only a company name gives false.
                    beneficiaire.IsPerson = !string.IsNullOrEmpty(beneficiaire.Nom);
                    beneficiaire.Activite = fBeneficiaireHonoraires.ProfessionQualite;
                    beneficiaire.Adresse.NumeroVoie = fBeneficiaireHonoraires.NumeroExtensionNatureLibelleVoie;
                    beneficiaire.Adresse.Complement = fBeneficiaireHonoraires.ComplementLocalisationConstruction;
                    beneficiaire.Adresse.CodeInseeCommune = fBeneficiaireHonoraires.InseeCommune;
                    beneficiaire.Adresse.CodePostal = fBeneficiaireHonoraires.CodePostal;

                    beneficiaire.Adresse.NumeroVoie = fBeneficiaireHonoraires.NumeroExtensionNatureLibelleVoie;
                    beneficiaire.Adresse.Ville = fBeneficiaireHonoraires.Localite;
                    beneficiaire.Adresse.BureauDistributeur = fBeneficiaireHonoraires.DistributionLocalisationVoie;
                    // The country is looked up by its two-letter ISO code only when a code is
                    // given. Otherwise the address country is left as created.
                    if (!string.IsNullOrEmpty(fBeneficiaireHonoraires.CodePays))
                        beneficiaire.Adresse.Pays = MainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2(fBeneficiaireHonoraires.CodePays);

                    // "D" maps to a withholding exemption and "R" to a reduced rate. Any other
                    // value, including null or empty, gives RetenueSource.Aucun.
                    if (fBeneficiaireHonoraires.CodeTauxReduitDispenseRetenueSource == "D")
                    {
                        beneficiaire.CodeRetenueSource = RetenueSource.DispenseRetenueSource;
                    }
                    else if (fBeneficiaireHonoraires.CodeTauxReduitDispenseRetenueSource == "R")
                    {
                        beneficiaire.CodeRetenueSource = RetenueSource.TauxReduitRetenueSource;
                    }
                    else
                    {
                        beneficiaire.CodeRetenueSource = RetenueSource.Aucun;
                    }
                    trans.Commit();
                }
            }

            IHonoraireDADSU honoraire = null;
            using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
            {
                IEtablissementDADSU etablissementDADSU = null;
                // The paying establishment is looked up by its NIC. When none is found,
                // etablissementDADSU stays null and the fee is attached to no establishment.
                Model.Dossier.IEtablissement etablissement = MainManager.DossierManager.GetEtablissementBySK(fBeneficiaireHonoraires.EtablissementVersantHonoraires.Nic);
                if (etablissement != null)
                {
                    etablissementDADSU = etablissement.EtablissementDADSU;
                }

                // An existing fee is reused for the same beneficiary, establishment and
                // declaration end date. Importing again therefore overwrites its amounts instead
                // of adding a second fee.
                honoraire = _honoraireExiste(beneficiaire, etablissementDADSU, DadsuPaie.DADSUStockee.DateFin);
                if (honoraire == null)
                {
                    honoraire = MainManager.DeclarationDADSUManager.CreateHonoraireDADSU();
                    honoraire.BeneficiaireDADSU = beneficiaire;
                    honoraire.EtablissementDADSU = etablissementDADSU;
                    honoraire.Date = DadsuPaie.DADSUStockee.DateFin;
                }

                // The VAT on author rights is kept nullable, unlike the amounts below, which go
                // through the non-nullable conversion.
                honoraire.TVADroitsAuteurs = DADSUDecimalHelper.StringToNullableDecimal(fBeneficiaireHonoraires.MontantTVADroitsAuteurs);

                // S70.G10.05 regroupe les avantages en nature
                List<RubriqueGroupe> groupes = this.DadsuPaie.FindGroupesDescendants_ImportV08R10(fBeneficiaireHonoraires.Groupe, "S70.G10.05", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                // Each S70.G10.05 group carries a code and an amount. Codes 01, 02, 03, 04 and 09
                // map to food, housing, car, new technologies and other benefit. Other codes are
                // ignored. If a code repeats, the last group wins.
                foreach (RubriqueGroupe groupe in groupes)
                {
                    string codeAvantageNature = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, "S70.G10.05.001", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                    string rubrique = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, "S70.G10.05.002", DadsuTxt.MessageInitial, null, default(SxxBase.Action));

                    if (codeAvantageNature == "01")
                    {
                        honoraire.Nourriture = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                    else if (codeAvantageNature == "02")
                    {
                        honoraire.Logement = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                    else if (codeAvantageNature == "03")
                    {
                        honoraire.Voiture = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                    else if (codeAvantageNature == "04")
                    {
                        honoraire.NouvellesTechnologies = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                    else if (codeAvantageNature == "09")
                    {
                        honoraire.AutreAvantage = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                }

                // S70.G10.10 regroupe les indemnités
                groupes = this.DadsuPaie.FindGroupesDescendants_ImportV08R10(fBeneficiaireHonoraires.Groupe, "S70.G10.10", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                // Indemnity codes 01, 02 and 03 map to flat allowances, reimbursements and
                // employer-paid costs. Any other code is skipped, and a later group with the same
                // code overwrites an earlier one.
                foreach (RubriqueGroupe groupe in groupes)
                {
                    string typeIndemnite = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, "S70.G10.10.001", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                    string rubrique = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, "S70.G10.10.002", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                    if (typeIndemnite == "01")
                    {
                        honoraire.AllocationsForfaitaires = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                    else if (typeIndemnite == "02")
                    {
                        honoraire.Remboursement = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                    else if (typeIndemnite == "03")
                    {
                        honoraire.PriseEnChargeEmployeur = DADSUDecimalHelper.StringToDecimal(rubrique);
                    }
                }

                // S70.G10.15 montants des sommes versées (hors indemnités et avantages en nature)
                groupes = this.DadsuPaie.FindGroupesDescendants_ImportV08R10(fBeneficiaireHonoraires.Groupe, "S70.G10.15", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                // Codes 01 to 08 map to the fee, commission, brokerage, rebate, attendance fee,
                // author rights, inventor rights and other remuneration fields. Code 11 maps to
                // the income tax withheld. Any other code is ignored, and the last group with a
                // given code wins.
                foreach (RubriqueGroupe groupe in groupes)
                {
                    string code = null, montant = null;

                    code = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, "S70.G10.15.001", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                    montant = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, "S70.G10.15.002", DadsuTxt.MessageInitial, null, default(SxxBase.Action));

                    if (code == "01")
                    {
                        honoraire.HonorairesVacations = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "02")
                    {
                        honoraire.Commissions = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "03")
                    {
                        honoraire.Courtages = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "04")
                    {
                        honoraire.Ristournes = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "05")
                    {
                        honoraire.JetonsPresence = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "06")
                    {
                        honoraire.DroitsAuteur = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "07")
                    {
                        honoraire.DroitsInventeur = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "08")
                    {
                        honoraire.AutresRemunerations = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                    else if (code == "11")
                    {
                        honoraire.RetenueImpotsRevenu = DADSUDecimalHelper.StringToDecimal(montant);
                    }
                }

                // One commit covers the fee lookup or creation and all amounts. A fee is therefore
                // never committed half-filled by this method.
                trans.Commit();
            }

            // The beneficiary is returned whether it was found or newly created.
            return beneficiaire;
        }

        /// <summary>
        /// The establishment may be null whenever the paying establishment was not found.
        /// </summary>
        private IHonoraireDADSU _honoraireExiste(IBeneficiaireDADSU beneficiaire, IEtablissementDADSU etablissement, UbiDate dateHonoraire)
        {
            // The owner id, the establishment id and the date must all be equal. With a null
            // establishment, etablissement?.InstanceId is null, so only fees without an
            // establishment id match.
            foreach (IHonoraireDADSU honoraire in beneficiaire.HonorairesDADSU)
            {
                if (honoraire.IdBeneficiaireDADSU == beneficiaire.InstanceId &&
                    honoraire.IdEtablissementDADSU == etablissement?.InstanceId &&
                    honoraire.Date == dateHonoraire)
                {
                    return honoraire;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Returns null when there is no source group. Otherwise it reads the destination field's
        /// number from the group. For V01R2 and V01R03, when DernierePeriodeActivitePourFillonCICE
        /// is set, some S40.G30.40 fields are read from elsewhere or filtered.
        /// </summary>
        internal override string GetValeurImportee(
            VersionDADSU_Cahier versionOrigine,
            RubriqueDonneePaie rubriqueDestination,
            RubriqueGroupe groupeAImporter)
        {
            string valeurImportee = null;

            if (groupeAImporter != null)
            {
                // champ starts as the destination field number and may be replaced by its
                // S65.G30.40 counterpart below.
                string champ = rubriqueDestination.Numero;
                // US S3504 il faut aussi prendre les données du S65.G30.40 s'il y en a
                if (versionOrigine == VersionDADSU_Cahier.V01R2 && DernierePeriodeActivitePourFillonCICE)
                {
                    // code glissé
                    if (champ == "S40.G30.40.001")
                    {
                        champ = "S65.G30.40.001";
                    }
                    // taux côtisation employeur glissé
                    else if (champ == "S40.G30.40.002")
                    {
                        champ = "S65.G30.40.002";
                    }
                    // taux côtisation employeur majoré glissé
                    else if (champ == "S40.G30.40.003")
                    {
                        champ = "S65.G30.40.003";
                    }
                    // Only a remapped field is read from the parent group. For example,
                    // S40.G30.40.002 is looked up as S65.G30.40.002 under the parent. Without a
                    // parent, the code falls through to the normal lookup under the original
                    // number.
                    if (champ != rubriqueDestination.Numero)
                    {
                        RubriqueGroupe groupe = groupeAImporter.Parent;
                        if (groupe != null)
                        {
                            List<RubriqueGroupe> groupes = DadsuPaie.FindGroupesDescendants_ImportV08R10(groupe, "S65.G30.40", DadsuTxt.MessageInitial, null, default(SxxBase.Action));

                            return valeurImportee = DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(groupe, champ, DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                        }
                    }
                }
                if (versionOrigine == VersionDADSU_Cahier.V01R03 && DernierePeriodeActivitePourFillonCICE)
                {
                    // For V01R03, fields 001 and 005 both take their value from the 001 token.
                    // Which one receives it depends on the amounts 002, 003 and 004, checked in
                    // that order until one is non-null and non-zero.
                    if (champ == "S40.G30.40.001" ||
                        champ == "S40.G30.40.005")
                    {
                        string tokenNature = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                            groupeAImporter, "S40.G30.40.001", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                        decimal nature = DADSUDecimalHelper.StringToDecimal(tokenNature);
                        // For example, nature "0" returns the token for both 001 and 005.
                        if (nature == decimal.Zero)
                        {
                            // L'établissement n'a pas déclaré de "Fillon" ou "CICE", il n'est donc pas nécessaire
                            // de vérifier qu'il y ait au moins un montant présent
                            return tokenNature;
                        }

                        // L'établissement a déclaré "Fillon" ou "CICE" ou les deux, il faut vérifier qu'il y ait
                        // au moins un montant présent
                        decimal? montant = this.DadsuPaie.FindValeurDonneeDescendant_AsDecimal_ImportV08R10(
                            groupeAImporter, "S40.G30.40.002", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                        if (montant == null || montant == 0)
                        {
                            montant = this.DadsuPaie.FindValeurDonneeDescendant_AsDecimal_ImportV08R10(
                                groupeAImporter, "S40.G30.40.003", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                        }
                        if (montant == null || montant == 0)
                        {
                            montant = this.DadsuPaie.FindValeurDonneeDescendant_AsDecimal_ImportV08R10(
                                groupeAImporter, "S40.G30.40.004", DadsuTxt.MessageInitial, null, default(SxxBase.Action));
                        }
                        // For example, nature "2" with 002 empty and 003 equal to 150 gives an
                        // amount of 150. Field 001 then gets the token and 005 gets null. With no
                        // amount at all, 001 gets null and 005 gets the token.
                        if (montant != null && montant != 0)
                        {
                            // Il y a au moins un montant : seule la rubrique S40.G30.40.001 est reprise
                            if (champ == "S40.G30.40.001")
                            {
                                return tokenNature;
                            }
                            return null;
                        }
                        // Aucun montant précisé : seule la rubrique S40.G30.40.005 est reprise
                        else if (champ == "S40.G30.40.005")
                        {
                            return tokenNature;
                        }
                        return null;
                    }
                }

                // This default path reads the value under the destination field's own number, not
                // under champ.
                valeurImportee = this.DadsuPaie.FindValeurDonneeDescendant_AsString_ImportV08R10(
                    groupeAImporter, rubriqueDestination.Numero, DadsuTxt.MessageInitial, null, default(SxxBase.Action));

                //La valeur 99 est transformé en blanc par lib alors que 99 = France
                if (champ == "S30.G01.00.012" ||
                    champ == "S30.G01.00.013")
                {
                    // For the two country fields, the raw value is converted with GetPaysCodeISO2
                    // before it is returned.
                    valeurImportee = GetPaysCodeISO2(valeurImportee);
                }
            }
            return valeurImportee;
        }

        private static readonly List<string> ComplementSocioProfessionnelleAAnnuler = new List<string>() { "39", "40", "49", "50", "51", "52", "53", "546dM", "546dN" };
    }
}
