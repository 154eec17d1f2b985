/*
 * Reads an XML "pivot" file and converts each declaration in it into DUCS declaration objects, one
 * message type at a time (URSSAF, ASSEDIC or RETRAITE), then saves the result by type. The nested
 * classes each wrap one XML node and read their values from child elements or attributes on each
 * property access; only the lists of declarations, establishments, payments and per-establishment
 * blocks are built once, in constructors. The call order is: construct with the XmlDocument, call
 * LectureDonneesAConvertir to locate the root and build PivotXML, call GenereDucsCoplat, which
 * hands InitialiseContexteDeclaration and ChargeDeclarations to a DucsDonneesManager as
 * index-based callbacks, and then call SauveToutesLesDeclarations. ChargeDeclarations copies
 * declaration-level data and delegates each establishment to ChargeEtablissements. Both read the
 * shared PivotXml property, so they fail if LectureDonneesAConvertir has not run first.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{
  /// <summary>
  /// Classe DucsTxt pour implémentation .DUC
  /// </summary>
  class DucsTxt : DucsBase
  {
    #region schéma pivot

    /// <summary>
    /// Wraps the node it is given (PivotXML passes the document root); the constructor builds the
    /// emitter wrapper and the declaration list at once, so creating this object parses every
    /// DECLARATION in the file.
    /// </summary>
    public sealed class EntetePivot : DucsPivotXml
    {

      /// <summary>
      /// VERSION is an attribute of the wrapped node itself, not a child element, and is re-read on
      /// each access.
      /// </summary>
      public string Version
      {
        get { return GetAttribut("VERSION"); }
      }

      public string Ducs
      {
        get { return GetAttribut("DUCS"); }
      }

      /// <summary>
      /// Stays null when there is no DONNEES child or DONNEES has no DECLARATION child, because
      /// LoadListeDeclarations creates the list only on the first match; PivotXML.ListeDeclarations
      /// exposes this same reference.
      /// </summary>
      public List<LigneDucsDeclaration> ListeDeclarations { get; set; }
      /// <summary>
      /// Assigned by the constructor before the declarations are loaded; it is a separate object
      /// from PivotXML.Emetteur even though both wrap the same EMETTEUR node.
      /// </summary>
      public LigneDucsEmetteur Emetteur { get; set; }

      /// <summary>
      /// Walks only the direct children of DONNEES and keeps those named DECLARATION, in document
      /// order; that order is the index later passed to InitialiseContexteDeclaration and
      /// ChargeDeclarations. The list is not cleared first, so a second call appends every
      /// declaration again.
      /// </summary>
      public void LoadListeDeclarations()
      {
        XmlNode node = GetNodeEnfant("DONNEES");
        if (node != null)
        {
          foreach (XmlNode child in node.ChildNodes)
          {
            // Non-element children such as whitespace or comments have other names and are skipped
            // here.
            if (child.Name.CompareTo("DECLARATION") == 0)
            {
              if (ListeDeclarations == null)
                ListeDeclarations = new List<LigneDucsDeclaration>();

              ListeDeclarations.Add(new LigneDucsDeclaration(child));
            }
          }
        }
      }

      /// <summary>
      /// The base constructor must run first because MonNode, used for the emitter and by
      /// GetNodeEnfant, comes from it.
      /// </summary>
      public EntetePivot(XmlNode monNode) : base(monNode)
      {
        Emetteur = new LigneDucsEmetteur(MonNode);
        LoadListeDeclarations();
      }
    }

    /// <summary>
    /// Wraps the EMETTEUR child of the given node, chosen by the name passed to the base
    /// constructor; every property reads one child element by name through GetValue.
    /// </summary>
    public sealed class LigneDucsEmetteur : DucsPivotXml
    {
      public string Nom
      {
        get { return GetValue("NOM_EMETTEUR", true); }
      }

      public string CodeApplication
      {
        get { return GetValue("CODE_APPLICATION", true); }
      }

      public string CodeEmetteur
      {
        get { return GetValue("CODE_EMETTEUR", true); }
      }

      public string NomApplication
      {
        get { return GetValue("NOM_APPLICATION", true); }
      }

      public string VersionApplication
      {
        get { return GetValue("VERSION_APPLICATION", true); }
      }

      public string NomEditeur
      {
        get { return GetValue("NOM_EDITEUR", true); }
      }

      public string EMail
      {
        get { return GetValue("EMAIL_EMETTEUR", true); }
      }

      public string Sms
      {
        get { return GetValue("SMS_EMETTEUR", true); }
      }

      /// <summary>
      /// Returns an empty string when there is no ENVOI child instead of calling GetValue;
      /// ChargeDeclarations compares the result with "TEST", so an absent ENVOI counts as a normal
      /// send ("0" indicator and the non-TEST receiver id).
      /// </summary>
      public string TypeEnvoi
      {
        get { return IsNodeEnfantExist("ENVOI") ? GetValue("ENVOI", true) : string.Empty; }
      }

      public LigneDucsEmetteur(XmlNode nodeParent) : base(nodeParent, "EMETTEUR")
      {
      }
    }

    /// <summary>
    /// Wraps the DONNEES child and exposes only its NUMDOSSIER attribute.
    /// </summary>
    public sealed class LigneDucsDonnees : DucsPivotXml
    {
      public string NumeroDossier
      {
        get { return GetAttribut("NUMDOSSIER"); }
      }

      public LigneDucsDonnees(XmlNode nodeParent) : base(nodeParent, "DONNEES")
      {
      }
    }

    /// <summary>
    /// Wraps one DECLARATION node; the constructor builds the declarant, destinataire, redacteur,
    /// regroupement and general wrappers from its children and then fills the establishment and
    /// payment lists.
    /// </summary>
    public sealed class LigneDucsDeclaration : DucsPivotXml
    {
      /// <summary>
      /// True only for BORDEREAU exactly "920" or "921"; for example "921" gives true here while
      /// "922" gives false here and true for IsDRA.
      /// </summary>
      public bool IsADV
      {
        get
        {
          if (Bordereau.CompareTo("920") == 0
            || Bordereau.CompareTo("921") == 0)
            return true;
          
          return false;
        }
      }

      /// <summary>
      /// True only for BORDEREAU exactly "922" or "923"; the two ranges do not overlap, so no
      /// declaration is both IsADV and IsDRA.
      /// </summary>
      public bool IsDRA
      {
        get
        {
          if (Bordereau.CompareTo("922") == 0 ||
                Bordereau.CompareTo("923") == 0)
            return true;

          return false;
        }
      }

      /// <summary>
      /// ChargeDeclarations compares this with "2006.1" to decide whether the average effectif is
      /// filled.
      /// </summary>
      public string Millesime
      {
        get { return GetAttribut("MILLESIME"); }
      }

      /// <summary>
      /// The TYPE attribute is turned into the message type by TraduitTypeDeclaration, which picks
      /// most of the branches in ChargeDeclarations and ChargeEtablissements.
      /// </summary>
      public string Type
      {
        get { return GetAttribut("TYPE"); }
      }

      public string Bordereau
      {
        get { return GetAttribut("BORDEREAU"); }
      }

      public LigneDucsDeclarant Declarant { get; set; }
      public LigneDucsDestinataire Destinataire { get; set; }
      public LigneDucsRedacteur Redacteur { get; set; }
      public LigneDucsRegroupement Regroupement { get; set; }
      public LigneDucsGeneral General { get; set; }
      /// <summary>
      /// The constructor assigns both lists as empty before LoadListes runs, so after construction
      /// they are non-null even when the LIST_ blocks are absent; this differs from the
      /// establishment's own lists, which stay null.
      /// </summary>
      public List<LigneDucsPaiement> ListPaiements { get; set; }
      public List<LigneDucsEtablissement> ListEtablissement { get; set; }

      /// <summary>
      /// Looks up LIST_ETABLISSEMENT and LIST_PAIEMENT as direct children and keeps only children
      /// named ETABLISSEMENT and PAIEMENT respectively; it adds to the lists without creating them,
      /// so the constructor must assign them first.
      /// </summary>
      private void LoadListes()
      {

        XmlNode node = GetNodeEnfant("LIST_ETABLISSEMENT");
        if (node != null)
        {
          foreach (XmlNode child in node.ChildNodes)
          {
            if (child.Name.CompareTo("ETABLISSEMENT") == 0)
            {
              // Each establishment receives both the list node and its own node through the
              // two-node base constructor.
              ListEtablissement.Add(new LigneDucsEtablissement(node, child));
            }
          }
        }

        node = GetNodeEnfant("LIST_PAIEMENT");
        if (node != null)
        {
          foreach (XmlNode child in node.ChildNodes)
          {
            if (child.Name.CompareTo("PAIEMENT") == 0)
            {
              ListPaiements.Add(new LigneDucsPaiement(node, child));
            }
          }
        }
      }

      /// <summary>
      /// Order matters: the lists are created just before LoadListes, which would otherwise add to
      /// null references.
      /// </summary>
      public LigneDucsDeclaration(XmlNode monNode) : base(monNode)
      {
        Declarant = new LigneDucsDeclarant(MonNode);
        Destinataire = new LigneDucsDestinataire(MonNode);
        Redacteur = new LigneDucsRedacteur(MonNode);
        Regroupement = new LigneDucsRegroupement(MonNode);
        General = new LigneDucsGeneral(MonNode);
        ListEtablissement = new List<LigneDucsEtablissement>();
        ListPaiements = new List<LigneDucsPaiement>();
        LoadListes();
      }
    }

    /// <summary>
    /// Wraps the GENERAL child of a declaration; the constructor also builds the PERIODE child of
    /// GENERAL, whose code and format become the declaration's reference period.
    /// </summary>
    public sealed class LigneDucsGeneral : DucsPivotXml
    {
      public string StatutJuridique
      {
        get { return GetValue("STATUT_JURIDIQUE", true); }
      }
	
      /// <summary>
      /// Amounts stay strings here; ChargeDeclarations converts Montant1 and Montant2 with
      /// EnregBase.ConvertToDecimal only to choose a sign qualifier, and copies the original text.
      /// </summary>
      public string Montant1
      {
        get { return GetValue("MONTANT1", true); }
      }

      public string Montant2
      {
        get { return GetValue("MONTANT2", true); }
      }

      public string Montant3
      {
        get { return GetValue("MONTANT3", true); }
      }

      public string CodeDevise
      {
        get { return GetValue("CODE_DEVISE", true); }
      }

      /// <summary>
      /// Periode is built from MonNode, i.e. inside GENERAL, not from the declaration node.
      /// </summary>
      public LigneDucsGeneral(XmlNode nodeParent) : base(nodeParent, "GENERAL")
      {
        Periode = new LigneDUCSPeriode(MonNode);
      }

      public string EffectifGlobal
      {
        get { return GetValue("EFFECTIF_GLOBAL", true); }
      }

      public string EffectifMoyen
      {
        get { return GetValue("EFFECTIF_MOYEN", true); }
      }

      public string NombreLigne
      {
        get { return GetValue("NOMBRE_LIGNE", true); }
      }

      public string Authentification
      {
        get { return GetValue("AUTHENTIFICATION", true); }
      }

      public LigneDUCSPeriode Periode { get; set; }
    }

    /// <summary>
    /// Unlike the named-block wrappers this one wraps the node it is given directly; the
    /// establishment creates one for each child of LIST_AOT and reads the AOT_-prefixed elements
    /// below it.
    /// </summary>
    public sealed class LigneDucsAot : DucsPivotXml
    {
      public string IdentificationLieu
      {
        get { return GetValue("AOT_IDENTIFICATION_LIEU", true); }
      }

      public string Taux1
      {
        get { return GetValue("AOT_TAUX1", true); }
      }

      public string Cotisation1
      {
        get { return GetValue("AOT_MONTANT1", true); }
      }

      public string Taux2
      {
        get { return GetValue("AOT_TAUX2", true); }
      }

      public string Cotisation2
      {
        get { return GetValue("AOT_MONTANT2", true); }
      }

      public string Taux3
      {
        get { return GetValue("AOT_TAUX3", true); }
      }

      public string Cotisation3
      {
        get { return GetValue("AOT_MONTANT3", true); }
      }

      /// <summary>
      /// Single-node base constructor: the node passed in is the element itself, not a parent to
      /// search.
      /// </summary>
      public LigneDucsAot(XmlNode monNode) : base(monNode)
      {
      }
    }

    /// <summary>
    /// Same shape as LigneDucsAot but reads TAT_-prefixed elements; one instance per child of
    /// LIST_TAT.
    /// </summary>
    public sealed class LigneDucsTat : DucsPivotXml
    {
      public string IdentificationLieu
      {
        get { return GetValue("TAT_IDENTIFICATION_LIEU", true); }
      }

      public string Taux1
      {
        get { return GetValue("TAT_TAUX1", true); }
      }

      public string Cotisation1
      {
        get { return GetValue("TAT_MONTANT1", true); }
      }

      public string Taux2
      {
        get { return GetValue("TAT_TAUX2", true); }
      }

      public string Cotisation2
      {
        get { return GetValue("TAT_MONTANT2", true); }
      }

      public string Taux3
      {
        get { return GetValue("TAT_TAUX3", true); }
      }

      public string Cotisation3
      {
        get { return GetValue("TAT_MONTANT3", true); }
      }

      public LigneDucsTat(XmlNode monNode) : base(monNode)
      {
      }
    }

    /// <summary>
    /// Wraps one ETABLISSEMENT node; the constructor loads its five repeating blocks and then the
    /// intervenant, address, reference and two period wrappers, all looked up as children of the
    /// establishment.
    /// </summary>
    public sealed class LigneDucsEtablissement : DucsPivotXml
    {
      public LigneDucsIntervenant Intervenant { get; set; }
      public LigneDucsAdresse Adresse { get; set; }
      public LigneDucsReference Reference { get; set; }
      public LigneDUCSPeriode Periode { get; set; }
      public LigneDUCSPeriode2 Periode2 { get; set; }

      public string Montant1
      {
        get { return GetValue("MONTANT1", true); }
      }

      public string Montant2
      {
        get { return GetValue("MONTANT2", true); }
      }

      public string Montant3
      {
        get { return GetValue("MONTANT3", true); }
      }

      public string Montant4
      {
        get { return GetValue("MONTANT4", true); }
      }

      /// <summary>
      /// Each of these five lists is null when its LIST_ element is absent, because its loader
      /// creates it only after finding the node; ChargeEtablissements tests every one of them for
      /// null before use.
      /// </summary>
      public List<LigneDucsEffectif> ListeEffectifs { get; set; }
      public List<LigneDucsEcartEffectif> ListeEcartsEffectifs { get; set; }
      public List<LigneDucsCotisation> ListeCotisations { get; set; }
      public List<LigneDucsAot> ListeAOT { get; set; }
      public List<LigneDucsTat> ListeTAT { get; set; }

      /// <summary>
      /// The five loaders are independent of each other; the order only fixes which list is filled
      /// first.
      /// </summary>
      private void LoadListes()
      {
        LoadEtablissementEffectif();
        LoadEtablissementEcartEffectif();
        LoadEtablissementCotisations();
        LoadEtablissementAutoritesOrganisatricesTransport();
        LoadEtablissementTaxeAdditionnelleTransport();
      }

      /// <summary>
      /// Every child node of LIST_TAT becomes an entry, with no name check, so the list length
      /// equals the number of child nodes of LIST_TAT.
      /// </summary>
      private void LoadEtablissementTaxeAdditionnelleTransport()
      {
        XmlNode node = GetNodeEnfant("LIST_TAT");
        if (node != null)
        {
          ListeTAT = new List<LigneDucsTat>();
          foreach (XmlNode child in node.ChildNodes)
          {
            LigneDucsTat aot = new LigneDucsTat(child);
            ListeTAT.Add(aot);
          }
        }
      }

      /// <summary>
      /// Same pattern for LIST_AOT: the list exists only when the element exists, and every child
      /// node is wrapped.
      /// </summary>
      private void LoadEtablissementAutoritesOrganisatricesTransport()
      {
        XmlNode node = GetNodeEnfant("LIST_AOT");
        if (node != null)
        {
          ListeAOT = new List<LigneDucsAot>();
          foreach (XmlNode child in node.ChildNodes)
          {
            LigneDucsAot aot = new LigneDucsAot(child);
            ListeAOT.Add(aot);
          }
        }
      }

      /// <summary>
      /// Same pattern for LIST_COTISATION; each cotisation also builds its own PERIODE wrapper.
      /// </summary>
      private void LoadEtablissementCotisations()
      {
        XmlNode node = GetNodeEnfant("LIST_COTISATION");
        if (node != null)
        {
          ListeCotisations = new List<LigneDucsCotisation>();
          foreach (XmlNode child in node.ChildNodes)
          {
            LigneDucsCotisation cot = new LigneDucsCotisation(child);
            ListeCotisations.Add(cot);
          }
        }
      }

      /// <summary>
      /// Same pattern for LIST_ECARTEFFECTIF; ChargeEtablissements later looks entries up by their
      /// ID attribute ZE1 to ZE9.
      /// </summary>
      private void LoadEtablissementEcartEffectif()
      {
        XmlNode node = GetNodeEnfant("LIST_ECARTEFFECTIF");
        if (node != null)
        {
          ListeEcartsEffectifs = new List<LigneDucsEcartEffectif>();

          foreach (XmlNode child in node.ChildNodes)
          {
            LigneDucsEcartEffectif effectif = new LigneDucsEcartEffectif(child);
            ListeEcartsEffectifs.Add(effectif);
          }
        }
      }

      /// <summary>
      /// Same pattern for LIST_EFFECTIF; entries are later found by ID attribute (911, 920, 960 and
      /// so on) with List.Find, which returns the first match when an ID repeats.
      /// </summary>
      private void LoadEtablissementEffectif()
      {
        XmlNode node = GetNodeEnfant("LIST_EFFECTIF");
        if (node != null)
        {
          ListeEffectifs = new List<LigneDucsEffectif>();

          foreach (XmlNode child in node.ChildNodes)
          {
            LigneDucsEffectif effectif = new LigneDucsEffectif(child);
            ListeEffectifs.Add(effectif);
          }
        }
      }
      
      /// <summary>
      /// The base constructor takes the LIST_ETABLISSEMENT node as parent and the establishment
      /// node as MonNode, which the lists and wrappers then search.
      /// </summary>
      public LigneDucsEtablissement(XmlNode nodeParent, XmlNode monNode) : base(nodeParent, monNode)
      {
        LoadListes();
        Intervenant = new LigneDucsIntervenant(MonNode);
        Adresse = new LigneDucsAdresse(MonNode);
        Reference = new LigneDucsReference(MonNode);
        Periode = new LigneDUCSPeriode(MonNode);
        Periode2 = new LigneDUCSPeriode2(MonNode);
      }
    }

    /// <summary>
    /// Wraps one child of LIST_COTISATION; QUALIFIANT and TYPE are attributes of that element,
    /// values come from COTISATION_* children, and the Attr_ properties read a QUALIFIANT attribute
    /// placed on a specific child.
    /// </summary>
    public sealed class LigneDucsCotisation : DucsPivotXml
    {
      public string Qualifiant
      {
        get { return GetAttribut("QUALIFIANT"); }
      }

      public string Type
      {
        get { return GetAttribut("TYPE"); }
      }

      public string CodeInstruction
      {
        get { return GetValue("COTISATION_CODE_INSTRUCTION", true); }
      }

      public string NumeroLigne
      {
        get { return GetValue("COTISATION_NUMERO_LIGNE", true); }
      }

      public string Taux
      {
        get { return GetValue("COTISATION_TAUX", true); }
      }

      public string Montant1
      {
        get { return GetValue("COTISATION_MONTANT1", true); }
      }

      public string Montant2
      {
        get { return GetValue("COTISATION_MONTANT2", true); }
      }

      public string Effectif
      {
        get { return GetValue("COTISATION_EFFECTIF", true); }
      }

      public string Forfait
      {
        get { return GetValue("COTISATION_FORFAIT", true); }
      }

      public string Ref1
      {
        get { return GetValue("COTISATION_REF1", true); }
      }

      public string Ref2
      {
        get { return GetValue("COTISATION_REF2", true); }
      }

      /// <summary>
      /// GetAttributEnfant takes the child element name first and the attribute name second, here
      /// the QUALIFIANT attribute of COTISATION_CODE_INSTRUCTION.
      /// </summary>
      public string Attr_Qualifiant_CodeInstruction
      {
        get { return GetAttributEnfant("COTISATION_CODE_INSTRUCTION", "QUALIFIANT"); }
      }

      public string Attr_Qualifiant_Montant1
      {
        get { return GetAttributEnfant("COTISATION_MONTANT1", "QUALIFIANT"); }
      }

      public string Attr_Qualifiant_Montant2
      {
        get { return GetAttributEnfant("COTISATION_MONTANT2", "QUALIFIANT"); }
      }

      public string Attr_Qualifiant_Ref1
      {
        get { return GetAttributEnfant("COTISATION_REF1", "QUALIFIANT"); }
      }

      public string Attr_Qualifiant_Ref2
      {
        get { return GetAttributEnfant("COTISATION_REF2", "QUALIFIANT"); }
      }

      /// <summary>
      /// A public field rather than a property, assigned once by the constructor from the PERIODE
      /// child of this cotisation.
      /// </summary>
      public LigneDUCSPeriode Periode;

      public LigneDucsCotisation(XmlNode monNode) : base(monNode)
      {
        Periode = new LigneDUCSPeriode(MonNode);
      }
    }

    /// <summary>
    /// Left unsealed so LigneDUCSPeriode2 can reuse the same readers for a block with another name;
    /// the one-argument constructor looks for PERIODE under the given parent.
    /// </summary>
    public class LigneDUCSPeriode : DucsPivotXml
    {

      public string Code
      {
        get { return GetValue("PERIODE_CODE", true); }
      }

      /// <summary>
      /// The three AttrCode_ properties read TYPE, QUALIFIANT and FORMAT attributes of
      /// PERIODE_CODE; the element names stay the same for a PERIODE2 block because the subclass
      /// only changes the block name.
      /// </summary>
      public string AttrCode_TypeCode
      {
        get { return GetAttributEnfant("PERIODE_CODE", "TYPE"); }
      }

      public string AttrCode_Qualifiant
      {
        get { return GetAttributEnfant("PERIODE_CODE", "QUALIFIANT"); }
      }

      public string AttrCode_Format
      {
        get { return GetAttributEnfant("PERIODE_CODE", "FORMAT"); }
      }

      public string Debut
      {
        get { return GetValue("PERIODE_DEBUT", true); }
      }

      public string Fin
      {
        get { return GetValue("PERIODE_FIN", true); }
      }

      public LigneDUCSPeriode(XmlNode nodeParent) : base(nodeParent, "PERIODE")
      {

      }

      /// <summary>
      /// Lets a caller pick the block name, for example "PERIODE2", while keeping the PERIODE_CODE,
      /// PERIODE_DEBUT and PERIODE_FIN element names.
      /// </summary>
      public LigneDUCSPeriode(XmlNode nodeParent, string codeEnreg) : base(nodeParent, codeEnreg)
      {

      }
    }

    /// <summary>
    /// Reads a PERIODE2 child instead of PERIODE; ChargeEtablissements uses it only for ASSEDIC,
    /// for DatePeriode2 and its type and format qualifiers.
    /// </summary>
    public sealed class LigneDUCSPeriode2 : LigneDUCSPeriode
    {
      public LigneDUCSPeriode2(XmlNode nodeParent)
        : base(nodeParent, "PERIODE2")
      {
      }
    }

    /// <summary>
    /// Wraps the INTERVENANT child of whatever block it is given (declarant, destinataire,
    /// redacteur, regroupement or establishment).
    /// </summary>
    public sealed class LigneDucsIntervenant : DucsPivotXml
    {
      public string Identifiant
      {
        get { return GetValue("INTERVENANT_IDENTIFIANT", true); }
      }

      public string Nom
      {
        get { return GetValue("INTERVENANT_NOM", true); }
      }

      public string Telephone
      {
        get { return GetValue("INTERVENANT_TELEPHONE", true); }
      }

      public string Telecopie
      {
        get { return GetValue("INTERVENANT_TELECOPIE", true); }
      }

      public string EMail
      {
        get { return GetValue("INTERVENANT_EMAIL", true); }
      }

      public string Complement
      {
        get { return GetValue("INTERVENANT_COMPLEMENT", true); }
      }

      public string ServiceCollaborateur
      {
        get { return GetValue("INTERVENANT_SC", true); }
      }

      public LigneDucsIntervenant(XmlNode nodeParent) : base(nodeParent, "INTERVENANT")
      {
      }
    }

    /// <summary>
    /// Wraps DECLARANT and gives it its own INTERVENANT, ADRESSE and REFERENCE wrappers built from
    /// the DECLARANT node.
    /// </summary>
    public sealed class LigneDucsDeclarant : DucsPivotXml
    {
      public LigneDucsIntervenant Intervenant { get; set; }
      public LigneDucsAdresse Adresse { get; set; }
      public LigneDucsReference Reference { get; set; }

      public LigneDucsDeclarant(XmlNode nodeParent) : base(nodeParent, "DECLARANT")
      {
        Intervenant = new LigneDucsIntervenant(MonNode);
        Adresse = new LigneDucsAdresse(MonNode);
        Reference = new LigneDucsReference(MonNode);
      }
    }

    /// <summary>
    /// Same structure as the declarant, for the DESTINATAIRE block.
    /// </summary>
    public sealed class LigneDucsDestinataire : DucsPivotXml
    {
      public LigneDucsIntervenant Intervenant { get; set; }
      public LigneDucsAdresse Adresse { get; set; }
      public LigneDucsReference Reference { get; set; }

      public LigneDucsDestinataire(XmlNode nodeParent) : base(nodeParent, "DESTINATAIRE")
      {
        Intervenant = new LigneDucsIntervenant(MonNode);
        Adresse = new LigneDucsAdresse(MonNode);
        Reference = new LigneDucsReference(MonNode);
      }
    }

    /// <summary>
    /// Same structure for REDACTEUR; ChargeDeclarations tests its Existe flag to decide whether the
    /// tiers redacteur lines are filled.
    /// </summary>
    public sealed class LigneDucsRedacteur : DucsPivotXml
    {
      public LigneDucsIntervenant Intervenant { get; set; }
      public LigneDucsAdresse Adresse { get; set; }
      public LigneDucsReference Reference { get; set; }

      public LigneDucsRedacteur(XmlNode nodeParent) : base(nodeParent, "REDACTEUR")
      {
        Intervenant = new LigneDucsIntervenant(MonNode);
        Adresse = new LigneDucsAdresse(MonNode);
        Reference = new LigneDucsReference(MonNode);
      }
    }

    /// <summary>
    /// Same structure for REGROUPEMENT; read only when the declaration uses grouped payment.
    /// </summary>
    public sealed class LigneDucsRegroupement : DucsPivotXml
    {
      public LigneDucsIntervenant Intervenant { get; set; }
      public LigneDucsAdresse Adresse { get; set; }
      public LigneDucsReference Reference { get; set; }

      public LigneDucsRegroupement(XmlNode nodeParent) : base(nodeParent, "REGROUPEMENT")
      {
        Intervenant = new LigneDucsIntervenant(MonNode);
        Adresse = new LigneDucsAdresse(MonNode);
        Reference = new LigneDucsReference(MonNode);
      }
    }

    /// <summary>
    /// Wraps ADRESSE; callers join Numero and Voie with one space, so "12" and "RUE HAUTE" give "12
    /// RUE HAUTE", and two empty values still give " ".
    /// </summary>
    public sealed class LigneDucsAdresse : DucsPivotXml
    {
      public string Numero
      {
        get { return GetValue("ADRESSE_NUMERO", true); }
      }

      public string Voie
      {
        get { return GetValue("ADRESSE_VOIE", true); }
      }

      public string Complement
      {
        get { return GetValue("ADRESSE_COMPLEMENT", true); }
      }

      public string CodePostal
      {
        get { return GetValue("ADRESSE_CODEPOSTAL", true); }
      }

      public string Ville
      {
        get { return GetValue("ADRESSE_VILLE", true); }
      }

      public string BureauDistributeur
      {
        get { return GetValue("ADRESSE_BUREAU_DISTRIB", true); }
      }

      public string Pays
      {
        get { return GetValue("ADRESSE_PAYS", true); }
      }

      public string CodePays
      {
        get { return GetValue("ADRESSE_CODE_PAYS", true); }
      }

      public string CodeEtendu
      {
        get { return GetValue("ADRESSE_CODE_ETENDU", true); }
      }

      public string CodeInsee
      {
        get { return GetValue("ADRESSE_CODE_INSEE", true); }
      }

      public LigneDucsAdresse(XmlNode nodeParent) : base(nodeParent, "ADRESSE")
      {
      }
    }

    /// <summary>
    /// Wraps one child of LIST_EFFECTIF; the ID getter reads the ID attribute each time, and the
    /// value itself is read by ChargeEtablissements through GetMyValue.
    /// </summary>
    public sealed class LigneDucsEffectif : DucsPivotXml
    {
      private string _id;

      public string ID
      {
        get { return GetAttribut("ID"); }
        set { _id = value; }
      }

      public LigneDucsEffectif(XmlNode node) : base(node)
      {
      }
    }

    /// <summary>
    /// Same as LigneDucsEffectif for LIST_ECARTEFFECTIF entries, whose IDs ZE1 to ZE9 map to
    /// quantities 1 to 9.
    /// </summary>
    public sealed class LigneDucsEcartEffectif : DucsPivotXml
    {
      private string _id;

      public string ID
      {
        get { return GetAttribut("ID"); }
        set { _id = value; }
      }

      public LigneDucsEcartEffectif(XmlNode node) : base(node)
      {
      }
    }

    /// <summary>
    /// Wraps REFERENCE with four values; which ones are copied, and in which order, depends on the
    /// message type and, for establishments, on VersionNonCorrigee.
    /// </summary>
    public sealed class LigneDucsReference : DucsPivotXml
    {
      public string Reference1
      {
        get { return GetValue("REFERENCE1", true); }
      }

      public string Reference2
      {
        get { return GetValue("REFERENCE2", true); }
      }

      public string Reference3
      {
        get { return GetValue("REFERENCE3", true); }
      }

      public string Reference4
      {
        get { return GetValue("REFERENCE4", true); }
      }

      public LigneDucsReference(XmlNode nodeParent) : base(nodeParent, "REFERENCE")
      {
      }
    }

    /// <summary>
    /// Wraps one PAIEMENT item with its LIST_PAIEMENT parent; values come from PAIEMENT_* children
    /// and the Attr_ properties read attributes on the bank, branch, reference and date children.
    /// </summary>
    public sealed class LigneDucsPaiement : DucsPivotXml
    {
      public string Mode
      {
        get { return GetValue("PAIEMENT_MODE", true); }
      }

      public string Qualifiant
      {
        get { return GetValue("PAIEMENT_QUALIFIANT", true); }
      }

      public string Compte
      {
        get { return GetValue("PAIEMENT_COMPTE", true); }
      }

      public string CodeBanque
      {
        get { return GetValue("PAIEMENT_CODE_BANQUE", true); }
      }

      public string CodeGuichet
      {
        get { return GetValue("PAIEMENT_CODE_GUICHET", true); }
      }

      public string Montant
      {
        get { return GetValue("PAIEMENT_MONTANT", true); }
      }

      public string CodeDevise
      {
        get { return GetValue("CODE_DEVISE", true); }
      }

      public string Reference
      {
        get { return GetValue("PAIEMENT_REFERENCE", true); }
      }

      public string Date
      {
        get { return GetValue("PAIEMENT_DATE", true); }
      }

      public string TitulaireCompteGeneral
      {
        get { return GetValue("PAIEMENT_TITULAIRE_COMPTE", true); }
      }

      public string Attr_CodeBanque_Qualifiant
      {
        get { return GetAttributEnfant("PAIEMENT_CODE_BANQUE", "QUALIFIANT"); }
      }

      public string Attr_CodeBanque_Responsable
      {
        get { return GetAttributEnfant("PAIEMENT_CODE_BANQUE", "RESPONSABLE"); }
      }

      public string Attr_CodeGuichet_Qualifiant
      {
        get { return GetAttributEnfant("PAIEMENT_CODE_GUICHET", "QUALIFIANT"); }
      }

      public string Attr_CodeGuichet_Responsable
      {
        get { return GetAttributEnfant("PAIEMENT_CODE_GUICHET", "RESPONSABLE"); }
      }

      public string Attr_Reference_Type
      {
        get { return GetAttributEnfant("PAIEMENT_REFERENCE", "TYPE"); }
      }

      public string Attr_Date_Format
      {
        get { return GetAttributEnfant("PAIEMENT_DATE", "FORMAT"); }
      }

      public string Attr_Date_Type
      {
        get { return GetAttributEnfant("PAIEMENT_DATE", "TYPE"); }
      }

      public LigneDucsPaiement(XmlNode nodeParent, XmlNode nodeEnfant) : base(nodeParent, nodeEnfant)
      {
      }
    }

    /// <summary>
    /// Root wrapper; Entete and Emetteur are created on first access and then cached, so the
    /// declarations are parsed only when Entete or ListeDeclarations is first read.
    /// </summary>
    public sealed class PivotXML : DucsPivotXml
    {
      private EntetePivot _entete;
      private LigneDucsEmetteur _emetteur;

      /// <summary>
      /// The first read builds EntetePivot, which parses every declaration; later reads return the
      /// same instance.
      /// </summary>
      public EntetePivot Entete
      {
        get
        {
          if (_entete == null)
            _entete = new EntetePivot(MonNode);

          return _entete;
        }
      }

      /// <summary>
      /// Same lazy caching as Entete, written with the null-coalescing assignment; this emitter is
      /// the one ChargeDeclarations and VersionNonCorrigee read.
      /// </summary>
      public LigneDucsEmetteur Emetteur
      {
        get
        {
          return _emetteur ?? (_emetteur = new LigneDucsEmetteur(MonNode));
        }
      }

      /// <summary>
      /// Returns the header's list reference, which is null when the file has no DECLARATION
      /// element.
      /// </summary>
      public List<LigneDucsDeclaration> ListeDeclarations
      {
        get { return Entete.ListeDeclarations; }
      }

      public PivotXML(XmlNode rootNode) : base(rootNode)
      {
      }
    }

    #endregion schéma pivot

    /// <summary>
    /// Set by LectureDonneesAConvertir and read by both callbacks and by VersionNonCorrigee; it is
    /// null until that method runs.
    /// </summary>
    public PivotXML PivotXml { get; set; }
    /// <summary>
    /// Created afresh by each GenereDucsCoplat call; SauveToutesLesDeclarations and
    /// DeclarationsParTypeOrganisme do nothing useful while it is null.
    /// </summary>
    public DucsDonneesManager DucsDonnees { get; set; }

    // les chargements et initialisations des structures et données   
    private readonly XmlDocument _xmlDocFichierDucsPivot;

    /// <summary>
    /// Returns nodeParent itself when its own name matches, otherwise the first direct child with
    /// that name, and null when nodeParent is null or no child matches; it does not search deeper.
    /// For a DECLARATION node, "GENERAL" returns its GENERAL child and "DECLARATION" returns the
    /// node itself.
    /// </summary>
    public static XmlNode GetNode(XmlNode nodeParent, string nomChamp)
    {
      XmlNode nodeChamp = null;
      if (nodeParent != null)
      {

        if (nodeParent.Name.CompareTo(nomChamp) == 0)
        {
          nodeChamp = nodeParent;
        }
        else
        {
          foreach (XmlNode child in nodeParent.ChildNodes)
          {
            if (child.Name.CompareTo(nomChamp) == 0)
            {
              nodeChamp = child;
              break;
            }
          }
        }
      }
      return nodeChamp;
    }

    /// <summary>
    /// Only stores the document; nothing is read until LectureDonneesAConvertir.
    /// </summary>
    public DucsTxt(XmlDocument xmlDocFichierDUCS)
    {
      _xmlDocFichierDucsPivot = xmlDocFichierDUCS;
    }

    /// <summary>
    /// Leaves the document null, so LectureDonneesAConvertir requires an instance built with the
    /// other constructor.
    /// </summary>
    public DucsTxt()
    {
    }

    /// <summary>
    /// Takes the document's first child as root, or the second when the first is the XML
    /// declaration; for "&lt;?xml ...?&gt;&lt;ROOT&gt;" the root is ROOT. Only the declaration is
    /// skipped, so any other leading node would be taken as the root.
    /// </summary>
    public override void LectureDonneesAConvertir()
    {
      XmlNode rootNode = _xmlDocFichierDucsPivot.ChildNodes[0];
      if (rootNode.NodeType == XmlNodeType.XmlDeclaration)
        rootNode = _xmlDocFichierDucsPivot.ChildNodes[1];

      // Building PivotXML parses nothing yet, because its header and declarations are created
      // lazily.
      PivotXml = new PivotXML(rootNode);
    }

    /// <summary>
    /// The manager receives the two index-based callbacks; InitialiseContexteDeclaration sets the
    /// message type for an index and ChargeDeclarations fills the declaration for it, and both
    /// return false past the last declaration.
    /// </summary>
    public override void GenereDucsCoplat()
    {

      DucsDonnees = new DucsDonneesManager();

      DucsDonnees.ChargesDonneesDucs(InitialiseContexteDeclaration
        , ChargeDeclarations);
    }

    /// <summary>
    /// Returns without doing anything before GenereDucsCoplat; otherwise saves, in the order
    /// ASSEDIC, RETRAITE, URSSAF, only those types the manager reports as present, passing the same
    /// path and file list to each call.
    /// </summary>
    public override void SauveToutesLesDeclarations(string nomEtCheminFichier, List<string> listeFichiers)
    {
      if (DucsDonnees == null) return;

      if (DucsDonnees.TypeDeclarationExiste(MessageDucsCahier.Assedic))
        DucsDonnees.SauveDonneesDucs(nomEtCheminFichier, MessageDucsCahier.Assedic, listeFichiers);
      if (DucsDonnees.TypeDeclarationExiste(MessageDucsCahier.Retraite))
        DucsDonnees.SauveDonneesDucs(nomEtCheminFichier, MessageDucsCahier.Retraite, listeFichiers);
      if (DucsDonnees.TypeDeclarationExiste(MessageDucsCahier.Urssaf))
        DucsDonnees.SauveDonneesDucs(nomEtCheminFichier, MessageDucsCahier.Urssaf, listeFichiers);

    }

    /// <summary>
    /// The null-conditional makes this return null until GenereDucsCoplat has created the manager.
    /// </summary>
    public override Hashtable DeclarationsParTypeOrganisme()
    {
      return DucsDonnees?.DeclarationsParTypeOrganisme();
    }

    /// <summary>
    /// Exact match on "URSSAF", "ASSEDIC" and "RETRAITE"; anything else, such as "urssaf" in lower
    /// case or an empty TYPE, falls back to ASSEDIC.
    /// </summary>
    private MessageDucsCahier TraduitTypeDeclaration(string type)
    {
      if (type.CompareTo("URSSAF") == 0)
      {
        return MessageDucsCahier.Urssaf;
      }
      if (type.CompareTo("ASSEDIC") == 0)
      {
        return MessageDucsCahier.Assedic;
      }
      if (type.CompareTo("RETRAITE") == 0)
      {
        return MessageDucsCahier.Retraite;
      }

      return MessageDucsCahier.Assedic;
    }

    /// <summary>
    /// Sets contexte.Message from the TYPE of the declaration at this index and returns true; it
    /// returns false when the list is null or the index is at or past its end.
    /// </summary>
    public bool InitialiseContexteDeclaration(DucsContexte contexte, int indiceDeclaration)
    {
      if (PivotXml.ListeDeclarations != null && indiceDeclaration < PivotXml.ListeDeclarations.Count)
      {
        LigneDucsDeclaration declarationPivot = PivotXml.ListeDeclarations[indiceDeclaration];
        contexte.Message = TraduitTypeDeclaration(declarationPivot.Type);
        return true;
      }
      else return false; // il n'y a plus rien ===> interruption du traitement 
    }

    /// <summary>
    /// Indique si le pivot provient d'une version de logiciel antérieure à la correction des qualifiants
    /// (par exemple les "202,177 et 172" ont été expréssement "déportés" sur des codes qualificateurs à l'intérieur du bloc établissement ASSEDIC)
    /// </summary>
    /// <returns></returns>
    private bool VersionNonCorrigee()
    {
      //uniquement pour les assedic   : nouvelle gestion des chargements qui déportait les 202,177 et 172 dans les bons qualificateurs
      // le pivote est maintenant conforme pour la V6.1  donc on doit lui conserver ce comportement
      //version spécifiée pour le dater du pivote 

      string strVersion = this.PivotXml.Emetteur.VersionApplication.Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
      // The version string first has "." replaced by the current culture's decimal separator so
      // that double.TryParse, which uses that culture, can read it; an empty VERSION_APPLICATION
      // skips the test and yields false.
      if (!string.IsNullOrEmpty(strVersion))
      {
        // Collects the digits and only the first decimal separator; later separators are dropped,
        // not used to cut the string.
        string strVersionOnlyNumber = string.Empty;

        foreach (char carac in strVersion)
        {
          // Trace with "," as separator: "V17.2.1" becomes "V17,2,1" and then "17,21", parsed as
          // 17.21; with "." as separator the same input gives "17.21" directly.
          if (System.Char.IsDigit(carac) || (carac.ToString() == System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator && !strVersionOnlyNumber.Contains(carac.ToString())))
            strVersionOnlyNumber += carac.ToString();
        }
        
        strVersion = strVersionOnlyNumber;

        double version;
        // If nothing parsable remains, for example "BETA", the pivot is treated as already
        // corrected.
        if (!double.TryParse(strVersion, out version))
          return false;

        // Minimum versions by application code: WPAYE 17, WPE 10, WPB 10, WQP 3.5; at or above
        // them the method returns false. For example WQP "3.4" gives true, while WPAYE "17.0"
        // gives false.
        if ((PivotXml.Emetteur.CodeApplication.CompareTo("WPAYE")== 0 && version >= 17)
            || (PivotXml.Emetteur.CodeApplication.CompareTo("WPE")   == 0 && version >= 10)
            || (PivotXml.Emetteur.CodeApplication.CompareTo("WPB")   == 0 && version >= 10)
            || (PivotXml.Emetteur.CodeApplication.CompareTo("WQP")   == 0 && version >= 03.5))
        {
          //version ok ===> pas de modification souhaitée lorsqu'on arrive à la chargement de la déclaration 
          return false;
        }
        // Any application code not listed returns true whatever its version, so the ASSEDIC
        // reference swap in ChargeEtablissements applies to it.
        return true;
      }
      return false;
    }

    /// <summary>
    /// Fills one DucsDeclaration from the pivot declaration at the index, branching on
    /// nvelledeclaration.Contexte.Message, which must already hold the declaration's type; returns
    /// false when the index is past the end.
    /// </summary>
    public bool ChargeDeclarations(DucsDeclaration nvelledeclaration, int indiceDeclaration)
    {
      if (indiceDeclaration < PivotXml.ListeDeclarations.Count)
      {
        LigneDucsDeclaration declarationPivot = PivotXml.ListeDeclarations[indiceDeclaration];

        // Software name, editor, version and test indicator are copied only when the EMETTEUR
        // block exists; otherwise those fields are left as the declaration already had them.
        if (PivotXml.Emetteur.Existe)
        {
          nvelledeclaration.Declaration.NomLogicielGeneration = PivotXml.Emetteur.NomApplication;
          nvelledeclaration.Declaration.EditeurLogiciel = PivotXml.Emetteur.NomEditeur;

          //gestion vrsion du pivot car changement introduit lors des chargements de la déclaration
          nvelledeclaration.Declaration.VersionLogiciel = PivotXml.Emetteur.VersionApplication;          

          // Gives "1" only when ENVOI is exactly "TEST"; any other value, or no ENVOI, gives "0".
          nvelledeclaration.Declaration.IndicateurEssai = (PivotXml.Emetteur.TypeEnvoi.CompareTo("TEST") == 0 ? "1" : "0");
        }

        // The receiver id comes from the destinataire identifier for URSSAF and RETRAITE, but for
        // ASSEDIC it is one of two fixed strings chosen by the ENVOI test flag; if the tested
        // block is absent the field is not assigned.
        switch (nvelledeclaration.Contexte.Message)
        {
          // URSSAF and RETRAITE share the same branch.
          case MessageDucsCahier.Urssaf:
          case MessageDucsCahier.Retraite:
            // S003- E002 
            if (declarationPivot.Destinataire.Intervenant.Existe)
              nvelledeclaration.Declaration.IdRecepteur = declarationPivot.Destinataire.Intervenant.Identifiant;
            break;
          case MessageDucsCahier.Assedic:
            // S003- E002 
            if (PivotXml.Emetteur.Existe)
              nvelledeclaration.Declaration.IdRecepteur = PivotXml.Emetteur.TypeEnvoi.CompareTo("TEST") == 0 ? "H03S000DUCS" : "H02S000DUCS";
            break;
        }

        // S010- D004  OK
        nvelledeclaration.Declaration.TypeBordereau = declarationPivot.Bordereau;
        ////////////////////////////////////////////////////////////////////////////////////

        // ! S020- E004  OK
        if (declarationPivot.Declarant.Intervenant.Existe)
          nvelledeclaration.Entreprise1.IdentificationIntervenant = declarationPivot.Declarant.Intervenant.Identifiant;

        // Name and identifier share the same existence test on the declarant's intervenant.
        if (declarationPivot.Declarant.Intervenant.Existe)
          nvelledeclaration.Entreprise1.Nom1 = declarationPivot.Declarant.Intervenant.Nom;

        ////////////////////////////////////////////////////////////////////////////////////

        // S020- A004   OK
        if (declarationPivot.Declarant.Adresse.Existe)
        {
          // Street line is "Numero Voie" with one space between them; the four address fields are
          // set only when the declarant has an ADRESSE block.
          nvelledeclaration.Entreprise1.Adresse1 = declarationPivot.Declarant.Adresse.Numero + " " + declarationPivot.Declarant.Adresse.Voie;
          nvelledeclaration.Entreprise1.Adresse2 = declarationPivot.Declarant.Adresse.Complement;
          nvelledeclaration.Entreprise1.Localite = declarationPivot.Declarant.Adresse.Ville;
          nvelledeclaration.Entreprise1.CodePostal = declarationPivot.Declarant.Adresse.CodePostal;
        }
        ////////////////////////////////////////////////////////////////////////////////////

        // S020- N410 
        nvelledeclaration.Entreprise2.ServiceCollaborateur = PivotXml.Emetteur.Nom;
        // S020- N445 (numéro tel)
        nvelledeclaration.Entreprise2.NumeroTelephone = declarationPivot.Declarant.Intervenant.Telephone;
        // S020- N450 (numéro fax)
        nvelledeclaration.Entreprise2.NumeroFax = declarationPivot.Declarant.Intervenant.Telecopie;



        // BS20- A070   représentant de l'intervenant  OK   ==> le pivot distingue les declarants , destinataires redacteurs et regroupement

        //S020-N430   OK   ==> le pivot distingue les declarants , destinataires redacteurs et regroupement
        if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Retraite)
        {
          // S020- N211 & S020- N212  (midois 1 & midois 2)

          nvelledeclaration.Entreprise2.NumeroReference1 = declarationPivot.Declarant.Reference.Reference1;
          // RETRAITE copies declarant references 1 and 2 and does not assign references 3 and 4
          // here.
          nvelledeclaration.Entreprise2.NumeroReference2 = declarationPivot.Declarant.Reference.Reference2;
        }
        else
        {
          // Pas de référence pour les assedics
          nvelledeclaration.Entreprise2.NumeroReference1 = string.Empty;
          // For ASSEDIC and URSSAF, references 1, 2 and 4 are blanked and reference 3 is copied
          // only for bordereau "915" or "916"; an URSSAF declaration with bordereau "916"
          // therefore gets REFERENCE3.
          nvelledeclaration.Entreprise2.NumeroReference2 = string.Empty;
          // S020-90
          if (nvelledeclaration.Declaration.TypeBordereau.CompareTo("915")
            == 0 ||
            nvelledeclaration.Declaration.TypeBordereau.CompareTo("916")
            == 0)
            nvelledeclaration.Entreprise2.NumeroReference3 = declarationPivot.Declarant.Reference.Reference3;
          else
            nvelledeclaration.Entreprise2.NumeroReference3 = string.Empty;
          // S020-95
          nvelledeclaration.Entreprise2.NumeroReference4 = string.Empty;
        }
        /////////////////////////////////////////////////////////////////////////

        // S020- E008   OK
        nvelledeclaration.Entreprise3.AdresseMelIntervenant = PivotXml.Emetteur.EMail;


        // S030- N102 (idt du destinataire)  OK
        nvelledeclaration.Destinataire1.IdentificationIntervenant = declarationPivot.Destinataire.Intervenant.Identifiant;
        // S030- N110  OK
        nvelledeclaration.Destinataire1.Nom1 = declarationPivot.Destinataire.Intervenant.Nom;
        // S030- N005   OK
        nvelledeclaration.Destinataire1.Nom2 = declarationPivot.Destinataire.Intervenant.Complement;
        // S030- N120 (adresse1)  Adesc: ligne physique
        nvelledeclaration.Destinataire1.Adresse1 = declarationPivot.Destinataire.Adresse.Numero + " " + declarationPivot.Destinataire.Adresse.Voie;
        // S030- N020 (adresse2)  Adesc: ligne physique OK
        nvelledeclaration.Destinataire1.Adresse2 = declarationPivot.Destinataire.Adresse.Complement;
        // S030- N150  OK
        nvelledeclaration.Destinataire1.Localite = declarationPivot.Destinataire.Adresse.Ville;
        // S030- N071  OK
        nvelledeclaration.Destinataire1.CodePostal = declarationPivot.Destinataire.Adresse.CodePostal;

        // S030- N062  OK
        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Assedic)
          nvelledeclaration.Destinataire2.ServiceCollaborateur = declarationPivot.Destinataire.Intervenant.Nom;


        // S030- N468 (cle inter?) OK
        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Assedic)
          nvelledeclaration.Destinataire2.NumeroTelephone = declarationPivot.Destinataire.Intervenant.Telephone;

        // S030- N502 (numero fax )
        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Assedic)
          nvelledeclaration.Destinataire2.NumeroFax = declarationPivot.Destinataire.Intervenant.Telecopie;

        // S030-N210  
        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Assedic)
          nvelledeclaration.Destinataire2.NumeroReference1 = nvelledeclaration.Contexte.Message == MessageDucsCahier.Retraite
            ? declarationPivot.Destinataire.Reference.Reference1
            : string.Empty;

        // This and the surrounding Destinataire2 assignments skip ASSEDIC, so an ASSEDIC
        // declaration keeps whatever Destinataire2 already held; reference 1 is copied only for
        // RETRAITE and blank for URSSAF.
        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Assedic)
        {
          nvelledeclaration.Destinataire2.NumeroReference2 = string.Empty;
          nvelledeclaration.Destinataire2.NumeroReference3 = string.Empty;
        }

        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Assedic)
          nvelledeclaration.Destinataire2.NumeroReference4 = string.Empty;

        // S030-D106   (destinataire Email)
        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Assedic)
        {
          // Destinataire3 may be null and is tested; the e-mail is skipped in that case.
          if (nvelledeclaration.Destinataire3 != null)
            nvelledeclaration.Destinataire3.AdresseMelIntervenant = declarationPivot.Destinataire.Intervenant.EMail;
        }

        if (declarationPivot.Redacteur.Existe) // on a des données rédacteur
        {
          // S040- N105  le pivot tags: M Destinataire, Redacteur, Regroupement
          nvelledeclaration.TiersRedacteur1.IdentificationIntervenant = declarationPivot.Redacteur.Intervenant.Identifiant;
          nvelledeclaration.TiersRedacteur1.Nom1 = declarationPivot.Redacteur.Intervenant.Nom;
          nvelledeclaration.TiersRedacteur1.Nom2 = string.Empty;
          // For example Numero "5" and Voie "PLACE X" give "5 PLACE X"; the second address line is
          // blanked rather than taken from Complement.
          nvelledeclaration.TiersRedacteur1.Adresse1 = declarationPivot.Redacteur.Adresse.Numero + " " + declarationPivot.Redacteur.Adresse.Voie;
          nvelledeclaration.TiersRedacteur1.Adresse2 = string.Empty;
          nvelledeclaration.TiersRedacteur1.Localite = declarationPivot.Redacteur.Adresse.Ville;
          nvelledeclaration.TiersRedacteur1.CodePostal = declarationPivot.Redacteur.Adresse.CodePostal;


          //Ligne 42 si nom du contact & téléphone du contact
          if (!string.IsNullOrEmpty(declarationPivot.Redacteur.Intervenant.Nom) || !string.IsNullOrEmpty(declarationPivot.Redacteur.Intervenant.Telephone))
          {
            //N62  nom du redacteur
            nvelledeclaration.TiersRedacteur2.ServiceCollaborateur = declarationPivot.Redacteur.Intervenant.Nom;
            //Ligne n468  téléphone redacteur
            nvelledeclaration.TiersRedacteur2.NumeroTelephone = declarationPivot.Redacteur.Intervenant.Telephone;

            nvelledeclaration.TiersRedacteur2.NumeroFax = string.Empty;
            nvelledeclaration.TiersRedacteur2.NumeroReference1 = string.Empty;
            nvelledeclaration.TiersRedacteur2.NumeroReference2 = string.Empty;
            nvelledeclaration.TiersRedacteur2.NumeroReference3 = string.Empty;
            nvelledeclaration.TiersRedacteur2.NumeroReference4 = string.Empty;
          }
          else
          {
            nvelledeclaration.TiersRedacteur2.EstInitialiser = false;
          }

          //email contact si definie
          if (!string.IsNullOrEmpty(declarationPivot.Redacteur.Intervenant.EMail))
          {
            nvelledeclaration.TiersRedacteur3.AdresseMelIntervenant = declarationPivot.Redacteur.Intervenant.EMail;
          }
          else
          {
            nvelledeclaration.TiersRedacteur3.EstInitialiser = false;
          }
        }
        else
        { //rien pis
          // No redacteur block: all three tiers redacteur lines are marked not initialised.
          nvelledeclaration.TiersRedacteur1.EstInitialiser = false;
          nvelledeclaration.TiersRedacteur2.EstInitialiser = false;
          nvelledeclaration.TiersRedacteur3.EstInitialiser = false;
        }

        // S050- E002  (paiement groupé)  idt regroupeur
        if (nvelledeclaration.EstPaiementGroupe)
        {
          // Each regroupement line is filled only when the declaration provides it; null lines are
          // skipped rather than created.
          if (nvelledeclaration.EntiteRegrpt1 != null)
          {
            nvelledeclaration.EntiteRegrpt1.IdentificationIntervenant = declarationPivot.Regroupement.Intervenant.Identifiant;
            nvelledeclaration.EntiteRegrpt1.Nom1 = declarationPivot.Regroupement.Intervenant.Nom;

            // S050- N120  (adresse ligne physique 1)
            nvelledeclaration.EntiteRegrpt1.Nom2 = string.Empty;

            // The street line follows the same "Numero Voie" join as the other addresses.
            nvelledeclaration.EntiteRegrpt1.Adresse1 = declarationPivot.Regroupement.Adresse.Numero + " " + declarationPivot.Regroupement.Adresse.Voie;
            nvelledeclaration.EntiteRegrpt1.Adresse2 = declarationPivot.Regroupement.Adresse.Complement;
            nvelledeclaration.EntiteRegrpt1.Localite = declarationPivot.Regroupement.Adresse.Ville;
            nvelledeclaration.EntiteRegrpt1.CodePostal = declarationPivot.Regroupement.Adresse.CodePostal;
          }

          if (nvelledeclaration.EntiteRegrpt2 != null)
          {
            // S050- N62 (service collab) on prend le nom
            nvelledeclaration.EntiteRegrpt2.ServiceCollaborateur = declarationPivot.Regroupement.Intervenant.Nom;

            // S050- N468 (cle inter?)
            nvelledeclaration.EntiteRegrpt2.NumeroTelephone = declarationPivot.Regroupement.Intervenant.Telephone;

            // S050- N502  (num fax )
            nvelledeclaration.EntiteRegrpt2.NumeroFax = declarationPivot.Regroupement.Intervenant.Telecopie;

            // The regroupement contact line carries name, telephone and fax only; its four
            // references are blanked.
            nvelledeclaration.EntiteRegrpt2.NumeroReference1 = string.Empty;
            nvelledeclaration.EntiteRegrpt2.NumeroReference2 = string.Empty;
            nvelledeclaration.EntiteRegrpt2.NumeroReference3 = string.Empty;
            nvelledeclaration.EntiteRegrpt2.NumeroReference4 = string.Empty;
          }

          if (nvelledeclaration.EntiteRegrpt3 != null)
          {
            // S050- D106  email 
            nvelledeclaration.EntiteRegrpt3.AdresseMelIntervenant = declarationPivot.Regroupement.Intervenant.EMail;
          }
        }
        else if (nvelledeclaration.EntiteRegrpt1 != null)
        {
          nvelledeclaration.EntiteRegrpt1.EstInitialiser = false;
          if (nvelledeclaration.EntiteRegrpt2 != null) nvelledeclaration.EntiteRegrpt2.EstInitialiser = false;
          if (nvelledeclaration.EntiteRegrpt3 != null) nvelledeclaration.EntiteRegrpt3.EstInitialiser = false;
        }

        // S080- N054  26866 (effectif)
        nvelledeclaration.GeneralitesDeclaration.EffectifGlobalEntrepriseDeclarante = declarationPivot.General.EffectifGlobal;
        // S080- N055 ...hum... effectif moyen utilisé uniquement pour les dra
        if (declarationPivot.Millesime == "2006.1" && declarationPivot.Type == "URSSAF"
          && (declarationPivot.Bordereau == "915" || declarationPivot.Bordereau == "916"))
        {
          // ==> remplir par effectif moyen par le pivot ou bien par l'effectif global
          nvelledeclaration.GeneralitesDeclaration.EffectifMoyenEntrepriseDeclarante =
          (!string.IsNullOrEmpty(declarationPivot.General.EffectifMoyen) ? declarationPivot.General.EffectifMoyen : nvelledeclaration.GeneralitesDeclaration.EffectifGlobalEntrepriseDeclarante);
        }
        else
        {
          // The average effectif is filled only for millesime "2006.1", pivot TYPE "URSSAF" and
          // bordereau "915" or "916", taking EFFECTIF_MOYEN or, when it is empty, the global
          // effectif already copied (EFFECTIF_MOYEN "" and EFFECTIF_GLOBAL "42" give "42"); in
          // every other case the property is flagged as not used.
          nvelledeclaration.GeneralitesDeclaration.ChangeProprieteUtilisee(
            EnregDUCSCst.InfoGeneDecl_EffectifMoyenEntrepriseDeclarante,
            TypeStatutEnregPropriete.Statut_NonUtilise);
        }
        // (uniquement URSSAF) S080- N509  26867 Periode2
        nvelledeclaration.GeneralitesDeclaration.Periode2 = string.Empty;
        // S080- N508  26868 Periode
        nvelledeclaration.GeneralitesDeclaration.PeriodeReference = declarationPivot.General.Periode.Code;
        // S080- N090
        // S080- N070 montant1 // montant positif OU négatif  + un qualifiant            
        nvelledeclaration.GeneralitesDeclaration.Montant1 = declarationPivot.General.Montant1;
        // The qualifier follows the sign of Montant1: "-150.00" gives "977", "0" and positive
        // values give "277".
        nvelledeclaration.GeneralitesDeclaration.Qualifiant1 =
          (EnregBase.ConvertToDecimal(nvelledeclaration.GeneralitesDeclaration.Montant1) >= 0) ? "277" : "977";

        // on ne verifie pas le format de date ici car il a premisent été controlé a l'intérieur des enregistrements du pivot
        nvelledeclaration.GeneralitesDeclaration.QualifiantFormatPeriode = declarationPivot.General.Periode.AttrCode_Format;

        // S080- N080
        if (nvelledeclaration.Contexte.Message != MessageDucsCahier.Urssaf)
        {
          // URSSAF blanks Montant2; ASSEDIC and RETRAITE copy MONTANT2 from GENERAL.
          nvelledeclaration.GeneralitesDeclaration.Montant2 = declarationPivot.General.Montant2;
        }
        else
        {
          // URSSAF has no Qualifiant2 either, since neither qualifier branch below sets it for
          // that type.
          nvelledeclaration.GeneralitesDeclaration.Montant2 = string.Empty;
        }

        // qualification du montan2
        if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Retraite)
        {
          // !( hum.. on met 210 et 211 fixe pour les retraites? oui)
          nvelledeclaration.GeneralitesDeclaration.Qualifiant2 = "210";
          // S090- N080
          nvelledeclaration.GeneralitesDeclaration.Montant3 = declarationPivot.General.Montant3;
          // S080- N071 nb ligne
          nvelledeclaration.GeneralitesDeclaration.NbreLignesTotales = declarationPivot.General.NombreLigne;
          // !!! hum.. on met 211 fixe pour les retraites?
          nvelledeclaration.GeneralitesDeclaration.Qualifiant3 = "211";
        }
        else
        {
          // ASSEDIC qualifies Montant2 by its sign, "276" when non-negative and "976" when
          // negative; RETRAITE uses the fixed "210" and "211" and also copies Montant3 and the
          // line count, which the other types blank.
          if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Assedic)
            nvelledeclaration.GeneralitesDeclaration.Qualifiant2 =
              (EnregBase.ConvertToDecimal(nvelledeclaration.GeneralitesDeclaration.Montant2) >= 0) ? "276" : "976";


          // S090- N080
          nvelledeclaration.GeneralitesDeclaration.Montant3 = string.Empty;
          // S080- N071 nb ligne
          nvelledeclaration.GeneralitesDeclaration.NbreLignesTotales = string.Empty;
        }


        // S100- E002 Etablissement
        ChargeEtablissements(nvelledeclaration, declarationPivot);


        // S120- E002  le pivot n'a qu'un RIB 26942
        if (declarationPivot.ListPaiements != null)
        {
          // One PAIPaiement per pivot payment, added in file order and sharing the declaration's
          // context; the currency is set to the fixed "EUR" rather than the pivot's CODE_DEVISE.
          foreach (LigneDucsPaiement paiement in declarationPivot.ListPaiements)
          {
            PAIPaiement paiementDuc = new PAIPaiement(nvelledeclaration.Contexte);

            // S120- N091
            paiementDuc.ModePaiement = paiement.Mode;
            // S120- N001 
            paiementDuc.QualifiantCompteBancaire = paiement.Qualifiant;
            // S120- N070   
            paiementDuc.RIBNumeroCompteCle = paiement.Compte;
            // S120- N201 
            paiementDuc.CodeBanque = paiement.CodeBanque;
            // S120- N003 
            paiementDuc.QualifiantCodesBanques = paiement.Attr_CodeBanque_Qualifiant;
            // S120- N004 
            paiementDuc.AgenceMaintenanceCodesBanques = paiement.Attr_CodeBanque_Responsable;
            // S120- N202 
            paiementDuc.CodeGuichet = paiement.CodeGuichet;
            // S120- N005  
            paiementDuc.QualifiantCodesGuichet = paiement.Attr_CodeGuichet_Qualifiant;
            // S120- N006
            paiementDuc.AgenceMaintenanceCodesGuichets = paiement.Attr_CodeGuichet_Responsable;
            // S120-N080
            paiementDuc.Montant = paiement.Montant ;
            // S120- N101
            paiementDuc.CodeDevise = "EUR";
            // S120- N007
            paiementDuc.TypeReference = paiement.Attr_Reference_Type;
            // S120- N200
            paiementDuc.ReferenceRapprochement = paiement.Reference;
            // S120- N008
            paiementDuc.TypeDateAssocieePaiement = paiement.Attr_Date_Type;
            // S120- N090 
            paiementDuc.DateAssocieePaiement = paiement.Date;
            // S120- N025
            paiementDuc.TitulaireComptePayeur = paiement.TitulaireCompteGeneral;
            // S120- N009        
            paiementDuc.QualifiantFormatDate = paiement.Attr_Date_Format;

            // Payments are added after the establishments loaded by ChargeEtablissements, so the
            // declaration's children follow that order.
            nvelledeclaration.ListePaiements.AjouteEnfant(paiementDuc);
          }
        }

        // Set only after every block has been loaded; an exception earlier in the method leaves it
        // unset.
        nvelledeclaration.ChargementOk = true;

        return true;
      }
      // Index past the end: nothing is loaded and ChargementOk is not touched.
      return false;
    }

    /// <summary>
    /// Builds one DucsUniteDeclaree per pivot establishment, in file order, and attaches its
    /// cotisations, AOT and TAT lines; ListEtablissement is non-null after construction, so a
    /// declaration without establishments adds no unit.
    /// </summary>
    private void ChargeEtablissements(DucsDeclaration nvelledeclaration, LigneDucsDeclaration pivotDeclaration)
    {
      //	je rajoute ici ce qui dépend de la version

      foreach (LigneDucsEtablissement pivotEtablissement in pivotDeclaration.ListEtablissement)
      {
        // The unit's EN1, EN2 and EN3 records are used directly, while both EN4 records and the
        // ecart record are tested for null before use.
        DucsUniteDeclaree udDeclaree = new DucsUniteDeclaree(nvelledeclaration);

        // S140- E002  idt etablissement
        udDeclaree.EN1UniteDeclaree.IdentificationIntervenant = pivotEtablissement.Intervenant.Identifiant;
        // Nom2 is blanked and the street line uses the same "Numero Voie" join as the
        // declaration-level addresses.
        udDeclaree.EN1UniteDeclaree.Nom1 = pivotEtablissement.Intervenant.Nom;
        // S140- N005  FIN_BLOCK_188
        udDeclaree.EN1UniteDeclaree.Nom2 = string.Empty;
        // S140- N120
        udDeclaree.EN1UniteDeclaree.Adresse1 = pivotEtablissement.Adresse.Numero + " " + pivotEtablissement.Adresse.Voie;
        // S140- N020
        udDeclaree.EN1UniteDeclaree.Adresse2 = pivotEtablissement.Adresse.Complement;
        // S140- N150
        udDeclaree.EN1UniteDeclaree.Localite = pivotEtablissement.Adresse.Ville;
        // S140- N071
        udDeclaree.EN1UniteDeclaree.CodePostal = pivotEtablissement.Adresse.CodePostal;

        // S140- N468
        udDeclaree.EN2UniteDeclaree.NumeroTelephone = pivotEtablissement.Intervenant.Telephone;
        // S140- N502
        udDeclaree.EN2UniteDeclaree.NumeroFax = pivotEtablissement.Intervenant.Telecopie;

        // The flag only records whether the swap below happened, so the normal reference mapping
        // is skipped in that case; VersionNonCorrigee is evaluated again for each ASSEDIC
        // establishment.
        bool estAssedic = false;
        if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Assedic && VersionNonCorrigee())
        {
          estAssedic = true;
          // For an ASSEDIC pivot from a version flagged by VersionNonCorrigee, REFERENCE2 goes to
          // reference 1 and REFERENCE1 to reference 2; for example a WPAYE version 16 pivot gets
          // the swapped order.
          udDeclaree.EN2UniteDeclaree.NumeroReference1 = pivotEtablissement.Reference.Reference2;
          udDeclaree.EN2UniteDeclaree.NumeroReference2 = pivotEtablissement.Reference.Reference1;
        }

        // Normal mapping: REFERENCE1 to reference 1, and REFERENCE2 to reference 2 except for
        // RETRAITE, where reference 2 is blanked.
        if (!estAssedic)
        {
          // S140- N210
          udDeclaree.EN2UniteDeclaree.NumeroReference1 = pivotEtablissement.Reference.Reference1;
          // S140- N211
          if ((nvelledeclaration.Contexte.Message != MessageDucsCahier.Retraite)) //comme pour le 202 présent pour assedic mais rejeté en centre
            udDeclaree.EN2UniteDeclaree.NumeroReference2 = pivotEtablissement.Reference.Reference2;
          else
            udDeclaree.EN2UniteDeclaree.NumeroReference2 = string.Empty;
        }

        // References 3 and 4 are copied only for ASSEDIC and blanked for URSSAF and RETRAITE.
        if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Assedic)
        {
          // S140- N225 ?? imposé a version 4.1 ??
          udDeclaree.EN2UniteDeclaree.NumeroReference3 = pivotEtablissement.Reference.Reference3;
          // S140- N065 ?? imposé a version 4.1 ??
          udDeclaree.EN2UniteDeclaree.NumeroReference4 = pivotEtablissement.Reference.Reference4;
        }
        else
        {
          udDeclaree.EN2UniteDeclaree.NumeroReference3 = string.Empty;
          udDeclaree.EN2UniteDeclaree.NumeroReference4 = string.Empty;
        }

        // S150- N080 (montant1)
        udDeclaree.EN3UniteDeclaree.Montant1 = pivotEtablissement.Montant1;
        // S150- N050 (periode ref1)
        udDeclaree.EN3UniteDeclaree.DatePeriode1 = pivotEtablissement.Periode.Code;
        // qualifiant date doit changer avec la perioode référence; le 809 semble fixe peut être le limiter au tags periode référence
        // je ne vérifie pas le format de date car il a été controlé dans le pivot
        if (!string.IsNullOrEmpty(pivotEtablissement.Periode.Code))
          udDeclaree.EN3UniteDeclaree.QualifiantFormatDatePeriode1 = "102";

        // Montant2 and Montant4 are copied for ASSEDIC and URSSAF and Montant3 only for URSSAF;
        // for RETRAITE none of the three is assigned here, so only Montant1 is qualified below
        // from pivot data.
        if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Assedic || nvelledeclaration.Contexte.Message == MessageDucsCahier.Urssaf)
        {
          // montant2 URSSAF ASSEDIC
          udDeclaree.EN3UniteDeclaree.Montant2 = pivotEtablissement.Montant2;
          // montant4  URSSAF ASSEDIC
          udDeclaree.EN3UniteDeclaree.Montant4 = pivotEtablissement.Montant4;
        }

        // montant3 URSSAF UNIQUEMENT
        if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Urssaf)
          udDeclaree.EN3UniteDeclaree.Montant3 = pivotEtablissement.Montant3;


        // ASSEDIC only: the second period takes its code and TYPE attribute from PERIODE2, and its
        // format qualifier is copied only when the code is non-empty.
        if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Assedic)
        {
          // qualifiant
          udDeclaree.EN3UniteDeclaree.QualifiantTypeDatePeriode = pivotEtablissement.Periode2.AttrCode_TypeCode;
          udDeclaree.EN3UniteDeclaree.DatePeriode2 = pivotEtablissement.Periode2.Code;
          // on sait que le format est correcte car MOIS : on inialise le format par défaut ici
          if (!string.IsNullOrEmpty(pivotEtablissement.Periode2.Code))
            udDeclaree.EN3UniteDeclaree.QualifiantFormatDatePeriode2 = pivotEtablissement.Periode2.AttrCode_Format;
        }

        //maj le qualifiant du montant par compris entre signe (eg. pas un chiffre)
        if (!string.IsNullOrEmpty(udDeclaree.EN3UniteDeclaree.Montant1))
        {
          // Montant1 qualifier by sign and type: non-negative gives "134" for URSSAF and "277" for
          // ASSEDIC and RETRAITE; negative gives "977" for all three. The block is skipped when
          // Montant1 is empty.
          if (EnregBase.ConvertToDecimal(udDeclaree.EN3UniteDeclaree.Montant1) >= 0)
          {
            // montant1 N1 - NN   (monntant positif)
            switch (nvelledeclaration.Contexte.Message)
            {
              case MessageDucsCahier.Urssaf:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "134";
                break;
              case MessageDucsCahier.Assedic:
              case MessageDucsCahier.Retraite:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "277";
                break;
            }
          }
          else
          {

            // montant1 N1 - NN   (monntant négatif)            
            switch (nvelledeclaration.Contexte.Message)
            {
              case MessageDucsCahier.Urssaf:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "977";
                break;
              case MessageDucsCahier.Assedic:
              case MessageDucsCahier.Retraite:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant1 = "977";
                break;
            }
          }
        }

        // montant2FormatMontantQualifiant N52 et formats de valeurs Montant2
        if (!string.IsNullOrEmpty(udDeclaree.EN3UniteDeclaree.Montant2))
        {
          // Montant2 qualifier: URSSAF "922" or "933", ASSEDIC "276" or "976" for non-negative or
          // negative; RETRAITE sets none.
          if ((EnregBase.ConvertToDecimal(udDeclaree.EN3UniteDeclaree.Montant2) >= 0))
          {
            switch (nvelledeclaration.Contexte.Message)
            {
              case MessageDucsCahier.Urssaf:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "922";
                break;
              case MessageDucsCahier.Assedic:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "276";
                break;
            }
          }
          else
          {
            switch (nvelledeclaration.Contexte.Message)
            {
              case MessageDucsCahier.Urssaf:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "933";
                break;
              case MessageDucsCahier.Assedic:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant2 = "976";
                break;
            }
          }
        }

        // montant3FormatMontantQualifiant N53 et formats de valeurs Montant3
        if (!string.IsNullOrEmpty(udDeclaree.EN3UniteDeclaree.Montant3))
        {
          // Montant3 is qualified only for URSSAF: "923" when non-negative, "924" when negative.
          if (EnregBase.ConvertToDecimal(udDeclaree.EN3UniteDeclaree.Montant3) >= 0)
          {
            if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Urssaf)
              udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant3 = "923";
          }
          else
          {
            if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Urssaf)
              udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant3 = "924";
          }
        }


        // montant4FormatMontantQualifiant N54 et formats de valeurs Montant4
        if (!string.IsNullOrEmpty(udDeclaree.EN3UniteDeclaree.Montant4))
        {
          // Montant4 qualifier: URSSAF "942" or "943", ASSEDIC "172" or "972" for non-negative or
          // negative; for example an ASSEDIC Montant4 of "-3" gives "972".
          if (EnregBase.ConvertToDecimal(udDeclaree.EN3UniteDeclaree.Montant4) >= 0)
          {
            switch (nvelledeclaration.Contexte.Message)
            {
              case MessageDucsCahier.Urssaf:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "942";
                break;
              case MessageDucsCahier.Assedic:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "172";
                break;
            }
          }
          else
          {
            switch (nvelledeclaration.Contexte.Message)
            {
              case MessageDucsCahier.Urssaf:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "943";
                break;
              case MessageDucsCahier.Assedic:
                udDeclaree.EN3UniteDeclaree.QualifiantFormatMontant4 = "972";
                break;
            }
          }
        }

        // Effectif quantities are set only when LIST_EFFECTIF exists, and then only for URSSAF and
        // ASSEDIC; a RETRAITE establishment with the list leaves both EN4 records untouched.
        if (pivotEtablissement.ListeEffectifs != null)
        {
          LigneDucsEffectif pivotEffectif;
          if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Urssaf)
          {

            // idt Effectif  911
            pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "911"; });
            // URSSAF: ID "911" fills Quantite1 and ID "912" fills Quantite2, both written to each
            // EN4 record that exists; a missing ID writes an empty string.
            if (pivotEffectif != null)
            {
              if (udDeclaree.EN4UniteDeclaree != null)
                udDeclaree.EN4UniteDeclaree.Quantite1 = pivotEffectif.GetMyValue();
              if (udDeclaree.EN4UniteDeclaree2 != null)
                udDeclaree.EN4UniteDeclaree2.Quantite1 = pivotEffectif.GetMyValue();
            }
            else
            {
              if (udDeclaree.EN4UniteDeclaree != null)
                udDeclaree.EN4UniteDeclaree.Quantite1 = string.Empty;
              if (udDeclaree.EN4UniteDeclaree2 != null)
                udDeclaree.EN4UniteDeclaree2.Quantite1 = string.Empty;
            }
            //N083   idt Effectif apres le controle des code retour
            pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "912"; });
            if (pivotEffectif != null)
            {
              if (udDeclaree.EN4UniteDeclaree != null)
                udDeclaree.EN4UniteDeclaree.Quantite2 = pivotEffectif.GetMyValue();
              if (udDeclaree.EN4UniteDeclaree2 != null)
                udDeclaree.EN4UniteDeclaree2.Quantite2 = pivotEffectif.GetMyValue();
            }
            else
            {
              if (udDeclaree.EN4UniteDeclaree != null)
                udDeclaree.EN4UniteDeclaree.Quantite2 = string.Empty;
              if (udDeclaree.EN4UniteDeclaree2 != null)
                udDeclaree.EN4UniteDeclaree2.Quantite2 = string.Empty;
            }
          }
          else if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Assedic)
          {
            // idt Effectif
            pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "920"; });
            // ASSEDIC: Quantite1 prefers ID "920" and falls back to "930"; a list holding only
            // "930" therefore fills Quantite1 from it.
            if (pivotEffectif == null)
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "930"; });
            if (udDeclaree.EN4UniteDeclaree != null)
            {
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite1 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite1 = string.Empty;

              // idt Effectif apres le controle des code retour
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "921"; });
              // Quantite2 follows the same preference, "921" then "931".
              if (pivotEffectif == null)
                pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "931"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite2 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite2 = string.Empty;

              // N085 idt Effectif apres salaires premiere periode S150- N134 S150- N050
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "922"; });
              // Quantite3 to Quantite10 map to IDs "922" to "929" in order; each missing ID gives
              // an empty string.
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite3 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite3 = string.Empty;
              // N086 idt Effectif apres le controle des code retour
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "923"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite4 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite4 = string.Empty;
              // N087
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "924"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite5 = pivotEffectif.GetMyValue();
              else udDeclaree.EN4UniteDeclaree.Quantite5 = string.Empty;
              // N088
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif e) { return e.ID == "925"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite6 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite6 = string.Empty;
              // N836
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "926"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite7 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite7 = string.Empty;
              // N837
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "927"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite8 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite8 = string.Empty;
              // N35 le pivot fournit un Qualifiant pour chaque effectif.
              // N838
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "928"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite9 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite9 = string.Empty;
              // N839
              //N021 avec le ID 929 c'est ok
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "929"; });
              // Same mapping as the preceding quantities, written with the conditional operator.
              udDeclaree.EN4UniteDeclaree.Quantite10 = pivotEffectif != null ? pivotEffectif.GetMyValue() : string.Empty;

              // N900
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "934"; });
              // Quantite11 and Quantite12 come from IDs "934" and "935", and Quantite13 and
              // Quantite14 from "932" and "933", so the ID order does not follow the quantity
              // order.
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite11 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite11 = string.Empty;
              // N901
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "935"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite12 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite12 = string.Empty;
              // N910
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "932"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite13 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite13 = string.Empty;
              // N911
              pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "933"; });
              if (pivotEffectif != null)
                udDeclaree.EN4UniteDeclaree.Quantite14 = pivotEffectif.GetMyValue();
              else
                udDeclaree.EN4UniteDeclaree.Quantite14 = string.Empty;
            }

            // idt Effectif apres salaires deuxieme periode   
            if (udDeclaree.EN4UniteDeclaree2 != null)
            {
              // !S150- N134 S150- N050    la double y premiere et deuxieme peridode
              LigneDucsEffectif pveffr1 = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                   { return (ligneDucsEffectif.ID == "960"); });
              // Second-period effectifs use IDs "960" and "961"; the record is filled when at
              // least one of them exists.
              LigneDucsEffectif pveffr2 = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                   { return (ligneDucsEffectif.ID == "961"); });

              // With only "961" present, Quantite1 becomes empty and Quantite2 gets its value;
              // with neither, the whole record is marked not initialised.
              if (pveffr1 != null || pveffr2 != null)
              {
                pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "960"; });
                if (pivotEffectif != null)
                  udDeclaree.EN4UniteDeclaree2.Quantite1 = pivotEffectif.GetMyValue();
                else
                  udDeclaree.EN4UniteDeclaree2.Quantite1 = string.Empty;
                pivotEffectif = pivotEtablissement.ListeEffectifs.Find(delegate(LigneDucsEffectif ligneDucsEffectif)
                                                { return ligneDucsEffectif.ID == "961"; });
                if (pivotEffectif != null)
                  udDeclaree.EN4UniteDeclaree2.Quantite2 = pivotEffectif.GetMyValue();
                else
                  udDeclaree.EN4UniteDeclaree2.Quantite2 = string.Empty;
              }
              else
              {
                udDeclaree.EN4UniteDeclaree2.EstInitialiser = false;
              }
            }
          }
        }
        else
        {
          // pas de bloc effectifs
          if (udDeclaree.EN4UniteDeclaree != null) udDeclaree.EN4UniteDeclaree.EstInitialiser = false;
          // No LIST_EFFECTIF: both EN4 records, when present, are marked not initialised, whatever
          // the message type.
          if (udDeclaree.EN4UniteDeclaree2 != null) udDeclaree.EN4UniteDeclaree2.EstInitialiser = false;
        }

        // 211014  EN4EcartUniteDeclaree  EN400
        if (udDeclaree.EN4EcartUniteDeclaree != null)
        {
          // The ecart block applies to every message type when the unit has an ecart record: IDs
          // "ZE1" to "ZE9" fill Quantite1 to Quantite9, and without LIST_ECARTEFFECTIF the record
          // is marked not initialised.
          if (pivotEtablissement.ListeEcartsEffectifs != null)
          {
            // Find returns the first entry with the ID, so a repeated ZE id uses its first
            // occurrence.
            LigneDucsEcartEffectif pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                                          { return (ligneDucsEcartEffectif.ID == "ZE1"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite1 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite1 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE2"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite2 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite2 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE3"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite3 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite3 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE4"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite4 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite4 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE5"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite5 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite5 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE6"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite6 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite6 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE7"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite7 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite7 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE8"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite8 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite8 = string.Empty;

            pivotEffectif = pivotEtablissement.ListeEcartsEffectifs.Find(delegate(LigneDucsEcartEffectif ligneDucsEcartEffectif)
                                             { return (ligneDucsEcartEffectif.ID == "ZE9"); });
            if (pivotEffectif != null)
              udDeclaree.EN4EcartUniteDeclaree.Quantite9 = pivotEffectif.GetMyValue();
            else
              udDeclaree.EN4EcartUniteDeclaree.Quantite9 = string.Empty;
          }
          else
            udDeclaree.EN4EcartUniteDeclaree.EstInitialiser = false;
        }
        ////////////////////////////////////////////////////////////////////////////////////

        nvelledeclaration.ListeUnitesDeclarees.AjouteEnfant(udDeclaree);

        // S160- E002  le pivot gère déjà les cotisations de manière générique donc facile
        if (pivotEtablissement.ListeCotisations != null)
        {
          // One COTCotisation per pivot cotisation, in file order, sharing the declaration's
          // context; qualifier, type, period, rate and both amounts are copied for every message
          // type.
          foreach (LigneDucsCotisation pivotCotisation in pivotEtablissement.ListeCotisations)
          {
            COTCotisation cot = new COTCotisation(nvelledeclaration.Contexte);

            // S160- N001 (qualifiant ligne cotisation) //declic cotmaj
            cot.QualifiantLigneCotisation = pivotCotisation.Qualifiant;

            // S160- N158 (type de cotisation)  //declic cottype
            cot.TypeCotisation = pivotCotisation.Type;

            // Instruction qualifier, coded instruction and line number are copied only for
            // RETRAITE; the other types blank them.
            if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Retraite)
            {
              // S160- N010 (type de qualifiant instruction)   //declic qualinstr le pivot le fournit maintenant dans l'attribut de la balise

              cot.QualifiantInstruction = pivotCotisation.Attr_Qualifiant_CodeInstruction;

              // S160- N113 (instruction codee)   //declic instcode
              cot.InstructionCodee = pivotCotisation.CodeInstruction;
              // S160- N109  
              cot.NumeroLigne = pivotCotisation.NumeroLigne;
            }
            else
            {
              cot.QualifiantInstruction = string.Empty;
              cot.InstructionCodee = string.Empty;
              cot.NumeroLigne = string.Empty;
            }

            // S160- N180   //declic cotmonth
            cot.DatePeriodeReferenceCotisation = pivotCotisation.Periode.Code;
            // S160- N009   //declic qualifiantFormat
            cot.QualifiantFormatDatePeriode = pivotCotisation.Periode.AttrCode_Format;

            // S160- N135 //declic cotratio
            cot.PourcentageCotisation = pivotCotisation.Taux;
            // S160- N088 //declic qualifiantMontant
            cot.QualifiantMontant = pivotCotisation.Attr_Qualifiant_Montant1;
            // S160- N080 //declic mticot
            cot.Montant = pivotCotisation.Montant1;
            // S160- N089 //declic qualifiantMontant2
            cot.QualifiantMontant2 = pivotCotisation.Attr_Qualifiant_Montant2;
            // S160- N086 //declic mticot2
            cot.Montant2 = pivotCotisation.Montant2;

            // These four fields are blanked first so that types not filling them below still get
            // explicit empty values.
            cot.QuantiteAssociee1 = string.Empty;
            cot.QuantiteAssociee2 = string.Empty;
            cot.NumeroReference1 = string.Empty;
            cot.QualifiantReference2 = string.Empty;
            // URSSAF and RETRAITE copy effectif and forfait quantities; only RETRAITE also copies
            // the two references and their qualifiers, and NumeroReference2 and
            // QualifiantReference1 are assigned only in that branch.
            if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Urssaf || nvelledeclaration.Contexte.Message == MessageDucsCahier.Retraite)
            {
              //NB: le pivot définit un qualifiant par effectif
              // S160- N062  //declic
              cot.QuantiteAssociee1 = pivotCotisation.Effectif;
              // S160- N063  //declic
              cot.QuantiteAssociee2 = pivotCotisation.Forfait;

              // le pivot définit un qualifiant par effectif

              if (nvelledeclaration.Contexte.Message == MessageDucsCahier.Retraite)
              {
                // NB:Pas d'habitude : NB: le pivot définit un qualifiant par effectif
                // S160- N019
                cot.NumeroReference1 = pivotCotisation.Ref1;
                // S160- N020
                cot.NumeroReference2 = pivotCotisation.Ref2;
                // le pivot définit un qualifiant par Reférence
                cot.QualifiantReference1 = pivotCotisation.Attr_Qualifiant_Ref1;
                cot.QualifiantReference2 = pivotCotisation.Attr_Qualifiant_Ref2;
              }
            }

            // Each cotisation is wrapped in a DucsComposite whose parent is the unit's cotisation
            // list before being added to it.
            udDeclaree.ListeCotisations.AjouteEnfant(new DucsComposite(udDeclaree.ListeCotisations, cot));
          }
        }

        // S170
        // il n'y a pas de balise par unité pour AOT
        if (pivotEtablissement.ListeAOT != null)
        {
          // One TRSTransport per LIST_AOT child: location, then three rate and amount pairs copied
          // as strings, added to the unit's transport list in file order.
          foreach (LigneDucsAot pivotAot in pivotEtablissement.ListeAOT)
          {
            TRSTransport aot = new TRSTransport(nvelledeclaration.Contexte);

            // S170- A072
            aot.IdentificationLieu = pivotAot.IdentificationLieu;
            // S170- N139
            aot.Taux1 = pivotAot.Taux1;
            // S170-A073
            aot.Montant1 = pivotAot.Cotisation1;
            // S170- N140
            aot.Taux2 = pivotAot.Taux2;
            // S170- A074
            aot.Montant2 = pivotAot.Cotisation2;
            // S170- N141
            aot.Taux3 = pivotAot.Taux3;
            // S170- A075
            aot.Montant3 = pivotAot.Cotisation3;

            // Wrapped the same way as cotisations, with the transport list as parent.
            udDeclaree.ListeTransports.AjouteEnfant(new DucsComposite(udDeclaree.ListeTransports, aot));
          }
        }

        // S180
        // il n'y a pas de balise par unité pour TAT
        if (pivotEtablissement.ListeTAT != null)
        {
          // One TATTransport per LIST_TAT child, same mapping as AOT, added to the separate TAT
          // transport list.
          foreach (LigneDucsTat pivotTat in pivotEtablissement.ListeTAT)
          {
            TATTransport tat = new TATTransport(nvelledeclaration.Contexte);

            // S180- A076
            tat.IdentificationLieu = pivotTat.IdentificationLieu;
            // S180- N142
            tat.Taux1 = pivotTat.Taux1;
            // S180- A077
            tat.Montant1 = pivotTat.Cotisation1;
            // S180- N143
            tat.Taux2 = pivotTat.Taux2;
            // S180- A078
            tat.Montant2 = pivotTat.Cotisation2;
            // S180- N144
            tat.Taux3 = pivotTat.Taux3;
            // S180- A079
            tat.Montant3 = pivotTat.Cotisation3;

            // Wrapped with the TAT list as parent so TAT lines stay apart from the AOT lines.
            udDeclaree.ListeTransportsTAT.AjouteEnfant(new DucsComposite(udDeclaree.ListeTransportsTAT, tat));
          }
        }

      }
    }
  }
}
