/*
 * Builds in-memory list rows of DADS-U declarations for display. RemplitListe queries the
 * declarations through the main manager and wraps each one in a VueN4DS, which copies the shown
 * fields at construction. For employer attestations it also filters by employee and sorts the
 * result. A row keeps the declaration id and the manager so GetDADSU can reload the entity, and
 * the Set* methods write each change to that entity and to the row's own copy. ListeColonnesDADSU
 * yields the column descriptions for the two list kinds, and each column names a VueN4DS property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using DSNListeHelper = AlteTra.Model.DeclarationDSN.DSNListeHelper;

namespace AlteTra.Model.DeclarationDADSU
{
    public static class DADSUListeHelper
    {
        /// <summary>
        /// One grid row per declaration. Most values are copied once in the constructor, so later
        /// changes to the entity are not seen unless a Set* method or a new row brings them in.
        /// </summary>
        public class VueN4DS : IDeclarationSuivi
        {
            #region Définition de la table en mémoire

            public Guid IdDeclarationSuivi { get; }
            /// <summary>
            /// Needed after construction by GetDADSU and SetInfosSalarie.
            /// </summary>
            private readonly IPaieMainManager _mainManager;
            /// <summary>
            /// Kept for SuppressionAutorisee, where it feeds the archiving check.
            /// </summary>
            private bool _autoriserArchivage;
            private readonly StringBuilder _resume;

            public UbiDate DateDebut { get; }
            public UbiDate DateFin { get; }
            public MessageDADSU Message { get; }
            public string MessageLibelle { get; }
            public string NumeroOrdre { get; }
            public TypeDeclarationDADSU TypeDeclaration { get; }
            public string TypeDeclarationLibelle { get; }
            public string Description { get; }
            public bool Initialisee { get; }

            /// <summary>
            /// Retourne vrai si la déclaration DADS-U est modifiable et envoyable.
            /// </summary>
            public bool EnvoiAutorise
            {
                // Sending is allowed only while the status is EnCours. ModificationAutorisee
                // applies the same rule.
                get { return GetEnvoiAutorise(_statut); }
            }

            /// <summary>
            /// Retourne vrai si la déclaration est en cours ou à archiver.
            /// </summary>
            public bool SuppressionAutorisee
            {
                // DateFin is passed as the declaration date to the archiving check. If that check
                // answers true, deletion is allowed; otherwise only an EnCours status qualifies.
                get { return GetSuppressionAutorisee(_statut, _autoriserArchivage, DateFin); }
            }

            /// <summary>
            /// Retourne vrai si la déclaration DADS-U est en cours.
            /// </summary>
            public bool ModificationAutorisee
            {
                get { return GetModificationAutorisee(_statut); }
            }

            /// <summary>
            /// Retourne true si la déclaration DADS-U est nouvelle, false sinon.
            /// </summary>
            public bool EstNouvelle
            {
                // Reads UI_Nouvelle, so it follows SetNouvelle but not changes made to the entity
                // elsewhere.
                get { return UI_Nouvelle; }
            }

            /// <summary>
            /// Retourne true si la déclaration DADS-U est envoyée, false sinon.
            /// </summary>
            public bool EstEnvoyee
            {
                get { return _statut == StatutDADSU.Envoyee; }
            }

            /// <summary>
            /// Retourne true si la déclaration DADS-U est terminée, false sinon.
            /// </summary>
            public bool EstTerminee
            {
                get { return UI_Terminee; }
            }

            /// <summary>
            /// The only status field changed after construction, by SetEnvoyee. EstEnvoyee,
            /// StatutDadsu and the three permission checks all read it.
            /// </summary>
            private StatutDADSU _statut;

            public StatutDADSU StatutDadsu => _statut;

            /// <summary>
            /// Text label computed from the status in the constructor. SetEnvoyee changes _statut
            /// but not this label.
            /// </summary>
            public string Statut { get; }

            public bool UI_Nouvelle { get; private set; }

            public bool UI_Terminee { get; private set; }

            /// <summary>
            /// Modifie le flag de nouvelle de la déclaration.
            /// </summary>
            /// <param name="nouvelle">True pour sa déclaration nouvelle</param>
            public void SetNouvelle(bool nouvelle)
            {
                // Reloads the entity by id. If it is not found, neither the entity nor the row
                // changes.
                IDADSU dadsu = GetDADSU();
                if (dadsu != null)
                {
                    dadsu.UI_Nouvelle = nouvelle;
                    UI_Nouvelle = nouvelle;
                }
            }

            /// <summary>
            /// Modifie le flag d'envoi de la déclaration
            /// </summary>
            /// <param name="envoyee">True pour envoyée</param>
            public void SetEnvoyee(bool envoyee)
            {
                IDADSU dadsu = GetDADSU();
                if (dadsu != null)
                {
                    // Passing false does not restore an earlier status: it always writes EnCours,
                    // which allows sending and modification again. The entity is updated first,
                    // then the row's copy.
                    dadsu.FlagueStatut(envoyee ? StatutDADSU.Envoyee : StatutDADSU.EnCours, false);
                    _statut = envoyee ? StatutDADSU.Envoyee : StatutDADSU.EnCours;
                }
            }


            /// <summary>
            /// Modifie le flag de terminée de la déclaration.
            /// </summary>
            /// <param name="terminee">True pour la flaguer terminée</param>
            public void SetTerminee(bool terminee)
            {
                IDADSU dadsu = GetDADSU();
                if (dadsu != null)
                {
                    // The entity flag is written before the row's copy, and both stay as they were
                    // when the lookup returns null.
                    dadsu.UI_Terminee = terminee;
                    UI_Terminee = terminee;
                }
            }
            public UbiDate DateEnvoi { get; }
            public UbiTime HeureEnvoi { get; }
            public UbiDate DateCreation { get; }
            public UbiTime HeureCreation { get; }
            public UbiDate DateModification { get; }
            public UbiTime HeureModification { get; }
            public VersionDADSU Version { get; }
            public string NormeLibelle { get; }
            public int VersionInterne { get; }
            public int NumeroFraction { get; }
            public int NombreFractions { get; }
            public bool AvecHonoraires { get; }

            public bool EstImporte { get; }
            public string MotifDepot { get; }
            public string Label { get; }

            public string CodeSalarie { get; private set; }
            public string NomSalarie { get; private set; }
            public string PrenomSalarie { get; private set; }
            public UbiDate AEDDateFinContrat { get; }

            public string Resume
            {
                get
                {
                    if (_resume == null)
                        return null;
                    return _resume.ToString();
                }
            }

            public string AnnuleRemplaceAutorisee
            {
                get
                {
                    // Returns null when an annul-and-replace is allowed, otherwise the reason
                    // text. Checks run in order: type, then message nature, then generation. For
                    // example, a Normale declaration with message CaissesCongesIntemperiesBTP gets
                    // the nature refusal even if it has not been generated.
                    if (TypeDeclaration != TypeDeclarationDADSU.Normale && TypeDeclaration != TypeDeclarationDADSU.Complementaire && TypeDeclaration != TypeDeclarationDADSU.Neant && TypeDeclaration != TypeDeclarationDADSU.AnnuleRemplace)
                    {
                        return "Une déclaration annule et remplace, ne peut remplacer qu’une déclaration normale, complémentaire, néant ou annule et remplace.";
                    }

                    if (Message == MessageDADSU.CaissesCongesIntemperiesBTP)
                    {
                        return "Une déclaration annule et remplace n'est pas autorisée pour cette nature.";
                    }
                    if (!Initialisee)
                        return "La déclaration n'est pas générée.";
                    return null;
                }
            }


            public string AnnuleAutorisee
            {
                get
                {
                    // Same null-or-reason convention. Only AttestationEmployeur messages qualify,
                    // with Version not below v019_01 (an enum-order comparison), of type Normale
                    // or AnnuleRemplace, and already generated. The first failing rule gives the
                    // message.
                    if(Message != MessageDADSU.AttestationEmployeur)
                        return "Une déclaration de type \"Annule\" n'est pas autorisée pour cette nature.";
                    if(Version < VersionDADSU.v019_01)
                        return "Une déclaration de type \"Annule\" n'est pas autorisée pour cette version du cahier technique.";
                    if(TypeDeclaration != TypeDeclarationDADSU.Normale && TypeDeclaration != TypeDeclarationDADSU.AnnuleRemplace)
                        return "Une déclaration de type \"Annule\" ne peut remplacer qu’une déclaration \"Normale\" ou \"Annule et remplace\".";
                    if(!Initialisee)
                        return "La déclaration n'est pas générée.";
                    return null;
                }
            }

            #endregion

            #region Constructeur
            /// <summary>
            /// Copies the declaration into the row. The caller passes the rubriquesNumeros
            /// dictionary, which may be null.
            /// </summary>
            internal VueN4DS(IDADSU dadsu, bool autoriserArchivage, Dictionary<Guid, IDADSURubrique> rubriquesNumeros, IPaieMainManager mainManager)
            {
                IdDeclarationSuivi = dadsu.InstanceId;

                _mainManager = mainManager;
                _statut = dadsu.Statut;
                _autoriserArchivage = autoriserArchivage;
                this.Statut = (_statut).GetLabelFromEnum();

                Message = dadsu.Message;
                MessageLibelle = Message.GetLabelFromEnum();
                TypeDeclaration = dadsu.TypeDeclaration;
                TypeDeclarationLibelle = TypeDeclaration.GetLabelFromEnum();
                DateDebut = dadsu.DateDebut;
                DateFin = dadsu.DateFin;

                IDADSURubrique numeroOrdre;
                // A numbering rubrique stored under this declaration's id overrides the stored
                // number: its Valeur is used, or ValeurInitiale when Valeur is null. RemplitListe
                // passes a new empty dictionary, so rows built there take dadsu.NumeroOrdre as
                // text.
                if(rubriquesNumeros != null && rubriquesNumeros.TryGetValue(IdDeclarationSuivi, out numeroOrdre))
                    NumeroOrdre = (numeroOrdre.Valeur == null) ? numeroOrdre.ValeurInitiale : numeroOrdre.Valeur;
                else
                    NumeroOrdre = dadsu.NumeroOrdre.ToString();

                Description = dadsu.Description;
                Label = dadsu.Libelle;
                Initialisee = dadsu.Initialisee;
                UI_Nouvelle = dadsu.UI_Nouvelle;
                UI_Terminee = dadsu.UI_Terminee;
                DateEnvoi = dadsu.DateEnvoi;
                HeureEnvoi = dadsu.HeureEnvoi;
                DateCreation = dadsu.DateCreation;
                HeureCreation = dadsu.HeureCreation;
                DateModification = dadsu.DateModification;
                HeureModification = dadsu.HeureModification;
                Version = dadsu.Version;
                NormeLibelle = dadsu.NormeLibelle;
                VersionInterne = dadsu.VersionInterne;
                NumeroFraction = dadsu.NumeroFraction;
                NombreFractions = dadsu.NombreFractions;
                AvecHonoraires = dadsu.AvecHonoraires;
                // EstImporte mirrors the entity's ImportV08R10 flag.
                EstImporte = dadsu.ImportV08R10;
                MotifDepot = dadsu.MotifDepot;

                // Employee fields are filled only for employer attestations that have an employee
                // id. Otherwise CodeSalarie, NomSalarie, PrenomSalarie and AEDDateFinContrat keep
                // their default null.
                if (Message == MessageDADSU.AttestationEmployeur)
                {
                    if (dadsu.IdSalarie != null)
                    {
                        AEDDateFinContrat = dadsu.AEDDateFinContrat;
                        SetInfosSalarie(dadsu.IdSalarie.Value);
                    }
                }
            }

            /// <summary>
            /// Looks the entity up again through the declaration manager on every call instead of
            /// keeping a reference. The Set* methods treat a null result as nothing to update.
            /// </summary>
            public IDADSU GetDADSU()
            {
                return _mainManager.DeclarationDADSUManager.GetDADSUByPK(IdDeclarationSuivi);
            }

            #endregion

            #region Méthodes privées
            /// <summary>
            /// If the employee is not found, the three fields stay null and no error is raised.
            /// </summary>
            private void SetInfosSalarie(Guid idSalarie)
            {
                ISalarie salarie = _mainManager.SalariesManager.GetSalarieByPK(idSalarie);
                if (salarie != null)
                {
                    CodeSalarie = salarie.Code;
                    NomSalarie = salarie.Nom;
                    PrenomSalarie = salarie.Prenom;
                }
            }

            #endregion

            #region Propriétés et méthodes métier non mappées to grid
            /// <summary>
            /// Static so the same rules can be applied to a bare status without building a row. The
            /// instance properties delegate here.
            /// </summary>
            public static bool GetEnvoiAutorise(StatutDADSU statut)
            {
                return statut == StatutDADSU.EnCours;
            }

            public static bool GetSuppressionAutorisee(StatutDADSU statut, bool autoriserArchivage, UbiDate dateDeclaration)
            {
                if (DeclarationsHelper.GetDeclarationAArchiver(statut == StatutDADSU.Envoyee, autoriserArchivage, dateDeclaration))
                    return true;
                return statut == StatutDADSU.EnCours;
            }

            public static bool GetModificationAutorisee(StatutDADSU statut)
            {
                return statut == StatutDADSU.EnCours;
            }
            #endregion
        }

        public class ListeVuesN4DS : List<VueN4DS>
        {
            /// <summary>
            /// Private overload that wraps the entity. Its call to this.Add resolves to
            /// List&lt;VueN4DS&gt;.Add because the argument is already a VueN4DS.
            /// </summary>
            private void Add(IDADSU dadsu, bool autoriserArchivage, Dictionary<Guid, IDADSURubrique> rubriquesNumeros, IPaieMainManager mainManager)
            {
                this.Add(new VueN4DS(dadsu, autoriserArchivage, rubriquesNumeros, mainManager));
            }

            /// <summary>
            /// estAED chooses between the employer-attestation query, with employee filter and
            /// sort, and the general DADS-U query, whose rows keep query order. A null
            /// estSalarieAutorise keeps every attestation.
            /// </summary>
            public static ListeVuesN4DS RemplitListe(bool estAED, DeclarationsHelper.FiltreEnum filtre, bool autoriserArchivage, Predicate<string> estSalarieAutorise, IPaieMainManager mainManager)
            {
                ListeVuesN4DS liste = new ListeVuesN4DS();

                Dictionary<Guid, IDADSURubrique> rubriquesNumeros = new Dictionary<Guid, IDADSURubrique>();

                if (estAED)
                {
                    // On récupère toutes les AED
                    var dadsus = PaieQueriesHelper.FindAllDADSUs(CstDADSU.ScriptEgalAttestationEmployeur(filtre), mainManager);
                    // The predicate receives the employee number stored on the declaration, before
                    // any row or employee lookup is built.
                    foreach (IDADSU dadsu in dadsus)
                        if (estSalarieAutorise == null || estSalarieAutorise(dadsu.MatriculeSalarie))
                            liste.Add(dadsu, autoriserArchivage, rubriquesNumeros, mainManager);

                    // Tri par date de fin
                    liste.Sort((item1, item2) =>
                    {
                        var comparaison = PaieOutils.CompareNullableProperty(item1.DateFin, item2.DateFin);
                        if (comparaison != 0)
                            return comparaison;
                        return PaieOutils.CompareNullableProperty(item1.CodeSalarie, item2.CodeSalarie);
                    });
                }
                else
                {
                    // No employee filter or sort here: rows keep the order returned by the query.
                    var dadsus = PaieQueriesHelper.FindAllDADSUs(CstDADSU.ScriptEgalDADSU(filtre), mainManager);
                    foreach (IDADSU dadsu in dadsus)
                        liste.Add(dadsu, autoriserArchivage, rubriquesNumeros, mainManager);
                }

                return liste;
            }
        }

        /// <summary>
        /// Column set for the two list kinds. Its GetEnumerator alone lets foreach iterate it
        /// without implementing IEnumerable.
        /// </summary>
        public class ListeColonnesDADSU
        {
            private readonly bool _estAED;
            public ListeColonnesDADSU(bool estAED)
            {
                _estAED = estAED;
            }

            public IEnumerator<DSNListeHelper.InfoColonne> GetEnumerator()
            {
                // The first eight columns are shared by both kinds, and each first argument names
                // a VueN4DS property.
                yield return new DSNListeHelper.InfoColonne("Initialisee", "Préparée", typeof(bool), null, false, true);
                yield return new DSNListeHelper.InfoColonne("DateCreation", "Date création", null, null, false, true);
                yield return new DSNListeHelper.InfoColonne("HeureCreation", "Heure création", null, null, false, true);
                yield return new DSNListeHelper.InfoColonne("DateModification", "Date modification", null, null, false, true);
                yield return new DSNListeHelper.InfoColonne("HeureModification", "Heure modification", null, null, false, true);
                yield return new DSNListeHelper.InfoColonne("DateEnvoi", "Date envoi", null, null, false, true);
                yield return new DSNListeHelper.InfoColonne("HeureEnvoi", "Heure envoi", null, null, false, true);
                yield return new DSNListeHelper.InfoColonne("NormeLibelle", "Norme", null, null, false, true);
                // Attestation lists add employee columns and show DateFin under the header DJT.
                // The other list shows it as Fin.
                if (_estAED)
                {
                    yield return new DSNListeHelper.InfoColonne("CodeSalarie", "Matricule", null, 80, true);
                    yield return new DSNListeHelper.InfoColonne("NomSalarie", "Nom", null, 100, true);
                    yield return new DSNListeHelper.InfoColonne("PrenomSalarie", "Prénom", null, 100, true);
                    yield return new DSNListeHelper.InfoColonne("DateDebut", "Début", null, 82, true);
                    yield return new DSNListeHelper.InfoColonne("AEDDateFinContrat", "Fin contrat", null, 82, true);
                    yield return new DSNListeHelper.InfoColonne("DateFin", "DJT", null, 82, true);
                    yield return new DSNListeHelper.InfoColonne("TypeDeclarationLibelle", "Type", null, null, true);
                    yield return new DSNListeHelper.InfoColonne("NumeroOrdre", "N°", null, 50, true);
                }
                else
                {
                    yield return new DSNListeHelper.InfoColonne("MessageLibelle", "Message", null, null, true);
                    yield return new DSNListeHelper.InfoColonne("DateDebut", "Début", null, 82, true);
                    yield return new DSNListeHelper.InfoColonne("DateFin", "Fin", null, 82, true);
                    yield return new DSNListeHelper.InfoColonne("Description", null, null, null, true);
                    yield return new DSNListeHelper.InfoColonne("TypeDeclarationLibelle", "Type", null, null, true);
                    // Unlike the attestation list, this NumeroOrdre column passes false and true
                    // in its last two arguments.
                    yield return new DSNListeHelper.InfoColonne("NumeroOrdre", "N°", null, 50, false, true);
                    yield return new DSNListeHelper.InfoColonne("MotifDepot", "Dépôt", null, 40, true);
                }
            }
        }
    }
}
