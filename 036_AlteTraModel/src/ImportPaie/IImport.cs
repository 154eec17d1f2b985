using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier Import
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IImport : IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété FichierXML de l'interface du composant logique des instances de la classe métier Import
        /// </summary>
        byte[] FichierXML { get; set; }
		
        /// <summary>
        /// Propriété Importe de l'interface du composant logique des instances de la classe métier Import
        /// </summary>
        bool Importe { get; set; }
		
        /// <summary>
        /// Propriété NbLignes de l'interface du composant logique des instances de la classe métier Import
        /// </summary>
        int NbLignes { get; }
		
        /// <summary>
        /// Propriété Etablissements de l'interface du composant logique des instances de la classe métier Import
        /// </summary>
        UbiList<IEtablissementImport> Etablissements { get; }
		
        /// <summary>
        /// Propriété Salaries de l'interface du composant logique des instances de la classe métier Import
        /// </summary>
        UbiList<ISalarieImport> Salaries { get; }
		
        /// <summary>
        /// Propriété Bulletins de l'interface du composant logique des instances de la classe métier Import
        /// </summary>
        UbiList<IBulletinImport> Bulletins { get; }
		
        /// <summary>
        /// Propriété DSIJs de l'interface du composant logique des instances de la classe métier Import
        /// </summary>
        UbiList<IDSIJImport> DSIJs { get; }

        /// <summary>
        /// Staged calculation settings, exposed read-only like the other lists. Callers add to or
        /// read the list itself, and the property is never reassigned.
        /// </summary>
        UbiList<IParametrageCalculImport> ParametragesCalcul { get; }

        /// <summary>
        /// Every staged record of the batch, typed as the base IDonneeImport, so it can hold
        /// establishments, payslips, lines and the rest together. It is hidden from property grids
        /// because it repeats the typed lists above.
        /// </summary>
        [Browsable(false)]
        UbiList<IDonneeImport> DonneesImportees { get; }

        /// <summary>
        /// Looks up a record in DonneesImportees by its instance Guid. The caller gets back the
        /// base interface and must cast it to the concrete import type it expects.
        /// </summary>
        IDonneeImport GetFromDonneesImportees(Guid instanceId);

        #endregion
    }
}
