/*
 * Prepares the display strings for the exposure sheet of an employee who has left: name, company
 * name, exposure period and ten yes/no exposure answers. Everything is computed once in the
 * constructor and exposed through get-only properties. The period runs from the later of the entry
 * date and the start of the company's pay year to the exit date. Each answer is read from the
 * hashtable under the keys CODE_PENIBILITE_1 to CODE_PENIBILITE_10.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;


namespace AlteTra.Report.ReportHelpers.Salaries
{
    public class FichePenibilite 
    {
        private readonly IPaieMainManager _mainManager;
        private readonly UbiDate periodeExpositionDebut;
        private readonly UbiDate periodeExpositionFin;
        
        public FichePenibilite(ISalarie salarieSorti, UbiHashtable expositionPenibilite)
        {
            _mainManager = salarieSorti.MainManager;

            // Last name then first name, separated by one space.
            NomPrenom = salarieSorti.Nom + " " + salarieSorti.Prenom;
            RaisonSociale = _mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;

            periodeExpositionDebut = GetDateDebutPeriodeExposition(salarieSorti,_mainManager);
            // The end is the exit date of the employee's position; the null-conditional operator
            // yields null if SalariePoste is null.
            periodeExpositionFin = salarieSorti?.SalariePoste?.DateSortie;
            // Both dates go through PaieOutils.DateCourte, giving "du <start> au <end>".
            PeriodeExposition = "du " + PaieOutils.DateCourte(periodeExpositionDebut) +
                                " au " + PaieOutils.DateCourte(periodeExpositionFin);
            
            // Keys 1 to 10 map in order to the ten exposure properties, and a missing key reads as
            // "Non".
            ActiviteMilieuHyperbare = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_1", expositionPenibilite);
            TravailNuit = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_2", expositionPenibilite);
            TravailEquipeSuccessive = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_3", expositionPenibilite);
            TravailRepetitif = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_4", expositionPenibilite);
            ManutentionManuelleDeCharges = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_5", expositionPenibilite);
            PosturesPenibles = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_6", expositionPenibilite); ;
            VibrationsMecaniques = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_7", expositionPenibilite);;
            AgentsChimiquesDangereux = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_8", expositionPenibilite);;
            TemperaturesExtremes = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_9", expositionPenibilite);;
            Bruit = GetStringValueVariableDadsuPenibilite("CODE_PENIBILITE_10", expositionPenibilite);;
        }
        
        
        /// <summary>
        /// Clamps the start to the pay year. An employee who entered before the start of the
        /// company's AnneePaie gets that start date; a later entrant keeps the entry date. Returns
        /// null for a null employee.
        /// </summary>
        private UbiDate GetDateDebutPeriodeExposition(ISalarie salarieSorti, IPaieMainManager mainManager)
        {
            if (salarieSorti != null)
            {
                UbiDate dateEntreeSalarieSorti = salarieSorti.SalariePoste.DateEntree;
                UbiDate debutAnneePaie = PaieOutils.DebutAnneePaie(mainManager,(int)mainManager.DossierManager.Societe.AnneePaie);
                if (dateEntreeSalarieSorti < debutAnneePaie)
                {
                    return debutAnneePaie;
                }
                return dateEntreeSalarieSorti;
            }
            return null;
        }

        private string GetStringValueVariableDadsuPenibilite(string nomVariable, UbiHashtable expositionPenibilite )
        {
            // Only a present key whose value is true gives "Oui"; a missing key or false gives
            // "Non". A present value that is not a bool makes the cast throw.
            if (expositionPenibilite.ContainsKey(nomVariable))
            {
                var valeurVariable = (bool)expositionPenibilite[nomVariable];
                if (!valeurVariable)
                {
                    return "Non";
                }
                return "Oui";
            }
            return "Non";
        }
        
        public string NomPrenom { get; }
        public string RaisonSociale { get; }
        public string PeriodeExposition { get; }
        public string ActiviteMilieuHyperbare { get; }
        public string TravailNuit { get; }
        public string TravailEquipeSuccessive { get; }
        public string TravailRepetitif { get; }
        public string ManutentionManuelleDeCharges { get; }
        public string PosturesPenibles { get; }
        public string VibrationsMecaniques { get; }
        public string AgentsChimiquesDangereux { get; }
        public string TemperaturesExtremes { get; }
        public string Bruit { get; }
    }
}
