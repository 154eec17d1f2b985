using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSN.Edition
{
  /// <summary>
  /// Classe contenant les paramètres saisis pour l'état annuel à conserver PAS
  /// </summary>
  public class ParametresEtatAnnuelPAS
  {
    /// <summary>
    /// Année de traitement
    /// </summary>
    public int AnneeEtatPAS { get; set; }
    /// <summary>
    /// Code inférieur de la tranche de salariés
    /// </summary>
    public string CodeSalarieInf { get; set; }
    /// <summary>
    /// Code supérieur de la tranche de salariés
    /// </summary>
    public string CodeSalarieSup { get; set; }
    /// <summary>
    /// Identifiants des établissements
    /// </summary>
    public List<Guid> IdEtablissements { get; set; }
    /// <summary>
    /// Détail mensuel cochée
    /// </summary>
    public bool DetailMensuel { get; set; }
    /// <summary>
    /// DSN PASRAU
    /// </summary>
    public bool DsnPASRAU { get; set; }
  }
}
