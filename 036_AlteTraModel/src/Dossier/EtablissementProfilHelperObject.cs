using Valdera.Kernel.Core.Tag;

namespace AlteTra.Model.Dossier
{
  /// <summary>
  /// Helper object qui enrichit la métaclasse <see cref="EtablissementProfil"/>.
  /// </summary>
  [UbiClassDefinition()]
  public sealed class EtablissementProfilHelperObject : PlanPaie.ProfilHelperObject
  {
    /// <summary>
    /// Construit un helper object <see cref="IEtablissementProfil"/>.
    /// </summary>
    /// <param name="etablissementProfil">Objet métier de base.</param>
    public EtablissementProfilHelperObject( IEtablissementProfil etablissementProfil )
      : base( etablissementProfil )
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
        // Example: a branch with code "E01" gives the branch message followed by " : E01 - " and
        // its company name.
        return Main.MsgDonnees.Etablissement + " : " + this.GetCode() + " - " + this.GetLibelle();
      }
    }

    /// <summary>
    /// Obtient le code de ce profil.
    /// </summary>
    /// <returns>Le code de ce profil.</returns>
    public override string GetCode()
    {
      // The code is read from the linked branch, which must be loaded.
      return this.EtablissementProfil.Etablissement.Code ;
    }

    /// <summary>
    /// Obtient le libellé de ce profil
    /// </summary>
    /// <returns>Le libellé de ce profil.</returns>
    public override string GetLibelle()
    {
      return this.EtablissementProfil.Etablissement.RaisonSociale ;
    }

    /// <summary>
    /// Objet métier de base.
    /// </summary>
    /// <value>Instance de <see cref="EtablissementProfil"/>.</value>
    public IEtablissementProfil EtablissementProfil
    {
      get
      {
        return ( IEtablissementProfil )this.Transactable ;
      }
    }
  }
}
