using Valdera.Kernel.Core.Tag;

namespace AlteTra.Model.PlanPaie
{
  #region Classe ThemeVariableHelperObject

  [UbiClassDefinition()]
  public sealed class ThemeVariableHelperObject : Main.PaieHelperObject
  {
    #region Constructeur(s)

    /// <summary>
    /// Initialisation d'un nouvel objet métier 'ThemeVariable'.
    /// </summary>
    /// <param name="themeVariable">Instance de <see cref="IThemeVariable"/></param>
    public ThemeVariableHelperObject(IThemeVariable themeVariable)
      : base(themeVariable)
    {
    }
    #endregion

    /// <summary>
    /// Retourne l'association thèmeGroupe à partir de sa priorité
    /// </summary>
    /// <param name="priorite">priorité</param>
    /// <returns>Instance de <see cref="IAssociationThemeGroupe"/></returns>
    public IAssociationThemeGroupe GetAssociationThemeGroupeByPriorite(int priorite)
    {
      // Returns the first association whose priority matches the predicate; if several share the
      // same priority, only the first found is returned, and none matching yields whatever
      // FirstElementSuchThat gives for an empty search.
      return ThemeVariable.AssociationsThemeGroupe.FirstElementSuchThat(CstAssociationThemeGroupe.ScriptEgalPriorite(priorite));
    }

    /// <summary>
    /// Retourne l'association thèmeGroupe à partir du groupe
    /// </summary>
    /// <param name="idGroupe">idGroupe</param>
    /// <returns>Instance de <see cref="IAssociationThemeGroupe"/></returns>
    public IAssociationThemeGroupe GetAssociationThemeGroupeByGroupe(System.Guid idGroupe)
    {
      // Lookup is by group identifier, independent of priority, so the two getters can return
      // different associations for the same theme.
      return ThemeVariable.GetFromAssociationsThemeGroupe(idGroupe);
    }

    #region Proprietes

    /// <summary>
    /// Objet métier de base.
    /// </summary>
    public IThemeVariable ThemeVariable
    {
      // The helper wraps exactly one business object; the cast assumes the constructor received an
      // IThemeVariable.
      get { return (IThemeVariable)this.Transactable; }
    }
    #endregion
  }
  #endregion
}
