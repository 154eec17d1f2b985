using AlteTra.Model.Comptabilite;
using System;

namespace AlteTra.Model.Main
{   
	/// <summary>
	/// Constante de la classe Comptabilite.
	/// </summary>
	public class CstComptabilite : CstClasse
	{
#region Accès aux éléments du paquet associé

    /// <summary>
    /// Paquet d'entités de type [Comptabilite] associé à la classe [Comptabilite].
    /// </summary>
    protected static ComptabiliteManagerModel PaquetModel
    {
      get
      {
        try
        {
          return PaieModel.Instance.ComptabiliteModel;
        }
        catch
        {
          return null;
        }
      }
    }

		#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [Ecriture] associée à la classe [Comptabilite].
    /// </summary>
    private static EcritureModel EcritureModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.EcritureModel;
      }
    }
    
  #region Propriétés

    #region Non liées

    #endregion
    /// <summary>
    /// Nom de la propriété associée.
    /// </summary>
    public static string NumeroEcriture
    {
        get
        {
            if ((object)EcritureModel == null)
                return null;
            return EcritureModel.NumeroProperty.Name;
        }
    }
    
	#endregion

  #region ScriptDeRequêtage

    public static string ScriptEgalNumeroEcriture(long numero)
    {
      // Convert.ToInt32 throws OverflowException for entry numbers outside the Int32 range.
      return ScriptEgalInt32(NumeroEcriture, Convert.ToInt32(numero));
    }
  #endregion  
#region Données Membre

#endregion
		#endregion
#endregion
		#region Données Membre

		#endregion

		#region Constructeur

		// <summary>
		// Constructeur de la classe CstComptabilite.
		// <summary>
		public CstComptabilite()
		{
		}

		#endregion

		#region Méthodes

		#endregion
	}
}
