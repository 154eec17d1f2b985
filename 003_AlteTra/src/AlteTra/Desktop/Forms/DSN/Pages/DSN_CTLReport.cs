/*
 * Builds the control-report window for DSN declarations: it parses one or several XML validator
 * reports (eControles, DSN-Val or DSN-FPOC layouts) into AnomalieReportDTO rows, adds warnings
 * taken from rubric lists, and fills the header labels with timestamp, validator version, global
 * state and counts. The constructor settles the control type and multi-declaration mode, creates
 * the tab buttons and grid columns, then calls InitDsnBilan, which runs _init and the loader that
 * fills _listAnomalies. The checkboxes and the Errors/Warnings tabs then derive
 * _listAnomaliesToShow from that list, renumber it from 1 and rebind the grid. The tab buttons
 * must exist before the report is loaded, because the loader writes their captions and the filter
 * reads btnErreurs.Checked.
 */
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.WebBrowser;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Valdera.Kernel.DateTime;
using static AlteTra.Desktop.Forms.Tools.PaieGrille;
using Action = AlteTra.Desktop.Forms.Tools.PaieGrille.Action;
using Blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage;
using SortOrder = Janus.Windows.GridEX.SortOrder;
using TypeControle = AlteTra.Desktop.Forms.DSN.Pages.DSNCTLHelper.TypeControle;


namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class DSN_CTLReport : PaieFicheModale
    {
        #region types internes

        /// <summary>
        /// Classe interne permettant d'afficher le contenu d'une "ANOMALIE" d'un rapport eControles.
        /// </summary>
        internal class AnomalieReportDTO : IComparable
        {
            /// <summary>
            /// Display labels for the two regimes; GetInformationDSN writes them into Regime and
            /// CompareTo matches on them to put the general regime first.
            /// </summary>
            private const string _libelleRegimeGeneral = "Régime général";
            private const string _libelleRegimeAgricole = "Régime agricole";

            /// <summary>
            /// Sort key used by List.Sort in multi-declaration mode: establishment code, then DSN
            /// date, then fraction number, then general regime before agricultural, then errors
            /// before warnings. An object that is not an AnomalieReportDTO compares as equal (0).
            /// </summary>
            public int CompareTo(object obj)
            {
                int result = 0;

                AnomalieReportDTO paraAnomalieReportDTO = obj as AnomalieReportDTO;
                if (paraAnomalieReportDTO != null)
                {
                    // A null code on this side counts as equal and falls through to the next key;
                    // when both are set, ordinary string comparison applies, e.g. "E01" before
                    // "E02".
                    result = (CodeEtablissement != null) ? CodeEtablissement.CompareTo(paraAnomalieReportDTO.CodeEtablissement) : 0;
                    if (result == 0)
                    {
                        result = (DateDSN != null) ? DateDSN.CompareTo(paraAnomalieReportDTO.DateDSN) : 0;
                        if (result == 0)
                        {
                            // Fraction numbers are compared as strings, so "10" sorts before "2".
                            result = (NumeroFraction != null) ? NumeroFraction.CompareTo(paraAnomalieReportDTO.NumeroFraction) : 0;

                            // Les avertissements En second
                            if (result == 0)
                            {
                                // Le régime général en premier comme dans "Assistant Retour"
                                if (Regime == _libelleRegimeGeneral && paraAnomalieReportDTO.Regime == _libelleRegimeAgricole)
                                {
                                    // Example: this row is "Régime général" and the other is
                                    // "Régime agricole", so this row sorts first. Any other pair
                                    // of regime values leaves the result at 0.
                                    result = -1;
                                }
                                else if (Regime == _libelleRegimeAgricole && paraAnomalieReportDTO.Regime == _libelleRegimeGeneral)
                                {
                                    result = 1;
                                }

                                if (result == 0)
                                {
                                    // Only consulted when every earlier key is equal; an
                                    // "Avertissement" row against any error type returns 1, which
                                    // puts warnings after the errors of the same declaration.
                                    if (TypeErreur == _avertissement && paraAnomalieReportDTO.TypeErreur != _avertissement)
                                    {
                                        result = 1;
                                    }
                                    else if (TypeErreur != _avertissement && paraAnomalieReportDTO.TypeErreur == _avertissement)
                                    {
                                        result = -1;
                                    }
                                }
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Set from the constructor argument; the parsing methods in this class do not read it.
            /// </summary>
            private readonly bool _anomalieEnvoi;
            /// <summary>
            /// Report XML node that _initDSN, _initDSNFPOC and _initOAC read; it is null for rows
            /// built from a warning rubric.
            /// </summary>
            private readonly XmlNode _anomalieNode;
            private string _salarieNIR;
            /// <summary>
            /// Flux lookup that _initDSN uses to read INS identity data by file line number; it may
            /// be null.
            /// </summary>
            private DSNCtlFluxItemId _ctlFlux;
            /// <summary>
            /// Business-help document that GetExplicationErreur searches; when null,
            /// ErreurExplication stays null.
            /// </summary>
            private System.Xml.XmlDocument _xmlAideMetierDSN = null;

            /// <summary>
            /// Set only by the DSN and FPOC parsers; warnings and OAC rows keep false, so they
            /// never increase the blocking counter.
            /// </summary>
            public bool Bloquante { get; private set; }

            public string CodeEtablissement { get; private set; }

            public UbiDate DateDSN { get; private set; }

            public string NumeroFraction { get; private set;}

            public string Regime { get; private set; }

            /// <summary>
            /// Display position, rewritten 1..n by the form each time the visible list is rebuilt,
            /// so it depends on the current filter.
            /// </summary>
            public int Numero { get; set; }

            public string CodeRubrique { get; private set; } = null;

            public string LibelleRubrique { get; private set; } = null;

            public string ValeurRubrique { get; private set; } = null;

            public string ValeurLibelleRubrique { get; private set; } = null;

            public string CodeErreur { get; private set; }

            public string TypeErreur { get; private set; }

            public string LibelleErreur { get; private set; }

            public string ErreurDescription { get; private set; }

            public string ErreurExplication { get; private set; }

            public string SalarieNom { get;  private set; }

            public string SalariePrenom { get; private set; }

            public string SalarieMatricule { get; private set; }

            /// <summary>
            /// Only the OAC parser fills this; every other source leaves it null.
            /// </summary>
            public string PeriodeDates { get; private set; }

            /// <summary>
            /// Ce numéro correspond au numéro de ligne du fichier envoi (le fichier d'entrée de eControles).
            /// </summary>
            public int NumeroLigneFichierEnvoi { get; private set; }

            /// <summary>
            /// Chooses the XML layout from the flags: DSNCtl takes precedence over dsnFPOC, and
            /// when both are false the OAC layout is read. After parsing it updates the caller's
            /// counters by reference.
            /// </summary>
            public AnomalieReportDTO(
                IPaieMainManager paieMainManager,
                Guid? idDSN,
                XmlNode anomalieNode,
                bool anomalieEnvoi,
                int indice,
                bool DSNCtl,
                bool dsnFPOC,
                ref int anomaliesBloquantes,
                ref int anomaliesTotal,
                DSNCtlFluxItemId ctlFlux,
                System.Xml.XmlDocument xmlAideMetierDSN)
            {
                _anomalieEnvoi = anomalieEnvoi;
                _anomalieNode = anomalieNode;
                _ctlFlux = ctlFlux;
                _xmlAideMetierDSN = xmlAideMetierDSN;
                if (DSNCtl)
                {
                    _initDSN(paieMainManager,idDSN,indice);
                }
                else if (dsnFPOC) {
                    _initDSNFPOC(indice);
                }
                else
                {
                    _initOAC();
                }

                // Counting has to follow parsing, because Bloquante is only known once the init
                // method has run. Example: three anomalies of which one is blocking give
                // anomaliesBloquantes += 1 and anomaliesTotal += 3.
                if (Bloquante)
                {
                    anomaliesBloquantes++;
                }
                anomaliesTotal++;
            }

            /// <summary>
            /// Builds a warning row from a rubric instead of an XML node. It takes no counters, so
            /// warnings are excluded from the error totals and Bloquante stays false.
            /// </summary>
            public AnomalieReportDTO(
                IPaieMainManager paieMainManager,
                Guid? idDSN,
                RubriqueDonnee rubriqueBaseAvertissement,
                bool anomalieEnvoi,
                int indice,
                bool DSNCtl,
                DSNCtlFluxItemId ctlFlux
                ) {
                _ctlFlux = ctlFlux;
                string codeEtablissement = null;
                string numeroFraction = null;
                UbiDate dateDSN = null;
                string regime = null;
                // With a null idDSN the four values stay null, and the row then has no
                // establishment, date, fraction or regime to group or sort on.
                GetInformationDSN(paieMainManager, idDSN, ref codeEtablissement, ref numeroFraction, ref dateDSN, ref regime);
                _initDSNAvertissements(indice, codeEtablissement, numeroFraction, regime,dateDSN,rubriqueBaseAvertissement);
            }

            /// <summary>
            /// Returns the InnerText of the first node matched by the XPath, or an empty string
            /// when nothing matches, so a missing element and an empty element read the same to the
            /// IsNullOrEmpty checks below.
            /// </summary>
            private string _getValeurNode(XmlNode parentNode, string nomChildNode)
            {
                XmlNode node = parentNode.SelectSingleNode(nomChildNode);
                if (node != null)
                {
                    return node.InnerText;
                }

                return string.Empty;
            }

            /// <summary>
            /// Reads the DSN-FPOC ANOMALIE layout, where the data sits in attributes: ERRCOD on the
            /// anomaly, NUMLIGNE and DESC on ERREUR, CODRUB, LIBRUB and VALRUB on RUBRIQUE, NOM,
            /// PRENOM and MATRICULE on SALARIE. A missing element or attribute leaves that property
            /// null, or 0 for the line number.
            /// </summary>
            private void _initDSNFPOC(int indiceAnomalie)
            {
                XmlAttribute numAttributes = _anomalieNode.Attributes["ERRCOD"];
                if (numAttributes != null)
                {
                    CodeErreur = numAttributes.InnerText;  //Premier caractère F ou M : erreur bloquante
                }

                XmlNode erreurNode = _anomalieNode.SelectSingleNode("ERREUR");

                if (erreurNode != null)
                {
                    XmlAttribute numLigneFichierEnvoiAttribute = erreurNode.Attributes["NUMLIGNE"];
                    if (numLigneFichierEnvoiAttribute != null)
                    {
                        int numLigneFichierEnvoi = 0;
                        // TryParse leaves 0 when the text is not an integer, and OrderBy by line
                        // number then puts such rows first.
                        int.TryParse(numLigneFichierEnvoiAttribute.InnerText, out numLigneFichierEnvoi);
                        NumeroLigneFichierEnvoi = numLigneFichierEnvoi;
                    }

                    XmlAttribute descAttributes = erreurNode.Attributes["DESC"];
                    if (descAttributes != null)
                    {
                        ErreurDescription = descAttributes.InnerText;  //Description
                    }
                }

                XmlNode rubriqueNode = _anomalieNode.SelectSingleNode("RUBRIQUE");
                if (rubriqueNode != null)
                {
                    XmlAttribute codRubAttributes = rubriqueNode.Attributes["CODRUB"];
                    if (codRubAttributes != null)
                    {
                        CodeRubrique = codRubAttributes.InnerText;
                    }

                    XmlAttribute libRubAttributes = rubriqueNode.Attributes["LIBRUB"];
                    if (libRubAttributes != null)
                    {
                        LibelleRubrique = libRubAttributes.InnerText;  //Le zone de texte de la rubrique de la ligne (celle entre guillemets)
                    }

                    XmlAttribute valRubAttributes = rubriqueNode.Attributes["VALRUB"];
                    if (valRubAttributes != null)
                    {
                        ValeurRubrique = valRubAttributes.InnerText;//La valeur de la rubrique de la ligne (celle en huitième position)
                    }
                }

                // Blocking when the error code starts with 'F' or 'M'. Example: "F012" and "M3"
                // are blocking, "W5" is not, and a null or empty code is non-blocking.
                Bloquante = CodeErreur != null && CodeErreur.Length > 0 && (CodeErreur[0] == 'F' || CodeErreur[0] == 'M');
                TypeErreur = Bloquante ? _erreurBloquante : _erreurNonBloquante;

                XmlNode salarieNode = _anomalieNode.SelectSingleNode("SALARIE");
                if (salarieNode != null) {
                    XmlAttribute attributesNom = salarieNode.Attributes["NOM"];
                    if (attributesNom != null)
                    {
                        SalarieNom = attributesNom.InnerText;
                    }

                    XmlAttribute attributesPrenom = salarieNode.Attributes["PRENOM"];
                    if (attributesPrenom != null)
                    {
                        SalariePrenom = attributesPrenom.InnerText;
                    }

                    XmlAttribute attributesMatricule = salarieNode.Attributes["MATRICULE"];
                    if (attributesMatricule != null)
                    {
                        SalarieMatricule = attributesMatricule.InnerText;
                    }
                }
            }

            /// <summary>
            /// Loads the DSN by key and reports its date for any DSN nature. Fraction number,
            /// regime and establishment code are only filled for a monthly DSN; if idDSN is null,
            /// every ref value is returned unchanged.
            /// </summary>
            private void GetInformationDSN(IPaieMainManager paieMainManager,Guid? idDSN, ref string codeEtablissement, ref string numeroFraction, ref UbiDate dateDSN, ref string regime)
            {
                IDSNAncetre dsn;
                if (idDSN != null)
                {
                    dsn = paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN.Value);

                    dateDSN = dsn.Date;

                    IDSNMensuelle dsnMensuelle = dsn as IDSNMensuelle;

                    if (dsnMensuelle != null)
                    {
                        numeroFraction = dsnMensuelle.NumeroFraction.ToString();
                        // Any regime other than Agricole is labelled as the general regime.
                        if (dsnMensuelle.Regime == RegimeDeclarationDSN.Agricole)
                        {
                            regime = _libelleRegimeAgricole;
                        }
                        else
                        {
                            regime = _libelleRegimeGeneral;
                        }

                        var etablissement = paieMainManager.DossierManager.GetEtablissementByPK(dsnMensuelle.IdEtablissement);

                        // An establishment that cannot be found leaves codeEtablissement null,
                        // which CompareTo then treats as equal on that key.
                        if (etablissement != null)
                        {
                            codeEtablissement = etablissement.Code;
                        }
                    }
                }
            }
            /// <summary>
            /// Reads the eControles/DSN-Val anomaly layout: declaration context from the DSN id,
            /// error fields from description, the triggering rubric from
            /// valeurs/rubrique_declenchante, and the employee either from the INS flux or from
            /// environnement/salarie.
            /// </summary>
            private void _initDSN(IPaieMainManager paieMainManager, Guid? idDSN,int indiceAnomalie)
            {
                if (idDSN != null) {
                    string codeEtablissement = null;
                    string numeroFraction = null;
                    UbiDate dateDSN = null;
                    string regime = null;
                    GetInformationDSN(paieMainManager, idDSN, ref codeEtablissement, ref numeroFraction, ref dateDSN, ref regime) ;


                    this.CodeEtablissement = codeEtablissement;
                    this.NumeroFraction = numeroFraction;
                    this.Regime = regime;
                    this.DateDSN = dateDSN;

                }

                // Without a description element the code, line number, rubric fields, message and
                // explanation all stay unset, but the employee and blocking state are still
                // resolved below.
                XmlNode descriptionNode = _anomalieNode.SelectSingleNode("description");

                if (descriptionNode != null)
                {
                    CodeErreur = _getValeurNode(descriptionNode, "code"); //Code de description- l'ID du contrôle)

                    //On est obligé de récupérer ce numéro, qui correspond à la ligne lue dans le fichier en entrée.
                    //Pour faire tout ça, il faut que le fichier de rapport soit le fichier en sortie de eControles: le rapport eControles.
                    //Le fichier de resultat contient beaucoup plus de choses.
                    int numLigneFichierEnvoi = 0;
                    int.TryParse(_getValeurNode(descriptionNode, "numero_ligne"), out numLigneFichierEnvoi);
                    NumeroLigneFichierEnvoi = numLigneFichierEnvoi;

                    // The rubric block is optional; without it the three rubric properties keep
                    // their initial null.
                    XmlNode nodeLigneRubrique = _anomalieNode.SelectSingleNode("valeurs/rubrique_declenchante");
                    if (nodeLigneRubrique != null)
                    {
                        CodeRubrique = _getValeurNode(nodeLigneRubrique, "identifiant"); // Le nom de la rubrique de la ligne (celle entre guillemets)
                        LibelleRubrique = _getValeurNode(nodeLigneRubrique, "libelle"); //Le zone de texte de la rubrique de la ligne (celle entre guillemets)
                        ValeurRubrique = _getValeurNode(nodeLigneRubrique, "valeur"); //La valeur de la rubrique de la ligne (celle en huitième position)
                    }

                    ErreurDescription = _getValeurNode(descriptionNode, "message"); //Description

                    if (_xmlAideMetierDSN != null) {
                         // Runs after CodeRubrique is read, because the lookup is keyed on both
                         // the rubric and the error code.
                         ErreurExplication = GetExplicationErreur(CodeErreur,CodeRubrique);
                    }


                }

                // For INS rubrics, identity is read from the flux at the anomaly's file line
                // rather than from the report XML. Each value only overwrites the property when
                // non-empty, so missing data leaves null.
                if(_ctlFlux != null && _ctlFlux.IsRubriqueINS(CodeRubrique)) {
                    string nom = null;
                    string prenom = null;
                    string matricule = null;


                    _ctlFlux.GetInformationsINS(NumeroLigneFichierEnvoi, ref nom, ref prenom, ref matricule);
                    if (!string.IsNullOrEmpty(nom))
                    {
                        SalarieNom = nom;
                    }

                    if (!string.IsNullOrEmpty(prenom))
                    {
                        SalariePrenom = prenom;
                    }

                    if (!string.IsNullOrEmpty(matricule))
                    {
                        SalarieMatricule = matricule;
                    }

                } else {
                    // Name fallback order is nom_usage, then nom_famille, then nom. Example: an
                    // empty nom_usage and nom_famille "X" give "X". The first name tries prenoms
                    // before prenom.
                    XmlNode salarieNode = _anomalieNode.SelectSingleNode("environnement/salarie");
                    if (salarieNode != null)
                    {
                        SalarieNom = _getValeurNode(salarieNode, "nom_usage"); //Le nom du salarié
                        if (string.IsNullOrEmpty(SalarieNom))
                        {
                            SalarieNom = _getValeurNode(salarieNode, "nom_famille"); //Le nom du salarié
                            if (string.IsNullOrEmpty(SalarieNom))
                            {
                                SalarieNom = _getValeurNode(salarieNode, "nom"); //Le nom du salarié
                            }
                        }
                        SalariePrenom = _getValeurNode(salarieNode, "prenoms"); //Le prénom du salarié
                        if (string.IsNullOrEmpty(SalariePrenom))
                        {
                            SalariePrenom = _getValeurNode(salarieNode, "prenom"); //Le prénom du salarié
                        }

                        SalarieMatricule = _getValeurNode(salarieNode, "matricule"); //Le matricule du salarié
                    }
                }

                // Blocking only when description/categorie equals "bloquant" exactly; any other
                // category, or a missing one, yields a non-blocking error.
                Bloquante = _getValeurNode(_anomalieNode, "description/categorie") == _bloquant;
                TypeErreur = Bloquante ? _erreurBloquante : _erreurNonBloquante;
            }

            /// <summary>
            /// Copies a warning rubric into the row fields: the rubric number serves as both error
            /// code and rubric code, and the DSN context comes from the caller. TypeErreur is fixed
            /// to the warning label so the warnings tab can select these rows.
            /// </summary>
            private void _initDSNAvertissements(
                int indiceAnomalie,
                string codeEtablissement,
                string numeroFraction,
                string regime,
                UbiDate dateDSN,
                RubriqueDonnee rubriqueBaseAvertissement) {
                TypeErreur = _avertissement;

                CodeErreur = rubriqueBaseAvertissement.Numero; //Code de description- l'ID du contrôle)

                NumeroLigneFichierEnvoi = rubriqueBaseAvertissement.NumeroDansFlux.HasValue ? rubriqueBaseAvertissement.NumeroDansFlux.Value : 0;

                CodeRubrique = rubriqueBaseAvertissement.Numero; // Le nom de la rubrique de la ligne (celle entre guillemets)
                LibelleRubrique = rubriqueBaseAvertissement.LibelleCourt; //Le zone de texte de la rubrique de la ligne (celle entre guillemets)
                ValeurRubrique = rubriqueBaseAvertissement.Valeur; //La valeur de la rubrique de la ligne (celle en huitième position)

                ErreurDescription = rubriqueBaseAvertissement.MessageErreur; //Description

                SalarieNom = rubriqueBaseAvertissement.NomSalarie; //Le nom du salarié                              

                SalariePrenom = rubriqueBaseAvertissement.PrenomSalarie;//Le prénom du salarié                              

                SalarieMatricule = rubriqueBaseAvertissement.CodeSalarie;  //Le matricule du salarié                           

                CodeEtablissement = codeEtablissement;
                DateDSN = dateDSN;
                NumeroFraction = numeroFraction;
                Regime = regime;

           }
          
            /// <summary>
            /// Strips everything up to and including the first '/' from the error code, e.g.
            /// "CCH-11/0042" becomes "0042". It then finds the first top-level element named after
            /// the rubric code and returns the text of its first child named after the stripped
            /// code. Once that rubric element is found the search ends, and null is returned if it
            /// holds no matching child.
            /// </summary>
            private string GetExplicationErreur(string codeErreur,string codeRubrique) {

                if (_xmlAideMetierDSN != null) {
                    int premierSlash = codeErreur.IndexOf("/");
                    if (premierSlash >= 0) {

                        codeErreur = codeErreur.Substring(premierSlash + 1);
                    }

                    System.Xml.XmlElement root = _xmlAideMetierDSN.DocumentElement;
                    // A document with no root element yields no explanation.
                    if (root == null) {
                        return null;
                    }
                    foreach (XmlNode node in root) {

                        if (node.NodeType == XmlNodeType.Element) {

                            var element = (XmlElement)node;

                            if (element.Name == codeRubrique) {

                                foreach (XmlNode childNode in element.ChildNodes) {

                                    if (childNode.Name == codeErreur) {

                                        return childNode.InnerText;

                                    }
                                }

                                return null;
                            }
                        }

                    }

                    return null;

                }
                return null;
            }
            /// <summary>
            /// Same lookup as _getValeurNode but on the anomaly node itself, returning null rather
            /// than an empty string when the element is missing.
            /// </summary>
            private string _getValue(string key)
            {
                XmlNode node = _anomalieNode.SelectSingleNode(key);
                if (node != null)
                {
                    return node.InnerText;
                }

                return null;
            }

            /// <summary>
            /// Reads the flat OAC layout, where each field is a direct child element. TypeErreur is
            /// taken as-is from typeControle, so these rows only appear under an error checkbox
            /// when that text equals one of the form's type labels. The employee identity fields
            /// are cleared.
            /// </summary>
            private void _initOAC()
            {
                CodeErreur = _getValue("codeControle"); //Code control
                TypeErreur = _getValue("typeControle"); //Type d'erreurs
                LibelleErreur = _getValue("libelleControle"); //Libellé de l'erreur
                CodeRubrique = _getValue("nomRubrique"); //Préfixe rubrique
                LibelleRubrique = _getValue("libelleRubrique"); //Libellé rubrique
                ValeurRubrique = _getValue("valeurRubrique");  //Valeur
                ValeurLibelleRubrique = null; //n'existe plus
                SalarieNom = null;
                SalariePrenom = null;
                SalarieMatricule = null;
                _salarieNIR = _getValue("nir");
                PeriodeDates = _getValue("periode");
                ErreurDescription = _getValue("message"); //message d'erreur
            }


        }

        #endregion types internes

        #region ATTRIBUTS

        /// <summary>
        /// Selects the report layout, the header parsing, the saved-layout keys and the refresh
        /// action. The constructor assigns the backing field before building the grid, which reads
        /// it.
        /// </summary>
        public TypeControle TypeControle
        {
           get
            {
                return typeControle;
            }


            set
            {
                typeControle = value;
            }
        }

        private TypeControle typeControle = TypeControle.DSNVal;
        /// <summary>
        /// These three labels are shown in the "Type d'erreur" column and also serve as filter keys
        /// in the list-building methods and the row formatter, so changing the text changes
        /// filtering too.
        /// </summary>
        private const string _avertissement = "Avertissement";
        private const string _erreurNonBloquante = "Erreur non bloquante";
        private const string _erreurBloquante = "Erreur bloquante";
        // Erreur bloquants dans le XML
        private const string _bloquant = "bloquant";
        /// <summary>
        /// Single report document; when it is null, loading stops after showing an "unavailable"
        /// message, so the grid stays empty and the header keeps "-".
        /// </summary>
        private XmlDocument _fileXMLReport;
        private DSNCTLHelper _helper;
        private IDSNAncetre _dsn;
        private readonly bool _dsnCtl;
        private readonly PaieForm _saisieDsnForm;
        private readonly AssistantDSN assistantDSN;
        /// <summary>
        /// Every parsed row (errors and warnings) from all reports; the visible list is rebuilt
        /// from it on each filter or tab change.
        /// </summary>
        private List<AnomalieReportDTO> _listAnomalies;
        /// <summary>
        /// Filtered subset bound to the grid; replaced with a new list rather than edited in place.
        /// </summary>
        private List<AnomalieReportDTO> _listAnomaliesToShow;
        private bool _pasrau { get; set; }
        private ListeRubriquesBases listeRubriquesBases;
        /// <summary>
        /// Warnings for single-declaration mode; in multi-declaration mode each report carries its
        /// own list instead.
        /// </summary>
        private List<RubriqueDonnee> _rubriqueBasesAvertissements;
        private readonly Blocage _blocage;
        /// <summary>
        /// DSN given to the constructor; the double-click handler reads its version.
        /// </summary>
        private IDSNAncetre dsnStockee;

        #endregion ATTRIBUTS

        #region CONSTRUCTEURS

        /// <summary>
        /// Reports keyed by DSN id; when non-null they take priority over _fileXMLReport for
        /// anomalies, employee counts, and (taking the first entry) the header and version.
        /// </summary>
        private Dictionary<Guid, DSNCTLDatas> _xmlDocumentsRapport;

        /// <summary>
        /// Passed to every row so INS anomalies can be resolved from the sent file.
        /// </summary>
        public DSNCtlFluxItemId CtlFlux;
        /// <summary>
        /// Passes null for every document and manager, with dsnCtl and actualiser true and the
        /// DSN-Val control type.
        /// </summary>
        public DSN_CTLReport()
            : this(null,null, true, true, null,null,null, null, null, null, false, null, TypeControle.DSNVal, null, null)
        {

        }

        /// <summary>
        /// True only when the window is not opened from AssistantDSN and more than one report is
        /// supplied; it enables sorting, the declaration grouping columns, the DSN-count label and
        /// per-report warnings.
        /// </summary>
        private bool _modeMultiDeclarations;
      
        /// <summary>
        /// Nature of the first DSN in the report set; it is only assigned in multi-declaration mode
        /// and decides per-employee grouping.
        /// </summary>
        private NatureDSN _natureSelectionDSN;
        private bool _controleDsnMensuelle;

        /// <summary>
        /// Tab buttons: a checked btnErreurs shows filtered errors, a checked btnAverts shows
        /// warnings, and their captions carry the counts.
        /// </summary>
        private PaieButton btnErreurs;
        private PaieButton btnAverts;

        /// <summary>
        /// Loaded at most once by ChargeAideMetierDSN and handed to each row for the explanation
        /// column.
        /// </summary>
        private System.Xml.XmlDocument _xmlAideMetierDSN = null;

        /// <summary>
        /// Re-entrancy flag for the row-formatting handler.
        /// </summary>
        private bool _rowFormatting;

        /// <summary>
        /// Applies the user's saved layout once the base form has finished its own load handling.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            LoadUserLayout(false);
        }

        /// <summary>
        /// Restores the checkbox states from the saved layout. FPOC reports use their own keys for
        /// the two error checkboxes, so FPOC and other reports keep separate filter choices, while
        /// the warnings key is shared. A restored value that differs from the current state can
        /// fire the designer-wired CheckedChanged handler and rebuild the visible list.
        /// </summary>
        protected override void UpdateFormLayout(Dictionary<string, object> dictionaryLayout) {
            if (dictionaryLayout != null) {
                bool dsnFPOC = TypeControle == TypeControle.DSNFPOC;
                if (dictionaryLayout.ContainsKey("CheckAvertissements")) {
                    _cbAvertissements.Checked = (bool)dictionaryLayout["CheckAvertissements"];
                }
                if (dictionaryLayout.ContainsKey(dsnFPOC ? "CheckErreursBloquantesFPOC" : "CheckErreursBloquantes")) {
                    _cbErreursBloquantes.Checked = (bool)dictionaryLayout[dsnFPOC ? "CheckErreursBloquantesFPOC" : "CheckErreursBloquantes"];
                }
                if (dictionaryLayout.ContainsKey(dsnFPOC ? "CheckErreursNonBloquantesFPOC" : "CheckErreursNonBloquantes")) {
                    _cbErreursNonBloquantes.Checked = (bool)dictionaryLayout[dsnFPOC ? "CheckErreursNonBloquantesFPOC" : "CheckErreursNonBloquantes"];
                }
            }
        }

        /// <summary>
        /// Mirror of UpdateFormLayout: writes the current checkbox states under the same keys,
        /// overwriting an existing entry or adding a missing one.
        /// </summary>
        protected override void InitValeursFormLayout(Dictionary<string, object> dictionaryLayout) {
            if (dictionaryLayout != null) {
                bool dsnFPOC = TypeControle == TypeControle.DSNFPOC;
                if (dictionaryLayout.ContainsKey("CheckAvertissements")) {
                    dictionaryLayout["CheckAvertissements"] = _cbAvertissements.Checked;
                } else {
                    dictionaryLayout.Add("CheckAvertissements", _cbAvertissements.Checked);
                }
                if (dictionaryLayout.ContainsKey(dsnFPOC ? "CheckErreursBloquantesFPOC" : "CheckErreursBloquantes")) {
                    dictionaryLayout[dsnFPOC ? "CheckErreursBloquantesFPOC" : "CheckErreursBloquantes"] = _cbErreursBloquantes.Checked;
                } else {
                    dictionaryLayout.Add((dsnFPOC ? "CheckErreursBloquantesFPOC" : "CheckErreursBloquantes"), _cbErreursBloquantes.Checked);
                }
                if (dictionaryLayout.ContainsKey(dsnFPOC ? "CheckErreursNonBloquantesFPOC" : "CheckErreursNonBloquantes")) {
                    dictionaryLayout[dsnFPOC ? "CheckErreursNonBloquantesFPOC" : "CheckErreursNonBloquantes"] = _cbErreursNonBloquantes.Checked;
                } else {
                    dictionaryLayout.Add((dsnFPOC ? "CheckErreursNonBloquantesFPOC" : "CheckErreursNonBloquantes"), _cbErreursNonBloquantes.Checked);
                }
            }
        }

        public void ChargeAideMetierDSN(DSNPaieManager dsnPaieManager) {
          

            // Loads the help document only once; a null manager leaves it unloaded, and any
            // exception while reading it resets it to null, so the explanation column simply stays
            // empty.
            if (dsnPaieManager != null && _xmlAideMetierDSN == null) {
                try {
                    _xmlAideMetierDSN = CalculsDadsuServices.MasterData.GetXmlDocument("DSN", dsnPaieManager.Dsn.NomAideMetierXml);
                } catch {
                    _xmlAideMetierDSN = null;

                }
            } 

           
            
        }

        public DSN_CTLReport(
            XmlDocument dsnBilanXMLStream,
            Dictionary<Guid, DSNCTLDatas> xmlDocumentsRapport,
            bool dsnCtl,
            bool actualiser,
            DSNCTLHelper helper,
            IDSNAncetre dsn,
            DSNPaieManager dsnPaieManager,
            PaieForm saisieDsnForm,
            PaieForm owner,
            Blocage blocage,
            bool pasrau,
            ListeRubriquesBases listeRubriquesBases,
            TypeControle typeValidateur,
            List<RubriqueDonnee> rubriqueBasesAvertissements,
            DSNCtlFluxItemId ctlFlux
        ) : base(TypeFiche.Fermer,owner)
        {
            // Assigned before the grid is built and the report is parsed, since both branch on the
            // control type.
            typeControle = typeValidateur;
            InitializeComponent();

            CtlFlux = ctlFlux;

            _blocage = blocage;

            dsnStockee = dsn;

            _pasrau = pasrau;

            // Modif 1256310 : RapportEControle DSN CTL
            _saisieDsnForm = saisieDsnForm;

            // When the owner form is the DSN assistant, multi-declaration mode is never entered,
            // whatever the number of reports.
            if (_saisieDsnForm is AssistantDSN)
            {
                assistantDSN = _saisieDsnForm as AssistantDSN;
            }
            else
            {
                // Needs at least two reports. The first key's DSN decides the nature for the whole
                // set, e.g. a first monthly DSN turns on the monthly grouping for every report.
                if (xmlDocumentsRapport != null && xmlDocumentsRapport.Count > 1)
                {
                    IDSNAncetre paraIDSNAncetre = CurrentPaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(xmlDocumentsRapport.First().Key);
                    _natureSelectionDSN = paraIDSNAncetre.Nature;
                    _controleDsnMensuelle = _natureSelectionDSN == NatureDSN.DSNMensuelle;

                    _modeMultiDeclarations = true;

                    _labelNombreDSN.Text = xmlDocumentsRapport.Count.ToString();
                    _collapsibleHeader.Titre ="Déclarations testées";
                }
               
            }

            // Must come before InitDsnBilan, because each row captures the help document in its
            // constructor.
            ChargeAideMetierDSN(dsnPaieManager);

            // The DSN count label is only meaningful for several declarations, so it is hidden
            // otherwise.
            _labelNombreDSNTitle.Visible = this._modeMultiDeclarations;
            _labelNombreDSN.Visible = this._modeMultiDeclarations;

            this.listeRubriquesBases = listeRubriquesBases; ;
            _dsnCtl = dsnCtl;

            bool fractionnee = false;
            bool regimeMixte = false;

            // Relies on _controleDsnMensuelle having been set above; outside multi-declaration
            // monthly mode both flags stay false and no fraction or regime columns are added.
            DSNFractionneeOuRegimeMixteAControler(CurrentPaieMainManager, xmlDocumentsRapport, ref fractionnee, ref regimeMixte);

            // The tab buttons are created before the grid and the report load, because the loader
            // writes their captions and the filter reads btnErreurs.Checked.
            _initTabs();

            _initGrille(dsnCtl, actualiser, _modeMultiDeclarations,fractionnee, regimeMixte);

            // This assignment replaces the action flags set inside _initGrille; Actualiser is in
            // the set either way, while the reload callback is only wired when actualiser was
            // true.
            _gridCTLReport.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Actualiser;

            Width = CstDesign.InnerFormWidth;
            Height = CstDesign.InnerFormHeight;

            // Parses the reports and binds the first filtered list; it needs the grid columns and
            // tabs created just above.
            InitDsnBilan(dsnBilanXMLStream, xmlDocumentsRapport, helper, dsn, rubriqueBasesAvertissements);

            Titre = "Bilan de contrôle DSN";


            // DSN-FPOC reports have neither warnings nor a global state, so those header items are
            // hidden.
            if (typeControle == TypeControle.DSNFPOC)
            {

                Titre = "Bilan de contrôle FPOC";
                _labelDSN_CTL_VersionTitle.Text = "Version de DSN-FPOC";

                _labelAvertissements.Visible = false;
                _cbAvertissements.Visible = false;

                _labelGlobalState.Visible = false;
                _labelGlobalStateTitle.Visible = false;
            }

            // Checked after FPOC, so for a PASRAU control this title replaces any title set above;
            // the warnings count is hidden as well.
            if (_pasrau)
            {
                Titre = "Bilan de contrôle PASRAU";

                _labelAvertissements.Visible = false;
                _cbAvertissements.Visible = false;
            }

            if (EdiHelper.IsTest)
            {
                // Appends a warning to the title when the test environment flag is set.
                Titre += @"       ***  ATTENTION Preprod  ***";
            }

            _collapsibleGrid.Collapsable = false; //pour défaut version précédentes

            // Nudges the two error checkboxes down one pixel when the DLS style is active.
            if (CstDesign.StyleDLS)
            {
                _cbErreursNonBloquantes.Top += 1;
                _cbErreursBloquantes.Top += 1;
            }
        }

        #endregion CONSTRUCTEURS

        #region EVENEMENTS

        // Modif 1256310 : RapportEControle DSN CTL
        /// <summary>
        /// Méthode permettant d'initialiser le fichier Bilan XML envoyé par eControles et les variables dont on a besoin facilement
        /// depuis l'extérieur de l'interface graphique
        /// </summary>
        /// <param name="dsnBilanXMLStream">Le document de résultats/rapport envoyé par eContrôles (Bilan DSN)</param>
        public void InitDsnBilan(XmlDocument dsnBilanXMLStream, Dictionary<Guid, DSNCTLDatas> xmlDocumentsRapport, DSNCTLHelper helper, IDSNAncetre dsn, List<RubriqueDonnee> rubriqueBasesAvertissements)
        {
            // The helper is kept so it can be told when the window's handle is destroyed.
            _helper = helper;
            _dsn = dsn;
            _rubriqueBasesAvertissements = rubriqueBasesAvertissements;
            // Rebuilds both anomaly lists from scratch, so a repeated call replaces the previous
            // content instead of adding to it.
            _init(dsnBilanXMLStream, xmlDocumentsRapport, _dsnCtl);
        }

        /// <summary>
        /// Evenement permettant de spécifier quelle est la colonne qui contiendra les messages d'erreurs, car ce sont des colonnes qui peuvent avoir beaucoup de lignes.
        /// Par défaut dans la grille le bouton du mode "Nombre de lignes illimité" est activé pour cette colonne.
        /// </summary>
        /// <param name="sender">La grille courante (_gridSalaries)</param>
        /// <param name="col">La colonne à tester</param>
        /// <returns>true si la colonne est la colonne memo</returns>
        private bool _estColonneMemo(PaieGrille sender, GridEXColumn col)
        {
            // Marks only the Description column as a memo column, letting long messages use
            // unlimited lines.
            return col.Key == "ErreurDescription";
        }

        /// <summary>
        /// Creates the two checkable tab buttons inside PnTabs. Both dock to the left and
        /// btnErreurs is added last, so WinForms docks it first and it appears to the left of the
        /// warnings tab.
        /// </summary>
        private void _initTabs()
        {

            btnAverts = new PaieButton();
            btnAverts.Dock = DockStyle.Left;
            btnAverts.Checkable = true;
            btnAverts.CustomStyle = PaieButton.PaieStyle.Onglet_Niveau2;
            btnAverts.Name = "btnAvertissements";
            btnAverts.Text = "Avertissements";
            btnAverts.Click += BtnAverts_Click;

            PnTabs.Controls.Add(btnAverts);


            btnErreurs = new PaieButton();

           
                btnErreurs.Checkable = true;
                // Errors are the initial view; InitListeAnomaliesToShow only filters when this
                // button is checked.
                btnErreurs.Checked = true;
                btnErreurs.CustomStyle = PaieButton.PaieStyle.Onglet_Niveau2;
                btnErreurs.Dock = DockStyle.Left;
                btnErreurs.Name = "btnErreurs";
                btnErreurs.Text = "Erreurs";
                btnErreurs.Click += BtnErreurs_Click;

                PnTabs.Controls.Add(btnErreurs);
            
        }

        private void BtnErreurs_Click(object sender, EventArgs e)
        {
            UpdateDataSourceGridErreursAvertissements(true);
        }

        private void BtnAverts_Click(object sender, EventArgs e)
        {
            UpdateDataSourceGridErreursAvertissements(false);
        }

        /// <summary>
        /// true shows the filtered errors and false the warnings. The rows are renumbered 1..n
        /// before binding so the No column matches the visible order, and the two buttons are set
        /// so that exactly one is checked.
        /// </summary>
        private void UpdateDataSourceGridErreursAvertissements(bool type)
        {
            InitListeErrorsAvertsToShow(type);


            int position = 1;
            foreach (AnomalieReportDTO paraAnomalieReportDTO in _listAnomaliesToShow)
            {
                paraAnomalieReportDTO.Numero = position++;
            }

            _gridCTLReport.DataSource = _listAnomaliesToShow;

            btnErreurs.Checked = type;
            btnAverts.Checked = !type;
        }

        /// <summary>
        /// Initialisation de la grille
        /// </summary>
        private void _initGrille(bool dsnCtl, bool actualiser, bool multiDeclaration, bool avecFraction, bool regimeMixte)
        {
            // In multi-declaration mode the grid nests groups in the order they are added:
            // establishment, period, fraction, regime. Establishment, fraction and regime are only
            // added for monthly DSNs.
            if (multiDeclaration)
            {
                //Etablissement + Date
                if (_controleDsnMensuelle)
                {
                    GridEXColumn columnCodeEtablissemeng = _gridCTLReport.ColumnAdd("CodeEtablissement", "Etablissement", 140, true);
                    if (columnCodeEtablissemeng != null)
                    {
                        GridEXGroup groupCodeEtablissemeng = new GridEXGroup(columnCodeEtablissemeng);
                        groupCodeEtablissemeng.GroupPrefix = "Etablissement ";
                        groupCodeEtablissemeng.HeaderCaption = "Etablissement";
                        groupCodeEtablissemeng.SortOrder = SortOrder.Ascending;
                        _gridCTLReport.RootTable.Groups.Add(groupCodeEtablissemeng);
                    }
                }

                // The date column is added for any multi-declaration set, but grouped only for
                // monthly DSNs.
                GridEXColumn columnDateDSN = _gridCTLReport.ColumnAdd("DateDSN", "Date", 140, true);
                if (_controleDsnMensuelle && columnDateDSN != null)
                {
                    GridEXGroup groupDateDSN = new GridEXGroup(columnDateDSN);
                    groupDateDSN.GroupPrefix = "Période de déclaration : ";
                    groupDateDSN.HeaderCaption = "Période de déclaration";
                    groupDateDSN.SortOrder = SortOrder.Ascending;
                    _gridCTLReport.RootTable.Groups.Add(groupDateDSN);
                }

                //Numero de fraction s'il y en a
                if (_controleDsnMensuelle && avecFraction)
                {
                    GridEXColumn columnNumeroFraction = _gridCTLReport.ColumnAdd("NumeroFraction", "Fraction", 140, true);

                    GridEXGroup groupEtablissement = new GridEXGroup(columnNumeroFraction);
                    groupEtablissement.GroupPrefix = "Fraction : ";
                    groupEtablissement.HeaderCaption = "Fraction de la déclaration";
                    groupEtablissement.SortOrder = SortOrder.Ascending;
                    _gridCTLReport.RootTable.Groups.Add(groupEtablissement);
                }

                if (_controleDsnMensuelle && regimeMixte)
                {
                    GridEXColumn columnRegime = _gridCTLReport.ColumnAdd("Regime", "Regime", 140, true);

                    GridEXGroup groupRegime = new GridEXGroup(columnRegime);
                    groupRegime.GroupPrefix = "Régime : ";
                    groupRegime.HeaderCaption = "Régime de la déclaration";
                    // Descending order puts "Régime général" ahead of "Régime agricole" ('g' sorts
                    // after 'a'), which matches the order used by CompareTo.
                    groupRegime.SortOrder = SortOrder.Descending;
                    _gridCTLReport.RootTable.Groups.Add(groupRegime);
                }
            }

            //Colonnes
            _gridCTLReport.ColumnAdd("TypeErreur", "Type d'erreur", 140, true);

            _gridCTLReport.ColumnAdd("Numero", "No", 40, true);

            GridEXColumn columnCodeErreur = _gridCTLReport.ColumnAdd("CodeErreur", "Erreur", 200, true);

            _gridCTLReport.ColumnAdd("CodeRubrique", "Rubrique", 120, true);
            _gridCTLReport.ColumnAdd("LibelleRubrique", "Libellé", 160, true);
            _gridCTLReport.ColumnAdd("ValeurRubrique", "Valeur", 80, true);

            GridEXColumn columnErreurDescription = _gridCTLReport.ColumnAdd("ErreurDescription", "Description", 300, true);
            GridEXColumn columnErreurExplication = _gridCTLReport.ColumnAdd("ErreurExplication", "Complément", 300, true);

            GridEXColumn columnSalarieMatricule = _gridCTLReport.ColumnAdd("SalarieMatricule", "Code", 50, true);
            GridEXColumn columnSalarieNom = _gridCTLReport.ColumnAdd("SalarieNom", "Nom", null, true);
            GridEXColumn columnSalariePrenom = _gridCTLReport.ColumnAdd("SalariePrenom", "Prénom", null, true);

            // Employee grouping (matricule, then name, then first name) only for these DSN
            // natures; since the nature is only set in multi-declaration mode, a single report
            // gets no employee grouping.
            if (_natureSelectionDSN == NatureDSN.FinDeContratAgricole || _natureSelectionDSN == NatureDSN.FinDeContratAgricoleAnticipee || _natureSelectionDSN == NatureDSN.SignalementEvenement || _natureSelectionDSN == NatureDSN.ExportRecueilAgricole) {

                GridEXGroup groupSalarieMatricule = new GridEXGroup(columnSalarieMatricule);
                groupSalarieMatricule.GroupPrefix = "Matricule : ";
                groupSalarieMatricule.HeaderCaption = "Matricule du salarié";
                groupSalarieMatricule.SortOrder = SortOrder.Ascending;
                _gridCTLReport.RootTable.Groups.Add(groupSalarieMatricule);

                GridEXGroup groupSalarieNom = new GridEXGroup(columnSalarieNom);
                groupSalarieNom.GroupPrefix = "Nom : ";
                groupSalarieNom.HeaderCaption = "Nom du salarié";
                groupSalarieNom.SortOrder = SortOrder.Ascending;
                _gridCTLReport.RootTable.Groups.Add(groupSalarieNom);

                GridEXGroup groupSalariePrenom = new GridEXGroup(columnSalariePrenom);
                groupSalariePrenom.GroupPrefix = "Prénom : ";
                groupSalariePrenom.HeaderCaption = "Prénom du salarié";
                groupSalariePrenom.SortOrder = SortOrder.Ascending;
                _gridCTLReport.RootTable.Groups.Add(groupSalariePrenom);
            }

            // The period column is added with the last argument false, unlike every other column
            // here.
            _gridCTLReport.ColumnAdd("PeriodeDates", "Période", null, false);

            // Any error code containing "M" shows its Description cell in dark red, e.g. "M0012"
            // or "CCH-M1".
            GridEXFormatCondition formatCondition = new GridEXFormatCondition(columnCodeErreur, ConditionOperator.Contains, "M");
            formatCondition.FormatStyle.ForeColor = Color.FromArgb(129, 0, 0);
            formatCondition.TargetColumn = columnErreurDescription;
            _gridCTLReport.RootTable.FormatConditions.Add(formatCondition);

            // Description and explanation wrap over at most five lines.
            columnErreurDescription.WordWrap = true;
            columnErreurDescription.MaxLines = 5;

            columnErreurExplication.WordWrap = true;
            columnErreurExplication.MaxLines = 5;

            _gridCTLReport.RowFormatStyle.LineAlignment = TextAlignment.Near;

            _gridCTLReport.ColonneMemo = _estColonneMemo;

            // Wired here rather than in the designer, after the columns exist, because the handler
            // reads the TypeErreur cell of each row.
            this._gridCTLReport.FormattingRow += new RowLoadEventHandler(this._gridCTLReport_FormattingRow);

            // Actualiser côté bouton sous le graphique
            if (actualiser)
            {
                _gridCTLReport.Actions |= PaieGrille.PaieAction.Actualiser;
                // The grid's reload action calls _actualiser, which reruns the control from the
                // DSN assistant.
                _gridCTLReport.DataReload = _actualiser;
            }

            // Pas d'aide sur les avertissements en PASRAU et en FPOC
            if (_pasrau == false && typeControle != TypeControle.DSNFPOC) {
                // The help action for warnings is only offered when the report is neither PASRAU
                // nor DSN-FPOC.
                _gridCTLReport.AjouteActions = _ajouteActions;
            }
        }

        /// <summary>
        /// Supplies the grid with one extra action button that opens the warnings help page.
        /// </summary>
        private List<Action> _ajouteActions() {
            List<Action> listactions = new List<Action>();
            listactions.Add(new Action("Aide sur les avertissements", null, "Accès à l'aide sur les avertissements", _btAideAvertissements_Click, 200));
            return listactions;
        }
        private void _btAideAvertissements_Click(object sender, EventArgs e)
        {

            // Opens the help page in the application's browser window; any failure is logged and
            // its message is shown to the user.
            try
            {
                WebBrowserForm.AfficherUrl("https://aide.example/staticpost/presentation-des-avertissements-metiers/", HelperSystemConfig.IsDsOnline);
            }
            catch (Exception ex)
            {
                Valdera.Kernel.Core.UbiLog.Exception(ex);
                MessageBox.Show(ex.Message);
            }

        }


        /// <summary>
        /// Méthode privée permettant d'initialiser le fichier Bilan XML envoyé par eControles et les variables dont on a besoin facilement
        /// depuis l'extérieur de l'interface graphique
        /// </summary>
        /// <param name="fileXMLReport">Le document de résultats/rapport envoyé par eContrôles (Bilan DSN)</param>
        private void _init(XmlDocument fileXMLReport,Dictionary<Guid,DSNCTLDatas> xmlDocumentsRapport, bool dsnCtl)
        {
            // Both lists are recreated before parsing, so the load always starts from an empty
            // set.
            _fileXMLReport = fileXMLReport;
            _xmlDocumentsRapport = xmlDocumentsRapport;
            _listAnomalies = new List<AnomalieReportDTO>();
            _listAnomaliesToShow = new List<AnomalieReportDTO>();
            _loadXMLStreamAndFillInList(dsnCtl);
            InitListeAnomaliesToShow();

            // Numbers the visible rows 1..n in their current order; the same step follows every
            // later rebuild.
            int position = 1;
            foreach (AnomalieReportDTO paraAnomalieReportDTO in _listAnomaliesToShow)
            {
                paraAnomalieReportDTO.Numero = position++;
            }

            _gridCTLReport.DataSource = _listAnomaliesToShow;
        }



        /// <summary>
        /// In multi-declaration mode, sorts by CompareTo first. When the errors tab is checked,
        /// keeps non-blocking and blocking errors according to their checkboxes; with the warnings
        /// tab checked, the current visible list is left as it is. Example: only the blocking
        /// checkbox ticked keeps only "Erreur bloquante" rows.
        /// </summary>
        private void InitListeAnomaliesToShow()
        {
            if(_modeMultiDeclarations)
            {
                _listAnomalies.Sort();
            }
          

            if (btnErreurs.Checked)
            {
                _listAnomaliesToShow = new List<AnomalieReportDTO>(
                _listAnomalies.Where(e => (_cbErreursNonBloquantes.Checked && e.TypeErreur == _erreurNonBloquante) || (_cbErreursBloquantes.Checked && e.TypeErreur == _erreurBloquante)));




            }
           
        }
        /// <summary>
        /// Same filter as InitListeAnomaliesToShow, but the tab is given explicitly: true gives the
        /// checkbox-filtered errors and false gives every warning regardless of the checkboxes.
        /// </summary>
        private void InitListeErrorsAvertsToShow(bool type)
        {
            if (_modeMultiDeclarations)
            {
                _listAnomalies.Sort();
            }

            if (type)
            {
                _listAnomaliesToShow = new List<AnomalieReportDTO>(
                    _listAnomalies.Where(e => (_cbErreursNonBloquantes.Checked && e.TypeErreur == _erreurNonBloquante)
                                           || (_cbErreursBloquantes.Checked && e.TypeErreur == _erreurBloquante)));
                return;
            }

            _listAnomaliesToShow = new List<AnomalieReportDTO>(_listAnomalies.Where(e => e.TypeErreur == _avertissement));
        }

        /// <summary>
        /// Expects the third node of the document to be a comment beginning "Date : ". The text
        /// after that prefix is parsed, marked as UTC and converted to local time for display.
        /// </summary>
        private void TraiteEnteteRapport(XmlDocument fileXmlReport)
        {
            //Timestamp
            XmlNode timestampNode = fileXmlReport.FirstChild.NextSibling.NextSibling;

            if (timestampNode != null && timestampNode.NodeType == XmlNodeType.Comment && timestampNode.Value.StartsWith("Date : "))
            {

                // StartsWith guarantees the prefix sits at index 0, so the length removed is
                // exactly the prefix length and the rest of the comment becomes the timestamp
                // text.
                string timestamp = timestampNode.InnerText.Substring(timestampNode.InnerText.IndexOf("Date : ") + "Date : ".Length,
                    timestampNode.InnerText.Length - "Date : ".Length);
                try
                {
                    DateTime dateTimestamp = DateTime.SpecifyKind(Convert.ToDateTime(timestamp), DateTimeKind.Utc);

                    dateTimestamp = dateTimestamp.ToLocalTime();
                    _labelTimestamp.Text = dateTimestamp.ToString();
                }
                catch (FormatException)
                {
                    //Il arrive parfois que la date soit dans un format incorrect.
                }
            }
        }

        /// <summary>
        /// Appends one warning row per rubric, continuing the shared index, then adds the rubric
        /// count to the running warning total. Example: reports with 3 and 2 warnings leave the tab
        /// reading "Avertissements (5)" after the second one.
        /// </summary>
        private void TraiteAvertissements(
            Guid? idDSN,
            ref int ind,
            ref int anomaliesBloquantes,
            ref int nbAvertissements,
            List<RubriqueDonnee> rubriquesBaseAvertissement)
        {
            foreach (RubriqueDonnee rubriqueBaseAvertissement in rubriquesBaseAvertissement)
            {
                _listAnomalies.Add(new AnomalieReportDTO(CurrentPaieMainManager, idDSN, rubriqueBaseAvertissement, false, ++ind, true, CtlFlux));

                if (_listAnomalies[_listAnomalies.Count - 1].Bloquante)
                {
                    anomaliesBloquantes++;
                }
            }

            nbAvertissements += rubriquesBaseAvertissement.Count;
            string nbAvertissementsStr = nbAvertissements.ToString();
            _labelAvertissements.Text = "Nbre d'Avertissements :                 " + nbAvertissementsStr;
            btnAverts.Text = "Avertissements (" + nbAvertissementsStr + ")";
        }

        /// <summary>
        /// Handles one report: adds its counters to the totals passed by reference, updates the
        /// global state, then appends its sent-file anomalies, declaration anomalies and warnings
        /// to _listAnomalies, all tagged with this report's DSN id.
        /// </summary>
        private void TraiteAnomalies(
            DSNCTLDatas fileXmlReport,
            Guid? idDSN,
            ref int cpteurAnomaliesTotale,
            ref int cpteurAnomaliesDeclaration,
            ref int cpteurAnomaliesEnvoi,
            ref int anomaliesBloquantes,
            ref int anomaliesTotal,
            ref int nbAvertissements,
            ref bool globalStateKO)
        {
            // Récupération du nombre d'anomalies dans l'entete envoi
            foreach (XmlNode nodeCompteur in fileXmlReport.XmlRapport.SelectNodes("//envoi/envoi_bilan/envoi_compteurs"))
            {
                XmlNode envoiCategorieNode = nodeCompteur.SelectSingleNode("envoi_categorie");
                if (envoiCategorieNode != null)
                {
                    XmlNode envoiCategorieNombreNode = nodeCompteur.SelectSingleNode("nombre");
                    if (envoiCategorieNombreNode != null)
                    {
                        // Each counter category feeds its own total. Example: "total" counts of 4
                        // and 2 in two reports bring the errors tab to "Erreurs (6)".
                        if (envoiCategorieNode.InnerText == "total")
                        {
                            int comptI = 0;
                            int.TryParse(envoiCategorieNombreNode.InnerText, out comptI);
                            cpteurAnomaliesTotale += comptI;
                        }
                        else
                        {
                            if (envoiCategorieNode.InnerText == "declaration")
                            {
                                int comptI = 0;
                                int.TryParse(envoiCategorieNombreNode.InnerText, out comptI);
                                cpteurAnomaliesDeclaration += comptI;
                            }
                            else
                            {
                                if (envoiCategorieNode.InnerText == "generale")
                                {
                                    int comptI = 0;
                                    int.TryParse(envoiCategorieNombreNode.InnerText, out comptI);
                                    cpteurAnomaliesEnvoi += comptI;
                                }
                            }
                        }
                    }
                }
            }

            // This label is overwritten with the non-blocking count once every report has been
            // processed.
            _labelsErreurs.Text = cpteurAnomaliesTotale.ToString(); //Nb d'anomalies

            string nbErreursStr = cpteurAnomaliesTotale.ToString();
            btnErreurs.Text = "Erreurs (" + nbErreursStr + ")";

			//nombre d'erreurs bloquantes, pas utilisé ?
            foreach (XmlNode nodeBilanAnomalie in fileXmlReport.XmlRapport.SelectNodes("//declaration/declaration_bilan/declaration_compteurs"))
            {
                XmlNode nodeCompteurCategorie = nodeBilanAnomalie.SelectSingleNode("categorie");
                if (nodeCompteurCategorie != null)
                {
                    XmlNode nodeCompteurNombreMachin = nodeBilanAnomalie.SelectSingleNode("nombre");
                    if (nodeCompteurNombreMachin != null)
                    {
                        if (nodeCompteurCategorie.InnerText == _bloquant)
                        {
                            int nbAnomaliesBloquantes = 0;
                            int.TryParse(nodeCompteurNombreMachin.InnerText, out nbAnomaliesBloquantes);
                            break;
                        }
                    }
                }
            }

            // After one report is KO, later reports' states are no longer read, so KO stays shown;
            // otherwise the label holds the last report's state. Only "KO" (dark red) and "OK"
            // (green) change the colour.
            if (!globalStateKO)
            {
                XmlNode nodeGlobalState = fileXmlReport.XmlRapport.SelectSingleNode("//envoi/envoi_bilan/envoi_etat");
                if (nodeGlobalState != null)
                {
                    string globalState = nodeGlobalState.InnerText;
                    _labelGlobalState.Text = globalState;
                    if (globalState == "KO")
                    {
                        globalStateKO = true;
                        _labelGlobalState.ForeColor = Color.FromArgb(129, 0, 0);
                        _labelErreursBloquantes.ForeColor = Color.FromArgb(129, 0, 0);
                    }
                    else
                    {
                        if (globalState == "OK")
                        {
                            _labelGlobalState.ForeColor = Color.Green;
                        }
                    }
                }
            }

            //Construction de la grille
            XmlNodeList anomalieNodeList = fileXmlReport.XmlRapport.SelectNodes("//envoi/envoi_anomalie");

            int ind = 0;
            foreach (XmlNode anomalieNode in anomalieNodeList)
            {
                _listAnomalies.Add(new AnomalieReportDTO(CurrentPaieMainManager, idDSN, anomalieNode, true, ++ind, true, false, ref anomaliesBloquantes, ref anomaliesTotal, CtlFlux, _xmlAideMetierDSN));
            }

            XmlNodeList anomalieGroupeNodeList = fileXmlReport.XmlRapport.SelectNodes("//declaration/declaration_anomalie");
            ind = 0;
            foreach (XmlNode anomalieGroupeNode in anomalieGroupeNodeList)
            {
                _listAnomalies.Add(new AnomalieReportDTO(CurrentPaieMainManager, idDSN, anomalieGroupeNode, false, ++ind, true,false, ref anomaliesBloquantes, ref anomaliesTotal, CtlFlux, _xmlAideMetierDSN));
            }

            // In multi-declaration mode each report supplies its own warnings; in single mode the
            // list given to InitDsnBilan is used once.
            if (_modeMultiDeclarations)
            {
                // On ne traite que les avertissemens dans les variables encapsulées en entrée
                // C'est le cas en mode multi déclaration
                if (fileXmlReport.RubriqueBasesAvertissements != null)
                {
                                   
                TraiteAvertissements(idDSN, ref ind, ref anomaliesBloquantes, ref nbAvertissements,
                   fileXmlReport.RubriqueBasesAvertissements);
                }
            }
            else
            {
                // On ne traite que les avertissemens dans les variables encapsulées en entrée
                if (_rubriqueBasesAvertissements != null)
                {
                    TraiteAvertissements(idDSN, ref ind, ref anomaliesBloquantes, ref nbAvertissements,
                    _rubriqueBasesAvertissements);
                }
            }


           
        }

        /// <summary>
        /// Expects the second node of the document to be a comment starting with "Version". It
        /// takes 11 characters when the comment is longer than 20 characters, otherwise 10,
        /// starting 10 characters after "Version".
        /// </summary>
        private void SetVersionControleur(XmlDocument fileXmlReport)
        {
            try
            {
                XmlNode versionNode = fileXmlReport.FirstChild.NextSibling;

                if (versionNode != null && versionNode.NodeType == XmlNodeType.Comment && versionNode.Value.StartsWith("Version"))
                {
                    _labelDSN_CTL_VersionTitle.Text = "Version eContrôle :";

                    string version = versionNode.InnerText;

                    if (version.Length > 20)
                    {
                        _labelDSN_CTL_Version.Text = version.Substring(version.IndexOf("Version") + 10, 11);
                    }
                    else
                    {
                        _labelDSN_CTL_Version.Text = version.Substring(version.IndexOf("Version") + 10, 10);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading the version, e.g. a comment too short for the
                // requested substring, shows "..." instead.
                _labelDSN_CTL_Version.Text = "...";
            }
        }

        /// <summary>
        /// Returns the salaries count from envoi_contenu, or 0 when the node is missing or its text
        /// is not an integer.
        /// </summary>
        private int GetNbSalaries(XmlDocument fileXmlReport)
        {
            XmlNode nodeNbSalaries = fileXmlReport.SelectSingleNode("//envoi/envoi_bilan/envoi_contenu/salaries");
            if (nodeNbSalaries != null)
            {
                int nbSalaries = 0;
                if (int.TryParse(nodeNbSalaries.InnerText, out nbSalaries))
                {
                    return nbSalaries;
                }
            }
            // Sinon erreur XML ou DSN vide de salariés
            return 0;
        }

        /// <summary>
        /// Méthode privée permettant d'initialiser le fichier Bilan XML envoyé par eControles et les variables dont on a besoin facilement
        /// depuis l'extérieur de l'interface graphique
        /// </summary>
        /// <remarks>
        /// Modif 1256310 : RapportEControle DSN CTL
        /// </remarks>
        private void _loadDSNXMLStreamAndFillInList()
        {
            // Counters shared by every report processed; the two bookkeeping ones are incremented
            // by each parsed XML anomaly, while warnings do not touch them.
            int cpteurAnomaliesDeclarationBloquantes = 0;
            int cpteurAnomaliesTotale = 0; //Il faut parcourir toutes les anomalies.
            int cpteurAnomaliesDeclaration = 0; //Le nombre d'anomalies qui concernent les déclarations
            int cpteurAnomaliesEnvoi = 0; //Le nombre d'anomalies qui concernent les envois
            int cpteurAnomaliesTotal = 0;
            int nbAvertissements = 0;

            // Cleared first so that a message from an earlier load does not remain.
            _lbErrorMessage.Text = string.Empty;

            if (_fileXMLReport == null)
            {
                string errorMessage = "Rapport indisponible. Une anomalie est survenue dans DSN-CTL, lors de l'analyse de la déclaration.";
                if (typeControle == TypeControle.DSNFPOC) {
                    errorMessage = "Rapport indisponible. Une anomalie est survenue dans DSN-FPOC, lors de l'analyse de la déclaration.";
                }
                _lbErrorMessage.Text = errorMessage;
                return;
            }

            // The header format depends on the validator: eControles reads comments in the
            // document prolog, DSN-FPOC reads an attribute, and DSN-Val reads reception date and
            // time elements.
            if (typeControle == TypeControle.eControles)
            {
                _labelTimestampTitle.Text = "Date et heure de contrôle :";

                if (_xmlDocumentsRapport != null)
                {
                    // With several reports, only the first one's header is shown.
                    TraiteEnteteRapport(_xmlDocumentsRapport.First().Value.XmlRapport);
                }
                else
                {
                    TraiteEnteteRapport(_fileXMLReport);
                }
            } else if (typeControle == TypeControle.DSNFPOC)
            {
               // DSN-FPOC keeps the timestamp in the DATE_TIME attribute of the document's second
               // node.
               XmlAttribute kk =_fileXMLReport.FirstChild.NextSibling.Attributes["DATE_TIME"];
                    _labelTimestamp.Text = kk.InnerText;
            }
            else
            {
                XmlNode dateNode = _fileXMLReport.SelectSingleNode("//envoi/date_reception");
                if (dateNode != null)
                {
                    string timestamp = dateNode.InnerText;
                    XmlNode heureNode = _fileXMLReport.SelectSingleNode("//envoi/heure_reception");
                    if (heureNode != null)
                    {
                        // The time is appended after a space only when present, giving e.g.
                        // "<date> <time>" or just the date.
                        timestamp += " " + heureNode.InnerText;
                    }
                    _labelTimestamp.Text = timestamp;
                }
            }

            // DSN-FPOC is read directly from FILE/DECLARATION/ANOMALIE; the other types go through
            // TraiteAnomalies once per report.
            if (typeControle != TypeControle.DSNFPOC)
            {
                //J'ai besoin ici de l'id de de la dsn ou des dsn si plusieurs
                bool globalStateKO = false;
                if (_xmlDocumentsRapport != null)
                {
                    foreach (var item in _xmlDocumentsRapport)
                    {
                        TraiteAnomalies(item.Value, item.Key, ref cpteurAnomaliesTotale, ref cpteurAnomaliesDeclaration, ref cpteurAnomaliesEnvoi, ref cpteurAnomaliesDeclarationBloquantes,
                                            ref cpteurAnomaliesTotal, ref nbAvertissements, ref globalStateKO);
                    }
                }
                else
                {
                    // A single report is wrapped without a warning list and with a null DSN id, so
                    // its rows carry no establishment, date or regime context.
                    TraiteAnomalies(new DSNCTLDatas(_fileXMLReport,null), null, ref cpteurAnomaliesTotale, ref cpteurAnomaliesDeclaration, ref cpteurAnomaliesEnvoi, ref cpteurAnomaliesDeclarationBloquantes,
                                        ref cpteurAnomaliesTotal, ref nbAvertissements, ref globalStateKO);
                }
            }
            else {
                XmlNodeList xnA = _fileXMLReport.SelectNodes("//FILE/DECLARATION/ANOMALIE");
                int ind = 0;
                foreach (XmlNode xn in xnA)
                {
                    // FPOC rows are built without a manager or DSN id and parsed by the FPOC
                    // layout parser.
                    _listAnomalies.Add(new AnomalieReportDTO(null, null, xn, false, ++ind, false,true, ref cpteurAnomaliesDeclarationBloquantes, ref cpteurAnomaliesTotal,CtlFlux, _xmlAideMetierDSN));
                    cpteurAnomaliesTotale++;
                }


                XmlNode xNode = _fileXMLReport.SelectSingleNode("//FILE/COMPTEURS");
                if (xNode != null) {
                    XmlAttribute xa = xNode.Attributes["SALARIES"];
                    // For FPOC, the employee count comes from the SALARIES attribute of
                    // FILE/COMPTEURS.
                    _labelNbSalariesDeclares.Text = xa.InnerText;
                }
            }

            // Non-blocking errors are derived from the constructor counters. Example: 10 parsed
            // anomalies of which 3 are blocking give 7, with warnings excluded from both numbers.
            int erreursNonBloquantes = cpteurAnomaliesTotal - cpteurAnomaliesDeclarationBloquantes;

          
            _labelsErreurs.Text = erreursNonBloquantes.ToString();

            _labelErreursBloquantes.Text = cpteurAnomaliesDeclarationBloquantes.ToString(); //Nb d'anomalies bloquantes

            if (typeControle == TypeControle.eControles)
            {
                if (_xmlDocumentsRapport != null)
                {
                    SetVersionControleur(_xmlDocumentsRapport.First().Value.XmlRapport);
                }
                else
                {
                    SetVersionControleur(_fileXMLReport);
                }
            } else if (typeControle == TypeControle.DSNFPOC) {
                if (_fileXMLReport.DocumentElement.HasAttributes) {
                    XmlAttribute kk = _fileXMLReport.DocumentElement.Attributes["CTLVER"];
                    if (kk != null) {
                        _labelDSN_CTL_Version.Text = kk.InnerText;
                    }
                }
            }
            else
            {
                // DSN-Val reports carry the validator version in the root element's version
                // attribute.
                _labelDSN_CTL_Version.Text = _fileXMLReport.DocumentElement.Attributes["version"].Value;
            }

            // The employee count is summed over all reports. For FPOC with no report dictionary,
            // the SALARIES value set above is kept.
            if (_xmlDocumentsRapport != null)
            {
                // With several reports, employee counts are added up, e.g. 12 and 30 show 42; a
                // report with no readable count adds 0.
                int nbSalariesDeclares = 0;

                foreach (var item in _xmlDocumentsRapport.Values)
                {
                    nbSalariesDeclares += GetNbSalaries(item.XmlRapport);
                }

                _labelNbSalariesDeclares.Text = nbSalariesDeclares.ToString();
            }
            else if (typeControle != TypeControle.DSNFPOC)
            {


                _labelNbSalariesDeclares.Text = GetNbSalaries(_fileXMLReport).ToString();
            }

            //On doit trié les anomalies suivant le numéro de ligne car eControle renvoi les anomalies des envois en premiers.
            _listAnomalies = _listAnomalies.OrderBy(x => x.NumeroLigneFichierEnvoi).ToList();

        }

        /// <summary>
        /// Every report type goes through the same loader; the flag is passed on without being used
        /// here.
        /// </summary>
        private void _loadXMLStreamAndFillInList(bool DSNCtl)
        {
                _loadDSNXMLStreamAndFillInList();
        }

        private void _TSMIcopy_Click(object sender, EventArgs e)
        {
            _copySelectedLines();
        }

        /// <summary>
        /// Ctrl+A selects every grid row and Ctrl+C copies the selection.
        /// </summary>
        private void _gridCTLReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.A))
            {
                _selectAllLines();
            }

            if (e.Control && (e.KeyCode == Keys.C))
            {
                _copySelectedLines();
            }
        }

        /// <summary>
        /// Joins the clipboard text of each selected row in selection order and places it on the
        /// clipboard as plain text; the true argument keeps the data available after the
        /// application exits.
        /// </summary>
        private void _copySelectedLines()
        {
            StringBuilder rowCopie = new StringBuilder();
            foreach (GridEXSelectedItem item in _gridCTLReport.SelectedItems)
            {
                GridEXRow row = item.GetRow();
                rowCopie.Append(row.GetClipString());
            }

            DataObject clipBoardData = new DataObject(DataFormats.StringFormat, rowCopie.ToString());
            Clipboard.SetDataObject(clipBoardData, true);
        }

        /// <summary>
        /// Adds each row position to the selection; rows already selected are not removed first.
        /// </summary>
        private void _selectAllLines()
        {
            foreach (GridEXRow row in _gridCTLReport.GetRows())
            {
                _gridCTLReport.SelectedItems.Add(row.Position);
            }
        }

        private void _TSMIprint_Click(object sender, EventArgs e)
        {
        }

        private void _gridCTLReport_ImprimerButton(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tells the helper that the error dialog has closed once the window handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Modif 1256310 : RapportEControle DSN CTL
            if (_helper != null)
            {
                _helper.DialogueErreursFermee();
            }
        }

        /// <summary>
        /// Méthode permettant d'afficher/masquer les avertissement de la grille, en fonction du état du checkBox
        /// </summary>
        /// <remarks>
        /// Modif 1256665 : remplacer "Afficher buton" par "Avertissement"
        /// </remarks>
        /// <param name="sender">l'objet en train d'envoyer l'information</param>
        /// <param name="e">passage d'arguments de l'événement check</param>
        private void _cbAvertissements_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the three checkboxes rebuilds the visible list, renumbers it from 1 and
            // rebinds the grid in the same way.
            InitListeAnomaliesToShow();

            int position = 1;
            foreach (AnomalieReportDTO paraAnomalieReportDTO in _listAnomaliesToShow)
            {
                paraAnomalieReportDTO.Numero = position++;
            }

            _gridCTLReport.DataSource = _listAnomaliesToShow;
        }

        /// <summary>
        /// Méthode permettant d'afficher/masquer les erreurs non bloquantes de la grille, en fonction du état du checkBox
        /// </summary>
        /// <remarks>
        /// Modif 1256665 : remplacer "Afficher buton" par "Erreurs non bloquantes"
        /// </remarks>
        /// <param name="sender">l'objet en train d'envoyer l'information</param>
        /// <param name="e">passage d'arguments de l'événement check</param>
        private void _cbErreursNonBloquantes_CheckedChanged(object sender, EventArgs e)
        {
            InitListeAnomaliesToShow();

            int position = 1;
            foreach (AnomalieReportDTO paraAnomalieReportDTO in _listAnomaliesToShow)
            {
                paraAnomalieReportDTO.Numero = position++;
            }

            _gridCTLReport.DataSource = _listAnomaliesToShow;
        }

        /// <summary>
        /// Méthode permettant d'afficher/masquer les erreurs bloquantes de la grille, en fonction du état du checkBox
        /// </summary>
        /// <remarks>
        /// Modif 1256665 : remplacer "Afficher buton" par "Erreurs bloquantes"
        /// </remarks>
        /// <param name="sender">l'objet en train d'envoyer l'information</param>
        /// <param name="e">passage d'arguments de l'événement check</param>
        private void _cbErreursBloquantes_CheckedChanged(object sender, EventArgs e)
        {
            InitListeAnomaliesToShow();

            int position = 1;
            foreach (AnomalieReportDTO paraAnomalieReportDTO in _listAnomaliesToShow)
            {
                paraAnomalieReportDTO.Numero = position++;
            }

            _gridCTLReport.DataSource = _listAnomaliesToShow;
        }
        #endregion EVENEMENTS

        /// <summary>
        /// Actualisation des données.
        /// </summary>
        /// <remarks>
        /// Modif 1256310 : RapportEControle DSN CTL
        /// </remarks>
        private void _actualiser()
        {
            // L'ancien bouton "redémarrer"
            AssistantDSN paraDSNForm = _saisieDsnForm as AssistantDSN;
            // Refresh only works when the window was opened from the DSN assistant; otherwise the
            // reload action does nothing.
            if (paraDSNForm == null)
            {
                return;
            }

            // Modif 1256310 : RapportEControle DSN CTL, ne pas perdre la dsn édité punaisée
            if (this.typeControle == TypeControle.DSNVal)  {
                // DSN-Val reruns the validation before reloading the assistant, while eControles
                // reloads first and then reruns its control.
                SaisieDSNHelper.ControleDSNVal(_saisieDsnForm, CurrentPaieMainManager, _dsn, _blocage);
                paraDSNForm.RechargeAssistantSiNecessaire();
            }
            else
            {
                if (this.typeControle == TypeControle.eControles)
                {
                    paraDSNForm.RechargeAssistantSiNecessaire();
                    // The employee being edited is captured before the control runs, so it can be
                    // given back to the employee sheet afterwards.
                    FDSNSalarie paraFicheSalarieEdite = paraDSNForm.ficheSalarieEnCours != null ? paraDSNForm.ficheSalarieEnCours.Salarie : null;
                    
                    SaisieDSNHelper.ControleeDSNCtrlExtended(paraDSNForm, CurrentPaieMainManager, paraDSNForm.DsnPaieManager, _blocage, _pasrau);

                    // Modif 1256310 : RapportEControle DSN CTL, ne pas perdre la dsn édité punaisée
                    if (paraDSNForm.ficheSalarieEnCours != null)
                    {
                        // The employee sheet is cleared and then handed the captured employee
                        // again, so that employee is shown once more after the control.
                        paraDSNForm.ficheSalarieEnCours.Salarie = null;
                        paraDSNForm.ficheSalarieEnCours.Salarie = paraFicheSalarieEdite;
                    }
                }
                else {
                    if (this.typeControle == TypeControle.DSNFPOC) {
                        SaisieDSNHelper.ControleDSNFPOC(_saisieDsnForm, CurrentPaieMainManager, _dsn, _blocage);
                        paraDSNForm.RechargeAssistantSiNecessaire();
                    }
                }
            }
        }
        
        /// <summary>
        /// Linear search for the first rubric or group whose flux position equals the report's line
        /// number; returns null when the list is missing or nothing matches.
        /// </summary>
        private RubriqueBase RecupererGroupeOuRubriquePourNumeroLigneFichierEnvoi(int numeroLigneFichierEnvoi)
        {
            RubriqueBase rubriqueTrouvee = null;

            if (listeRubriquesBases != null)
            {
                foreach (RubriqueBase rubriqueTeste in listeRubriquesBases)
                {
                    if (rubriqueTeste.NumeroDansFlux == numeroLigneFichierEnvoi)
                    {
                        rubriqueTrouvee = rubriqueTeste;
                        break;
                    }
                }
            }

            return rubriqueTrouvee;
        }



        private void _gridCTLReport_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Navigation only applies to non-FPOC reports on DSN version 2 or later. It also needs
            // a record row (not a group header), an owner window and the DSN assistant.
            if (typeControle != TypeControle.DSNFPOC && (short)dsnStockee.Version >= 2) {

                AnomalieReportDTO anomalieReport = null;
                if ((_gridCTLReport.CurrentRow != null) && (_gridCTLReport.CurrentRow.RowType == RowType.Record))
                {
                    anomalieReport = _gridCTLReport.CurrentRow.DataRow as AnomalieReportDTO;
                }

                if (anomalieReport != null && Owner != null && assistantDSN != null)
                {
                    int numeroFlux = anomalieReport.NumeroLigneFichierEnvoi;

                    RubriqueBase rubriqueTrouvee = RecupererGroupeOuRubriquePourNumeroLigneFichierEnvoi(numeroFlux);


                    // A null result also takes this branch, so the assistant is then asked to
                    // synchronise with a null rubric.
                    if (rubriqueTrouvee as RubriqueGroupe == null) // On n'a pas cliqué sur un groupe
                    {
                        assistantDSN.SynchroniseRubrique(rubriqueTrouvee as DSNRubriqueDonneePaie);

                    } else // On a cliqué sur un groupe

                    {

                        // A group cannot be edited, so its first displayed child is selected
                        // instead; an empty group does nothing.
                        RubriqueGroupe rubriqueGroupeTrouve = rubriqueTrouvee as RubriqueGroupe;
                        // On sélectionne la premiere rubrique enfante car on ne peut rien faire sur un groupe
                        if (rubriqueGroupeTrouve.DonneesEnfantsAffichage.Count > 0)
                        { 

                        assistantDSN.SynchroniseRubrique(rubriqueGroupeTrouve.DonneesEnfantsAffichage[0] as DSNRubriqueDonneePaie);
                        }
                    }

                }
            } else {
                // For FPOC, when opened from the assistant, the user is told that double-click
                // navigation is not available.
                if (assistantDSN != null && typeControle == TypeControle.DSNFPOC)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le double-clic n'est pas actif dans cette fonctionnalité. \nCet outil permet de vérifier la cohérence de la déclaration avec vos fiches de paramétrage OC.");

                }

            }

        }

        /// <summary>
        /// On each row-formatting event, every grid row is scanned and rows whose type is "Erreur
        /// bloquante" get a dark red style. The flag stops nested calls while these styles are
        /// being set.
        /// </summary>
        private void _gridCTLReport_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (this._rowFormatting)
            {
                return;
            }
            this._rowFormatting = true;
            for (int index = 0; index < _gridCTLReport.RowCount; index++)
            {
                GridEXCell sti = _gridCTLReport.GetRow(index).Cells["TypeErreur"];

                string sssss =null;
                if (sti!=null)
                {
                    var stir = sti.Value;
                    if (stir!=null)
                    {
                        sssss = stir.ToString();
                    }
                    
                }

                // The record check uses the row that raised the event, not the row being restyled
                // in the loop.
                if (sssss == _erreurBloquante && e.Row.RowType == RowType.Record)
                {

                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.FromArgb(129, 0, 0);
                    _gridCTLReport.GetRow(index).RowStyle = style;
                }
            }
            this._rowFormatting = false;
        }

        /// <summary>
        /// Pour optimiser les performances en cas de rejet de grand nombre de dsn mensuelle
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="xmlDocumentsRapport"></param>
        /// <param name="fractionnee"></param>
        /// <param name="regimeMixte"></param>
        private void DSNFractionneeOuRegimeMixteAControler(IPaieMainManager paieMainManager, Dictionary<Guid, DSNCTLDatas> xmlDocumentsRapport, ref bool fractionnee, ref bool regimeMixte)
        {
            // Only runs for a multi-declaration monthly set, which implies the report dictionary
            // holds at least two entries. It marks fractionnee when a DSN has more than one
            // fraction and regimeMixte when an establishment is mixed, and stops scanning once
            // both flags are set.
            if (_controleDsnMensuelle)
            {
                foreach (var item in xmlDocumentsRapport)
                {
                    IDSNMensuelle paraIDSNMensuelle = paieMainManager.DeclarationDSNManager.GetDSNMensuelleByPK(item.Key);

                    if (paraIDSNMensuelle != null)
                    {
                        if (paraIDSNMensuelle.NombreFractions > 1)
                        {
                                fractionnee = true;
                        }

                        var etablisement = paieMainManager.DossierManager.GetEtablissementByPK(paraIDSNMensuelle.IdEtablissement);

                        if (etablisement != null && DSNPaieHelper.GetEtablissementMixte(etablisement, paieMainManager))
                        {
                            regimeMixte = true;
                        }
                    }

                    if (fractionnee && regimeMixte)
                    {
                        break;
                    }
                } 
            }
        }
    }
}
