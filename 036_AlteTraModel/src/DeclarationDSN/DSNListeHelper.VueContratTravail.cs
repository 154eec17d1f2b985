/*
 * Builds sortable grid rows for DSN employment contracts, contract ends and partial unemployment
 * without contract break, plus the column descriptions that go with them. The static Remplit
 * methods load every record from the DeclarationDSNManager. They then filter by an
 * employee-authorisation predicate applied to the employee's matricule, and, depending on the
 * method, by declared state, a selection date window, or whether the record was already reported.
 * The survivors are wrapped in views and sorted with the views' CompareTo. Each view copies fields
 * from its record and the linked employee, and keeps the record's Guid so the record can be
 * reloaded later through the manager.
 */
using System;//Guid, Predicate
using System.Collections.Generic;//Dictionary, List
using AlteTra.CalculsDADSU.Cahier;//SxxTable

using AlteTra.Model.Main;//PaieQueriesHelper

using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;//DSNCahierTechnique
using AlteTra.CalculsDADSU.Main.DSN;//VersionDSN_Cahier

using Valdera.Kernel.DateTime;

using static AlteTra.Model.Main.PaieOutils;//CompareNullableProperty
namespace AlteTra.Model.DeclarationDSN
{

  public static partial class DSNListeHelper
  {
    public partial class VueContratTravail : IComparable<VueContratTravail>
    {
      /// <summary>
      /// Stay null when the record has no SalarieDADSU or that has no Salarie; LabelSalarie then
      /// yields a single space.
      /// </summary>
      public string NomSalarie { get; private set; }
      public string PrenomSalarie { get; private set; }

      public Guid IdContrat { get; private set; }
      public string NumeroContrat { get; private set; }
      /// <summary>
      /// Unlike the other dates this one has a public setter, so callers can overwrite the copied
      /// hiring date.
      /// </summary>
      public UbiDate DateEmbauche { get; set; }
      public UbiDate DateDebut { get; private set; }
      public UbiDate DateFinPrevisionnelle { get; private set; }
      public UbiDate DateRupture { get; private set; }
      public UbiDate DernierJourTravaille { get; private set; }
      public string MotifRupture { get; private set; }
      public string MotifRuptureLibelle { get; private set; }

      public string TypeFctFctU { get; private set; }
      /// <summary>
      /// Get-only, so it is only set in the fin-contract constructor; views built straight from a
      /// contract keep Guid.Empty here.
      /// </summary>
      public Guid IdFinContrat { get; }

      public string LabelSalarie
      {
        get
        {
          return NomSalarie + " " + PrenomSalarie;
        }
      }

      /// <summary>
      /// Picks one of three phrasings from which end dates are set; the wording is French because
      /// it is shown to users.
      /// </summary>
      public string LabelContrat
      {
        get
        {
          var res = string.Empty;
          // Open contract: neither a planned end nor a rupture, so only the start is shown.
          if (DateFinPrevisionnelle == null && DateRupture == null)
          {
            res = "Début le " + DateCourte(DateDebut);
          }
          else if (DateFinPrevisionnelle == null)
          {
            // Reaching this branch means DateRupture is set, so the text reads as a closed range
            // from start to rupture.
            res = "Du " + DateCourte(DateDebut) + " au " + DateCourte(DateRupture);
          }
          else
          {
            // A planned end wins: even when DateRupture is also set, only start and planned end
            // appear.
            res = "Début le " + DateCourte(DateDebut) + ", Fin prévue le " + DateCourte(DateFinPrevisionnelle);
          }
          return res;
        }
      }

