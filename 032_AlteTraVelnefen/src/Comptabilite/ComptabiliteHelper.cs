using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;

namespace AlteTra.Velnefen.Comptabilite {
  /// <summary>
  /// Accounting processes of the manager: generation of the entries of a period through the
  /// schemes, and their export as a text file, a fixed-width file or an XML document. An entry
  /// already passed is exported again only when the passation is forced; every exported entry
  /// is then marked as passed.
  /// </summary>
  internal class ComptabiliteHelper {
    private readonly ComptabiliteManagerObject _manager;

    public ComptabiliteHelper(ComptabiliteManagerObject manager) {
      _manager = manager;
    }

    #region Generation

    public IGenerationEcriture GenereEcritureImplementation(UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas) {
      return GenereEcritureImplementation(debutPeriode, finPeriode, schemas, false);
    }

    /// <summary>
    /// Builds the entries of the period with each scheme. A generation already made for the same
    /// period is kept when the period is being validated, and replaced otherwise.
    /// </summary>
    public IGenerationEcriture GenereEcritureImplementation(UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas, bool enValidationPeriode) {
      IGenerationEcriture generation = _manager.GetGenerationEcritureByPeriode(finPeriode, debutPeriode);
      if (generation != null && enValidationPeriode) {
        return generation;
      }
      using (UbiTransactionScope scope = new UbiTransactionScope(_manager.MainManager)) {
        if (generation != null) {
          _manager.DeleteGenerationEcriture(generation, new UbiErrorContainer());
        }
        generation = _manager.CreateGenerationEcriture();
        generation.DateDebut = debutPeriode;
        generation.DateFin = finPeriode;
        foreach (ISchemaEcritures schema in schemas) {
          schema.GenerationPassation(generation);
        }
        scope.Commit();
      }
      return generation;
    }

    /// <summary>
    /// At the change of period, the entries of the closing pay month are generated with every
    /// scheme.
    /// </summary>
    public void GenereEcriturePourChangementPeriodeImplementation() {
      List<ISchemaEcritures> schemas = new List<ISchemaEcritures>();
      foreach (ISchemaEcritures schema in _manager.GetAllSchemaEcrituress()) {
        schemas.Add(schema);
      }
      GenereEcritureImplementation(_manager.MainManager.DebutMoisPaie(), _manager.MainManager.FinMoisPaie(), schemas.ToArray(), true);
    }

    /// <summary>
    /// Sends the entries generated for the pay month starting at debutMois (all of them, as
    /// tab-separated text) to the tracking service of the main manager.
    /// </summary>
    public static void SendBookEntries(IPaieMainManager mainManager, UbiDate debutMois) {
      ComptabiliteManagerObject manager = (ComptabiliteManagerObject)mainManager.ComptabiliteManager;
      IGenerationEcriture generation = manager.GetGenerationEcritureByPeriode(debutMois.EndOfMonth, debutMois);
      if (generation != null) {
        byte[] ecritures = new ComptabiliteHelper(manager).GenerationTXTImplementation(generation, TypeExportComptable.FormatBrut, true);
        ((AlteTra.Velnefen.Main.PaieMainManagerObject)mainManager).TrackingEntityChange.PayrollPeriodSendBookEntries(mainManager.DossierManager.Societe, ecritures, debutMois.ToDateTime());
      }
    }

    #endregion

    #region Export

    /// <summary>
    /// Columns of an exported entry: journal, date, voucher, general account, auxiliary account,
    /// label, debit, credit, analytic account.
    /// </summary>
    private static readonly string[] Colonnes = { "Journal", "Date", "Piece", "CompteGeneral", "CompteAuxiliaire", "Libelle", "Debit", "Credit", "CompteAnalytique" };
    private static readonly int[] Largeurs = { 6, 8, 10, 13, 13, 35, 15, 15, 13 };

    /// <summary>
    /// The entries to export, in voucher then entry order, each as its column values; they are
    /// marked as passed.
    /// </summary>
    private List<string[]> LignesAExporter(IGenerationEcriture generationEcriture, bool passationForcee) {
      List<string[]> lignes = new List<string[]>();
      using (UbiTransactionScope scope = new UbiTransactionScope(_manager.MainManager)) {
        foreach (IPassationPiece piece in generationEcriture.PassationPieces.SortedBy("Numero")) {
          foreach (IPassationEcriture ecriture in piece.PassationEcritures.SortedBy("Numero")) {
            if (ecriture.PassationFaite && !passationForcee) {
              continue;
            }
            string montant = ecriture.Montant.ToString("0.00", CultureInfo.InvariantCulture);
            lignes.Add(new string[] {
              piece.Journal, piece.Date.ToDateTime().ToString("ddMMyyyy"), piece.Numero.ToString(),
              ecriture.CompteGeneral, ecriture.CompteAuxiliaire, ecriture.Libelle,
              ecriture.Sens == SensComptableEnum.Debit ? montant : "", ecriture.Sens == SensComptableEnum.Credit ? montant : "",
              ecriture.CompteAnalytique });
            ecriture.PassationFaite = true;
          }
        }
        scope.Commit();
      }
      return lignes;
    }

    /// <summary>
    /// One line per entry, columns separated by tabs; the raw format starts with the column names.
    /// </summary>
    public byte[] GenerationTXTImplementation(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      StringBuilder texte = new StringBuilder();
      if (formatExport == TypeExportComptable.FormatBrut) {
        texte.Append(string.Join("\t", Colonnes)).Append("\r\n");
      }
      foreach (string[] ligne in LignesAExporter(generationEcriture, passationForcee)) {
        texte.Append(string.Join("\t", ligne)).Append("\r\n");
      }
      return Encoding.GetEncoding(1252).GetBytes(texte.ToString());
    }

    /// <summary>
    /// One line per entry, each column left-aligned in its fixed width (amounts right-aligned).
    /// </summary>
    public byte[] GenerationDATImplementation(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      StringBuilder texte = new StringBuilder();
      foreach (string[] ligne in LignesAExporter(generationEcriture, passationForcee)) {
        for (int i = 0; i < ligne.Length; i++) {
          string valeur = ligne[i] ?? "";
          if (valeur.Length > Largeurs[i]) {
            valeur = valeur.Substring(0, Largeurs[i]);
          }
          texte.Append(i == 6 || i == 7 ? valeur.PadLeft(Largeurs[i]) : valeur.PadRight(Largeurs[i]));
        }
        texte.Append("\r\n");
      }
      return Encoding.GetEncoding(1252).GetBytes(texte.ToString());
    }

    /// <summary>
    /// An Ecritures document of the period with one Ecriture element per entry, its columns as
    /// attributes.
    /// </summary>
    public XmlDocument GenerationXMLImplementation(IGenerationEcriture generationEcriture, TypeExportComptable formatExport, bool passationForcee) {
      XmlDocument document = new XmlDocument();
      XmlElement racine = document.CreateElement("Ecritures");
      racine.SetAttribute("DateDebut", generationEcriture.DateDebut.ToDateTime().ToString("yyyy-MM-dd"));
      racine.SetAttribute("DateFin", generationEcriture.DateFin.ToDateTime().ToString("yyyy-MM-dd"));
      document.AppendChild(racine);
      foreach (string[] ligne in LignesAExporter(generationEcriture, passationForcee)) {
        XmlElement element = document.CreateElement("Ecriture");
        for (int i = 0; i < ligne.Length; i++) {
          element.SetAttribute(Colonnes[i], ligne[i] ?? "");
        }
        racine.AppendChild(element);
      }
      return document;
    }

    #endregion
  }
}
