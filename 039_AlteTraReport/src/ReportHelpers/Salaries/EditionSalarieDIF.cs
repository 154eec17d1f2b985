/*
 * Builds the data for the annual DIF letter. Given a salarie, the constructor makes exactly one
 * letter line for that salarie. Given null, it scans the salaries selected for CourrierAnnuelDIF
 * and keeps only those whose droitsDepart is non-zero, setting auMoinsUn when at least one is
 * kept. LigneCourrierDifSalarie fills the greeting, date, salarie address and establishment fields
 * of each line. The constructor then adds the rights amount as CourrierDIF_Valeur1, and the list
 * becomes the report's data source.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    internal class EditionSalarieDIF : Edition
    {
        private LigneCourrierAnnuelDIF LigneCourrierDifSalarie(ISalarie salarie)
        {
            var ligneCourrier = new LigneCourrierAnnuelDIF();
            ligneCourrier.CiviliteEtNomSalarie = $"{salarie.Civilite} {salarie.Nom} {salarie.Prenom}";

            //RG d'apres le sexe
            ligneCourrier.Collaborateur = "Cher collaborateur,";
            // Mlle and Mme get the feminine greeting. Every other Civilite value keeps the
            // masculine one set just above.
            if (salarie.Civilite == CiviliteEnum.Mlle || salarie.Civilite == CiviliteEnum.Mme)
                ligneCourrier.Collaborateur = "Chère collaboratrice,";

            var poste = salarie.SalariePoste;
            //date
            var bulletinEnCours = poste.BulletinEnCours;
            // The date shown is the end of the current bulletin. Without a current bulletin it
            // falls back to the start of the payroll month given by PaieOutils.DebutMoisPaie.
            if (bulletinEnCours != null)
            {
                ligneCourrier.DateFinBulletionEncours = bulletinEnCours.DateFin.ToString();
            }
            else
            {
                ligneCourrier.DateFinBulletionEncours = PaieOutils.DebutMoisPaie(salarie.MainManager).ToString();
            }
            var adresseSalarie = salarie.Adresse;
            ligneCourrier.AdresseSalarie = adresseSalarie.NumeroVoie;
            ligneCourrier.ComplementAdresseSalarie = adresseSalarie.Complement;
            ligneCourrier.CodeEtVilleSalarie = $"{adresseSalarie.CodePostal} {adresseSalarie.Ville}";

            var etablissement = poste.Etablissement;
            ligneCourrier.RaisonSocialeEtablissement = etablissement.RaisonSociale;
            var adresseEtablissement = etablissement.Adresse;
            ligneCourrier.AdresseEtablissement = adresseEtablissement.NumeroVoie;
            ligneCourrier.ComplementAdresseEtablissement = adresseEtablissement.Complement;
            ligneCourrier.CodePostalEtablissement = adresseEtablissement.CodePostal;
            ligneCourrier.VilleEtablissement = adresseEtablissement.Ville;

            return ligneCourrier;
        }

        /// <summary>
        /// auMoinsUn is only ever set to true here, never reset. The caller must therefore pass
        /// false to learn whether any letter was produced. The single-salarie branch leaves it
        /// untouched.
        /// </summary>
        internal EditionSalarieDIF(IPaieMainManager mainManager, ISalarie salarie, ref bool auMoinsUn) : base(ListeRapports.CourrierAnnuelDIF_Report, "ESP")
        {
            _mainManager = mainManager;
            var listLignesCourrier = new List<LigneCourrierAnnuelDIF>();

            decimal droitsDepart = 0;
            decimal droitsDepartAvant2004 = 0;
            decimal droitsDepartDepuis2004 = 0;

            LigneCourrierAnnuelDIF ligneCourrier;
            // A given salarie always gets a letter, even when the computed rights are zero.
            if (salarie != null)
            {
                salarie.InitialiseDIFSalarie(ref droitsDepart, ref droitsDepartAvant2004, ref droitsDepartDepuis2004);
                ligneCourrier = LigneCourrierDifSalarie(salarie);
                ligneCourrier.CourrierDIF_Valeur1 = droitsDepart.ToString();
                listLignesCourrier.Add(ligneCourrier);
            }
            else
            {
                var listeSalaries = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.CourrierAnnuelDIF, null, null);
                foreach (var sal in listeSalaries)
                {
                    sal.InitialiseDIFSalarie(ref droitsDepart, ref droitsDepartAvant2004, ref droitsDepartDepuis2004);
                    // In the list branch, salaries with zero rights get no letter.
                    if (droitsDepart != 0.00m)
                    {
                        auMoinsUn = true;
                        ligneCourrier = LigneCourrierDifSalarie(sal);
                        ligneCourrier.CourrierDIF_Valeur1 = droitsDepart.ToString();
                        listLignesCourrier.Add(ligneCourrier);
                    }
                }
            }
            // The list may be empty in the list branch. The helper checks auMoinsUn for that case.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.CourrierAnnuelDIFValeurs_DS, listLignesCourrier));
        }
    }
}