      /// <summary>
      /// Copies contract data into the view; shared by both constructors so both kinds of view fill
      /// the same properties the same way.
      /// </summary>
      void _fillVueContratTravail(ISalarieContratTravailDSN contrat, bool exclu, SxxTable tableMotifsFinContrat, IPaieMainManager mainManager)
      {
        Exclu = exclu;
        IdContrat = contrat.InstanceId;
        NumeroContrat = contrat.NumeroContrat;
        DateEmbauche = contrat.DateEmbauche;
        DateDebut = contrat.DateDebut;
        DateFinPrevisionnelle = contrat.DateFinPrevisionnelle;
        DateRupture = contrat.DateRupture;
        DernierJourTravaille = contrat.DernierJourTravaille;
        MotifRupture = contrat.MotifRupture;
        // The label lookup only runs for a non-empty code; with a null table the null-conditional
        // leaves the label null instead of throwing.
        if (!string.IsNullOrEmpty(MotifRupture))
        {
          MotifRuptureLibelle = tableMotifsFinContrat?.LibelleFromCode(MotifRupture);
        }

        // The employee is reached through two links; if either is null, code and names keep their
        // previous values, which are null on a fresh view.
        var salarieDadsu = contrat.SalarieDADSU;
        if (salarieDadsu != null)
        {
          var salarie = salarieDadsu.Salarie;
          if (salarie != null)
          {
            CodeSalarie = salarie.Code;
            NomSalarie = salarie.Nom;
            PrenomSalarie = salarie.Prenom;
          }
        }
      }

      /// <summary>
      /// Builds a row for a contract end; IdFinContrat is set first so it is kept even when the
      /// linked contract is not found, in which case every other property stays at its default.
      /// </summary>
      public VueContratTravail(ISalarieFinContratDSN finContrat, SxxTable tableMotifFinContrat, IPaieMainManager mainManager)
      {
        IdFinContrat = finContrat.InstanceId;
        var contrat = mainManager.DeclarationDSNManager.GetSalarieContratTravailDSNByPK(finContrat.IdSalarieContratTravailDSN);
        if (contrat != null)
        {
          // FinContratUnique decides which of the two nature labels the Nature column shows.
          if (finContrat.FinContratUnique)
          {
            TypeFctFctU = LibelleFCTU;
          }
          else
          {
            TypeFctFctU = LibelleFCT;
          }
          // Exclu comes from the contract-end record, not from the contract itself.
          _fillVueContratTravail(contrat, finContrat.Exclu, tableMotifFinContrat, mainManager);
        }
      }

      /// <summary>
      /// Builds a row for a bare contract: Exclu is false, TypeFctFctU stays null and IdFinContrat
      /// stays Guid.Empty.
      /// </summary>
      public VueContratTravail(ISalarieContratTravailDSN contrat, SxxTable tableMotifsFinContrat, IPaieMainManager mainManager)
      {
        _fillVueContratTravail(contrat, false, tableMotifsFinContrat, mainManager);
      }

      /// <summary>
      /// Reloads the record by the stored id, so callers get current data rather than the copied
      /// values.
      /// </summary>
      public ISalarieContratTravailDSN GetContratFromVue(IPaieMainManager mainManager)
      {
        return mainManager.DeclarationDSNManager.GetSalarieContratTravailDSNByPK(IdContrat);
      }

      /// <summary>
      /// True only when the contract still exists and at least one contract end points to it; the
      /// scan covers every contract end and stops at the first match.
      /// </summary>
      public bool ContratFromVueAvecFinContrat(IPaieMainManager mainManager)
      {
        var res = false;
        var contrat = GetContratFromVue(mainManager);
        if (contrat != null)
        {
          var finsContrat = mainManager.DeclarationDSNManager.GetAllSalarieFinContratDSNs();
          foreach(var finContrat in finsContrat)
          {
            if (finContrat.IdSalarieContratTravailDSN == IdContrat)
            {
              res = true;
              break;
            }
          }
        }
        return res;
      }

      public ISalarieFinContratDSN GetFinContratFromVue(IPaieMainManager mainManager)
      {
        return mainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(IdFinContrat);
      }

