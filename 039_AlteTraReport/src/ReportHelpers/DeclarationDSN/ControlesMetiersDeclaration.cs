/*
 * Collects the result rows of one business check for a declaration: the employee identity, the
 * values involved and a message. Rows are added through three overloads that differ only in where
 * the identity comes from. LibereDonnees empties the list and sets it to null, so it must come
 * after the last AjouterLigne. A later AjouterLigne would raise a NullReferenceException.
 */
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ControlesMetiersDeclaration
    {
        DSNPaieManager _dsnPaieManager;
        public string LibelleDeclaration { get; set; }
        public List<ControlesMetiersLigneTableau> LignesControles { get; private set;  } = new List<ControlesMetiersLigneTableau>();
        public ControlesMetiersDSNParametres.ControleMetierEnum TypeControleMetier { get; }
        /// <summary>Titre donné dans le document, pour les moteurs qui utilisent un rapport Word (FR: nom au pluriel, EN: nom au singulier)</summary>
        public string TitreControle { get; set; }
        public ControlesMetiersDeclaration(DSNPaieManager dsnPaieManager, string libelleDeclaration, ControlesMetiersDSNParametres.ControleMetierEnum typeControleMetier, string titreControle)
        {
            _dsnPaieManager = dsnPaieManager;
            LibelleDeclaration = libelleDeclaration;
            TypeControleMetier = typeControleMetier;
            TitreControle = titreControle;
        }

        public void AjouterLigne(ISalarieDADSU salarieDadsu, string valeursConcernees, string message)
        {
            // With a null employee the code, name and first name become empty strings, not null.
            LignesControles.Add(new ControlesMetiersLigneTableau(salarieDadsu != null ? salarieDadsu.CodeSalarie : "", salarieDadsu != null ? salarieDadsu.Nom : "", salarieDadsu != null ? salarieDadsu.Prenom : "", valeursConcernees, message));
        }
        public void AjouterLigne(FDSNSalarie fSalarie, string valeursConcernees, string message)
        {
            // Same rule as the overload above, reading Code instead of CodeSalarie.
            LignesControles.Add(new ControlesMetiersLigneTableau(fSalarie != null ? fSalarie.Code : "", fSalarie != null ? fSalarie.Nom : "", fSalarie != null ? fSalarie.Prenom : "", valeursConcernees, message));
        }
        public void AjouterLigne(string message)
        {
            // Message-only row: all identity and value fields stay null here, unlike the "" used
            // by the employee overloads.
            LignesControles.Add(new ControlesMetiersLigneTableau(null, null, null, null, message));
        }

        public void LibereDonnees()
        {
            LignesControles.Clear();
            // After this, LignesControles is null for any reader, not just empty.
            LignesControles = null;
        }
    }

    /// <summary>
    /// Immutable row of the check table; every value is fixed by the constructor.
    /// </summary>
    public class ControlesMetiersLigneTableau
    {
        public string Code { get; }
        public string Nom { get; }
        public string Prenom { get; }
        public string ValeursConcernees { get; }
        public string Message { get; }
        public ControlesMetiersLigneTableau(string code, string nom, string prenom, string valeursConcernees, string message)
        {
            Code = code;
            Nom = nom;
            Prenom = prenom;
            ValeursConcernees = valeursConcernees;
            Message = message;
        }
    }
}
