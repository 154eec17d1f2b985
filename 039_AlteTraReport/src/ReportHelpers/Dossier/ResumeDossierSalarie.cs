/*
 * Collects what a folder report shows for one employee: a binding object over the employee, the
 * parameter elements of the employee's post profile, and in summary mode a list of labelled
 * fields. The constructor gathers everything once; the remaining properties read through the
 * binding object on each access, mostly along the SalariePoste.SingleItem chain. Summary mode
 * keeps only the elements set on the profile in ElementsModifies, while detailed mode puts every
 * element in Elements. Verification checks the social security number against the civility and the
 * birth date.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using System;
using System.Collections.Generic;
using System.Text;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    internal class ResumeDossierSalarie
    {
        private readonly IPaieMainManager _mainManager;
        /// <summary>
        /// The employee's post profile; it supplies the elements and identifies which values were
        /// set directly on it.
        /// </summary>
        private readonly ISalariePosteProfil _profil;
        private readonly bool _detaille;

        public SalarieBindingObject Salarie { get; }
        public List<ElementReelBindingDto> Elements { get; } = new List<ElementReelBindingDto>();
        public List<ResumeDonnee> Donnees { get; } = new List<ResumeDonnee>();
        public List<ResumeDonnee> ElementsModifies { get; } = new List<ResumeDonnee>();

        public string Code
        {
            get { return Salarie.Code; }
        }

        public string Nom
        {
            get { return Salarie.Nom; }
        }

        public string Prenom
        {
            get { return Salarie.Prenom; }
        }

        /// <summary>
        /// Code "A1", Nom "N" and Prenom "P" give "A1 - N P".
        /// </summary>
        public string Titre
        {
            get { return Code + " - " + Nom + " " + Prenom; }
        }

        /// <summary>
        /// Rebuilt on each read; summary mode starts with the employee's incomplete message, and
        /// the number checks run only when NoSS is not empty.
        /// </summary>
        public string Verification
        {
            get
            {
                StringBuilder stb = new StringBuilder();
                if (!_detaille)
                {
                    stb.AppendLine(((ISalarie)Salarie.Transactable).GetMessageIncomplet());
                }

                if (!String.IsNullOrEmpty(Salarie.NoSS))
                {
                    // The first character must be "1" for Monsieur and "2" for every other
                    // civility.
                    if (Salarie.Civilite == CiviliteEnum.Monsieur)
                    {
                        if (!Salarie.NoSS.StartsWith("1"))
                            stb.AppendLine("No SS : incohérence 1er caractère et Civilité");
                    }
                    else
                    {
                        if (!Salarie.NoSS.StartsWith("2"))
                            stb.AppendLine("No SS : incohérence 1er caractère et Civilité");
                    }
                    if (Salarie.DateNaissance.HasValue)
                    {
                        // Characters 2-3 are compared with the birth year modulo 100; for example,
                        // born 1985 expects "85". A non-numeric or too-short number is reported
                        // as an inconsistency.
                        short anneeNoSS;
                        short moisNoSS;
                        if (Salarie.NoSS.Length < 3 || !short.TryParse(Salarie.NoSS.Substring(1, 2), out anneeNoSS)
                            || Salarie.DateNaissance.Value.Year % 100 != anneeNoSS)
                            stb.AppendLine("No SS : incohérence 2e et 3e caractères et Année de naissance");
                        // Characters 4-5 are compared with the birth month; for example, a number
                        // starting "18503" for someone born in March gives "03", parsed as 3,
                        // which matches. A number shorter than five characters or a non-numeric
                        // pair is reported.
                        if (Salarie.NoSS.Length < 5 || !short.TryParse(Salarie.NoSS.Substring(3, 2), out moisNoSS)
                            || Salarie.DateNaissance.Value.Month != moisNoSS)
                            stb.AppendLine("No SS : incohérence 4e et 5e caractères et Mois de naissance");
                    }
                }
                return stb.ToString();
            }
        }

        public string PaysNationalite
        {
            get
            {
                return Salarie.PaysNationalite.SingleItem?.Libelle;
            }
        }

        public string PaysNaissance
        {
            get
            {
                return Salarie.PaysNaissance.SingleItem?.Libelle;
            }
        }

        public string PaysAdresse
        {
            get
            {
                // Expects the employee to have an address; only a missing country gives null.
                return Salarie.Adresse.SingleItem.Pays.SingleItem?.Libelle;
            }
        }

        public string TypeContrat
        {
            get
            {
                // Expects a post to exist; only a missing contract type gives null, and the same
                // holds for the post properties below.
                return Salarie.SalariePoste.SingleItem.Contrat.SingleItem?.Libelle;
            }
        }

        public string ContratParticulier
        {
            get
            {
                return Salarie.SalariePoste.SingleItem.ContratParticulier.SingleItem?.Libelle;
            }
        }

        public string Etablissement
        {
            get
            {
                return Salarie.SalariePoste.SingleItem.Etablissement.SingleItem?.RaisonSociale;
            }
        }

        public string Convention
        {
            get
            {
                ConventionCollectiveBindingObject conventionCollective = Salarie.SalariePoste.SingleItem.SalariePosteParametres.SingleItem.ConventionCollectivePrincipale.SingleItem;
                if (conventionCollective != null)
                {
                    return conventionCollective.Code + " - " + conventionCollective.Libelle;
                }
                return null;
            }
        }

        public string ProfilSalarie
        {
            get
            {
                return Salarie.SalariePoste.SingleItem.StatutConventionnel.SingleItem?.Libelle;
            }
        }

        public decimal TauxAT
        {
            get
            {
                // 0 when no AT rate is linked to the post.
                return Salarie.SalariePoste.SingleItem.EtablissementTauxAT.SingleItem?.TauxAT ?? 0;
            }
        }

        public string RisqueAT
        {
            get
            {
                return Salarie.SalariePoste.SingleItem.EtablissementTauxAT.SingleItem?.CodeRisque;
            }
        }

        public string SectionAT
        {
            get
            {
                return Salarie.SalariePoste.SingleItem.EtablissementTauxAT.SingleItem?.SectionAT;
            }
        }


        public string Niveau
        {
            get
            {
                // Niveau, Coefficient and Indice read employee variables from SalarieInstance,
                // converted to string.
                return (string) Salarie.SalarieInstance.GetValeurVariable(CstDonnees.Instance.Variable.SalarieNiveau, typeof(string));
            }
        }

        public string Coefficient
        {
            get
            {
                return (string)Salarie.SalarieInstance.GetValeurVariable(CstDonnees.Instance.Variable.SalarieCoefficient, typeof(string));
            }
        }
        public string Indice
        {
            get
            {
                return (string)Salarie.SalarieInstance.GetValeurVariable(CstDonnees.Instance.Variable.SalarieIndice, typeof(string));
            }
        }
        public decimal HoraireMensuel
        {
            get
            {
                // These hour values are read as decimals from the employee's variables.
                return (decimal)Salarie.SalarieInstance.GetValeurVariable(CstDonnees.Instance.Variable.HoraireSalarie, typeof(decimal));
            }
        }

        public decimal HeuresNormales
        {
            get
            {
                return (decimal)Salarie.SalarieInstance.GetValeurVariable(CstDonnees.Instance.Variable.HeuresNormales, typeof(decimal));
            }
        }

        public decimal HeuresSupMensualisees
        {
            get
            {
                return (decimal)Salarie.SalarieInstance.GetValeurVariable(CstDonnees.Instance.Variable.HeuresSupplementaires, typeof(decimal));
            }
        }

        /// <summary>
        /// Both are 0 in detailed mode, where these lists are never filled.
        /// </summary>
        public int NbLignesDonnees { get { return Donnees.Count; } }
        public int NbLignesElements { get { return ElementsModifies.Count; } }

        public ResumeDossierSalarie(ISalarie salarie, IPaieMainManager mainManager, bool detaille)
        {
            _detaille = detaille;
            _mainManager = mainManager;

            Salarie = new SalarieBindingObject();
            Salarie.SetBusinessObject(salarie);
            // The binding object is set before the profile is used, because Convention and
            // ProfilSalarie read through Salarie when Donnees is built below.
            _profil = salarie.SalariePoste.SalariePosteProfil;

            // Elements of the employee parameter theme are taken at the profile's effective date.
            IEnumerable<IElementReel> elements =
                _profil.FrontChercheElementsReels(null, new[] { CstDonnees.Instance.ThemeVariable.Front_Parametres_Salarie_Formulaire }, null, true, false,
                                                 _profil.RecupereDateEffet(true), false);
            foreach (IElementReel element in elements)
            {
                // Summary mode keeps only the values that come from the employee's own profile, in
                // edit format with their unit label; detailed mode keeps every element.
                if (!_detaille)
                {
                    if (element.VariableReelle.ValeurOrigine == _profil)
                    {
                        ElementsModifies.Add(new ResumeDonnee(element.Libelle, element.Valeur.AsEditFormat, element.VariableReelle.Variable.ValeurUnite.GetLabelFromEnum()));
                    }
                }
                else
                {
                    Elements.Add(new ElementReelBindingDto(element));
                }
            }

            // Rows are added in the order the summary report lists them.
            if (!_detaille)
            {
                Donnees.Add(new ResumeDonnee("Code", salarie.Code));
                Donnees.Add(new ResumeDonnee("Civilité", salarie.Civilite));
                Donnees.Add(new ResumeDonnee("Nom", salarie.Nom));
                Donnees.Add(new ResumeDonnee("Nom de jeune fille", salarie.NomNaissance));
                Donnees.Add(new ResumeDonnee("Prénom", salarie.Prenom));
                Donnees.Add(new ResumeDonnee("Date de naissance", salarie.DateNaissance));
                Donnees.Add(new ResumeDonnee("N° SS", salarie.NoSS));
                Donnees.Add(new ResumeDonnee("N° et voie", salarie.Adresse.NumeroVoie));
                Donnees.Add(new ResumeDonnee("Complément", salarie.Adresse.Complement));
                Donnees.Add(new ResumeDonnee("Code postal", salarie.Adresse.CodePostal));
                Donnees.Add(new ResumeDonnee("Ville", salarie.Adresse.Ville));
                Donnees.Add(new ResumeDonnee("Téléphone", salarie.Adresse.Telephone1));
                Donnees.Add(new ResumeDonnee("Date entrée", salarie.SalariePoste.DateEntree));
                Donnees.Add(new ResumeDonnee("Date sortie", salarie.SalariePoste.DateSortie));
                Donnees.Add(new ResumeDonnee("Convention", Convention));
                Donnees.Add(new ResumeDonnee("Emploi", salarie.SalariePoste.Emploi));
                Donnees.Add(new ResumeDonnee("Qualification", salarie.SalariePoste.Qualification));
                Donnees.Add(new ResumeDonnee("Profil", ProfilSalarie));
                Donnees.Add(new ResumeDonnee("Niveau", Niveau));
                Donnees.Add(new ResumeDonnee("Coefficient", Coefficient));
                Donnees.Add(new ResumeDonnee("Indice", Indice));
                Donnees.Add(new ResumeDonnee("Horaire mensuel", HoraireMensuel));
                Donnees.Add(new ResumeDonnee("Type de salaire", salarie.SalariePoste.TypeSalaire));
                Donnees.Add(new ResumeDonnee("Salaire de base", salarie.SalariePoste.SalaireMensuel));
            }
        }
    }
}