      /// <summary>
      /// Orders by employee code ascending, then start date descending, then rupture date
      /// descending, so an employee's newest contract comes first. A view whose IdContrat is
      /// Guid.Empty compares equal to any other view.
      /// </summary>
      public int CompareTo(VueContratTravail other)
      {
        if (IdContrat == Guid.Empty)
        {
          return 0;
        }
        // A null code becomes the empty string, so it sorts before any non-empty code;
        // string.CompareTo compares using the current culture.
        var codeOne = CodeSalarie is null ? string.Empty : CodeSalarie;
        var codeOther = other.CodeSalarie is null ? string.Empty : other.CodeSalarie;
        var resCode = codeOne.CompareTo(codeOther);
        if (resCode != 0)
        {
          return resCode;
        }
        // Example: same code, starts A earlier than B; A.CompareTo(B) is negative, negated to
        // positive, so B sorts first.
        var resDateDebut = DateDebut.CompareTo(other.DateDebut);
        if (resDateDebut != 0)
        { //dateDebut descending order
          return -1 * resDateDebut;
        }
        //dateRupture descending order
        return -1 * PaieOutils.CompareNullableProperty(DateRupture, other.DateRupture);
      }
    }

    /// <summary>
    /// A list of contract rows whose overloads wrap raw records in views; the static Remplit
    /// methods are the intended way to fill it.
    /// </summary>
    public class ListeVuesContratTravail : List<VueContratTravail>
    {
      /// <summary>
      /// Private overloads of Add, so outside code can only add ready-made views through the
      /// inherited Add.
      /// </summary>
      void Add(ISalarieContratTravailDSN contrat, SxxTable tableMotifsFinContrat, IPaieMainManager mainManager)
      {
        Add(new VueContratTravail(contrat, tableMotifsFinContrat, mainManager));
      }

      void Add(ISalarieFinContratDSN finContrat, SxxTable tableMotifsFinContrat, IPaieMainManager mainManager)
      {
        Add(new VueContratTravail(finContrat, tableMotifsFinContrat, mainManager));
      }

      /// <summary>
      /// Lists every contract, filtered only by employee authorisation, and returns it sorted.
      /// </summary>
      public static ListeVuesContratTravail RemplitListeContratsTravail(IPaieMainManager mainManager, bool filtreSalariesActive, Predicate<string> estSalarieAutorise, VersionDSN_Cahier versionDsnCahier)
      {
        // Lives only for this call and is passed to every matricule lookup in the loop.
        var dicIdSalarieDadsuXxxMatricule = new Dictionary<Guid, string>();

        var dsnCahierTechnique = new DSNCahierTechnique(versionDsnCahier);
        // The technical specification is read once per call, and the table taken from it supplies
        // rupture-motif labels to every view built in the loop.
        dsnCahierTechnique.LectureXMLs();
        var tableMotifsFinContrat = dsnCahierTechnique.GetTableByNumero("S21.G00.62.002");

        var res = new ListeVuesContratTravail();
        foreach (var contrat in mainManager.DeclarationDSNManager.GetAllSalarieContratTravailDSNs())
        {
          // Filtering needs both the flag and a predicate; with a null predicate every record
          // passes even if the flag is set.
          if (filtreSalariesActive && (estSalarieAutorise is not null))
          {
            var matriculeSalarie = FindMatriculeSalarieDadsu(dicIdSalarieDadsuXxxMatricule, contrat.IdSalarieDADSU, mainManager);
            if (!estSalarieAutorise(matriculeSalarie))
            {
              continue;
            }
          }
          res.Add(contrat, tableMotifsFinContrat, mainManager);
        }

        res.Sort();
        return res;
      }

      /// <summary>
      /// A contract end counts as declared when the DSN contract-end query finds a record for its
      /// id; this is the same test as _dejaSignale.
      /// </summary>
      static bool _estDeclare(ISalarieFinContratDSN finContrat, IPaieMainManager paieMainManager)
      {
        var enleve = PaieQueriesHelper.GetDSNFinContrat(finContrat.InstanceId, paieMainManager, pourModification: false);
        if (enleve != null)
        {
          return true;
        }
        return false;
      }

