using AlteTra.Model.Bulletins;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;
using System;

namespace AlteTra.Model.Main
{   
	/// <summary>
	/// Constante de la classe Bulletins.
	/// </summary>
	public class CstBulletins : CstClasse
	{
#region Accès aux éléments du paquet associé

    /// <summary>
    /// Paquet d'entités de type [Bulletins] associé à la classe [Bulletins].
    /// </summary>
    protected static BulletinsManagerModel PaquetModel
    {
      get
      {
        try
        {
          // Any failure while reaching the model gives null. Every name getter below then returns
          // null instead of throwing.
          return PaieModel.Instance.BulletinsModel;
        }
        catch
        {
          return null;
        }
      }
    }
#endregion
		#region Données Membre

		#endregion

		#region Constructeur

		// <summary>
		// Constructeur de la classe CstBulletins.
		// <summary>
		public CstBulletins()
		{
		}

		#endregion

		#region Méthodes

		#endregion
	}

	public sealed class CstBulletin : CstBulletins
	{
#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [Bulletins] associée à la classe [Bulletins].
    /// </summary>
    public static BulletinModel EntiteModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.BulletinModel;
      }
    }
    
    /// <summary>
    /// Nom de l'instance associée.
    /// </summary>
    public static string InstanceName
    {
      get
      {
        if ((object)EntiteModel == null)
          return null;
        return EntiteModel.Name;
      }
    }

  #region Propriétés

    #region Non liées

    #endregion
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        public static string IdSalariePoste
        {
            get
            {
                if ((object)EntiteModel == null)
                    return null;
                return EntiteModel.IdSalariePosteProperty.Name;
            }
        }
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        public static string DateFin
        {
            get
            {
                if ((object)EntiteModel == null)
                    return null;
                return EntiteModel.DateFinProperty.Name;
            }
        }
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        public static string DateDebut
        {
            get
            {
                if ((object)EntiteModel == null)
                    return null;
                return EntiteModel.DateDebutProperty.Name;
            }
        }
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        public static string Numero
        {
            get
            {
                if ((object)EntiteModel == null)
                    return null;
                return EntiteModel.NumeroProperty.Name;
            }
        }
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        public static string DatePaiement
        {
            get
            {
                if ((object)EntiteModel == null)
                    return null;
                return EntiteModel.DatePaiementProperty.Name;
            }
        }
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        internal static string CalculDecalageDesactivePourFiltre
        {
            get
            {
                if ((object)EntiteModel == null)
                    return null;
                return EntiteModel.CalculDecalageDesactivePourFiltreProperty.Name;
            }
        }
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        internal static string TypeBulletin
        {
            get
            {
                if ((object)EntiteModel == null)
                    return null;
                return EntiteModel.TypeProperty.Name;
            }
        }
        
	#endregion

  #region ScriptDeRequêtage

    /// <summary>     
    /// Génère le script "Where" donnant les bulletins couvrant la date passée en paramètre.     
    /// </summary>
		/// <param name="date">Date à couvrir.</param>
    public static string ScriptCouvreDate(UbiDate date)
    {
			// Covers the date when the start is on or before it and the end is on or after it,
			// with both bounds inclusive.
			return ScriptConcatene(
          ScriptInferieurEgalDate(DateDebut, date)
          , Et
          , ScriptSuperieurEgalDate(DateFin, date)
          );
    }
    
    /// <summary>     
    /// Génère le script "Where" donnant les bulletins couvrant au moins un jour de la période passée en paramètre.     
    /// </summary>
		/// <param name="dateDebut">Date de début de la période.</param>
		/// <param name="dateFin">Date de fin de la période.</param>
    public static string ScriptCouvrePeriode(UbiDate dateDebut, UbiDate dateFin)
    {
			// Overlap test: the payslip starts on or before the end of the period and ends on or
			// after its start. A payslip that only touches one boundary day is included.
			return ScriptConcatene(
          ScriptInferieurEgalDate(DateDebut, dateFin)
          , Et
          , ScriptSuperieurEgalDate(DateFin, dateDebut)
          );
    }

    /// <summary>     
    /// Génère le script "Where" donnant les bulletins dont la date de fin est dans la période passée en paramètre.     
    /// </summary>
		/// <param name="dateDebut">Date de début de la période.</param>
		/// <param name="dateFin">Date de fin de la période.</param>
    public static string ScriptDansPeriodeTravail(UbiDate dateDebut, UbiDate dateFin)
    {
			// Only the end date of the payslip is tested, so a payslip that starts before the
			// period but ends inside it is included.
			return ScriptBetweenDates(DateFin, dateDebut, dateFin);
    }

    /// <summary>     
    /// Génère le script "Where" donnant les bulletins dont la date de paiement est dans la période passée en paramètre dans le cas d'un décalage, 
    /// ou dont la date de fin est dans la période passée en paramètre dans le cas d'aucun décalage.     
    /// </summary>
		/// <param name="dateDebut">Date de début de la période.</param>
		/// <param name="dateFin">Date de fin de la période.</param>
    public static string ScriptDansPeriodeCumul(UbiDate dateDebut, UbiDate dateFin)
    {
			// When shifted calculation is active (the flag is false), the payment date is
			// filtered. Otherwise the end date is filtered. The brackets keep each AND with its
			// own OR branch.
			return ScriptConcatene(
          "("
          , ScriptEgalBool(CalculDecalageDesactivePourFiltre, false)
          , Et
          , ScriptBetweenDates(DatePaiement, dateDebut, dateFin)
          , ")"
          , Ou
          , "("
          , ScriptEgalBool(CalculDecalageDesactivePourFiltre, true)
          , Et
          , ScriptBetweenDates(DateFin, dateDebut, dateFin)
          , ")"
          );
    }

    /// <summary>     
    /// Génère le script "Where" donnant les bulletins dont la date de fin est supérieure ou égale à une date.     
    /// </summary>
		/// <param name="debut">Borne inférieure de la date de fin.</param>
    public static string ScriptBulletinPosterieur(UbiDate debut)
    {
      return ScriptSuperieurEgalDate(DateFin, debut);
    }

    /// <summary>     
    /// Génère le script "Where" donnant les bulletins dont la date de fin inférieure ou égale à une date.     
    /// </summary>
		/// <param name="fin">Borne supérieure de la date de fin.</param>
    public static string ScriptBulletinInferieur(UbiDate fin)
    {
      return ScriptInferieurEgalDate(DateFin, fin);
    }

		/// <summary>     
		/// Génère le script "Where" donnant les bulletins dont le type est le même que celui donné en paramètre.
		/// </summary>
		/// <param name="typeBulletin">Type de bulletin</param>
		public static string ScriptEgalTypeBulletin(TypeBulletinEnum typeBulletin)
		{
			// The enum is passed as its short value, so the stored values depend on the numbers of
			// TypeBulletinEnum.
			return ScriptEgalEnum(TypeBulletin, (short)typeBulletin);
		}

    /// <summary>     
    /// Génère le script "Where" donnant les bulletins dont la date de paie est dans la période passée en paramètre.     
    /// </summary>
		/// <param name="typeDate">Type d'entité de date recherchée (si on recherche les compteurs travail ou cumul).</param>
		/// <param name="dateDebut">Date de début de la période.</param>
		/// <param name="dateFin">Date de fin de la période.</param>
    public static string ScriptDansPeriode(RechercheDate typeDate, UbiDate dateDebut, UbiDate dateFin)
    {
      // Every value other than Cumul falls back to the work-period filter.
      if (typeDate == RechercheDate.Cumul)
    	  return ScriptDansPeriodeCumul(dateDebut, dateFin);
      else
    	  return ScriptDansPeriodeTravail(dateDebut, dateFin);
    }

