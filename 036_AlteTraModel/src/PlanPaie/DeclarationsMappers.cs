/*
 * Declares thirteen empty sealed mapper classes, one for each cumul, element-profile and grille
 * entity and for their versions; none of them has members.
 */
namespace AlteTra.Model.PlanPaie
{
  /// <summary>
  /// Mappeurs nommés par l'attribut Entites des interfaces du plan de paie (IDeclarations.cs).
  /// </summary>
  public sealed class CumulMapper
  {
  }

  public sealed class CumulVariableMapper
  {
  }

  public sealed class ElementProfilCompteurMapper
  {
  }

  public sealed class ElementProfilCompteurVersionMapper
  {
  }

  public sealed class ElementProfilRubMapper
  {
  }

  public sealed class ElementProfilRubVersionMapper
  {
  }

  public sealed class ElementProfilVariableMapper
  {
  }

  public sealed class ElementProfilVariableVersionMapper
  {
  }

  /// <summary>
  /// The five grille classes follow the same empty pattern: Grille, GrilleResultat, GrilleTranche,
  /// GrilleTrancheLigne and GrilleVersion.
  /// </summary>
  public sealed class GrilleMapper
  {
  }

  public sealed class GrilleResultatMapper
  {
  }

  public sealed class GrilleTrancheMapper
  {
  }

  public sealed class GrilleTrancheLigneMapper
  {
  }

  public sealed class GrilleVersionMapper
  {
  }
}