      /// <summary>
      /// Lists contract ends that pass, in order, the authorisation filter, the
      /// declared/non-declared filter, the DatePriseEnCompte window and the rupture-date window.
      /// </summary>
      public static ListeVuesContratTravail RemplitListeFinsContrat(IPaieMainManager mainManager
        , bool filtreSalariesActive, Predicate<string> estSalarieAutorise
        , UbiDate dateDebutSelection, UbiDate dateFinSelection
        , bool declares, bool nonDeclares
        , VersionDSN_Cahier versionDsnCahier
      )
      {
        var dicIdSalarieDadsuXxxMatricule = new Dictionary<Guid, string>();
        var res = new ListeVuesContratTravail();
        var dsnCahierTechnique = new DSNCahierTechnique(versionDsnCahier);
        dsnCahierTechnique.LectureXMLs();
        var tableMotifsFinContrat = dsnCahierTechnique.GetTableByNumero("S21.G00.62.002");

        foreach (var finContrat in mainManager.DeclarationDSNManager.GetAllSalarieFinContratDSNs())
        {
          if (filtreSalariesActive && (estSalarieAutorise is not null))
          {
            var matriculeSalarie = FindMatriculeSalarieDadsu(dicIdSalarieDadsuXxxMatricule, finContrat.IdSalarieDadsu, mainManager);
            if (!estSalarieAutorise(matriculeSalarie))
            {
              continue;
            }
          }
          // With both flags true the query is skipped and all records pass; with both false every
          // record is skipped. Example: declares true and nonDeclares false drops a record whose
          // estDeclare is false.
          if (!declares || !nonDeclares)
          {
            var estDeclare = _estDeclare(finContrat, mainManager);
            if ((estDeclare && !declares) || (!estDeclare && !nonDeclares))
            {
              continue;
            }
          }
          // A contract end with no DatePriseEnCompte always passes; otherwise both bounds of the
          // window are inclusive.
          if ((finContrat.DatePriseEnCompte == null) || (finContrat.DatePriseEnCompte >= dateDebutSelection && finContrat.DatePriseEnCompte <= dateFinSelection))
          {
            var contrat = PaieQueriesHelper.GetSalarieContratTravailDSN(finContrat.IdSalarieContratTravailDSN, mainManager, pourModification: false);
            // Also kept when the linked contract is missing or has no rupture date; otherwise the
            // rupture must fall inside the same inclusive window.
            if (contrat is null || contrat.DateRupture == null || (contrat.DateRupture >= dateDebutSelection && contrat.DateRupture <= dateFinSelection))
            {
              res.Add(finContrat, tableMotifsFinContrat, mainManager);
            }
          }
        }

        res.Sort();
        return res;
      }

      /// <summary>
      /// Lists contract ends that can still be reported: not excluded, not marked NePasSignaler,
      /// not already reported unless tous is set, and of the requested nature. The authorisation
      /// check runs last, so the cheaper flag tests are done before the matricule lookup.
      /// </summary>
      public static ListeVuesContratTravail RemplitListeFinsContratPourCreationSignalement(IPaieMainManager mainManager
        , bool filtreSalariesActive, Predicate<string> estSalarieAutorise
        , bool tous
        , TypeFinContratAffichage typeFctFctU
        , VersionDSN_Cahier versionDsnCahier
      )
      {
        var dicIdSalarieDadsuXxxMatricule = new Dictionary<Guid, string>();
        var res = new ListeVuesContratTravail();
        var dsnCahierTechnique = new DSNCahierTechnique(versionDsnCahier);
        dsnCahierTechnique.LectureXMLs();
        var tableMotifsFinContrat = dsnCahierTechnique.GetTableByNumero("S21.G00.62.002");

        foreach (var finContrat in mainManager.DeclarationDSNManager.GetAllSalarieFinContratDSNs())
        {
          if (!finContrat.Exclu && !finContrat.NePasSignaler)
          {
            if (tous || !_dejaSignale(finContrat.InstanceId, mainManager))
            {
              // Tous short-circuits here, although TypeFinContratOk would also accept it.
              if (typeFctFctU == TypeFinContratAffichage.Tous || TypeFinContratOk(typeFctFctU, finContrat.FinContratUnique))
              {
                if (filtreSalariesActive && (estSalarieAutorise is not null))
                {
                  var matriculeSalarie = FindMatriculeSalarieDadsu(dicIdSalarieDadsuXxxMatricule, finContrat.IdSalarieDadsu, mainManager);
                  if (!estSalarieAutorise(matriculeSalarie))
                  {
                    continue;
                  }
                }

                res.Add(finContrat, tableMotifsFinContrat, mainManager);
              }
            }
          }
        }

        res.Sort();
        return res;
      }

