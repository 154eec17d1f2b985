/*
 * Builds the payslip list offered when adding a declaration to a DSN payroll entry, and describes
 * the payslip selection grid and the end-of-contract display modes. The build runs in three steps:
 * resolve a post id from the DSN entry, query payslips before the entry's period start within the
 * date filter, then turn them into views.
 */
using System;
using System.Collections.Generic;

using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.DeclarationDSN
{
    public static partial class DSNListeHelper
    {
        public partial class ListeVuesBulletins : List<VueBulletin>
        {
            public static ListeVuesBulletins RemplitListeBulletinsPourAjoutDeclaration(LienCalculsDSN.DSNPaie dsnPaie,
                UbiDate dateDebutFiltre,
                UbiDate dateFinFiltre,
                bool sansDateDeclaration,
                IPaieMainManager mainManager)
            {
                // The id may be null; it is passed to the query as is, so the query alone decides
                // what a missing id selects.
                Guid? idSalariePoste = _findIdSalariePostePourSignalement(dsnPaie, mainManager);

                // The period start is converted from a nullable DateTime to UbiDate and serves as
                // the reference date; the two filter dates and sansDateDeclaration narrow the
                // result further.
                UbiList<IBulletin> bulletins = PaieQueriesHelper.GetSalariesBulletinsAnterieurPeriode(idSalariePoste,
                    UbiDate.FromNullableDateTime(dsnPaie.DebutPeriode),
                    dateDebutFiltre,
                    dateFinFiltre,
                    sansDateDeclaration,
                    mainManager);
                return _remplitListeBulletins(dsnPaie, bulletins, mainManager);
            }
        }

        public class ListeColonnesSelectionBulletins
        {
            /// <summary>
            /// A public GetEnumerator lets foreach walk this class without implementing
            /// IEnumerable; every pass yields eight freshly created column descriptors, in display
            /// order.
            /// </summary>
            public IEnumerator<InfoColonne> GetEnumerator()
            {
                yield return new InfoColonne("CodeSalarie", "Matricule", null, 80, true);
                yield return new InfoColonne("NomSalarie", "Nom", null, 150, true);
                yield return new InfoColonne("PrenomSalarie", "Prénom", null, 150, true);
                yield return new InfoColonne("DateDebut", "Date début", null, 82, true);
                yield return new InfoColonne("DateFin", "Date fin", null, 82, true);
                yield return new InfoColonne("DatePaiement", "Date paiement", null, 82, true);
                yield return new InfoColonne("DateValidite", "Date Clôture", null, 82, true);
                // Only this column passes an explicit type, int; all the others pass null.
                yield return new InfoColonne("NoOrdre", "Numéro ordre", typeof(int), 50, true);
            }
        }
        public enum TypeFinContratAffichage
        {
            /// <summary>
            /// Affiche tous les fins de contrats possibles
            /// </summary>
            Tous,

            /// <summary>
            /// Affiche uniquement les fins de contrats multiples
            /// </summary>
            FinContrat,

            /// <summary>
            /// Affiche uniquement les fin des contrats unique
            /// </summary>
            FinContratUnique
        }
    }
}
