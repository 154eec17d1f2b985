/*
 * Carries the data for one tracked change, with the old and new values held as strings.
 */
using System;

namespace AlteTra.Model.Tracking
{
  public class ChangeTrackingCreateParameter
  {
    public string NomEcran { get; set; }
    public string LibellePropriete { get; set; }
    public string NomPropriete { get; set; }
    public string AncienneValeur { get; set; }
    public string NouvelleValeur { get; set; }
    public Guid IdUtilisateur { get; set; }
    public Guid IdRootObjet { get; set; }
    public string RootObjet { get; set; }
    public string SousObjet { get; set; }
    /// <summary>
    /// Only the sub-object id is nullable; an unset user or root id reads as Guid.Empty.
    /// </summary>
    public Guid? IdSousObjet { get; set; }
  }
}