      /// <summary>
      /// FinContrat rejects unique ends, FinContratUnique rejects non-unique ones, and any other
      /// value accepts both. Example: FinContrat with fctUnique true returns false.
      /// </summary>
      static bool TypeFinContratOk(TypeFinContratAffichage typeAffichage, bool fctUnique)
      {
        if (typeAffichage != TypeFinContratAffichage.Tous)
        {
          if (typeAffichage == TypeFinContratAffichage.FinContrat && fctUnique || typeAffichage == TypeFinContratAffichage.FinContratUnique && !fctUnique)
          {
            return false;
          }
        }
        return true;
      }

      /// <summary>
      /// Applies the same filters as the reporting list except the nature filter, and returns true
      /// at the first match without reading the specification or building views.
      /// </summary>
      public static bool ExistFinsContratPourCreationSignalement(IPaieMainManager mainManager, bool filtreSalariesActive, Predicate<string> estSalarieAutorise, bool tous)
      {
        var dicIdSalarieDadsuXxxMatricule = new Dictionary<Guid, string>();
        foreach (var finContrat in mainManager.DeclarationDSNManager.GetAllSalarieFinContratDSNs())
        {
          if (!finContrat.Exclu && !finContrat.NePasSignaler)
          {
            if (tous || !_dejaSignale(finContrat.InstanceId, mainManager))
            {
              if (filtreSalariesActive && (estSalarieAutorise is not null))
              {
                var matriculeSalarie = FindMatriculeSalarieDadsu(dicIdSalarieDadsuXxxMatricule, finContrat.IdSalarieDadsu, mainManager);
                if (!estSalarieAutorise(matriculeSalarie))
                {
                  continue;
                }
              }
              return true;
            }
          }
        }
        return false;
      }

      /// <summary>
      /// Already reported means the DSN contract-end query returns a record for this id.
      /// </summary>
      static bool _dejaSignale(Guid idFinContrat, IPaieMainManager mainManager)
      {
        var contrat = PaieQueriesHelper.GetDSNFinContrat(idFinContrat, mainManager, pourModification: false);
        return contrat is not null;
      }
    }

    /// <summary>
    /// Describes the grid columns for contract rows; the public GetEnumerator lets a foreach run
    /// over it directly, and only the Nature column's visibility depends on the constructor
    /// argument.
    /// </summary>
    public class ListeColonnesContratTravail
    {
      bool _typeFctFctuVisible;

      public ListeColonnesContratTravail(bool typeFctFctuVisible)
      {
        _typeFctFctuVisible = typeFctFctuVisible;
      }

      public IEnumerator<InfoColonne> GetEnumerator()
      {
        // Each first argument names a VueContratTravail property, followed by the caption and a
        // width; entries come out in this order.
        yield return new InfoColonne("TypeFctFctU", "Nature", null, 80, _typeFctFctuVisible);
        yield return new InfoColonne("CodeSalarie", "Matricule", null, 80, visible: true);
        yield return new InfoColonne("NomSalarie", "Nom", null, 130, visible: true);
        yield return new InfoColonne("PrenomSalarie", "Prénom", null, 90, visible: true);
        yield return new InfoColonne("DateEmbauche", "Embauche", null, 82, visible: true);
        yield return new InfoColonne("NumeroContrat", "N° Contrat", null, 80, visible: true);
        yield return new InfoColonne("DateDebut", "Début", null, 82, visible: true);
        yield return new InfoColonne("DateFinPrevisionnelle", "Fin prévue", null, 82, visible: true);
        yield return new InfoColonne("DateRupture", "Rupture", null, 82, visible: true);
        yield return new InfoColonne("DernierJourTravaille", "DJT", null, 82, visible: true);
        // The raw motif code is hidden while its label, in the next column, is shown.
        yield return new InfoColonne("MotifRupture", "Code motif", null, 60, visible: false, invisibleCautionMineure: true);
        yield return new InfoColonne("MotifRuptureLibelle", "Motif", null, 60, visible: true);
        // The ids are hidden and have no caption or width; they stay in the row so the selected
        // record can be reloaded.
        yield return new InfoColonne("IdContrat", null, null, null, visible: false);
        yield return new InfoColonne("IdFinContrat", null, null, null, visible: false);
      }
    }

