/*
 * Builds, duplicates, checks, saves and serializes DSIJ declarations from payroll data. Generer
 * loads one stored declaration into a DSIJPaie object, and most instance methods then work through
 * it. Each calculation category pairs a Remplit method with a Get..._Paie method. The Remplit
 * method fills a list of external cumuls and sets an ICalculDSIJ field through an out parameter.
 * The getter passes both back to DSIJPaieHelper for a date range, so the Remplit call has to come
 * first. Static methods duplicate declarations in a transaction and build the registration message
 * over all establishments. Output is written as ISO-8859-1 XML through a writer that turns marker
 * suffixes in element names into attributes, and then every empty element is removed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using static AlteTra.Model.Declarations.DeclarationsHelper;
namespace AlteTra.Model.DeclarationDSIJ.Calculs
{
    /// <summary>
    /// An instance holds the state for one declaration: the loaded DSIJPaie, the reference tables
    /// read from the embedded resource, and one calculation object and one external list per
    /// category. The static members use none of this state.
    /// </summary>
    [Serializable]
    public class DSIJPaieManager
    {
        /// <summary>
        /// Stays null until Generer succeeds. DSIJStockee and PiecesJointes handle that by
        /// returning null. Most other instance methods use this field without a null check, so they
        /// need a successful Generer first.
        /// </summary>
        public DSIJPaie AttestationDeSalaireManager;

        // Le main Manager
        private IPaieMainManager _paieMainManager;
        // Les déclarations de revenu
        private ICalculDSIJ _calculBrutPerdu;
        /// <summary>
        /// Each ICalculDSIJ field starts null. It is assigned only through the out parameter of
        /// DSIJPaieHelper.RemplitElements in its matching Remplit method, and is read back by the
        /// matching Get..._Paie method.
        /// </summary>
        private ICalculDSIJ _calculCotisationsHorsCSG;
        private ICalculDSIJ _calculCotisationsCSG;
        private ICalculDSIJ _calculSalaireRetabli;
        private ICalculDSIJ _calculTpsTravailReel;
        private ICalculDSIJ _calculTpsTravailTheorique;
        private ICalculDSIJ _calculHeuresTravaillees;
        private ICalculDSIJ _calculJustifCotisations;
        private ICalculDSIJ _calculSalaire;
        private ICalculDSIJ _calculAvantages;
        private ICalculDSIJ _calculGratifications;
        private ICalculDSIJ _calculCotisations;
        private ICalculDSIJ _calculFraisProfessionnels;
        private ICalculDSIJ _calculDeductions;
        private ICalculDSIJ _calculRappelMaladie;
        private ICalculDSIJ _calculRappelAT;
        private ICalculDSIJ _calculRappelATCotisationsHorsCSG;
        private ICalculDSIJ _calculRappelATCotisationsCSG;

        /// <summary>
        /// Passes null through when nothing is loaded, so callers can test it before Generer
        /// without an exception.
        /// </summary>
        public IDSIJ DSIJStockee
        {
            get
            {
                if (null == AttestationDeSalaireManager)
                    return null;
                return AttestationDeSalaireManager.DSIJStockee;
            }
        }
        /// <summary>
        /// Returns the attachment dictionary held by the stored declaration, or null when no
        /// declaration is loaded.
        /// </summary>
        public Dictionary<string, byte[]> PiecesJointes
        {
            get
            {
                if (DSIJStockee == null)
                    return null;
                return DSIJStockee.PiecesJointesFlux;
            }
        }

        /// <summary>
        /// Copies the header properties through PaieHelperObject.Duplique and skips the listed
        /// names. Action, IdDSIJPrecedente and NoRectificative are set afterwards by the
        /// three-argument overload. FichierXML, Statut and the two UI flags keep whatever the
        /// destination already holds. A null origin copies nothing.
        /// </summary>
        private static void _dupliqueDSIJ(IDSIJ dsijOrigine, IDSIJ dsijDestination)
        {
            if (dsijOrigine == null)
                return;
            List<string> excludedPropertyNames = new List<string>();
            excludedPropertyNames.Add(CstDSIJ.Action);
            excludedPropertyNames.Add(CstDSIJ.IdDSIJPrecedente);
            excludedPropertyNames.Add(CstDSIJ.FichierXML);
            excludedPropertyNames.Add(CstDSIJ.NoRectificative);
            excludedPropertyNames.Add(CstDSIJ.Statut);
            excludedPropertyNames.Add(CstDSIJ.UI_Nouvelle);
            excludedPropertyNames.Add(CstDSIJ.UI_Terminee);
            PaieHelperObject.Duplique(dsijOrigine, dsijDestination, excludedPropertyNames, false);
        }
        /// <summary>
        /// IdDSIJ is excluded so that the copied stoppage stays attached to the destination
        /// declaration and does not point back to the origin.
        /// </summary>
        private static void _dupliqueArret(IDSIJArret arretOrigine, IDSIJArret arretDestination)
        {
            if (arretOrigine == null)
                return;
            List<string> excludedPropertyNames = new List<string>();
            excludedPropertyNames.Add(CstDSIJArret.IdDSIJ);
            PaieHelperObject.Duplique(arretOrigine, arretDestination, excludedPropertyNames, false);
        }
        /// <summary>
        /// Same rule as for the stoppage: the subrogation's IdDSIJ is not copied, so it keeps its
        /// link to the destination.
        /// </summary>
        private static void _dupliqueSubrogation(IDSIJSubrogation subrogationOrigine, IDSIJSubrogation subrogationDestination)
        {
            if (subrogationOrigine == null)
                return;
            List<string> excludedPropertyNames = new List<string>();
            excludedPropertyNames.Add(CstDSIJSubrogation.IdDSIJ);
            PaieHelperObject.Duplique(subrogationOrigine, subrogationDestination, excludedPropertyNames, false);
        }
        /// <summary>
        /// Order: header first, then any missing child records are created, then the children are
        /// copied, then the link and numbering fields are set. The origin must not be null: the
        /// header copy returns early on null, but the lines after it read dsijOrigine directly.
        /// </summary>
        private static void _dupliqueDSIJ(IDSIJ dsijOrigine, IDSIJ dsijDestination, TypeActionDSIJ action)
        {
            _dupliqueDSIJ(dsijOrigine, dsijDestination);

            // A stoppage is created only when the origin has one and the destination does not. The
            // new record is linked only through IdDSIJ, and the copy on the next line goes to
            // whatever dsijDestination.DSIJArret then returns.
            if ((null != dsijOrigine.DSIJArret) && (null == dsijDestination.DSIJArret))
            {
                IDSIJArret arret = dsijDestination.MainManager.DeclarationDSIJManager.CreateDSIJArret();
                arret.IdDSIJ = dsijDestination.InstanceId;
            }
            _dupliqueArret(dsijOrigine.DSIJArret, dsijDestination.DSIJArret);

            // Same create-then-copy step for the subrogation, linked to the destination by its
            // InstanceId.
            if ((null != dsijOrigine.DSIJSubrogation) && (null == dsijDestination.DSIJSubrogation))
            {
                IDSIJSubrogation subrogation = dsijDestination.MainManager.DeclarationDSIJManager.CreateDSIJSubrogation();
                subrogation.IdDSIJ = dsijDestination.InstanceId;
            }
            _dupliqueSubrogation(dsijOrigine.DSIJSubrogation, dsijDestination.DSIJSubrogation);

            // These fields are set here because the header copy excludes them. The new declaration
            // points back to the origin through IdDSIJPrecedente.
            dsijDestination.Action = action;
            dsijDestination.IdDSIJPrecedente = dsijOrigine.InstanceId;
            // Rectificative always increments the number, so an origin numbered 2 gives 3. Reprise
            // increments only when the origin was itself a Reprise, so Reprise after Reprise 1
            // gives 2. In every other case NoRectificative is not copied and keeps the
            // destination's value.
            switch (action)
            {
                case TypeActionDSIJ.Rectificative:
                    dsijDestination.NoRectificative = dsijOrigine.NoRectificative + 1;
                    break;

                case TypeActionDSIJ.Reprise:
                    if (dsijOrigine.Action == TypeActionDSIJ.Reprise)
                        dsijDestination.NoRectificative = dsijOrigine.NoRectificative + 1;
                    break;
            }
        }
        /// <summary>
        /// Duplicates onto a destination that already exists. If either side is null the method
        /// does nothing, so no child record is created.
        /// </summary>
        public static void Dupliquer(IDSIJ dsijOrigine, IDSIJ dsijDestination, TypeActionDSIJ action)
        {
            if (dsijDestination == null)
                return;
            // Duplication de l'objet d'entête
            if (dsijOrigine == null)
                return;

            _dupliqueDSIJ(dsijOrigine, dsijDestination, action);
        }

        /// <summary>
        /// Returns null when the origin key is not found. Otherwise it creates the new header and
        /// its linked parts, then duplicates, all inside one transaction scope and a timing log.
        /// The new declaration is returned once the scope has been committed and disposed.
        /// </summary>
        public static IDSIJ Dupliquer(IPaieMainManager paieMainManager, Guid idDsijOrigine, TypeActionDSIJ action)
        {
            IDSIJ dsijOrigine = paieMainManager.DeclarationDSIJManager.GetDSIJByPK(idDsijOrigine);
            if (dsijOrigine == null)
                return null;

            // Démarrage de la transaction
            using (PaieLogTemps logTemps = PaieLogTemps.NewInstance("Duplication DSIJ", "Duplication"))
            {
                IDSIJ dsijDestination = null;
                using (UbiTransactionScope transactionScope = new UbiTransactionScope(paieMainManager))
                {
                    // The header is created first because its InstanceId is needed to attach every
                    // part created next.
                    dsijDestination = paieMainManager.DeclarationDSIJManager.CreateDSIJ();
                    // Its required parts (employee, emitter, employer, attached establishment; the stoppage is copied below), attached by its id.
                    paieMainManager.DeclarationDSIJManager.CreateDSIJSalarie().IdDSIJ = dsijDestination.InstanceId;
                    paieMainManager.DeclarationDSIJManager.CreateDSIJEmetteur().IdDSIJ = dsijDestination.InstanceId;
                    paieMainManager.DeclarationDSIJManager.CreateDSIJEmployeur().IdDSIJ = dsijDestination.InstanceId;
                    paieMainManager.DeclarationDSIJManager.CreateDSIJEtablissementAttache().IdDSIJ = dsijDestination.InstanceId;
                    _dupliqueDSIJ(dsijOrigine, dsijDestination, action);

                    transactionScope.Commit();
                }
                return dsijDestination;
            }
        }

        /// <summary>
        /// Delegates to the declaration manager. errorContainer is passed by ref from a by-value
        /// parameter, so errors added to the container reach the caller, but a replacement
        /// container assigned by the callee does not.
        /// </summary>
        public static string Envoyer(IPaieMainManager paieMainManager, Guid idDsij, bool definitif, UbiErrorContainer errorContainer)
        {
            return paieMainManager.DeclarationDSIJManager.EnvoyerDSIJ(idDsij, definitif, ref errorContainer);
        }

        /// <summary>
        /// An element becomes a table only if Table.GetNomFromXml finds a non-empty name in it. The
        /// table is then added to ListeTables. Otherwise null is returned, and _getTables skips the
        /// element.
        /// </summary>
        private Table _addTable(XmlElement element)
        {
            Table table = null;
            string nom = Table.GetNomFromXml(element);
            if (!string.IsNullOrEmpty(nom))
            {
                table = new Table(element);
                ListeTables.Add(table);
            }
            return table;
        }
        /// <summary>
        /// Adds each child element whose code, read by LigneTable.GetCodeFromXml, is non-empty.
        /// Text, comment and whitespace nodes are skipped by the node-type test.
        /// </summary>
        private void _getLignesTable(XmlElement elementParent, Table table)
        {
            foreach (XmlNode node in elementParent)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                XmlElement element = (XmlElement)node;
                if (!string.IsNullOrEmpty(LigneTable.GetCodeFromXml(element)))
                    table.AddValeur(element);
            }
        }
        /// <summary>
        /// Expected shape: root, then table elements, then one or more "Valeurs" children, then row
        /// elements. Every "Valeurs" child of a table is read into the same table, and other
        /// children are ignored.
        /// </summary>
        private void _getTables(XmlElement elementParent)
        {
            foreach (XmlNode node in elementParent)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                XmlElement element = (XmlElement)node;
                Table table = _addTable(element);
                if (table == null)
                    continue;

                foreach (XmlNode nodeEnfant in element)
                {
                    if (nodeEnfant.NodeType != XmlNodeType.Element)
                        continue;

                    XmlElement elementEnfant = (XmlElement)nodeEnfant;
                    if (elementEnfant.Name == "Valeurs")
                        _getLignesTable(elementEnfant, table);
                }
            }
        }
        /// <summary>
        /// Reads the tables from the XML resource embedded in this assembly. ListeTables is cleared
        /// before parsing so that a second call replaces the tables and does not add duplicates.
        /// </summary>
        private void _lectureXML()
        {
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AlteTra.Model.DeclarationDSIJ.Calculs.Resources.Tables.xml");
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(stream);
            ListeTables.Clear();
            _getTables(xDoc.DocumentElement);
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so the list already exists when
        /// _lectureXML clears it.
        /// </summary>
        public AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.ListeTables ListeTables = new AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.ListeTables();

        /// <summary>
        /// Only the main manager and the tables are set up here. No declaration is loaded until
        /// Generer is called.
        /// </summary>
        public DSIJPaieManager(IPaieMainManager paieMainManager)
        {
            _paieMainManager = paieMainManager;
            _lectureXML();
        }

        /// <summary>
        /// Loads a stored declaration for editing and sending. It fails, adding an error and
        /// returning false, when the key is unknown or when no emitter or employer is configured
        /// for the employee. On failure AttestationDeSalaireManager keeps its previous value.
        /// </summary>
        public bool Generer(Guid idDsijStockee, ref UbiErrorContainer errorContainer)
        {
            IDSIJ dsijStockee = _paieMainManager.DeclarationDSIJManager.GetDSIJByPK(idDsijStockee);
            if (dsijStockee == null)
            {
                errorContainer.AddError("La déclaration n'existe pas.");
                return false;
            }

            ISalarie salarie = dsijStockee.Salarie;

            IPaieTransactable emetteur = _paieMainManager.DeclarationDSIJManager.GetEmetteurPourSalarieDSIJ(salarie);
            IEtablissement employeur = _paieMainManager.DeclarationDSIJManager.GetEmployeurPourSalarieDSIJ(salarie);
            if ((null == emetteur) || (null == employeur))
            {
                errorContainer.AddError("Vous devez d'abord compléter le paramétrage des déclarations pour renseigner qui est Emetteur et qui est Employeur.");
                return false;
            }

            // A new DSIJPaie replaces any earlier one and receives this manager, which it can use
            // to call back into the Remplit and Get methods.
            AttestationDeSalaireManager = new DSIJPaie(this, dsijStockee);

            // Returning from inside the using still disposes the timing log, so the load time is
            // recorded.
            using (PaieLogTemps logTemps = PaieLogTemps.NewInstance("Chargement DSIJ", "Chargement"))
            {
                AttestationDeSalaireManager.Load();
                return true;
            }
        }

        /// <summary>
        /// Save writes the objects, then Commit validates the transaction. Both happen in the same
        /// scope, so nothing is committed if Save throws. Errors are reported through
        /// errorContainer, not through a return value, and callers such as Envoyer check its error
        /// count afterwards.
        /// </summary>
        public void Sauver(bool flagEnvoi, ref UbiErrorContainer errorContainer)
        {
            using (UbiTransactionScope transaction = new UbiTransactionScope(_paieMainManager))
            {
                using (PaieLogTemps logTemps = PaieLogTemps.NewInstance("Sauvegarde DSIJ", "Update and insert objects"))
                {
                    AttestationDeSalaireManager.Save(flagEnvoi);
                }
                using (PaieLogTemps logTemps = PaieLogTemps.NewInstance("Sauvegarde DSIJ", transaction))
                {
                    transaction.Commit(errorContainer, true);
                }
            }
        }

        public void Creer()
        {
        }

        /// <summary>
        /// Delegates to the loaded DSIJPaie, so Generer must have succeeded first.
        /// </summary>
        public void AjouterPJ(string nomFichier, byte[] fichier)
        {
            AttestationDeSalaireManager.AjouterPJ(nomFichier, fichier);
        }

        /// <summary>
        /// Delegates to the loaded DSIJPaie, so Generer must have succeeded first.
        /// </summary>
        public void SupprimePJ(IDSIJPieceJointe pieceJointe)
        {
            AttestationDeSalaireManager.SupprimePJ(pieceJointe);
        }

        /// <summary>
        /// Serializes the loaded declaration with one override, which names the element for the
        /// Identifiant member "IdToto". The writer is created with leaveOpen true, so the memory
        /// stream survives the writer's disposal. The position is reset to 0 so the returned reader
        /// starts at the beginning. The caller owns the returned reader.
        /// </summary>
        public StreamReader EnvoyerStreamTests()
        {
            MemoryStream ms = new MemoryStream();

            using (StreamWriter writer = new StreamWriter(ms, System.Text.Encoding.GetEncoding("ISO-8859-1"), 1024, true))
            {
                XmlAttributes Attributes = new XmlAttributes();
                XmlElementAttribute Attribute_InsuranceAmount = new XmlElementAttribute();
                Attribute_InsuranceAmount.ElementName = "IdToto";
                Attributes.XmlElements.Add(Attribute_InsuranceAmount);
                XmlAttributeOverrides xOver = new XmlAttributeOverrides();
                xOver.Add(typeof(AttestationDeSalaire), "Identifiant", Attributes);
                XmlSerializer serializer = new XmlSerializer(typeof(AttestationDeSalaire), xOver);
                serializer.Serialize(writer, AttestationDeSalaireManager.AttestationDeSalaire);
                writer.Flush();
                StreamReader stream = new StreamReader(ms);
                stream.BaseStream.Position = 0;
                return stream;
            }
        }
        private string _transformXslt(out string erreurs)
        {
            erreurs = null;
            return null;
        }

        /// <summary>
        /// Order matters. The flux is verified first, so nothing is saved when verification fails.
        /// ModeTest is then set from definitif before Sauver, so the saved and serialized data
        /// agree. Any Error-severity entry in the container, including one added before this call,
        /// makes the method return null.
        /// </summary>
        public string Envoyer(bool definitif, ref UbiErrorContainer errorContainer)
        {
            // Test si on peut envoyer le flux
            // Test du résultat
            if (!VerifierFlux(errorContainer))
                return null;

            AttestationDeSalaireManager.AttestationDeSalaire.ModeTest = !definitif;
            Sauver(definitif, ref errorContainer);
            if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                return null;

            return _serialize(AttestationDeSalaireManager.AttestationDeSalaire);
        }
        /// <summary>
        /// MyXmlWriter rewrites marker names while the serializer writes. The result is then parsed
        /// again by _filtreMemoryStream to drop empty elements. This method serializes both the
        /// declaration and the registration message.
        /// </summary>
        private static string _serialize(object objet)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (MyXmlWriter writer = new MyXmlWriter(ms, Encoding.GetEncoding("ISO-8859-1")))
                {
                    writer.Formatting = Formatting.Indented;
                    XmlSerializer serializer = new XmlSerializer(objet.GetType());
                    serializer.Serialize(writer, objet);
                    return _filtreMemoryStream(ms);
                }
            }
        }
        /// <summary>
        /// Depth first: each child is filtered before it is tested, so a parent left with no
        /// children is removed too. Example: in root &gt; A &gt; B &gt; C with C empty, C is
        /// removed, then B, then A. An element with attributes but no child nodes is also removed.
        /// Removals are collected and done after the loop so the child list is not changed while it
        /// is being enumerated. The element passed in is never removed itself.
        /// </summary>
        private static void _filtreDocument(XmlElement elementParent)
        {
            List<XmlElement> elementsToRemove = new List<XmlElement>();
            foreach (XmlNode node in elementParent)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                XmlElement element = (XmlElement)node;
                _filtreDocument(element);
                if (element.IsEmpty || element.ChildNodes.Count == 0)
                    elementsToRemove.Add(element);
            }
            foreach (var item in elementsToRemove)
            {
                elementParent.RemoveChild(item);
            }
        }

        /// <summary>
        /// The stream is rewound before loading because serialization left it at its end. After
        /// filtering, the document is written again, indented and in ISO-8859-1. It is then read
        /// back from position 0 with the same encoding and returned as a string.
        /// </summary>
        private static string _filtreMemoryStream(MemoryStream ms)
        {
            ms.Position = 0;

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(ms);
            _filtreDocument(xDoc.DocumentElement);

            using (MemoryStream msFinal = new MemoryStream())
            {
                using (XmlTextWriter writer = new XmlTextWriter(msFinal, Encoding.GetEncoding("ISO-8859-1")))
                {
                    writer.Formatting = Formatting.Indented;
                    xDoc.Save(writer);
                    using (StreamReader stream = new StreamReader(msFinal, Encoding.GetEncoding("ISO-8859-1")))
                    {
                        stream.BaseStream.Position = 0;
                        return stream.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Parses the string produced by Envoyer. Returns null whenever the container holds an
        /// Error-severity entry, whether that entry came from this call or was already there.
        /// </summary>
        public XmlDocument EnvoyerXml(bool definitif, UbiErrorContainer errorContainer)
        {
            string flux = this.Envoyer(definitif, ref errorContainer);
            if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(flux);
                return xml;
            }
            return null;
        }

        /// <summary>
        /// CalculerFlux runs first so the checks see freshly computed values. Any non-null message,
        /// even an empty one, counts as a failure and is added as a single error under a fixed
        /// heading followed by two blank lines.
        /// </summary>
        public bool VerifierFlux(UbiErrorContainer errorContainer)
        {
            AttestationDeSalaireManager.AttestationDeSalaire.CalculerFlux();
            string erreurs = AttestationDeSalaireManager.AttestationDeSalaire.VerifierFlux();
            if (erreurs != null)
                erreurs = "La déclaration ne peut être envoyée : \r\n\r\n" + erreurs;
            if (erreurs != null)
            {
                errorContainer.AddError(erreurs);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the registration for all establishments. It returns null, and serializes nothing,
        /// as soon as the container holds any Error-severity entry.
        /// </summary>
        public static string EnvoyerInscription(bool modeTest, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            Inscription inscription = _loadInscriptions(modeTest, mainManager, errorContainer);
            if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                return null;

            return _serialize(inscription);
        }
        /// <summary>
        /// A null address leaves the XML structure as it is. Otherwise four address fields are
        /// copied into it.
        /// </summary>
        private static void _loadAdresse(Structure_AdresseGeoPostale adresseXml, AlteTra.Model.Outils.IAdresse adresse)
        {
            if (adresse == null)
                return;

            adresseXml.NomVoie = adresse.NumeroVoie;
            adresseXml.MentionDistribution = adresse.Complement;
            adresseXml.UI_CodePostal = adresse.CodePostal;
            adresseXml.UI_Ville = adresse.Ville;
        }
        /// <summary>
        /// Writes the type code "EM" with the contact's email as the number. A null address leaves
        /// the structure as it is.
        /// </summary>
        private static void _loadTelecom(Structure_Telecommunication telecomXml, AlteTra.Model.Outils.IAdresse adresse)
        {
            if (adresse == null)
                return;

            telecomXml.Type = "EM";
            telecomXml.Numero = adresse.Email;
        }
        /// <summary>
        /// The contact's Nom goes into Usage and the first name into Prenom. A null contact leaves
        /// both unset.
        /// </summary>
        private static void _loadNom(Structure_Nom nomXml, IContactDeclaration contact)
        {
            if (contact == null)
                return;
            nomXml.Usage = contact.Nom;
            nomXml.Prenom = contact.Prenom;
        }
        /// <summary>
        /// The address comes from the entity, while the telecom data comes from the contact's own
        /// address. Without a contact, only the address is filled.
        /// </summary>
        private static void _loadPphysique(Personne pphysique, AlteTra.Model.Outils.IAdresse adresse, IContactDeclaration contact)
        {
            _loadAdresse(pphysique.Adresse, adresse);
            if (contact != null)
            {
                _loadTelecom(pphysique.Telecom, contact.Adresse);
                _loadNom(pphysique.Nom, contact);
            }
        }
        /// <summary>
        /// Same as _loadPphysique but with no name, since this is the declared legal entity.
        /// </summary>
        private static void _loadPmorale(Personne pmorale, AlteTra.Model.Outils.IAdresse adresse, IContactDeclaration contact)
        {
            _loadAdresse(pmorale.Adresse, adresse);
            if (contact != null)
                _loadTelecom(pmorale.Telecom, contact.Adresse);
        }
        /// <summary>
        /// GetGestionService looks up the service by SIRET and reports through created whether it
        /// is new. The declarant part is filled only on creation, so establishments that share the
        /// same third party declarant share one service, filled once.
        /// </summary>
        private static GestionService _loadTiersDeclarant(ITiersDeclarant tiersDeclarant, Inscription inscription)
        {
            bool created = false;
            GestionService gestionService = inscription.GetGestionService(tiersDeclarant.Siret, ref created);
            if (created)
            {
                gestionService.ContratService_Metier.Partie_Declarant.Qualite = "TiersDeclarant";
                _loadPphysique(gestionService.ContratService_Metier.Partie_Declarant.Pphysique, tiersDeclarant.Adresse, tiersDeclarant.ContactDeclarations);
            }
            return gestionService;
        }
        /// <summary>
        /// Same get-or-create rule by SIRET as for a third party. Here the contact is the
        /// establishment's DSIJ contact, or null when the establishment has no declarations
        /// settings.
        /// </summary>
        private static GestionService _loadEtablissementEmetteur(AlteTra.Model.Dossier.IEtablissement etablissement, Inscription inscription)
        {
            IEtablissementDeclarations etabDeclarations = etablissement.EtablissementDeclarations;

            bool created = false;
            GestionService gestionService = inscription.GetGestionService(etablissement.Siret, ref created);
            if (created)
            {
                gestionService.ContratService_Metier.Partie_Declarant.Qualite = "Declarant";
                _loadPphysique(gestionService.ContratService_Metier.Partie_Declarant.Pphysique, etablissement.Adresse, etabDeclarations == null ? null : etabDeclarations.GetContact(TypeDeclarationEnum.DSIJ));
            }
            return gestionService;
        }
        /// <summary>
        /// For each establishment, the employer is resolved first and then that employer's emitter.
        /// The emitter's service gets the test flag, and the employer is added to it as a declared
        /// party, keyed by SIRET and filled only once. Example: establishments E1 and E2 with
        /// employer M and third party emitter T give one service for T holding one declared M. A
        /// configuration error skips the establishment but the loop continues. The caller still
        /// returns null if any error was recorded.
        /// </summary>
        private static Inscription _loadInscriptions(bool modeTest, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            Inscription inscriptions = new Inscription();

            GestionService gestionService = null;
            foreach (IEtablissement etablissement in mainManager.DossierManager.GetAllEtablissements())
            {
                IEtablissement employeur = mainManager.DeclarationDSIJManager.GetEmployeurPourEtablissementDSIJ(etablissement);
                IPaieTransactable emetteur = mainManager.DeclarationDSIJManager.GetEmetteurPourEtablissementDSIJ(employeur);

                ITiersDeclarant tiersDeclarant = emetteur as ITiersDeclarant;
                if (tiersDeclarant != null)
                    gestionService = _loadTiersDeclarant(tiersDeclarant, inscriptions);
                else
                {
                    IEtablissement etabEmetteur = emetteur as IEtablissement;
                    if (etabEmetteur != null)
                        // Si c'est un établissement mère qui fait la Dsij c'est lui aui est à la fois déclarant et déclaré
                        gestionService = _loadEtablissementEmetteur(etabEmetteur, inscriptions);
                }

                // gestionService keeps its value from the previous establishment when the issuer
                // is neither a third party declarant nor an establishment; on the first pass it
                // is still null, so the missing setup is reported and the establishment skipped.
                if (gestionService == null)
                {
                    errorContainer.AddError("Vous devez d'abord compléter le paramétrage des déclarations pour renseigner qui est Emetteur et qui est Employeur.");
                    continue;
                }
                gestionService.ModeTest = modeTest;

                // The employer's own DSIJ contact fills the declared party, as opposed to the
                // emitter's contact used for the declarant.
                IEtablissementDeclarations etabDeclarations = employeur.EtablissementDeclarations;

                bool created = false;
                Partie_Declare declare = gestionService.GetDeclare(employeur.Siret, ref created);
                if (created)
                    _loadPmorale(declare.Pmorale, employeur.Adresse, etabDeclarations == null ? null : etabDeclarations.GetContact(TypeDeclarationEnum.DSIJ));
            }
            return inscriptions;
        }
        /// <summary>
        /// Thin wrapper that builds the list information for the given employees and filter.
        /// </summary>
        public static AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieListeHelper.InfosDSIJ GetInfosDSIJ(IPaieMainManager mainManager, List<Guid> salaries, FiltreEnum filtre)
        {
            return new DSIJPaieListeHelper.InfosDSIJ(mainManager, salaries, filtre);
        }

        #region Brut perdu
        /// <summary>
        /// Every category follows this pattern: a private external list created once per manager, a
        /// Get..._Paie method and a Remplit method. Getters return object, which callers unbox to
        /// decimal?. That unboxing accepts only null or a boxed decimal.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeBrutsPerdusExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        /// <summary>
        /// Returns the gross pay lost between debut and fin. It uses the list and calculation that
        /// RemplitBrutsPerdus has prepared.
        /// </summary>
        internal object GetBrutPerdu_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeBrutsPerdusExternes, _calculBrutPerdu, salarie, salariePoste, debut, fin);
        }
        /// <summary>
        /// Prepares the list and calculation for the BrutPerdu payroll code. It must run before
        /// GetBrutPerdu_Paie and before GetInterruptionCotisations_Paie.
        /// </summary>
        internal void RemplitBrutsPerdus(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeBrutsPerdusExternes, out _calculBrutPerdu, CstDonnees.Instance.Dsij.BrutPerdu);
        }
        #endregion Brut perdu
        #region Interruption cotisations
        /// <summary>
        /// List for contributions other than CSG during an interruption. It is used only through
        /// GetInterruptionCotisations_Paie.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeCotisationsHorsCSGExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        object _getCotisationsHorsCSG_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeCotisationsHorsCSGExternes, _calculCotisationsHorsCSG, salarie, salariePoste, debut, fin);
        }
        void _remplitCotisationsHorsCSG(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeCotisationsHorsCSGExternes, out _calculCotisationsHorsCSG, CstDonnees.Instance.Dsij.Interruption_Cotisations_HorsCSG);
        }
        /// <summary>
        /// List for CSG contributions during an interruption. It is paired with the non-CSG list
        /// above.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeCotisationsCSGExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        object _getCotisationsCSG_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeCotisationsCSGExternes, _calculCotisationsCSG, salarie, salariePoste, debut, fin);
        }
        void _remplitCotisationsCSG(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeCotisationsCSGExternes, out _calculCotisationsCSG, CstDonnees.Instance.Dsij.Interruption_Cotisations_CSG);
        }
        /// <summary>
        /// Combines three totals for the same window through CalculeCotisations: non-CSG
        /// contributions, CSG contributions and gross pay lost, in that order.
        /// RemplitInterruptionCotisations prepares only the first two, so RemplitBrutsPerdus must
        /// also have run.
        /// </summary>
        internal object GetInterruptionCotisations_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.CalculeCotisations(
                _getCotisationsHorsCSG_Paie(salarie, salariePoste, debut, fin),
                _getCotisationsCSG_Paie(salarie, salariePoste, debut, fin),
                GetBrutPerdu_Paie(salarie, salariePoste, debut, fin));
        }
        /// <summary>
        /// Prepares both contribution lists. The gross-lost list is prepared separately.
        /// </summary>
        internal void RemplitInterruptionCotisations(ListeBulletins listeBulletins)
        {
            _remplitCotisationsHorsCSG(listeBulletins);
            _remplitCotisationsCSG(listeBulletins);
        }
        #endregion Interruption cotisations
        #region Salaire remis ou maintenu
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeSalairesRetablisExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetSalaireRetabli_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeSalairesRetablisExternes, _calculSalaireRetabli, salarie, salariePoste, debut, fin);
        }
        /// <summary>
        /// The payroll code depends on the stoppage type: sickness and paternity share the sickness
        /// code, and maternity has its own. Any other type leaves the code null, and that null is
        /// passed to RemplitElements.
        /// </summary>
        internal void RemplitSalairesRetablis(IDSIJ dsij, ListeBulletins listeBulletins)
        {
            string code = null;
            if (dsij.TypeArret == TypeArretDSIJ.AttestationSalaireMaladie || dsij.TypeArret == TypeArretDSIJ.AttestationSalairePaternite)
                code = CstDonnees.Instance.Dsij.SalaireRetabli_Maladie;
            else if (dsij.TypeArret == TypeArretDSIJ.AttestationSalaireMaternite)
                code = CstDonnees.Instance.Dsij.SalaireRetabli_Maternite;
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeSalairesRetablisExternes, out _calculSalaireRetabli, code);
        }
        #endregion Salaire remis ou maintenu
        #region TravailReel
        /// <summary>
        /// Actual working time totals, read by _litBulletinsInterruptionsMaladie.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeTpsTravailReelsExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetTravailReel_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeTpsTravailReelsExternes, _calculTpsTravailReel, salarie, salariePoste, debut, fin);

        }
        internal void RemplitTpsTravailReels(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeTpsTravailReelsExternes, out _calculTpsTravailReel, CstDonnees.Instance.Dsij.TpsTravailReel);
        }
        #endregion TravailReel
        #region TravailTheorique
        /// <summary>
        /// Theoretical working time totals, read next to the actual time for the same window.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeTpsTravailTheoriquesExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetTravailTheorique_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeTpsTravailTheoriquesExternes, _calculTpsTravailTheorique, salarie, salariePoste, debut, fin);
        }
        internal void RemplitTpsTravailTheoriques(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeTpsTravailTheoriquesExternes, out _calculTpsTravailTheorique, CstDonnees.Instance.Dsij.TpsTravailTheorique);
        }
        #endregion TravailTheorique
        #region HeuresTravaillees
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeHeuresTravailleesExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        /// <summary>
        /// For the InterruptionSup6Mois form with indice 1, fin is replaced by the EndOfMonth of
        /// the date two months after debut. For a debut in January, the window therefore ends at
        /// the EndOfMonth of the March date. Any other indice keeps the fin passed in.
        /// </summary>
        internal object GetHeuresTravaillees_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin, int indice)
        {
            if (AttestationDeSalaireManager.TypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois && indice == 1)
                fin = debut.AddMonths(2).EndOfMonth;
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeHeuresTravailleesExternes, _calculHeuresTravaillees, salarie, salariePoste, debut, fin);
        }
        internal void RemplitHeuresTravaillees(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeHeuresTravailleesExternes, out _calculHeuresTravaillees, CstDonnees.Instance.Dsij.HeuresTravaillees);
        }
        #endregion HeuresTravaillees
        #region JustifCotisations
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeJustifCotisationsExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        /// <summary>
        /// Same rule as the hours, over five months: with indice 1 on the InterruptionSup6Mois
        /// form, a January debut gives a window that ends at the EndOfMonth of the June date.
        /// Remplit_JustificatifDroits_Maladie passes -1, so it never triggers this.
        /// </summary>
        internal object GetJustifCotisations_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin, int indice)
        {
            if (AttestationDeSalaireManager.TypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois && indice == 1)
                fin = debut.AddMonths(5).EndOfMonth;
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeJustifCotisationsExternes, _calculJustifCotisations, salarie, salariePoste, debut, fin);
        }
        internal void RemplitJustifCotisations(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeJustifCotisationsExternes, out _calculJustifCotisations, CstDonnees.Instance.Dsij.Justificatif_Cotisations);
        }
        #endregion JustifCotisations
        #region Salaires
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeSalairesExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetSalaire_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeSalairesExternes, _calculSalaire, salarie, salariePoste, debut, fin);

        }
        /// <summary>
        /// Unlike RemplitSalairesRetablis, this one always chooses a code: any type other than
        /// sickness, paternity or maternity falls back to the AT salary code.
        /// </summary>
        internal void RemplitSalaires(IDSIJ dsij, ListeBulletins listeBulletins)
        {
            string code = null;
            if (dsij.TypeArret == TypeArretDSIJ.AttestationSalaireMaladie || dsij.TypeArret == TypeArretDSIJ.AttestationSalairePaternite)
                code = CstDonnees.Instance.Dsij.Salaire_Maladie;
            else if (dsij.TypeArret == TypeArretDSIJ.AttestationSalaireMaternite)
                code = CstDonnees.Instance.Dsij.Salaire_Maternite;
            else
                code = CstDonnees.Instance.Dsij.Salaire_AT;
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeSalairesExternes, out _calculSalaire, code);
        }
        #endregion Salaires
        #region Avantages
        /// <summary>
        /// The benefit, bonus, contribution, professional expense and deduction categories below
        /// are read together per period by _litBulletinsSalairesAT.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeAvantagesExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetAvantages_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeAvantagesExternes, _calculAvantages, salarie, salariePoste, debut, fin);
        }
        internal void RemplitAvantages(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeAvantagesExternes, out _calculAvantages, CstDonnees.Instance.Dsij.Avantages);
        }
        #endregion Avantages
        #region Gratifications
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeGratificationsExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetGratifications_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeGratificationsExternes, _calculGratifications, salarie, salariePoste, debut, fin);
        }
        internal void RemplitGratifications(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeGratificationsExternes, out _calculGratifications, CstDonnees.Instance.Dsij.Gratifications);
        }
        #endregion Gratifications
        #region Cotisations
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeCotisationsExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetCotisations_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeCotisationsExternes, _calculCotisations, salarie, salariePoste, debut, fin);
        }
        internal void RemplitCotisations(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeCotisationsExternes, out _calculCotisations, CstDonnees.Instance.Dsij.Cotisations);
        }
        #endregion Cotisations
        #region FraisProfessionnels
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeFraisProfessionnelsExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetFraisProfessionnels_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeFraisProfessionnelsExternes, _calculFraisProfessionnels, salarie, salariePoste, debut, fin);
        }
        internal void RemplitFraisProfessionnels(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeFraisProfessionnelsExternes, out _calculFraisProfessionnels, CstDonnees.Instance.Dsij.FraisProfessionnels);
        }
        #endregion FraisProfessionnels
        #region Deductions
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeDeductionsExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetDeductions_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeDeductionsExternes, _calculDeductions, salarie, salariePoste, debut, fin);
        }
        internal void RemplitDeductions(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeDeductionsExternes, out _calculDeductions, CstDonnees.Instance.Dsij.Deductions);
        }
        #endregion Deductions

        #region RappelMaladie
        /// <summary>
        /// Sickness back pay totals, prepared by RemplitRappelsMaladie.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeRappelsMaladieExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetRappelMaladie_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeRappelsMaladieExternes, _calculRappelMaladie, salarie, salariePoste, debut, fin);
        }
        internal void RemplitRappelsMaladie(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeRappelsMaladieExternes, out _calculRappelMaladie, CstDonnees.Instance.Dsij.Rappel_Maladie);
        }
        #endregion RappelMaladie
        #region RappelAT
        /// <summary>
        /// AT back pay totals. They are also the third input of GetRappelATCotisations_Paie.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeRappelsATExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        internal object GetRappelAT_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeRappelsATExternes, _calculRappelAT, salarie, salariePoste, debut, fin);
        }
        internal void RemplitRappelsAT(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeRappelsATExternes, out _calculRappelAT, CstDonnees.Instance.Dsij.Rappel_AT);
        }
        #endregion RappelAT
        #region RappelATCotisations
        /// <summary>
        /// Non-CSG contributions on AT back pay. It is used only through
        /// GetRappelATCotisations_Paie.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeRappelsATCotisationsHorsCSGExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        object _getRappelATCotisationsHorsCSG_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeRappelsATCotisationsHorsCSGExternes, _calculRappelATCotisationsHorsCSG, salarie, salariePoste, debut, fin);
        }
        void _remplitRappelsATCotisationsHorsCSG(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeRappelsATCotisationsHorsCSGExternes, out _calculRappelATCotisationsHorsCSG, CstDonnees.Instance.Dsij.Rappel_AT_Cotisations_HorsCSG);
        }
        /// <summary>
        /// CSG contributions on AT back pay. It is paired with the non-CSG list above.
        /// </summary>
        DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes _listeRappelsATCotisationsCSGExternes = new DSIJPaieHelper.ListeBulletinsCumulsDSIJExternes();
        object _getRappelATCotisationsCSG_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.GetBulletinCumulsDSIJ_Paie(_listeRappelsATCotisationsCSGExternes, _calculRappelATCotisationsCSG, salarie, salariePoste, debut, fin);
        }
        void _remplitRappelsATCotisationsCSG(ListeBulletins listeBulletins)
        {
            DSIJPaieHelper.RemplitElements(_paieMainManager, listeBulletins, _listeRappelsATCotisationsCSGExternes, out _calculRappelATCotisationsCSG, CstDonnees.Instance.Dsij.Rappel_AT_Cotisations_CSG);
        }
        /// <summary>
        /// Mirrors the interruption case, with the AT back pay total as the third input.
        /// RemplitRappelsAT must therefore have run as well as RemplitRappelsATCotisations.
        /// </summary>
        internal object GetRappelATCotisations_Paie(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin)
        {
            return DSIJPaieHelper.CalculeCotisations(
                _getRappelATCotisationsHorsCSG_Paie(salarie, salariePoste, debut, fin),
                _getRappelATCotisationsCSG_Paie(salarie, salariePoste, debut, fin),
                GetRappelAT_Paie(salarie, salariePoste, debut, fin)
                );
        }
        /// <summary>
        /// Prepares both contribution lists for AT back pay. The back pay list itself is prepared
        /// by RemplitRappelsAT.
        /// </summary>
        internal void RemplitRappelsATCotisations(ListeBulletins listeBulletins)
        {
            _remplitRappelsATCotisationsHorsCSG(listeBulletins);
            _remplitRappelsATCotisationsCSG(listeBulletins);
        }
        #endregion RappelATCotisations
        #region InterruptionMaladie
        /// <summary>
        /// Reads three values for the same window and employee position: actual time, theoretical
        /// time and restored salary. Each result is unboxed to decimal?.
        /// </summary>
        void _litBulletinsInterruptionsMaladie(Package_Salaire salaire, UbiDate debut, UbiDate fin, ISalarie salarie, ISalariePoste salariePoste)
        {
            salaire.UI_Interruption_TravailleReel = (decimal?)GetTravailReel_Paie(salarie, salariePoste, debut, fin);
            salaire.UI_Interruption_TravailleTheorique = (decimal?)GetTravailTheorique_Paie(salarie, salariePoste, debut, fin);
            salaire.UI_Interruption_SalaireRetabli = (decimal?)GetSalaireRetabli_Paie(salarie, salariePoste, debut, fin);
        }
        /// <summary>
        /// Debut and Fin are nullable DateTime values converted to UbiDate. The employee and
        /// position come from the loaded declaration.
        /// </summary>
        public void LitBulletinsInterruptionsMaladie(Package_Salaire salaire)
        {
            UbiDate debut = UbiDate.FromNullableDateTime(salaire.Debut);
            UbiDate fin = UbiDate.FromNullableDateTime(salaire.Fin);

            ISalarie salarie = AttestationDeSalaireManager.Salarie;
            ISalariePoste salariePoste = AttestationDeSalaireManager.SalariePoste;

            _litBulletinsInterruptionsMaladie(salaire, debut, fin, salarie, salariePoste);
        }
        /// <summary>
        /// Fills the salary amount and then the interruption values for one period.
        /// Remplit_Salaires_Maladie passes it as a callback.
        /// </summary>
        public void LitBulletinsSalairesMaladie(Package_Salaire salaire)
        {
            UbiDate debut = UbiDate.FromNullableDateTime(salaire.Debut);
            UbiDate fin = UbiDate.FromNullableDateTime(salaire.Fin);

            ISalarie salarie = AttestationDeSalaireManager.Salarie;
            ISalariePoste salariePoste = AttestationDeSalaireManager.SalariePoste;

            salaire.Montant = (decimal?)GetSalaire_Paie(salarie, salariePoste, debut, fin);

            _litBulletinsInterruptionsMaladie(salaire, debut, fin, salarie, salariePoste);
        }
        /// <summary>
        /// Revenu.Remplit_Salaires decides which periods to create and calls
        /// LitBulletinsSalairesMaladie for each one.
        /// </summary>
        public void Remplit_Salaires_Maladie(List<Package_Revenu.Periode> periodes)
        {
            AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Remplit_Salaires(periodes, LitBulletinsSalairesMaladie);
        }
        /// <summary>
        /// Only the first rights justification entry is filled, so the list must contain at least
        /// one entry. Indice -1 keeps the dates taken from that entry.
        /// </summary>
        public void Remplit_JustificatifDroits_Maladie()
        {
            ISalarie salarie = AttestationDeSalaireManager.Salarie;
            ISalariePoste salariePoste = AttestationDeSalaireManager.SalariePoste;

            Package_JustificatifDeDroits jdd = AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.JustificatifsDeDroits[0];
            UbiDate debut = UbiDate.FromNullableDateTime(jdd.Debut);
            UbiDate fin = UbiDate.FromNullableDateTime(jdd.Fin);
            jdd.Cotisations = (decimal?)GetJustifCotisations_Paie(salarie, salariePoste, debut, fin, -1);
        }
        #endregion InterruptionMaladie

        #region Salaires AT
        /// <summary>
        /// Reads six AT salary totals for one period, all over the same window taken from the
        /// period's Debut and Fin.
        /// </summary>
        void _litBulletinsSalairesAT(Package_Salaire salaire)
        {
            UbiDate debut = UbiDate.FromNullableDateTime(salaire.Debut);
            UbiDate fin = UbiDate.FromNullableDateTime(salaire.Fin);

            ISalarie salarie = AttestationDeSalaireManager.Salarie;
            ISalariePoste salariePoste = AttestationDeSalaireManager.SalariePoste;

            salaire.Montant = (decimal?)GetSalaire_Paie(salarie, salariePoste, debut, fin);
            salaire.Avantages = (decimal?)GetAvantages_Paie(salarie, salariePoste, debut, fin);
            salaire.Gratifications = (decimal?)GetGratifications_Paie(salarie, salariePoste, debut, fin);
            salaire.Cotisations = (decimal?)GetCotisations_Paie(salarie, salariePoste, debut, fin);
            salaire.FraisProfessionnels = (decimal?)GetFraisProfessionnels_Paie(salarie, salariePoste, debut, fin);
            salaire.Deductions = (decimal?)GetDeductions_Paie(salarie, salariePoste, debut, fin);
        }
        /// <summary>
        /// Revenu.Remplit_Salaires creates the periods and calls _litBulletinsSalairesAT for each
        /// one.
        /// </summary>
        public void Remplit_Salaires_AT(List<Package_Revenu.Periode> periodes)
        {
            AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Remplit_Salaires(periodes, _litBulletinsSalairesAT);
        }
        #endregion Salaires AT
        #region Interruptions AT
        /// <summary>
        /// Fills the gross pay lost and the combined contributions for one interruption of
        /// activity.
        /// </summary>
        void _litBulletinsInterruptionsAT(Class_InterruptiondActivite interruption)
        {
            UbiDate debut = UbiDate.FromNullableDateTime(interruption.Debut);
            UbiDate fin = UbiDate.FromNullableDateTime(interruption.Fin);

            ISalarie salarie = AttestationDeSalaireManager.Salarie;
            ISalariePoste salariePoste = AttestationDeSalaireManager.SalariePoste;

            interruption.BrutPerdu = (decimal?)GetBrutPerdu_Paie(salarie, salariePoste, debut, fin);
            interruption.Cotisations = (decimal?)GetInterruptionCotisations_Paie(salarie, salariePoste, debut, fin);
        }
        /// <summary>
        /// Revenu.Remplit_InterruptionsActivite_AT builds the interruptions and calls
        /// _litBulletinsInterruptionsAT for each one.
        /// </summary>
        public void Remplit_InterruptionsActivite_AT(List<Package_Revenu.Periode> periodes)
        {
            AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Remplit_InterruptionsActivite_AT(periodes, _litBulletinsInterruptionsAT);
        }
        #endregion Interruptions AT
        #region Rappels AT
        /// <summary>
        /// Fills the back pay amount and its combined contributions for one period.
        /// </summary>
        void _litBulletinsRappelsAT(Class_RappelDeSalaire rappel)
        {
            UbiDate debut = UbiDate.FromNullableDateTime(rappel.Debut);
            UbiDate fin = UbiDate.FromNullableDateTime(rappel.Fin);

            ISalarie salarie = AttestationDeSalaireManager.Salarie;
            ISalariePoste salariePoste = AttestationDeSalaireManager.SalariePoste;

            rappel.Montant = (decimal?)GetRappelAT_Paie(salarie, salariePoste, debut, fin);
            rappel.Cotisations = (decimal?)GetRappelATCotisations_Paie(salarie, salariePoste, debut, fin);
        }
        /// <summary>
        /// Revenu.Remplit_Rappels builds the back pay periods and calls _litBulletinsRappelsAT for
        /// each one.
        /// </summary>
        public void Remplit_Rappels_AT(List<Package_Revenu.Periode> periodes)
        {
            AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Remplit_Rappels(periodes, _litBulletinsRappelsAT);
        }
        #endregion Rappels AT

        #region XmlWriter
        /// <summary>
        /// XmlSerializer names elements after members, and this writer rewrites those names as each
        /// start tag is opened. A marker suffix is removed from the name and becomes either an
        /// xsi:type attribute or an R="SIRET" attribute.
        /// </summary>
        public class MyXmlWriter : XmlTextWriter
        {
            /// <summary>
            /// Pairs a name marker with the type whose short Name is written as the xsi:type value.
            /// </summary>
            private class XsiType
            {
                public readonly string AsType;
                public readonly Type PropertyType;

                public XsiType(string asType, Type propertyType)
                {
                    this.AsType = asType;
                    this.PropertyType = propertyType;
                }
            }
            /// <summary>
            /// Has no collection of its own: a GetEnumerator method is enough for foreach, and each
            /// enumeration yields new pairs in a fixed order.
            /// </summary>
            private class XsiTypeList
            {
                public IEnumerator<XsiType> GetEnumerator()
                {
                    yield return new XsiType("_ForXml_AsSiret", typeof(Simple_SIRET));
                    yield return new XsiType("_ForXml_AsNir", typeof(Simple_NIR));
                    yield return new XsiType("_ForXml_AsCodeQualiteOperateur", typeof(Simple_CodeQualiteOperateur));
                    yield return new XsiType("_ForXml_AsCodeQualification", typeof(Simple_CodeQualification));
                }
            }
            public MyXmlWriter(Stream w, Encoding encoding) : base(w, encoding)
            {
            }
            /// <summary>
            /// Si le nom du noeud contient _ForXml_As, écrit son type dans xsi:type et modifie en conséquence le nom du noeud
            /// </summary>
            /// <param name="localName">Nom du noeud</param>
            /// <returns>Type du noeud</returns>
            private string _getTypeXsi(ref string localName)
            {
                // The first marker found wins, and Replace removes every occurrence of it.
                // Example: "Siret_ForXml_AsSiret" becomes "Siret" and the method returns
                // "Simple_SIRET". A name with no marker returns null and keeps its name.
                foreach (XsiType xsiType in new XsiTypeList())
                {
                    if (localName.Contains(xsiType.AsType))
                    {
                        localName = localName.Replace(xsiType.AsType, "");
                        return xsiType.PropertyType.Name;
                    }
                }
                return null;
            }

            /// <summary>
            /// Si le nom du noeud contient _AddAttribute_SIRET ; le transforme en attribut du noeud
            /// </summary>
            /// <param name="localName">Nom du noeud</param>
            /// <param name="name">Nom de l'attribut</param>
            /// <param name="value">Valeur de l'attribut</param>
            private void _getAttribute(ref string localName, out string name, out string value)
            {
                // Example: "Etab_AddAttribute_SIRET" becomes "Etab", with name "R" and value
                // "SIRET". A name can carry both kinds of marker, because this runs after the
                // xsi:type marker has been removed.
                name = null;
                value = null;

                string _forXmlAttribut = "_AddAttribute_SIRET";
                if (localName.Contains(_forXmlAttribut))
                {
                    localName = localName.Replace(_forXmlAttribut, "");
                    name = "R";
                    value = "SIRET";
                }
            }
            /// <summary>
            /// Both markers are stripped before the base writes the tag, so the shortened name is
            /// what appears in the output. Attributes can only be added while the start tag is
            /// still open, which is why they are written straight after base.WriteStartElement.
            /// </summary>
            public override void WriteStartElement(string prefix, string localName, string ns)
            {
                string typeXsi = _getTypeXsi(ref localName);
                string attname, attval;
                _getAttribute(ref localName, out attname, out attval);

                base.WriteStartElement(prefix, localName, ns);

                if (typeXsi != null)
                    this.WriteAttributeString("xsi:type", typeXsi);
                if (attname != null)
                    this.WriteAttributeString(attname, attval);
            }
            /// <summary>
            /// Forwards to the base method. Element names are changed only in WriteStartElement.
            /// </summary>
            public void WriteElementString(string localName, string value)
            {
                base.WriteElementString(localName, value);
            }
            /// <summary>
            /// Text content is written through unchanged. Only element names are rewritten.
            /// </summary>
            public override void WriteString(string text)
            {
                base.WriteString(text);
            }
        }

        #endregion XmlWriter
    }
}
