using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Donnees
{
    /// <summary>
    /// Holds the declarations being built or read back, and decides which records each declaration
    /// type may translate.
    /// </summary>
    public class DUCSDonneesManager
    {
        private DUCSComposite _listeDeclarations;

        /// <summary>
        /// Accés à la liste des déclarations
        /// </summary>
        public DUCSComposite ListeDeclarations
        {
            get { return _listeDeclarations; }
            set { _listeDeclarations = value; }
        }
        
        /// <summary>
        /// Surcharge de la fonction permettant de savoir si une composite est capable de faire une opération donnée
        /// L'interêt de la surcharge permet ici de personnaliser la gestion des comportements en fonction du type de déclarations traité
        /// </summary>
        /// <param name="composite">Instance de la composite sur laquelle l'opération sera faite</param>
        /// <param name="operation">Opération devant être faite</param>
        /// <returns>true si l'opération est possible</returns> 
        private Boolean _operationsPossibles(DUCSComposite composite, TypeOperationComposite operation)
        {
            // Only translation is ever allowed; any other operation returns false. Within
            // translation, each rule below can only veto one record kind, and everything else
            // falls through to true.
            if (operation == TypeOperationComposite.Sauve)
            {
                // Sauf pour certaines, les classes Assedic n'existent que dans le cas des déclarations Assedic 
                // Inversement, les classes spécifiques Cegetel n'existent que dans le cas des déclarations Cegetel
                DUCSDeclaration maDeclaration = composite.MaDeclaration;
                // A composite with no owning declaration passes every filter.
                if (maDeclaration != null)
                {
                    // For Assedic messages, the company DT2 record is not produced when the slip
                    // type is URSSAF TR or TRVLU.
                    if (maDeclaration.Contexte.Message == MessageDUCS_Cahier.Assedic)
                    {
                        if (composite.EnregistrementCOPLAT is DT2Entreprise)
                        {
                            if (maDeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_URSSAF_TR) == 0 || maDeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_URSSAF_TRVLU) == 0)
                            {
                                return false;
                            }
                            
                        }
                        
                        if (composite.EnregistrementCOPLAT is EN4Unite || composite.EnregistrementCOPLAT is EN4Unite2 || composite.EnregistrementCOPLAT is EN4EcartUnite)
                        {
                            if (maDeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_ASSEDIC_ADVMono) == 0 || maDeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_ASSEDIC_ADVMulti) == 0 || maDeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_ASSEDIC_BDAMono) == 0 || maDeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_ASSEDIC_BDAMulti) == 0 || maDeclaration.Declaration.TypeBordereau.CompareTo(DUCSCst.TypeBordereau_pivot_ASSEDIC_AVAMono) == 0)
                            {
                                return false;
                            }
                        }
                    }
                    // Retirement declarations produce no EN4 unit records of any kind, including
                    // the EN4Unite2 and EN4EcartUnite variants.
                    if (maDeclaration.Contexte.Message == MessageDUCS_Cahier.Retraite)
                    {
                        if (composite.EnregistrementCOPLAT is EN4Unite || composite.EnregistrementCOPLAT is EN4Unite2 || composite.EnregistrementCOPLAT is EN4EcartUnite)
                        {
                            return false;
                        }
                    }
                    // A nil declaration keeps its MR3 recipient records but drops every COT amount
                    // record. A non-nil one does the reverse.
                    if (maDeclaration.IsNeant == StatutNeant.DeclarationNeant)
                    {
                        // Il ne faut pas que l'on génère d'enregistrements pour les montants, il faut générer les MR3 par contre.
                        if (composite.EnregistrementCOPLAT is COTCotisation)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Dans ce cas, on ne veut pas générer les MR3
                        if (composite.EnregistrementCOPLAT is MR3Destinataire)
                        {
                            return false;
                        }
                    }
                    // The FZ1 to FZ3 grouping-entity records are only written when payment is
                    // grouped.
                    if (!maDeclaration.EstPaiementGroupe)
                    {
                        if (composite.EnregistrementCOPLAT is FZ1EntiteRegrpt || composite.EnregistrementCOPLAT is FZ2EntiteRegrpt || composite.EnregistrementCOPLAT is FZ3EntiteRegrpt)
                        {
                            return false;
                        }
                    }
                }

                return true;

            }
            else
            {
                return false;
            }
        }
        
        public DUCSDonneesManager()
        {
            // The delegate must be attached here so the declaration list applies the translation
            // rules above.
            ListeDeclarations = new DUCSComposite(null, null);
            ListeDeclarations.DelegateOperationsPossibles = _operationsPossibles;
        }
        #region Fonctions appelés par le main

        /// <summary>
        /// Cherche d'abord les différents types de messages qui doivent être proposés à l'utilisateur
        /// --> Par type d'organisme <--
        /// </summary>
        internal Int32 ChargesDonneesDUCS(delegateInitialiseContexteDeclaration dlgInitialiseContexte, delegateChargeDeclarations dlgChargeDeclarations)
        {
            // The position is zero-based. It is passed to both delegates and only moves forward
            // after a declaration has been accepted.
            Int32 iPosition = 0;
            DUCSContexte monContexte = new DUCSContexte(TypeOperationDUCS.Traduction);

            // If the first context cannot be initialised, no declaration is loaded, but the
            // end-of-send record is still appended below.
            if (dlgInitialiseContexte(monContexte, iPosition))
            {
                DUCSDeclaration ductemp = new DUCSDeclaration(ListeDeclarations, monContexte);
                while (dlgChargeDeclarations(ductemp, iPosition))
                {
                    ListeDeclarations.AjouteEnfant(ductemp);
                    monContexte = new DUCSContexte(TypeOperationDUCS.Traduction);
                    iPosition++;
                    // The working declaration is replaced only when the next context initialises.
                    if (dlgInitialiseContexte(monContexte, iPosition))
                    {
                        ductemp = new DUCSDeclaration(ListeDeclarations, monContexte);
                    }
                }
            }

            FINFinEnvoi fin = new FINFinEnvoi(new DUCSContexte(TypeOperationDUCS.Traduction));
            // The count is taken before the end record is added. For example, three declarations
            // give "3".
            fin.NombreTotalDeclaration = Convert.ToString(ListeDeclarations.ListeEnfants.Count);
            ListeDeclarations.AjouteEnfant(fin);
            // Returns the number of declarations, excluding the end record. For example, 3
            // declarations plus the end record give 4 - 1 = 3.
            return ListeDeclarations.ListeEnfants.Count-1;
        }

        /// <summary>
        /// Fonction permettant de savoir si un type de déclarations existe dans la liste des déclarations chargés
        /// </summary>
        /// <param name="message">Type de déclaration à rechercher</param>
        /// <returns>true s'il existe une déclaration du type cherché</returns>
        public Boolean TypeDeclarationExiste(MessageDUCS_Cahier message)
        {
            Boolean bExiste = false;
            foreach (DUCSComposite composite in ListeDeclarations.ListeEnfants)
            {
                if (composite is DUCSDeclaration && ((DUCSDeclaration)composite).Contexte.Message == message)
                {
                    bExiste = true;
                    break;
                }
            }
            return bExiste;
        }

        /// <summary>
        /// Fonction permettant de récupérer toutes les déclarations de même type que celle passée en paramètre
        /// </summary>
        /// <param name="cheminEtPrefixeFichier">Chemin d'accés + début du nom des fichiers à créer</param>
        /// <param name="message">Type de déclaration</param>
        /// <returns>true si le chargement des fichiers reussi</returns>
        public Boolean SauveDonneesDUCS(string cheminEtPrefixeFichier, MessageDUCS_Cahier message, List<String> listeFichiers)
        {
            // The counter starts at 1 and grows by one per matching declaration. For example,
            // prefix "out/ducs" and company X give out/ducs_<pivot>_X_1.txt, then _2.txt.
            Int32 iCompteur = 1;
            String fichierTemp;
            
            foreach (DUCSComposite composite in ListeDeclarations.ListeEnfants)
            {
                if (composite is DUCSDeclaration && ((DUCSDeclaration)composite).Contexte.Message == message)
                {
                    fichierTemp = cheminEtPrefixeFichier + "_" + _getTypeDeclarationPivot(((DUCSDeclaration)composite).Contexte.Message) + "_" + ((DUCSDeclaration)composite).Entreprise1.IdentificationIntervenant + "_" + iCompteur.ToString() + ".txt";
                    // The file is overwritten, not appended, and written in ISO-8859-1.
                    StreamWriter coplatWriter = new StreamWriter(fichierTemp, false, Encoding.GetEncoding("ISO-8859-1"));
                    iCompteur++;
                    composite.Sauve(coplatWriter);
                    // Each file is self-contained, so it closes with its own end record announcing
                    // exactly one declaration.
                    FINFinEnvoi tempFin = new FINFinEnvoi(new DUCSContexte(TypeOperationDUCS.Traduction));
                    tempFin.NombreTotalDeclaration = "1";
                    tempFin.Sauve(coplatWriter);
                    
                    coplatWriter.Flush();
                    coplatWriter.Close();
                    // Paths are added in write order. The method always returns true, and a write
                    // failure surfaces as an exception instead.
                    listeFichiers.Add(fichierTemp);
                }
            }
            return true;
        }

        /// <summary>
        /// Fonction permettant de récupérer toutes les déclarations de même type que celle passée en paramètre
        /// </summary>
        /// <param name="streamCOPLAT">Flux d'écriture du fichier COPLAT</param>
        /// <param name="message">Type de déclaration</param>
        /// <returns>true si le chargement des fichiers reussi</returns>
        public Boolean SauveDonneesDUCS(StreamWriter streamCOPLAT, MessageDUCS_Cahier message)
        {
            // No end record is written here, so the caller must close the stream content itself.
            foreach (DUCSComposite composite in ListeDeclarations.ListeEnfants)
            {
                if (composite is DUCSDeclaration && ((DUCSDeclaration)composite).Contexte.Message == message)
                {
                    composite.Sauve(streamCOPLAT);
                }
            }

            return true;
        }

        /// <summary>
        /// Fonction permettant de récupérer toutes les déclarations par type d'organisme + par SIRET
        /// </summary>
        /// <returns>HashTable de déclarations</returns>
        public Hashtable DeclarationsParTypeOrganisme()
        {
            Hashtable hashDeclarations = new Hashtable();
            // The counter counts only declarations. Because it is part of the key, two
            // declarations for the same type and company still become separate entries.
            Int32 iCompteur = 0;

            // Returns null only when the list is missing or empty. A list holding just the end
            // record yields an empty table.
            if ((ListeDeclarations != null) && (ListeDeclarations.ListeEnfants.Count > 0))
            {
                foreach (DUCSComposite composite in ListeDeclarations.ListeEnfants)
                {
                    if (composite is DUCSDeclaration)
                    {
                        iCompteur++;
                        String key = (_getTypeDeclarationPivot(composite.MaDeclaration.Contexte.Message) + ";" + composite.MaDeclaration.Entreprise1.IdentificationIntervenant + ";" + iCompteur.ToString());
                        if (!hashDeclarations.ContainsKey(key))
                        {
                            // Each value is one full declaration text followed by an end record
                            // announcing one declaration.
                            String value = composite.AsString();
                            FINFinEnvoi tempFin = new FINFinEnvoi(new DUCSContexte(TypeOperationDUCS.Traduction));
                            tempFin.NombreTotalDeclaration = "1";
                            value += tempFin.AsString();
                            hashDeclarations.Add(key, value);
                        }
                    }
                }
                return hashDeclarations;
            }
            return null;
        }

        /// <summary>
        /// Fonction permettant de déterminer le type de déclarations à partir de la valeur des champs "bordereaux"
        /// </summary>
        /// <param name="message">Type de déclaration</param>
        /// <returns>Affiche le type pivot associé</returns>
        private String _getTypeDeclarationPivot(MessageDUCS_Cahier message)
        {
            // Any type other than the three handled ones yields "INDEFINI" in file names and keys.
            String info = "INDEFINI";

            switch (message)
            {
                case MessageDUCS_Cahier.Urssaf:
                    info = DUCSCst.TypeDeclaration_Pivot_URSSAF;
                    break;
                case MessageDUCS_Cahier.Retraite:
                    info = DUCSCst.TypeDeclaration_Pivot_RETRAITE;
                    break;
                case MessageDUCS_Cahier.Assedic:
                    info = DUCSCst.TypeDeclaration_Pivot_ASSEDIC;
                    break;
            }
            return info;
        }

        /// <summary>
        /// Fonction permettant de déterminer le type de déclarations à partir du contenu d'un enregistrement COPLAT
        /// </summary>
        /// <param name="ligneDEB">Enregistrement DEB issu du fichier COPLAT</param>
        /// <returns>Affiche le type pivot associé</returns>
        public MessageDUCS_Cahier _convertitTypeDeclaration(String ligneDEB)
        {
            // Only the header line is parsed, to read its declaration type field.
            DEBDeclaration declaration = new DEBDeclaration(new DUCSContexte(TypeOperationDUCS.Chargement));
            declaration.Initialise(ligneDEB);
            if (declaration.TypeDeclaration.CompareTo(DUCSCst.TypeDeclaration_COPLAT_ASSEDIC) == 0)
            {
                return MessageDUCS_Cahier.Assedic;
            }
            else if (declaration.TypeDeclaration.CompareTo(DUCSCst.TypeDeclaration_COPLAT_IRC) == 0)
            {
                return MessageDUCS_Cahier.Retraite;
            }
            else if (declaration.TypeDeclaration.CompareTo(DUCSCst.TypeDeclaration_COPLAT_URSSAF) == 0)
            {
                return MessageDUCS_Cahier.Urssaf;
            }
            else
                return MessageDUCS_Cahier.Indefini;
        }
        #endregion

        // Extrait un composite représentant un fichier DUCS, à partir d'un StreamReader posé sur le fichier
        public DUCSComposite ChargeFluxCoplat(StreamReader readerCoplat)
        {
            return ChargeFluxCoplatDUCS(readerCoplat);
        }

        // Extrait un composite représentant un fichier DUCS, à partir d'un StreamReader posé sur le fichier
        internal DUCSComposite ChargeFluxCoplatDUCS(StreamReader readerCoplat)
        {
            // With a null reader, nothing is read and null is returned.
            String ligneCoplat = String.Empty;
            DUCSComposite donneesLu = null;
            DUCSDeclaration maDeclaration = null;

            if (readerCoplat != null)
            {
                donneesLu = new DUCSComposite(null, null);
                do
                {
                    ligneCoplat = readerCoplat.ReadLine();
                    // Empty lines, and lines not exactly LongueurLigneCOPLAT characters long, are
                    // skipped without error.
                    if ((!String.IsNullOrEmpty(ligneCoplat)) && (ligneCoplat.Length == EnregDUCSCst.LongueurLigneCOPLAT))
                    {
                        // The first three characters carry the record code. A DEB line starts a
                        // new declaration that collects the lines following it.
                        if (ligneCoplat.Substring(0, 3).CompareTo(DUCSCst.CodeEnrDeclaration) == 0)
                        {
                            // Création d'un outil de communication entre classes, remplit par le chargement COPLAT
                            DUCSContexte monContexteLigne = new DUCSContexte(TypeOperationDUCS.Chargement);
                            // The message type must be set on the context before the declaration
                            // is built from it.
                            monContexteLigne.Message = _convertitTypeDeclaration(ligneCoplat);
                            maDeclaration = new DUCSDeclaration(donneesLu, monContexteLigne);
                            donneesLu.AjouteEnfant(maDeclaration);
                            maDeclaration.Declaration.Initialise(ligneCoplat);
                            continue;
                        }
                        // The end record stops reading, so any later lines are ignored. Its count
                        // is the number of children already present.
                        if (ligneCoplat.Substring(0, 3).CompareTo(DUCSCst.CodeEnrFinEnvoi) == 0)
                        {
                            FINFinEnvoi fin = new FINFinEnvoi(new DUCSContexte(TypeOperationDUCS.Chargement));
                            fin.NombreTotalDeclaration = Convert.ToString(donneesLu.ListeEnfants.Count);
                            fin.EstInitialiser = true;
                            donneesLu.AjouteEnfant(new DUCSFinEnvoi(donneesLu, fin));
                            break;
                        }
                        else
                        {
                            // Record lines that come before the first DEB line are dropped.
                            if (maDeclaration != null)
                                maDeclaration.MiseAJourEnregistrement(ligneCoplat);
                        }
                    }
                }
                while (!readerCoplat.EndOfStream);
            }
            return donneesLu;
        }
    }
}
