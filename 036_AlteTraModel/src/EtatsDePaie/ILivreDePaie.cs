using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// Le livre de paie doit être généré avant une clôture de période.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_livre_de_paie, CONST, instanceId }
    /// @key { SK_livre_de_paie, CONST, FinPeriode, DebutPeriode }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { PropertyDescription.fr-FR.DebutPeriode, debut_periode }
    /// @property { PropertyDescription.fr-FR.FinPeriode, fin_periode }
    /// @property { FichierPDF, File, fichier_pdf }
    /// </summary>
    public interface ILivreDePaie : IPaieTransactable
    {
        #region Properties
        /// @interface { Date, String, DateTime }
        /// @backport { Date=UbiDate, String=string, DateTime=FlexDateTime }
        /// @hook-import { backport(DateTime.UbiDate): using Ubiquis.Kernel.DateTime; }
        UbiDate DebutPeriode { get; set; }
        /// @interface { Date, String, DateTime }
        /// @backport { Date=UbiDate, String=string, DateTime=FlexDateTime }
        /// @hook-import { backport(DateTime.UbiDate): using Ubiquis.Kernel.DateTime; }
        UbiDate FinPeriode { get; set; }
        /// @interface { File }
        byte[] FichierPdf { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Initialise les structures internes de l'édition du livre de paie.
        /// </summary>
        /// <param name="listEtatLivreDePaieEntete"></param>

        void InitialiseEdition(List<IEtatLivreDePaieEntete> listEtatLivreDePaieEntete);
        #endregion Methods
    }
}
