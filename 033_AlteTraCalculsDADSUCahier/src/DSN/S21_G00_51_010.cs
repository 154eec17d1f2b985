/*
 * Declares the contract-number field of a remuneration block (S21.G00.51.010). It records each
 * value change on the enclosing block and defines a check against the number held by the contract
 * group.
 */
#region namespace
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Xml;
#endregion
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
  [System.Serializable()]
  public class S21_G00_51_010 : SxxDonnee
  {
    #region constructeur
    
    public S21_G00_51_010(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
            }
    #endregion
    #region méthodes redéfinies

    /// <summary>
    /// On each value change, hands the changed field to the enclosing S21.G00.51 group through
    /// MemoriseValeur. Outside such a group nothing happens, and the old and new values are not
    /// used.
    /// </summary>
    public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
    {
      RubriqueGroupe r = rubrique.FindAncetre("S21.G00.51");
      if (r != null)
        r.MemoriseValeur(rubrique);
    }

    #region Contrôle: CCH11
    /// <summary>
    /// Coherence check (severity 1, index 1): the number must equal S21.G00.40.009 in the enclosing
    /// S21.G00.40 group. Without that group, the check passes.
    /// </summary>
    [System.Serializable()]
    private class CCH11 : SxxControleDonnee
    {
      internal CCH11(SxxDonnee rubrique):
        base(rubrique)
      {
      }
      
      internal override ControleGenerique TypeControle
      {
        get { return ControleGenerique.CCH; }
      }
      
      internal override int Gravite
      {
        get { return 1; }
      }
      
      protected override int Indice
      {
        get{ return 1; }
      }
      
      protected override bool Validation
      (
      string valeur,
      
      ref RubriqueErreur rubriqueErreur,
      
      RubriqueBase rubrique,
      
      MessageDADSU_Cahier message,
      
      SxxBase.Action action,
      
      bool pourEclatement
      )
      {
        //S21.G00.51.010 Numero de contrat associé
        RubriqueGroupe rbGroupeS21G0040 = rubrique.FindAncetre("S21.G00.40");
        if (rbGroupeS21G0040 != null)
        {
          string nbContratAssocie = rbGroupeS21G0040.FindValeurDonneeDescendant_AsString("S21.G00.40.009", message, InitRubriquesFiltrees(rubrique), action);
          // Empty values are not skipped. A null value matches only a null contract number, so an
          // empty field fails when the group holds a number.
          if (string.Compare(valeur, nbContratAssocie) != 0)
          {
            rubriqueErreur = CreateRubriqueErreur(rubrique);
            return false;
          }
        }
        return true;
      }
    }
    #endregion
    #endregion
  }
}
