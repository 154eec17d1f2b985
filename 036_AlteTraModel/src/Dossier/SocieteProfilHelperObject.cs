using Valdera.Kernel.Core.Tag;

namespace AlteTra.Model.Dossier
{
  /// <summary>
  /// Helper object qui enrichit la métaclasse <see cref="ISocieteProfil"/>.
  /// </summary>
  [UbiClassDefinition()]
  public sealed class SocieteProfilHelperObject : PlanPaie.ProfilHelperObject
  {
    /// <summary>
    /// Construit un helper object <see cref="ISocieteProfil"/>.
    /// </summary>
    /// <param name="societeProfil">Objet métier de base.</param>
    public SocieteProfilHelperObject( ISocieteProfil societeProfil )
      : base( societeProfil )
    {
    }

    /// <summary>
    /// Obtient le libellé de l'élément.
    /// </summary>
    /// <value>Inutilisé.</value>
    public override string Label
    {
      get
      {
        // The label is the same for every company profile, with no code or name appended.
        return Main.MsgDonnees.Societe ;
      }
    }

    /// <summary>
    /// Obtient le code de ce profil.
    /// </summary>
    /// <returns>Le code de ce profil.</returns>
    public override string GetCode()
    {
      // The code comes from the linked company, so the profile must have one.
      return this.SocieteProfil.Societe.Code ;
    }

    /// <summary>
    /// Obtient le libellé de ce profil
    /// </summary>
    /// <returns>Le libellé de ce profil.</returns>
    public override string GetLibelle()
    {
      // Fixed text, unlike the branch profile which returns the branch's company name.
      return "Société" ;
    }

    /// <summary>
    /// Objet métier de base.
    /// </summary>
    /// <value>Instance de <see cref="SocieteProfil"/>.</value>
    public ISocieteProfil SocieteProfil
    {
      get
      {
        return ( ISocieteProfil )this.Transactable ;
      }
    }
  }
}