    //Relatif aux Chomages Partiels -------------------------------------------------------------------------------
    #region ChomagePartiel

    public class VueChomageSansRuptureContrat : IComparable<VueChomageSansRuptureContrat>
    {
      public bool Exclu { get; private set; }
      public Guid IdChomage { get; private set; }
      /// <summary>
      /// Unlike the other properties it has a public setter, so it can be changed after the view is
      /// built.
      /// </summary>
      public Guid IdSalarieDadsu { get; set; }
      public string CodeSalarie { get; private set; }
      public string NomSalarie { get; private set; }
      public string PrenomSalarie { get; private set; }

      public UbiDate DateDebut { get; private set; }
      public UbiDate DateFin { get; private set; }
      public UbiDate DernierJourTravaille { get; private set; }
      public UbiDate DateReprisePrevue { get; private set; }

      public string LabelSalarie
      {
        get
        {
          return NomSalarie + " " + PrenomSalarie;
        }
      }

      /// <summary>
      /// Copies the record's values; code and names are filled only when both the SalarieDADSU and
      /// the Salarie links are non-null.
      /// </summary>
      void _fillChomageSansRuptureContrat(ISalarieChomageSansRuptureDSN chomage, IPaieMainManager mainManager)
      {
        Exclu = chomage.Exclu;
        IdChomage = chomage.InstanceId;
        DateDebut = chomage.DateDebut;
        DateFin = chomage.DateFin;
        DernierJourTravaille = chomage.DernierJourTravaille;
        IdSalarieDadsu = chomage.IdSalarieDadsu;
        DateReprisePrevue = chomage.DateReprisePrevue;

        var salarieDadsu = chomage.SalarieDADSU;
        if (salarieDadsu != null)
        {
          var salarie = salarieDadsu.Salarie;
          if (salarie != null)
          {
            CodeSalarie = salarie.Code;
            NomSalarie = salarie.Nom;
            PrenomSalarie = salarie.Prenom;
          }
        }
      }

      public VueChomageSansRuptureContrat(ISalarieChomageSansRuptureDSN chomage, IPaieMainManager mainManager)
      {
        _fillChomageSansRuptureContrat(chomage, mainManager);
      }

      public ISalarieChomageSansRuptureDSN GetChomageFromVue(IPaieMainManager mainManager)
      {
        return mainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(IdChomage);
      }

      /// <summary>
      /// Orders by employee code ascending, then start date descending; there is no third key, so
      /// rows with the same code and start compare equal. An empty IdChomage compares equal to any
      /// view.
      /// </summary>
      public int CompareTo(VueChomageSansRuptureContrat other)
      {
        if (IdChomage == Guid.Empty)
        {
          return 0;
        }
        var codeOne = CodeSalarie is null ? string.Empty : CodeSalarie;
        var codeOther = other.CodeSalarie is null ? string.Empty : other.CodeSalarie;
        var resCode = codeOne.CompareTo(codeOther);
        if (resCode != 0)
        {
          return resCode;
        }
        var resDateDebut = DateDebut.CompareTo(other.DateDebut);
        if (resDateDebut != 0)
        { //dateDebut descending order
          return -1 * resDateDebut;
        }
        return 0;
      }
    }

