/*
 * Declares the one computation a CICE data item must provide: a decimal for an ISalarie and
 * ISalariePoste from dateDebut to dateFin, built from the payslip rubric and variable lists passed
 * in, plus a regularisation period.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Calcul d'une donnée du rapport CICE (pendant de ICalculDSN).
    /// </summary>
    public interface ICalculCICE : ICalculDonnee
    {
        decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat,
            ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation);
    }
}
