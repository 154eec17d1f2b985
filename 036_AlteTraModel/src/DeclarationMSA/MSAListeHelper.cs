/*
 * Builds the rows and column layout for a list of MSA declarations. ListeVuesMSA.RemplitListe
 * queries the MSA records through PaieQueriesHelper.GetMSA, using a filter and a date range, and
 * wraps each record in a VueMSA. A VueMSA copies the record's fields once, in its constructor. The
 * status is its only field that changes afterwards, through SetEnvoyee, which also writes the new
 * status to the stored MSA. ListeColonnesMSA yields one InfoColonne per column that a grid shows
 * for these rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
  public static class MSAListeHelper
  {
    #region InfoColonne

    /// <summary>
    /// Immutable description of one column; a null Width means the caller gets no width for that
    /// column.
    /// </summary>
    public class InfoColonne
    {
      #region Constructor

      /// <summary>
      /// Affichable takes the value of visible, so a column made hidden through this overload is
      /// also marked not affichable.
      /// </summary>
      public InfoColonne(string nom, string libelle, Type type, int? width, bool visible)
        : this(nom, libelle, type, width, visible, visible)
      {
      }

      public InfoColonne(string nom, string libelle, Type type, int? width, bool visible, bool affichable)
      {
        Nom = nom;
        Libelle = libelle;
        Type = type;
        Width = width;
        Visible = visible;
        Affichable = affichable;
      }

      #endregion

      #region Properties

      public string Nom { get; }

      public string Libelle { get; }

      public Type Type { get; }

      public int? Width { get; }

      public bool Visible { get; }

      public bool Affichable { get; }

      #endregion
    }

    #endregion

    #region VueMSA

    /// <summary>
    /// Row for one MSA, filled from the record when it is built, so later changes to the stored MSA
    /// do not appear here except the status set through SetEnvoyee.
    /// </summary>
    public class VueMSA : IDeclarationSuivi
    {
      #region Members
      private readonly IPaieMainManager _mainManager;
      private StatutMSA _statut;
      private bool _autoriserArchivage;
      private readonly StringBuilder _resume;
      #endregion

      #region Constructor

      internal VueMSA(IMSA msa, bool autoriserArchivage, IPaieMainManager mainManager)
      {
        IdDeclarationSuivi = msa.InstanceId;
        _mainManager = mainManager;
        NumeroOrdre = msa.NumeroOrdre;
        TypeDeclaration = msa.TypeDeclaration;
        DateDebut = msa.DateDebut;
        DateFin = msa.DateFin;
        Initialisee = msa.Initialisee;
        NumeroOrdre = msa.NumeroOrdre;
        _statut = msa.Statut;
        Statut = PaieUbiquisHelper.GetLabelFromEnum(_statut);
        _autoriserArchivage = autoriserArchivage;
        LibelleEmetteur = msa.LibelleEmetteur;
        // When the LUCEA flag is false, Lucea stays null and the LUCEA column is empty.
        if (msa.LUCEA)
        {
          Lucea = "LUCEA";
        }

        DateEnvoi = msa.DateEnvoi;
        HeureEnvoi = msa.HeureEnvoi;
        DateCreation = msa.DateCreation;
        HeureCreation = msa.HeureCreation;
        DateModification = msa.DateModification;
        HeureModification = msa.HeureModification;

        // When no establishment matches msa.IdEtablissement, CodeEtablissement stays null.
        IEtablissement etablissement = PaieQueriesHelper.GetEtablissement(msa.IdEtablissement, mainManager);
        if (etablissement != null)
        {
          CodeEtablissement = etablissement.Code;
        }           
      }

      /// <summary>
      /// Reloads the MSA by its primary key on each call, and SetEnvoyee treats a null result as
      /// the record being gone.
      /// </summary>
      public IMSA GetMSA()
      {
        return _mainManager.DeclarationMSAManager.GetMSAByPK(IdDeclarationSuivi);
      }
      public static bool GetEnvoiAutorise(StatutMSA statut)
      {
        return statut == StatutMSA.EnCours;
      }
      /// <summary>
      /// Deletion is allowed when DeclarationsHelper says the declaration is to be archived, given
      /// whether it was sent, the archiving switch and its date; otherwise only while the status is
      /// EnCours. For example, a sent MSA that is not due for archiving gives false.
      /// </summary>
      public static bool GetSuppressionAutorisee(StatutMSA statut, bool autoriserArchivage, UbiDate dateDeclaration)
      {
        if (DeclarationsHelper.GetDeclarationAArchiver(statut == StatutMSA.Envoyee,
            autoriserArchivage, dateDeclaration))
        {
          return true;
        }

        return (statut == StatutMSA.EnCours);
      }
      public static bool GetModificationAutorisee(StatutMSA statut)
      {
        return (statut == StatutMSA.EnCours);
      }


      #endregion

      #region Properties

      public Guid IdDeclarationSuivi { get; }

      public int NumeroOrdre { get; }

      public TypeDeclarationMSA TypeDeclaration { get; }

      public string Libelle { get; }

      public UbiDate DateDebut { get; }

      public UbiDate DateFin { get; }

      /// <summary>
      /// The allowed actions are worked out from _statut on every read, so they follow any status
      /// change made by SetEnvoyee.
      /// </summary>
      public bool EnvoiAutorise
      {
        get
        {
          return GetEnvoiAutorise(_statut);
        }
      }
      public bool SuppressionAutorisee
      {
        get
        {
          // DateFin serves as the declaration date when deciding on archiving.
          return GetSuppressionAutorisee(_statut, _autoriserArchivage, DateFin);
        }
      }
      public bool ModificationAutorisee
      {
        get { return GetModificationAutorisee(_statut); }
      }



      public bool Initialisee { get; }
      /// <summary>
      /// Retourne le libellé du statut associé à la 
      /// MSA
      /// </summary>
      public string Statut { get; }

      /// <summary>
      /// Retourne l'identifiant du statut associé à la 
      /// MSA
      /// </summary>
      public StatutMSA StatutMsa { get { return _statut; } }

      public UbiDate DateEnvoi { get; }
      public UbiTime HeureEnvoi { get; }

      public UbiDate DateCreation { get; }

      public UbiTime HeureCreation { get; }

      public UbiDate DateModification { get; }
      public UbiTime HeureModification { get; }

      public Guid IdEtablissement { get; set; }

      public string CodeEtablissement { get; }

      public string RaisonSocialeEtablissement { get; }

      public string LibelleEmetteur { get; }

      public string Lucea { get; set; }

      /// <summary>
      /// Fixed answers: the row always counts as new and never as finished, and SetNouvelle and
      /// SetTerminee leave both unchanged.
      /// </summary>
      public bool EstNouvelle
      {
        get { return true; }
      }

      public bool EstEnvoyee
      {
        get { return _statut == StatutMSA.Envoyee; }
      }

      public bool EstTerminee
      {
        get { return false; }
      }

      public string Label
      {
        get { return Libelle; }
      }

      public string Resume
      {
        get
        {
          return _resume == null ? null : _resume.ToString();
        }
      }

      #endregion

      #region Méthodes

      public void SetNouvelle(bool nouvelle)
      {
      }

      /// <summary>
      /// The stored MSA is flagged first and the local status is copied only afterwards. If the MSA
      /// cannot be reloaded, neither status changes.
      /// </summary>
      public void SetEnvoyee(bool envoyee)
      {
        IMSA msa = GetMSA();
        if (msa != null)
        {
          // true maps to Envoyee and false back to EnCours, so unsetting a sent MSA makes it
          // editable and sendable again.
          msa.FlagueStatut(envoyee ? StatutMSA.Envoyee : StatutMSA.EnCours, false);
          _statut = envoyee ? StatutMSA.Envoyee : StatutMSA.EnCours;
        }

      }

      public void SetTerminee(bool terminee)
      {
      }
      #endregion
    }

    #endregion

    #region ListeVuesMSA

    public class ListeVuesMSA : List<VueMSA>
    {
      #region Méthodes

      public void AddMSA(IMSA msa, bool autoriserArchivage, IPaieMainManager mainManager)
      {
        Add(new VueMSA(msa, autoriserArchivage, mainManager));
      }


      #endregion

      #region Méthodes statiques

      /// <summary>
      /// Builds a new list on each call, in the order the query returns the records. When no MSA
      /// matches the filter and dates, the list is empty.
      /// </summary>
      public static ListeVuesMSA RemplitListe(DeclarationsHelper.FiltreEnum filtre,
          bool autoriserArchivage, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager)
      {
        ListeVuesMSA result = new ListeVuesMSA();
        foreach (IMSA msa in PaieQueriesHelper.GetMSA(filtre, dateDebut, dateFin, mainManager, false))
        {
          result.AddMSA(msa, autoriserArchivage, mainManager);
        }

        return result;
      }
      

      #endregion
    }

    #endregion

    #region ListeColonnesMSA

    public class ListeColonnesMSA
    {
      #region Enumerateur de colonnes

      public const int TailleColonneDate = 82;

      /// <summary>
      /// A public GetEnumerator lets foreach run over a ListeColonnesMSA instance directly. The
      /// yield order is the column order. CodeEtablissement is hidden but affichable.
      /// LibelleEmetteur and TypeDeclaration use the five-argument overload, so they are visible
      /// and affichable.
      /// </summary>
      public IEnumerator<InfoColonne> GetEnumerator()
      {
        yield return new InfoColonne("CodeEtablissement", "Code établissement", null, 80, false, true);
        yield return new InfoColonne("LibelleEmetteur", "Emetteur", null, 150, true);
        yield return new InfoColonne("DateDebut", "Début", null, 80, true, true);
        yield return new InfoColonne("DateFin", "Fin", null, 80, true, true);
        yield return new InfoColonne("TypeDeclaration", "Type", null, 120, true);
        // invisibles par défaut
        yield return new InfoColonne("DateCreation", "Date création", null, null, false, true);
        yield return new InfoColonne("HeureCreation", "Heure création", null, null, false, true);
        yield return new InfoColonne("DateModification", "Date modification", null, null, false, true);
        yield return new InfoColonne("HeureModification", "Heure modification", null, null, false, true);
        yield return new InfoColonne("DateEnvoi", "Date envoi", null, null, false, true);
        yield return new InfoColonne("HeureEnvoi", "Heure envoi", null, null, false, true);
        yield return new InfoColonne("NumeroOrdre", "N°", typeof(int), 50, false, true);
        yield return new InfoColonne("Lucea", "LUCEA", typeof(string), 50, false, true);
        yield break;
      }
      #endregion
    }
    #endregion
  }
}