#endregion
#region Données Membre

#endregion
#endregion
	}

	public sealed class CstBulletinRubrique : CstBulletins
	{
#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [BulletinRubrique] associée à la classe [Bulletins].
    /// </summary>
    private static BulletinRubriqueModel _entiteModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.BulletinRubriqueModel;
      }
    }
    
    /// <summary>
    /// Nom de l'instance associée.
    /// </summary>
    public static string InstanceName
    {
      get
      {
        if ((object)_entiteModel == null)
          return null;
        return _entiteModel.Name;
      }
    }

  #region Propriétés

    #region Non liées

    #endregion
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        public static string Ordre
        {
            get
            {
                if ((object)_entiteModel == null)
                    return null;
                return _entiteModel.OrdreProperty.Name;
            }
        }
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        internal static string IdRubrique
        {
            get
            {
                if ((object)_entiteModel == null)
                    return null;
                return _entiteModel.IdRubriqueProperty.Name;
            }
        }
	#endregion

  #region ScriptDeRequêtage

		public static string ScriptEgalIdRubrique(Guid id)
		{
			return ScriptEgalGuid(IdRubrique, id);
		}
  #endregion  
#region Données Membre

#endregion
#endregion
  }

	public sealed class CstBulletinCumul : CstBulletins
	{
#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [BulletinCumul] associée à la classe [Bulletins].
    /// </summary>
    private static BulletinCumulModel _entiteModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.BulletinCumulModel;
      }
    }
    
  #region Propriétés

    #region Non liées

    #endregion
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        public static string IdCumul
        {
            get
            {
                if ((object)_entiteModel == null)
                    return null;
                return _entiteModel.IdCumulProperty.Name;
            }
        }
	#endregion

  #region ScriptDeRequêtage

		public static string ScriptEgalIdCumul(Guid id)
		{
			return ScriptEgalGuid(IdCumul, id);
		}
  #endregion  
