using System.Collections.Generic;
using AlteTra.Model.Salaries;

/// <summary>
/// Classe de retour de la requête qui permet de vérifier si tous les salariés ont un bulletin de paie 
/// sur le dernier mois de la DSN 
/// </summary>
public sealed class SalarieBulletinDernierMois
{
    #region Public Propreties

    /// <summary>
    /// Liste de salariés qui n'ont pas un bulletin de paie sur le dernier mois
    /// </summary>
    public List<ISalarie> NonDeclarer { get; } = new List<ISalarie>();

    /// <summary>
    /// Liste de salariés qui sont sortis mais sans bulletin de paie
    /// </summary>
    public List<ISalarie> NonDeclarerSansBulletin { get; } = new List<ISalarie>();

    #endregion

}
