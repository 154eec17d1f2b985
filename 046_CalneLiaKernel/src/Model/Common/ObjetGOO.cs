/*
 * Supplies the base behaviour for model objects: default values for many virtual properties that
 * subclasses override, a string mark and an assignment lock per instance, and queries on the state
 * of the object's cluster. Its main work is running formulas and rubriques through the script
 * interpreter. An evaluation context comes from ContexteExecutionAu_ for a date, arguments are
 * moved between value stacks, and results come back as typed values. Named property lookups run a
 * rubrique called "get_" plus the property name, then turn the typed result into an association or
 * display text. Formula runs flag the formula as executing so re-entry is reported as a cycle, and
 * the flag is cleared in a finally block.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Timer = System.Windows.Forms.Timer;

namespace CalneLia.Kernel.Model.Common
{
    public partial class ObjetGOO : ObjectEs, IObjectGoo
    {
        /// <summary>
        /// Appends an asterisk to the decimal text of i; for example 12 gives "12*" and -3 gives
        /// "-3*".
        /// </summary>
        private static string ChaineAvecEtoile(int i)
        {
            return i.ToString() + "*";
        }

        /// <summary>
        /// This and the virtual properties that follow return a fixed default and discard any
        /// assigned value unless a subclass overrides both accessors.
        /// </summary>
        public virtual string Code { 
get
            {
                return null;
            }
set
            {
            }
        }

        public virtual string Commentaire { 
get
            {
                return null;
            }
set
            {
            }
        }

        public virtual Compte _Compte { 
get
            {
                return null;
            }
set
            {
            }
        }

        public virtual int Date { 
get
            {
                return 0;
            }
set
            {
            }
        }

        /// <summary>
        /// The default currency name here is the euro's, while MonnaieParDefaut further down
        /// defaults to the franc's name; the two are independent.
        /// </summary>
        public virtual string Devise { 
get
            {
                return CoalaCurrency.Euro.Name;
            }
set
            {
            }
        }

        public virtual Dossier.Dossier _Dossier { 
get
            {
                return null;
            }
set
            {
            }
        }

        /// <summary>
        /// Returns the same static empty collection for every instance that does not override Fils,
        /// so all such objects share one collection object.
        /// </summary>
        public override CoalaCollection Fils { 
get
            {
                return Litteral_Fils_1;
            }
        }
        public virtual CoalaCollection Horloge { 
get
            {
                return null;
            }
set
            {
            }
        }

        /// <summary>
        /// int.MinValue is the value that GetStringPropertyValue_au_ and DateDebutFromContexte_
        /// treat as "no value", so this default reads as absent.
        /// </summary>
        public virtual int Indice { 
get
            {
                return int.MinValue;
            }
set
            {
            }
        }

        /// <summary>
        /// Reads through PrintString, so the label follows the object's printed text; assignments
        /// are dropped.
        /// </summary>
        public virtual string Label { 
get
            {
                return PrintString();
            }
set
            {
            }
        }

        public virtual int Lettrage { 
get
            {
                return 0;
            }
set
            {
            }
        }

        public virtual string Libelle { 
get
            {
                return null;
            }
set
            {
            }
        }

        public virtual ObjetGOO _LigneComptable { 
get
            {
                return null;
            }
set
            {
            }
        }

        /// <summary>
        /// Read-only here; within this class the mark is changed only by MarquerAvec_,
        /// EnleverMarque and Initialize.
        /// </summary>
        public string Marque {
            get
            {
                return marque;
            }
        }

        public virtual string MonnaieParDefaut { 
get
            {
                return CoalaCurrency.Franc.Name;
            }
set
            {
            }
        }

        public virtual double Mouvement { 
get
            {
                return 0.0;
            }
set
            {
            }
        }

        public virtual string Nom { 
get
            {
                return null;
            }
set
            {
            }
        }

        public virtual string NumeroCompte { 
get
            {
                return null;
            }
set
            {
            }
        }

        public virtual string NumeroDePiece { 
get
            {
                return null;
            }
set
            {
            }
        }

        public virtual string NumeroJournal { 
get
            {
                return null;
            }
set
            {
            }
        }

        /// <summary>
        /// Exposes the name of the cluster the object belongs to; the setter ignores its value.
        /// </summary>
        public virtual string Repertoire { 
get
            {
                return cluster.Name;
            }
set
            {
            }
        }

        public virtual CalneLia.Core.Model.Common.EventLog EventLog { get; }
        public virtual bool Sens { 
get
            {
                return false;
            }
set
            {
            }
        }

        public virtual CoalaDictionary Valeurs { get; set; }
        /// <summary>
        /// Recomputed on every read from the class group returned by _Classe, so it reflects
        /// inherited variables at the time of the call.
        /// </summary>
        public virtual Tiroir Variables { 
get
            {
                return _Classe().VariablesHeritees();
            }
set
            {
            }
        }

        /// <summary>
        /// Clears the mark and then calls Touch, the same sequence MarquerAvec_ uses after setting
        /// one.
        /// </summary>
        public virtual void EnleverMarque()
        {
            marque = null;
            Touch();
        }

        /// <summary>
        /// The argument is not compared with the current mark: any mark is removed, whatever string
        /// is passed.
        /// </summary>
        public virtual void EnleverMarque_(string uneMarque)
        {
            EnleverMarque();
        }

        public virtual void MarquerAvec_(string uneMarque)
        {
            marque = uneMarque;
            Touch();
        }

        /// <summary>
        /// An object with no cluster counts as not distant; otherwise the site's database is asked
        /// for the cluster's state by name and the answer must equal "distant" exactly.
        /// </summary>
        public bool EstDistant()
        {
            if (cluster == null)
            {
                return false;
            }
            else
            {
                return SiteCoala.siteCoalaClass._LeSite().Database.EtatCluster_(cluster.Name) == "distant";
            }
        }

        /// <summary>
        /// Same lookup as EstDistant, but the state string must equal "locke"; no cluster means
        /// false.
        /// </summary>
        public bool EstLocke()
        {
            if (cluster == null)
            {
                return false;
            }
            else
            {
                return SiteCoala.siteCoalaClass._LeSite().Database.EtatCluster_(cluster.Name) == "locke";
            }
        }

        public bool EstMarque()
        {
            return marque != null;
        }

        /// <summary>
        /// Plain string equality, so passing null returns true for an unmarked object.
        /// </summary>
        public bool EstMarqueAvec_(string uneChaine)
        {
            return marque == uneChaine;
        }

        public virtual bool EstUtilise()
        {
            return false;
        }

        public virtual bool EstVerrouillee()
        {
            return false;
        }

        /// <summary>
        /// Gives 2 when the object is fully calculated at d2, 1 when only semi-calculated, and 0
        /// otherwise; the full check runs first, so an object meeting both tests reports 2.
        /// </summary>
        public virtual int MarqueAu_(int d2)
        {
            if (EstCalculeAu_(d2))
            {
                return 2;
            }
            else
            {
                if (EstSemiCalculeAu_(d2))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// A plain flag on a private field; unlike the mark setters, changing it does not call
        /// Touch.
        /// </summary>
        public bool VerrouAffectation { 
get
            {
                return verrouAffectation;
            }
set
            {
                verrouAffectation = value;
            }
        }
        /// <summary>
        /// Returns null instead of failing when the object has no cluster.
        /// </summary>
        public override string ClusterName()
        {
            if (cluster == null)
            {
                return null;
            }
            else
            {
                return cluster.Name;
            }
        }

        /// <summary>
        /// The default copies nothing and hands back the target unchanged.
        /// </summary>
        public virtual Core.Common.Coala CopieDans_(Core.Common.Coala unAutre)
        {
            return unAutre;
        }

        /// <summary>
        /// Today's date in the integer form that CoalaDateTime uses for all dates in this class.
        /// </summary>
        public virtual int DateDefaut()
        {
            return CoalaDateTime.Aujourdhui();
        }

        public virtual EntiteDeFacturation EntiteDeFacturationAu_(int dte)
        {
            return null;
        }

        /// <summary>
        /// Resets only the mark; the assignment lock keeps whatever value it had.
        /// </summary>
        public override void Initialize()
        {
            marque = null;
        }

        public virtual string NomDansListe()
        {
            return PrintString();
        }

        /// <summary>
        /// These static fields are class-wide, so every instance reads and writes the same values.
        /// </summary>
        public static WeakReference guiThreadReference = null;

        public static CoalaDictionary BasesOuvertes = null;

        public static EdifactGenerator EdiGenerator = null;

        /// <summary>
        /// The same fixed period name is returned for every object.
        /// </summary>
        public string Periode()
        {
            return "mois";
        }

        public static ObjetGOO ObjetExecute = null;

        public static string ContextDevise = null;

        public static bool Herited = false;

        public static CoalaCollection VariablesAAfficher = null;

        public static int NiveauAffichage = 0;

        public static DdeClient DdeClient = null;

        public static CoalaDictionary SGBDRs = null;

        public static CoalaCollection InsertSql = null;

        public static CoalaStream FichierLecture = null;

        public static CoalaStream FichierEcriture = null;

        private bool verrouAffectation = false;

        protected string marque = null;

        private static int MilliCounter = 0;

        /// <summary>
        /// Shared empty collection returned by Fils.
        /// </summary>
        private static readonly CoalaCollection Litteral_Fils_1 = new CoalaCollection(new object[0]);

        /// <summary>
        /// Native entry points in jetons.dll; SetLastError lets Marshal.GetLastWin32Error read the
        /// error code after each call.
        /// </summary>
        [DllImport("jetons.dll", SetLastError = true)]
        private static extern int nbJetons(int nbApp, string str, int index, int sn);

        [DllImport("jetons.dll", SetLastError = true)]
        private static extern int decrypterQuestion(string question);

        [DllImport("jetons.dll", SetLastError = true)]
        private static extern string question(string rep);

        [DllImport("jetons.dll", SetLastError = true)]
        private static extern string reponse(int size, string str, int sn);

        /// <summary>
        /// Win32 CreateProcess; the lpProcessInformation argument is filled in by the call.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool CreateProcess(string lpApplicationName, string lpCommandLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, bool bInheritHandles, uint dwCreationFlags, IntPtr lpEnvironment, string lpCurrentDirectory, ref STARTUPINFO lpStartupInfo, out PROCESS_INFORMATION lpProcessInformation);

        /// <summary>
        /// The single-slot collections below are static scratch holders shared by all instances;
        /// ExecuterFormule_au_, for example, keeps its reusable write stream in slot 1 of one of
        /// them.
        /// </summary>
        private static readonly CoalaCollection Litteral_BasicCalculerRubrique_arguments_types_au_resultatDans__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_BasicCalculerRubrique_au__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_BasicCalculerRubrique_au_resultatDans__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_BasicCalculerRubrique_au_valeurs_types__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_EvaluerCode_au_evaluateur__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_ExecuterFormule_au__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_ExecuterFormule_au__3 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_ExecuterFormule_au_resultatDans__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_ExecuterFormuleHorsContexte__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimCredit_types_numArgs_date__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimSoldeCredit_types_numArgs_date__1 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimSoldeCredit_types_numArgs_date__2 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimTestMarquage_types_numArgs_date__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimTestMarquage_types_numArgs_date__2 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimLireSql_types_numArgs_date__1 = new CoalaCollection(new object[9]);

        private static readonly CoalaCollection Litteral_PrimSql_types_numArgs_date__1 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimEstampiller_types_numArgs_date__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimSysInfo_types_numArgs_date__1 = new CoalaCollection(new object[1]);

        private static readonly CoalaCollection Litteral_PrimSysInfo_types_numArgs_date__2 = new CoalaCollection(new object[1]);

        private static readonly CoalaCollection Litteral_PrimCompilerCasePaye_types_numArgs_date__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimLibelleVariable_types_numArgs_date__1 = new CoalaCollection(new object[1]);

        private static readonly CoalaCollection Litteral_PrimDebit_types_numArgs_date__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimDebit_types_numArgs_date__2 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimMasseCredit_types_numArgs_date__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimMasseCredit_types_numArgs_date__2 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimMasseDebit_types_numArgs_date__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_PrimMasseDebit_types_numArgs_date__2 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimSoldeDebit_types_numArgs_date__1 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_PrimSoldeDebit_types_numArgs_date__2 = new CoalaCollection(new object[4]
        {
    null,
    null,
    null,
    null
        });

        private static readonly CoalaCollection Litteral_ExecuterFormuleDouble_au_valeurs_types__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_ExecuterFormuleId_au_valeurs_types__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_ExecuterFormuleLong_au_valeurs_types__1 = new CoalaCollection(new object[1]
        {
    null
        });

        private static readonly CoalaCollection Litteral_Menus_1 = new CoalaCollection(new object[2]
        {
    null,
    "Admin"
        });

        private static readonly CoalaCollection Litteral_Menus__1 = new CoalaCollection(new object[2]
        {
    "Menus",
    null
        });

        private static readonly CoalaCollection Litteral_Traitements_1 = new CoalaCollection(new object[1]
        {
    null
        });

        /// <summary>
        /// Candidate file extensions, in lower case with a leading dot: five for images and three
        /// for sounds.
        /// </summary>
        private static readonly CoalaCollection Litteral_SuffixesImagesPossibles_1 = new CoalaCollection(new object[5]
        {
    ".gif",
    ".jpg",
    ".jpeg",
    ".bmp",
    ".png"
        });

        private static readonly CoalaCollection Litteral_SuffixesSonsPossibles_1 = new CoalaCollection(new object[3]
        {
    ".wav",
    ".mp3",
    ".m3u"
        });

        private static readonly CoalaCollection Litteral_Json_etag_date_avecHeritage__1;

        private static readonly CoalaCollection Litteral_Json_etag_date_avecHeritage__2;

        /// <summary>
        /// Shared class-side instance; DriverSurFormat_date_fichierCible_ uses it to create its
        /// output driver.
        /// </summary>
        public static ObjetGOOClass objetGOOClass = new ObjetGOOClass();

        /// <summary>
        /// Both dialogue streams are stored on ObjetGOOClass, so every instance reads and replaces
        /// the same stream.
        /// </summary>
        public static CoalaWriteStream FlotDialogue { 
get
            {
                return ObjetGOOClass.FlotDialogue;
            }
set
            {
                ObjetGOOClass.FlotDialogue = value;
            }
        }

        public static CoalaReadStream FlotDialogueLecture { 
get
            {
                return ObjetGOOClass.FlotDialogueLecture;
            }
set
            {
                ObjetGOOClass.FlotDialogueLecture = value;
            }
        }

        /// <summary>
        /// Maps each Windows Forms timer to an object array; the dictionary is static, so entries
        /// belong to the class, not to one instance.
        /// </summary>
        private static readonly Dictionary<Timer, object[]> timers = new Dictionary<Timer, object[]>();

        public virtual Historique GetHistoryForProperty(string nomVar)
        {
            return null;
        }

        public virtual Tiroir GetVariableForProperty(string nomVar)
        {
            return null;
        }

        /// <summary>
        /// Returns null when the object has no class group, or when the named property is not a
        /// get-property after UpdateProperties refreshes the list. Otherwise it runs the rubrique
        /// "get_" + nomVar at uneDate into a fresh local stack. The type code of the result selects
        /// the cast: -30007 becomes a string; -30022 and -30005 become ints; -30006 and -30021
        /// become doubles. Any other code, or an empty result, gives null. The association keeps
        /// the original type code through SetCoalaType_.
        /// </summary>
        public CoalaAssociation GetAssociationForProperty_au_(string nomVar, int uneDate)
        {
            GroupeDeClasses classe = _Classe();
            if (classe == null)
                return null;

            classe.UpdateProperties();
            if (!classe.IsGetProperty_(nomVar))
                return null;

            ValueStack resultats = new ValueStack();
            bool pileSauvee = false;
            Sage.Expert.Kernel.Interpreteur.InterpreteGOO interprete = Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._TheInterpreter();
            // Saving needs both a current interpreter and its value stack; without them the
            // rubrique still runs, but nothing is saved or restored.
            bool pileDisponible = interprete != null && interprete.StackValues != null;
            if (pileDisponible)
            {
                pileSauvee = true;
                // The current interpreter's stack is saved so that the nested rubrique run leaves
                // the caller's values as they were once Restore is called.
                interprete.StackValues.Save();
            }

            ExecuterRubriqueDeNom_au_valeurs_types_("get_" + nomVar, uneDate, resultats);

            // StackValues is checked again because Restore must only run when a stack is still
            // present.
            if (pileSauvee && interprete.StackValues != null)
                interprete.StackValues.Restore();

            if (resultats.Count == 0)
                return null;

            // The type is peeked before Pop because Pop returns only the value and discards the
            // entry with its type.
            int type = resultats.PeekType();
            object valeur = resultats.Pop();

            CoalaAssociation association;
            if (type == -30007)
                association = new CoalaAssociation(nomVar, (string)valeur);
            else if (type == -30022 || type == -30005)
                association = new CoalaAssociation(nomVar, (int)valeur);
            else if (type == -30006 || type == -30021)
                association = new CoalaAssociation(nomVar, (double)valeur);
            else
                return null;

            association.SetCoalaType_(type);
            return association;
        }

        public virtual string GetPrimaryKey()
        {
            return "not yet implemented";
        }

        /// <summary>
        /// Uses the same get-property lookup as GetAssociationForProperty_au_, but without saving
        /// the interpreter's stack, and turns the result into display text. "?" stands for a null
        /// string, an int or date equal to int.MinValue, a nil double, or an unrecognised type
        /// code. For example, a -30005 result of 42 prints "42", while int.MinValue prints "?".
        /// Dates go through PrintJourMoisAnnee, -30006 reals through PrintReel, and -30021 amounts
        /// through PrintMoney. A null here means there is no class, no such property or no result.
        /// </summary>
        public string GetStringPropertyValue_au_(string nomVar, int uneDate)
        {
            GroupeDeClasses classe = _Classe();
            if (classe == null)
                return null;

            classe.UpdateProperties();
            if (!classe.IsGetProperty_(nomVar))
                return null;

            ValueStack resultats = new ValueStack();
            ExecuterRubriqueDeNom_au_valeurs_types_("get_" + nomVar, uneDate, resultats);
            if (resultats.IsEmpty())
                return null;

            int type = resultats.PeekType();
            switch (type)
            {
                case -30007:
                    {
                        string texte = (string)resultats.Pop();
                        return texte ?? "?";
                    }
                case -30022:
                    {
                        int laDate = (int)resultats.Pop();
                        return laDate == int.MinValue ? "?" : CoalaDateTime.PrintJourMoisAnnee(laDate);
                    }
                // Codes -30005 and -30008 share the same integer formatting.
                case -30005:
                case -30008:
                    {
                        int entier = (int)resultats.Pop();
                        return entier == int.MinValue ? "?" : entier.ToString();
                    }
                case -30006:
                    {
                        double reel = (double)resultats.Pop();
                        return CoalaDouble.IsNil(reel) ? "?" : CoalaDouble.PrintReel(reel);
                    }
                case -30021:
                    {
                        double montant = (double)resultats.Pop();
                        return CoalaDouble.IsNil(montant) ? "?" : CoalaDouble.PrintMoney(montant);
                    }
                default:
                    return "?";
            }
        }

        /// <summary>
        /// Marked objects print the class's list marker; unmarked ones print a single space.
        /// </summary>
        public void PrintMarque_(CoalaWriteStream ws)
        {
            if (EstMarque())
                ws.NextPutAll_(ObjetGOOClass._MarqueurListe());
            else
                ws.NextPut_(CoalaCharacter.Space);
        }

        public virtual bool BasculerEnEurosAu_(int uneDate)
        {
            return false;
        }

        public virtual bool BasculerEnFrancsAu_(int uneDate)
        {
            return false;
        }

        /// <summary>
        /// Takes an interpreter from _NextInterprete inside a using block, so it is disposed once
        /// the rubrique returns. The profiler hooks run only while profiling is enabled. The
        /// rubrique name is recorded as the last function called before its formula is interpreted
        /// with args in the context for dte. The returned TypeVal carries the result's type and
        /// value.
        /// </summary>
        public ValueStack.TypeVal BasicCalculerRubrique_arguments_types_au_resultatDans_(Rubrique rub, ValueStack args, int dte)
        {
            using (var interprete = Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._NextInterprete())
            {
                if (CoalaProfiler.coalaProfilerClass._IsEnabled()) interprete.ProfilePreCall_fromRubrique_(rub.Nom, rub);
                Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._LastFunctionCalled_(rub.Nom);
                ValueStack.TypeVal tv;
                interprete.Interprete_in_arguments_types_resultatDans_on_(rub.Formule, ContexteExecutionAu_(dte), args, out tv, null);
                if (CoalaProfiler.coalaProfilerClass._IsEnabled()) interprete.ProfilePostCall();
                return tv;
            }
        }

        /// <summary>
        /// Runs the rubrique only for its effects: it delegates to the rubrique's own calculation
        /// with a pooled interpreter, without profiling or a returned value.
        /// </summary>
        public void BasicCalculerRubrique_au_(Rubrique rub, int dte)
        {
            using (var interprete = Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._NextInterprete())
                rub.CalculerDans_avec_(ContexteExecutionAu_(dte), interprete);
        }

        /// <summary>
        /// Same sequence as the argument-taking variant, but the formula is interpreted without
        /// arguments.
        /// </summary>
        public ValueStack.TypeVal BasicCalculerRubrique_au_resultatDans_(Rubrique rub, int dte)
        {
            using (var interprete = Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._NextInterprete())
            {
                if (CoalaProfiler.coalaProfilerClass._IsEnabled()) interprete.ProfilePreCall_fromRubrique_(rub.Nom, rub);
                Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._LastFunctionCalled_(rub.Nom);
                ValueStack.TypeVal tv;
                interprete.Interprete_in_resultatDans_on_(rub.Formule, ContexteExecutionAu_(dte), out tv, null);
                if (CoalaProfiler.coalaProfilerClass._IsEnabled()) interprete.ProfilePostCall();

                return tv;
            }
        }

        /// <summary>
        /// Moves a rubrique's arguments off the caller's stack onto a new one. The count n is the
        /// number of argument types the formula declares, so stackValues must hold at least n
        /// entries. The first loop peeks from depth n-1 up to depth 0. With n = 3 and stack top c,
        /// b, a (a pushed first), it reads a, then b, then c, so li ends with c on top, in the
        /// original order. The second loop then pops the n entries, consuming the arguments from
        /// the caller's stack.
        /// </summary>
        public ValueStack RecupererArgumentsRubrique(Rubrique rub, ValueStack stackValues)
        {
            CoalaCollection types = new CoalaCollection();
            ValueStack li = new ValueStack();

            rub.Formule.TypesArgumentsDans_(types);
            for (int i = types.Count; i >= 1; i--)
            {
                int type = stackValues.PeekType(i - 1);
                // Doubles and long-typed values are cast to their exact type before pushing; other
                // values are pushed as stored.
                if (SymbolsPoolUtilities.EstTypeDouble(type))
                    li.Push((double)stackValues.PeekValue(i - 1), type);
                else
                    if (SymbolsPoolUtilities.EstTypeLong(type))
                    li.Push((int)stackValues.PeekValue(i - 1), type);
                else
                    li.Push(stackValues.PeekValue(i - 1), type);
            }

            for (int i = 1; i <= types.Count; i++)
            {
                stackValues.PeekType();
                stackValues.Pop();
            }
            types.Clear();
            return li;
        }

        /// <summary>
        /// Takes the arguments off stackValues, runs the rubrique and pushes its result back on the
        /// same stack, so the caller's stack ends with the arguments replaced by the result. A
        /// result type of 0 means no result, the same convention ExecuterFormule_au_resultatDans_
        /// uses, so nothing is pushed in that case.
        /// </summary>
        public void BasicCalculerRubrique_au_valeurs_types_(Rubrique rub, int dte, ValueStack stackValues)
        {
            ValueStack li = RecupererArgumentsRubrique(rub, stackValues);
            ValueStack.TypeVal result = BasicCalculerRubrique_arguments_types_au_resultatDans_(rub, li, dte);
            li.Clear();
            if (result.Type != 0)
            {
                int type = result.Type;
                // Only double results are cast before the push; long and other results are pushed
                // as returned.
                if (SymbolsPoolUtilities.EstTypeDouble(type))
                    stackValues.Push((double)result.Value, type);
                else
                    if (SymbolsPoolUtilities.EstTypeLong(type))
                    stackValues.Push(result.Value, type);
                else
                    stackValues.Push(result.Value, type);
            }
        }

        /// <summary>
        /// Every interpreter call in this class gets its context here; the base returns null and
        /// subclasses provide a real one.
        /// </summary>
        public virtual ContexteExecution ContexteExecutionAu_(int uneDate)
        {
            return null;
        }

        /// <summary>
        /// Parses the initial date string of the current interpreter's context. It returns
        /// int.MinValue when there is no interpreter, no context or no initial date.
        /// </summary>
        public static int DateDebutFromContexte_()
        {
            string initiale = null;
            if (Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._TheInterpreter() != null && Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._TheInterpreter().Contexte != null)
                initiale = Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._TheInterpreter().Contexte.DateInitiale();
            if (initiale != null)
                return CoalaInteger.Parse(initiale);

            return int.MinValue;
        }

        /// <summary>
        /// Prefers the interpreter context's initial date, like the parameterless overload. Without
        /// one, and when the balance duration is known, it adds one to the last day of uneDate's
        /// month and shifts that date back by the duration in months. With a duration of 12, the
        /// result is 12 months before the day following the end of uneDate's month. If neither
        /// source is available, it returns int.MinValue.
        /// </summary>
        public static int DateDebutFromContexte_(int uneDate)
        {
            string initiale = null;
            if (Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._TheInterpreter() != null && Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._TheInterpreter().Contexte != null)
                initiale = Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass._TheInterpreter().Contexte.DateInitiale();
            if (initiale == null)
            {
                if (Balance.balanceClass._DureeBalance() != int.MinValue)
                    return CoalaDateTime.DecalerNbMois(CoalaDateTime.DernierJourDuMois_(uneDate) + 1, -Balance.balanceClass._DureeBalance());

                return int.MinValue;
            }
            return CoalaInteger.Parse(initiale);
        }

        /// <summary>
        /// Sets the printer's date before adding the object's Valeurs dictionary for conversion.
        /// </summary>
        public virtual void DictionnaireDeConversion_sur_(int uneDate, InternPrinter ed)
        {
            ed.Date = uneDate;
            ed.AddDictionary_(Valeurs);
        }

        /// <summary>
        /// Creates the output driver through the shared class instance; when none is created, null
        /// is returned with no configuration. Money format 2 is chosen only when the inherited
        /// "format" value is exactly "Francs"; a missing or any other value gives 1. Real format 2
        /// is chosen only when "formatReel" is exactly "2"; otherwise it is 3. The conversion
        /// dictionary is filled for dateDeValeur last.
        /// </summary>
        public virtual InternPrinter DriverSurFormat_date_fichierCible_(string repertoireFormat, int dateDeValeur, object fichierCible)
        {
            InternPrinter datasink = (InternPrinter)objetGOOClass._CreerEasyDocFormat_fichierCible_(repertoireFormat, fichierCible);
            if (datasink != null)
            {
                string format = (string)GetHeritedValueIdFor_date_("format", -1);
                string formatReel = (string)GetHeritedValueIdFor_date_("formatReel", -1);
                if (format == null)
                    datasink.FormatMonnaie = 1;
                else
                    if (format == "Francs")
                    datasink.FormatMonnaie = 2;
                else
                    datasink.FormatMonnaie = 1;

                if (formatReel == null)
                    datasink.FormatReel = 3;
                else
                    if (formatReel == "2")
                    datasink.FormatReel = 2;
                else
                    datasink.FormatReel = 3;

                DictionnaireDeConversion_sur_(dateDeValeur, datasink);
            }
            return datasink;
        }

        public virtual bool EstAccedeParPerform()
        {
            return false;
        }

        /// <summary>
        /// Returns the text the formula writes, not its typed result. The write stream is created
        /// lazily in the shared slot and reset on each call, so earlier output is discarded. A null
        /// formula gives null. A formula already flagged as executing is reported as a cycle in the
        /// error stream, the error is checked, and null is returned.
        /// </summary>
        public string ExecuterFormule_au_(FormuleGOO uneFormule, int uneDate)
        {
            CoalaCollection temp = Litteral_ExecuterFormule_au__1;
            if (temp.At_(1) == null)
                temp.At_put_(1, CoalaString.WriteStreamOn(string.Empty));
            CoalaWriteStream ws = (CoalaWriteStream)temp.First();
            ws.Reset();
            if (uneFormule == null)
                return null;

            if (uneFormule.EnExecution)
            {
                ErrorHelper.Erreur.NextPutAll_("Cycle dans la formule : ");
                ErrorHelper.Erreur.NextPutAll_(uneFormule.Code);
                EditeurGOO.editeurGOOClass._CheckError();
                return null;
            }
            // The flag is set before the try so the finally block always clears it, even when
            // interpretation throws; without that, later calls would report a false cycle.
            uneFormule.EnExecution = true;
            try
            {
            CoalaCollection temp2 = Litteral_ExecuterFormule_au__3;
            using (Sage.Expert.Kernel.Interpreteur.InterpreteGOO interprete = (Sage.Expert.Kernel.Interpreteur.InterpreteGOO)Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass.NewInstance())
            {
                // The interpreter sits in a static slot only while the formula runs, and is
                // cleared straight after.
                temp2.At_put_(1, interprete);
                ContexteExecution ctxt = ContexteExecutionAu_(uneDate);

                ValueStack.TypeVal firstResult;
                interprete.Interprete_in_resultatDans_on_(uneFormule, ctxt, out firstResult, ws);
                temp2.At_put_(1, null);

                string result = ws.Contents();
                // Errors gathered during the run are shown and then reset, so the next formula
                // starts with an empty error stream.
                if (!ErrorHelper.Erreur.IsEmpty())
                {
                    GlobalContext.Cr();
                    EditeurGlobalContext._Show(ErrorHelper.Erreur.Contents());
                    ErrorHelper.Erreur.Reset();
                }

                return result;
            }
            }
            finally
            {
                uneFormule.EnExecution = false;
            }
        }

        /// <summary>
        /// lst starts with type 0, so an early return hands the caller an empty result. It returns
        /// false for a null formula or a detected cycle, and true once the formula has run, even if
        /// errors were reported. No output stream is passed, so text written by the formula is not
        /// captured.
        /// </summary>
        public bool ExecuterFormule_au_resultatDans_(FormuleGOO uneFormule, int uneDate, out ValueStack.TypeVal lst)
        {
            lst = new ValueStack.TypeVal
            {
                Type = 0
            };
            if (uneFormule == null)
                return false;

            if (uneFormule.EnExecution)
            {
                ErrorHelper.Erreur.NextPutAll_("Cycle dans la formule : ");
                ErrorHelper.Erreur.NextPutAll_(uneFormule.Code);
                EditeurGOO.editeurGOOClass._CheckError();
                return false;
            }

            // Set before the try so the finally block clears it on every exit path, keeping the
            // cycle check above accurate for later calls.
            uneFormule.EnExecution = true;
            try
            {
            CoalaCollection temp = Litteral_ExecuterFormule_au_resultatDans__1;
            Sage.Expert.Kernel.Interpreteur.InterpreteGOO interprete = (Sage.Expert.Kernel.Interpreteur.InterpreteGOO)Sage.Expert.Kernel.Interpreteur.InterpreteGOO.interpreteGOOClass.NewInstance();
            temp.At_put_(1, interprete);
            ContexteExecution ctxt = ContexteExecutionAu_(uneDate);
            // The interpreter writes its typed result straight into lst, which is returned to the
            // caller through the out parameter.
            interprete.Interprete_in_resultatDans_on_(uneFormule, ctxt, out lst, null);
            temp.At_put_(1, null);
            if (!ErrorHelper.Erreur.IsEmpty())
            {
                GlobalContext.Cr();
                EditeurGlobalContext._Show(ErrorHelper.Erreur.Contents());
                ErrorHelper.Erreur.Reset();
            }
            }
            finally
            {
                uneFormule.EnExecution = false;
            }
            return true;
        }
    }
}