    public class ListeVuesChomageSansRuptureContrat : List<VueChomageSansRuptureContrat>
    {
      /// <summary>
      /// Private Add overload, as in the contract list, so outside code cannot add raw records.
      /// </summary>
      void Add(ISalarieChomageSansRuptureDSN chomage, IPaieMainManager mainManager)
      {
        Add(new VueChomageSansRuptureContrat(chomage, mainManager));
      }

      /// <summary>
      /// Declared means the DSN query for partial unemployment without rupture finds a record for
      /// this id.
      /// </summary>
      static bool _estDeclare(ISalarieChomageSansRuptureDSN chomage, IPaieMainManager paieMainManager)
      {
        var enleve = PaieQueriesHelper.GetDSNChomageSansRupture(chomage.InstanceId, paieMainManager, pourModification: false);
        if (enleve != null)
        {
          return true;
        }
        return false;
      }

      /// <summary>
      /// Same filter order as the contract-end list, but with no check on a contract date.
      /// </summary>
      public static ListeVuesChomageSansRuptureContrat RemplitListeChomageSansRupture(IPaieMainManager mainManager
        , bool filtreSalariesActive, Predicate<string> estSalarieAutorise
        , UbiDate dateDebutSelection, UbiDate dateFinSelection
        , bool declares, bool nonDeclares
      )
      {
        var dicIdSalarieDadsuXxxMatricule = new Dictionary<Guid, string>();
        var res = new ListeVuesChomageSansRuptureContrat();
        foreach (var chomage in mainManager.DeclarationDSNManager.GetAllSalarieChomageSansRuptureDSNs())
        {
          if (filtreSalariesActive && (estSalarieAutorise is not null))
          {
            var matriculeSalarie = FindMatriculeSalarieDadsu(dicIdSalarieDadsuXxxMatricule, chomage.IdSalarieDadsu, mainManager);
            if (!estSalarieAutorise(matriculeSalarie))
            {
              continue;
            }
          }
          if (!declares || !nonDeclares)
          {
            var estDeclare2 = _estDeclare(chomage, mainManager);
            if ((estDeclare2 && !declares) || (!estDeclare2 && !nonDeclares))
            {
              continue;
            }
          }
          // Unlike the contract-end list, there is no explicit pass for a null DatePriseEnCompte;
          // a record is kept only when both inclusive bounds hold.
          if (chomage.DatePriseEnCompte >= dateDebutSelection && chomage.DatePriseEnCompte <= dateFinSelection)
          {
            res.Add(chomage, mainManager);
          }
        }

        res.Sort();
        return res;
      }

      /// <summary>
      /// Lists partial-unemployment records that can still be reported, using the same flag,
      /// already-reported and authorisation tests as the contract-end version, without a nature
      /// filter.
      /// </summary>
      public static ListeVuesChomageSansRuptureContrat RemplitListeChomageSansRupturePourCreationSignalement(IPaieMainManager mainManager
        , bool filtreSalariesActive, Predicate<string> estSalarieAutorise
        , bool tous
      )
      {
        var dicIdSalarieDadsuXxxMatricule = new Dictionary<Guid, string>();
        var res = new ListeVuesChomageSansRuptureContrat();
        foreach (var chomage in mainManager.DeclarationDSNManager.GetAllSalarieChomageSansRuptureDSNs())
        {
          if (!chomage.Exclu && !chomage.NePasSignaler)
          {
            if (tous || !_dejaSignale(chomage.InstanceId, mainManager))
            {
              if (filtreSalariesActive && (estSalarieAutorise is not null))
              {
                var matriculeSalarie = FindMatriculeSalarieDadsu(dicIdSalarieDadsuXxxMatricule, chomage.IdSalarieDadsu, mainManager);
                if (!estSalarieAutorise(matriculeSalarie))
                {
                  continue;
                }
              }

              res.Add(chomage, mainManager);
            }
          }
        }

        res.Sort();
        return res;
      }

