using Valdera.Kernel.Core.Tag;
using System;

namespace AlteTra.Model.Comptabilite
{
  #region class AssociationEcritureRubHelperObject
  [UbiClassDefinition()]
  public sealed class AssociationEcritureRubHelperObject : Main.PaieHelperObject
  {
    #region constructeur

    /// <summary>
    /// Fonction de construction d'un objet métier.
    /// </summary>
    /// <param name="associationEcritureRub"></param>
    public AssociationEcritureRubHelperObject(IAssociationEcritureRub associationEcritureRub)
      : base(associationEcritureRub)
      {}

    #endregion
    
    /// <summary>
    /// Numéro d'écriture.
    /// </summary>
    public long NumeroEcriture
    {
      get
      {
        // -1 marks the absence of a linked entry, since a missing number cannot be null for a
        // long.
        return AssociationEcritureRub.IdEcriture != Guid.Empty ? AssociationEcritureRub.Ecriture.Numero : -1;
      }
    }
    /// <summary>
    /// Code de la rubrique.
    /// </summary>
    public string CodeRubrique
    {
      get
      {
        // Empty item identifier gives null rather than loading Rubrique.
        return (AssociationEcritureRub.IdRubrique != Guid.Empty) ? AssociationEcritureRub.Rubrique.Code : null;
      }
    }

    #region Propriétés

    /// <summary>
    /// Objet métier de base.
    /// </summary>
    public IAssociationEcritureRub AssociationEcritureRub
    {
      get { return (IAssociationEcritureRub)this.Transactable; }
    }
    #endregion
  }
  #endregion
}
