using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataAccess;
using Valdera.Kernel.DataAccess.Rule;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletin;

namespace AlteTra.Report.Data
{
	/// <summary>
	/// Définit une source de données adapté pour les controles de classe <see cref="PayslipModelBindingObject"/>
	/// </summary>
	public class PayslipModelBindingDatasource
	{
	    /// <summary>
	    /// Nombre de lignes totales sur l'ensemble des pages si un filtre de pagination a été envoyé
	    /// </summary>
		public int TotalCount { get; internal set; }

	    /// <summary>
	    /// Liste des objets métiers retournés.
	    /// </summary>
	    /// <remarks>
	    /// Cette liste est ou n'est pas paginée en fonction du filtre envoyé
	    /// </remarks>
        public UbiCollection Items { get; internal set; }
	}

    /// <summary>
    /// Classe utilitaire permettant d'instancier des objets <see cref="PayslipModelBindingObject"/>
    /// </summary>
    public class PayslipModelBindingHelper
    {
        /// <summary>
        /// Moteur de données passé par le builder.
        /// </summary>
        private IPaieMainManager PaieMainManager { get; }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PayslipModelBindingHelper"/>
        /// </summary>
        /// <param name="paieMainManager">Moteur de données métier</param>
        public PayslipModelBindingHelper(IPaieMainManager paieMainManager) 
        {
            // Stored but never read by Select, which ignores the manager entirely.
            PaieMainManager = paieMainManager;
        }

        /// <summary>
        /// Renvoie une source de données vide, sans tenir compte du filtre ni de la pagination.
        /// </summary>
        /// <param name="suchThat">Caractéristique de filtre passé par la DB</param>
        /// <param name="sortExpression">Caractéristique de ltri de la liste passé par la DB</param>
        /// <param name="maximumRows">Caractéristique de pagination passé par la DB permettant de définir le nombre d'excéllence à prendre en compte</param>
        /// <param name="startRowIndex">Caractéristique de pagination passé par la DB permettant de définir l'excéllence de départ où seront pris en compte les valeurs</param>
        /// <param name="distinctOn">Caractéristique permettant de préciser si la requête doit être filtré sur certaine colonnes</param>
        /// <returns>Source de données vide</returns>
        public PayslipModelBindingDatasource Select<T>(string suchThat, string sortExpression, string distinctOn, int maximumRows, int startRowIndex)
        {
            // No query is run, so maximumRows and startRowIndex are never checked, even when they
            // are negative.
            return new PayslipModelBindingDatasource();
        }
    }
}