      /// <summary>
      /// Takes no authorisation predicate, so unlike the contract-end check it does not filter by
      /// employee; it returns at the first reportable record.
      /// </summary>
      public static bool ExistChomageSansRupturePourCreationSignalement(IPaieMainManager mainManager, bool tous)
      {
        foreach (var chomage in mainManager.DeclarationDSNManager.GetAllSalarieChomageSansRuptureDSNs())
        {
          if (!chomage.Exclu && !chomage.NePasSignaler)
          {
            if (tous || !_dejaSignale(chomage.InstanceId, mainManager))
            {
              return true;
            }
          }
        }
        return false;
      }

      /// <summary>
      /// Shares its query with _estDeclare; a non-null result means the record was already
      /// reported.
      /// </summary>
      static bool _dejaSignale(Guid idChomage, IPaieMainManager mainManager)
      {
        var contrat = PaieQueriesHelper.GetDSNChomageSansRupture(idChomage, mainManager, pourModification: false);
        return contrat is not null;
      }
    }

    /// <summary>
    /// Column names match VueChomageSansRuptureContrat properties; the planned return date is
    /// hidden.
    /// </summary>
    public class ListeColonnesSalarieChomageSansRupture
    {
      public IEnumerator<InfoColonne> GetEnumerator()
      {
        yield return new InfoColonne("CodeSalarie", "Matricule", null, 80, visible: true);
        yield return new InfoColonne("NomSalarie", "Nom", null, 150, visible: true);
        yield return new InfoColonne("PrenomSalarie", "Prénom", null, 150, visible: true);
        yield return new InfoColonne("DateDebut", "Début", null, 82, visible: true);
        yield return new InfoColonne("DateFin", "Fin", null, 82, visible: true);
        yield return new InfoColonne("DernierJourTravaille", "DJT", null, 82, visible: true);
        yield return new InfoColonne("DateReprisePrevue", "Date de reprise prévue", null, 82, visible: false, invisibleCautionMineure: true);
      }
    }
    #endregion ChomagePartiel

    #region Saisie multiple des événements DSN
    /// <summary>
    /// Unlike the other column lists, these columns give an explicit string type.
    /// </summary>
    public class ListeColonnesSalariesEnSaisieMultiple
    {
      public IEnumerator<InfoColonne> GetEnumerator()
      {
        yield return new InfoColonne("Code", "Code", typeof(string), 40, visible: true);
        yield return new InfoColonne("Nom", "Nom", typeof(string), 200, visible: true);
        yield return new InfoColonne("Prenom", "Prénom", typeof(string), 100, visible: true);
      }
    }
    #endregion

    #region Arrêts de travail
    public partial class VueSalarieArretTravailDSN : IComparable<VueSalarieArretTravailDSN>
    {
      /// <summary>
      /// Holds a work-stoppage row; Exclu, the names, the motif label, Nature and Commentaire have
      /// private setters, so only code inside the class can set them, while any caller can set the
      /// rest.
      /// </summary>
      public bool Exclu { get; private set; }
      public Guid IdArret { get; set; }
      public string CodeSalarie { get; set; }
      public string NomSalarie { get; private set; }
      public string PrenomSalarie { get; private set; }
      public MotifArretTravailDSN MotifArret { get; set; }
      public string MotifArretLibelle { get; private set; }
      public UbiDate DernierJourTravaille { get; set; }
      public UbiDate DateDebut { get; set; }
      public UbiDate DateFinPrevisionnelle { get; set; }
      public UbiDate DateValidite { get; set; }
      public UbiDate DateReprise { get; set; }
      public string MotifReprise { get; set; }
      public bool Subrogation { get; set; }
      public bool Prolongation { get; set; }
      public bool RepriseAnticipee { get; set; }
      public UbiDate DateDebutSubrogation { get; set; }
      public UbiDate DateFinSubrogation { get; set; }
      public bool NePasSignaler { get; set; }
      public bool NePasSignalerReprise { get; set; }
      public NatureDSN Nature { get; private set; }
      public string Commentaire { get; private set; }
    }
    #endregion
  }
}