#region Données Membre

#endregion
#endregion
  }

	public sealed class CstBulletinCumulVariable : CstBulletins
	{
#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [BulletinCumulVariable] associée à la classe [Bulletins].
    /// </summary>
    private static BulletinCumulVariableModel _entiteModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.BulletinCumulVariableModel;
      }
    }
    
  #region Propriétés

    #region Non liées

    #endregion
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        internal static string IdCumulVariable
        {
            get
            {
                if ((object)_entiteModel == null)
                    return null;
                return _entiteModel.IdCumulVariableProperty.Name;
            }
        }
	#endregion

  #region ScriptDeRequêtage

		public static string ScriptEgalIdCumulVariable(Guid id)
		{
			return ScriptEgalGuid(IdCumulVariable, id);
		}
  #endregion  
#region Données Membre

#endregion
#endregion
  }

	public sealed class CstBulletinVariable : CstBulletins
	{
#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [BulletinVariable] associée à la classe [Bulletins].
    /// </summary>
    private static BulletinVariableModel _entiteModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.BulletinVariableModel;
      }
    }
    
    /// <summary>
    /// Nom de l'instance associée.
    /// </summary>
    public static string InstanceName
    {
      get
      {
        if ((object)_entiteModel == null)
          return null;
        return _entiteModel.Name;
      }
    }

  #region Propriétés

    #region Non liées

    #endregion
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        internal static string IdVariable
        {
            get
            {
                if ((object)_entiteModel == null)
                    return null;
                return _entiteModel.IdVariableProperty.Name;
            }
        }
	#endregion

  #region ScriptDeRequêtage

		public static string ScriptEgalIdVariable(Guid id)
		{
			return ScriptEgalGuid(IdVariable, id);
		}
  #endregion  
#region Données Membre

#endregion
#endregion
  }

	public sealed class CstBulletinCompteur : CstBulletins
	{
#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [BulletinCompteur] associée à la classe [Bulletins].
    /// </summary>
    private static BulletinCompteurModel _entiteModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.BulletinCompteurModel;
      }
    }
    
  #region Propriétés

    #region Non liées

    #endregion
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        internal static string IdCompteur
        {
            get
            {
                if ((object)_entiteModel == null)
                    return null;
                return _entiteModel.IdCompteurProperty.Name;
            }
        }
	#endregion

  #region ScriptDeRequêtage

		public static string ScriptEgalIdCompteur(Guid id)
		{
			return ScriptEgalGuid(IdCompteur, id);
		}
  #endregion  
#region Données Membre

#endregion
#endregion
  }

	public sealed class CstBulletinTranche : CstBulletins
	{
#region Accès aux éléments du modèle de l'entité associée

    /// <summary>
    /// Modèle de l'entité [BulletinTranche] associée à la classe [Bulletins].
    /// </summary>
    private static BulletinTrancheModel _entiteModel
    {
      get
      {
        if ((object)PaquetModel == null)
          return null;
        return PaquetModel.BulletinTrancheModel;
      }
    }
    
  #region Propriétés

    #region Non liées

    #endregion
        /// <summary>
        /// Nom de la propriété associée.
        /// </summary>
        internal static string IdTranche
        {
            get
            {
                if ((object)_entiteModel == null)
                    return null;
                return _entiteModel.IdTrancheProperty.Name;
            }
        }
	#endregion

  #region ScriptDeRequêtage

		public static string ScriptEgalIdTranche(Guid id)
		{
			return ScriptEgalGuid(IdTranche, id);
		}
  #endregion  
#region Données Membre

#endregion
#endregion
  }
}
