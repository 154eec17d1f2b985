/*
 * Builds an in-memory side-by-side comparison of two DSN files, keyed by DSN code. A Difference
 * holds one code's value from file one and from file two, and it is flagged when the two values
 * are not equal. GeneriqueListDifference keeps an ordered list of these, and its subclasses add a
 * block prefix and the key values used to pick which record instance a row belongs to. Globale is
 * the root: its FindAndAdd routes each row to the company or establishment lists, to keyed payment
 * lists, or to an employee (Salarie) and then to one of that employee's sub-block lists. All
 * file-one rows must be added before file-two rows, because file-two rows only complete entries
 * that already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ComparaisonDSN
{
    /// <summary>
    /// One compared field: the code plus the value seen in each file. Values start as "", so a side
    /// that never received a value reads as empty.
    /// </summary>
    public class Difference
    {
        private String ValeurFichierUn = "";
        private String ValeurFichierDeux = "";
        /// <summary>
        /// Starts true, so an entry that only ever got one file's value counts as different in
        /// GetNombreDifference until SetValueFichier2AndCompare runs.
        /// </summary>
        private Boolean Different = true;
        public String CodeDsn;

        /// <summary>
        /// Fills only the slot chosen by FichierUn and leaves the other at "". No comparison is
        /// made here, so Different keeps its default of true.
        /// </summary>
        public Difference(String aCodeDSN, String aValeurFichier, Boolean FichierUn = true)
        {
            CodeDsn = aCodeDSN;
            if (FichierUn)
            {
                ValeurFichierUn = aValeurFichier;
            }
            else
            {
                ValeurFichierDeux = aValeurFichier;
            }
        }

        /// <summary>
        /// Always writes the second slot, whatever file the entry was created from, and compares
        /// it to the first.
        /// </summary>
        public void SetValueFichier2AndCompare(String aValueFichier)
        {
            ValeurFichierDeux = aValueFichier;
            if (!ValeurFichierUn.Equals(ValeurFichierDeux))
            {
                Different = true;
            }
            else
            {
                Different = false;
            }
        }

        public Boolean IsDifferent()
        {
            return Different;
        }

        public String Valeur1()
        {
            return ValeurFichierUn;

        }
        public String Valeur2()
        {
            return ValeurFichierDeux;

        }
    }

    /// <summary>
    /// Ordered list of Difference entries. The same code may appear several times, once per
    /// occurrence in a file.
    /// </summary>
    public class GeneriqueListDifference
    {
        public List<Difference> FDifference;

        public GeneriqueListDifference()
        {
            FDifference = new List<Difference>();
        }

        /// <summary>
        /// Lookup is by exact code only; each first-file occurrence creates its own entry and each
        /// second-file occurrence completes the first entry of that code with no second value yet.
        /// </summary>
        public void AddOrCompleteDifference(String aCodeDsn, String aValue, Boolean aFichierUn)
        {
            // When no open entry matches a file-two row, the else branch creates an entry holding
            // only Valeur2. That entry is never matched again while its value is non-empty, and it
            // stays different. Example: file one gives code C the values "X" and "X", which makes
            // two entries. File two gives "X" then "Y": the first completes entry one (not
            // different), and the second completes entry two (different).
            Difference lDifference = aFichierUn ? null : FDifference.Find(x => x.CodeDsn == aCodeDsn && x.Valeur2() == "");
            if (lDifference != null)
            {

                lDifference.SetValueFichier2AndCompare(aValue);
            }
            else
            {
                lDifference = new Difference(aCodeDsn, aValue, aFichierUn);
                FDifference.Add(lDifference);
            }
        }

        /// <summary>
        /// Looks up the first entry with exactly this code. It returns the file-one value when that
        /// is non-empty, otherwise the file-two value, and "" when the code is absent.
        /// </summary>
        public String GetValue(String aCodeDsn)
        {
            Difference lDifference = FDifference.Find(x => x.CodeDsn == aCodeDsn);
            if (lDifference != null)
            {
                if (lDifference.Valeur1() != "")
                {
                    return lDifference.Valeur1();
                }
                return lDifference.Valeur2();
            }
            return "";
        }

        public Int32 GetCount()
        {
            return FDifference.Count();
        }
        /// <summary>
        /// Counts entries whose flag is set, which includes entries filled from only one file.
        /// </summary>
        public Int32 GetNombreDifference()
        {
            Int32 Resulat = 0;
            for (Int32 lIndex = 0; lIndex < FDifference.Count(); lIndex++)
            {
                if (FDifference[lIndex].IsDifferent())
                {
                    Resulat++;
                }
            }

            return Resulat ;
        }

        public List<Difference> GetList()
        {
            return FDifference;
        }
    }

    /// <summary>
    /// Flat list tied to one block prefix, used for the single-occurrence company and establishment
    /// blocks in Globale.
    /// </summary>
    public class CommunDsn : GeneriqueListDifference
    {
        public String CodeDsn;

        public CommunDsn(String aCodeDsn)
        {
            CodeDsn = aCodeDsn;
        }
    }

    public class SocieteDsn : CommunDsn
    {
       public SocieteDsn(String aCodeDsn) : base(aCodeDsn)
        {
           
        }
    }

    public class EtablissementDsn : CommunDsn
    {
        public EtablissementDsn(String aCodeDsn) : base(aCodeDsn)
        {

        }
    }

    /// <summary>
    /// One instance of a repeating block, identified by CodeDsn (the 10-character block prefix) and
    /// the key values Valeur001 and Valeur002. The constructor also records the opening row as the
    /// first Difference. Callers find an instance by comparing Valeur001 and, where needed,
    /// Valeur002.
    /// </summary>
    public class GeneriqueMultipleListDifference : GeneriqueListDifference
    {
        public String CodeDsn, Valeur001, Valeur002;

        /// <summary>
        /// The opening row's value is the key itself, so aValeur001 is both the lookup key and the
        /// first entry's value.
        /// </summary>
        public GeneriqueMultipleListDifference(String aCodeDsn, String aValeur001, Boolean aFichierUn = true)
        {
            // aCodeDsn must be at least 10 characters long, or Substring throws. For example,
            // "S21.G00.20.001" gives "S21.G00.20".
            String lcode = aCodeDsn.Substring(0, 10);
            CodeDsn = lcode;
            Valeur001 = aValeur001;
            Valeur002 = "";
            // Replaces the list already created by the base constructor, so the opening row is the
            // only entry.
            FDifference = new List<Difference>();

            Difference lDifference = new Difference(aCodeDsn, aValeur001, aFichierUn);
            FDifference.Add(lDifference);
        }
        /// <summary>
        /// The key (aValeur001) and the recorded value (aValue) are separate here, for blocks whose
        /// key comes from a later row rather than the opening row.
        /// </summary>
        public GeneriqueMultipleListDifference(String aCodeDsn,String aValeur, String aValeur001, Boolean aFichierUn = true)
        {
            String lcode = aCodeDsn.Substring(0, 10);
            CodeDsn = lcode;
            Valeur001 = aValeur001;
            Valeur002 = "";
            FDifference = new List<Difference>();

            Difference lDifference = new Difference(aCodeDsn, aValeur, aFichierUn);
            FDifference.Add(lDifference);
        }


        /// <summary>
        /// Two-part key (aValeur001, aValeur002) with a separately recorded value, used for blocks
        /// matched on both keys.
        /// </summary>
        public GeneriqueMultipleListDifference(String aCodeDsn,String aValeur,String aValeur001, String aValeur002, Boolean aFichierUn = true)
        {
            String lcode = aCodeDsn.Substring(0, 10);
            CodeDsn = lcode;
            Valeur001 = aValeur001;
            Valeur002 = aValeur002;
            FDifference = new List<Difference>();

            Difference lDifference = new Difference(aCodeDsn, aValeur, aFichierUn);
            FDifference.Add(lDifference);
        }
    }

    /// <summary>
    /// Payment or membership block instance keyed on Valeur001 alone. Globale builds it from the
    /// row's key, so the first entry's value is that key.
    /// </summary>
    public class VersementPrevoyance : GeneriqueMultipleListDifference
    {
        public VersementPrevoyance(String aCodeDsn, String aValeur001, Boolean aFichierUn = true) : base(aCodeDsn, aValeur001, aFichierUn)
        {

        }
    }



    public class Versement23 : GeneriqueMultipleListDifference
    {
        /// <summary>
        /// The base constructor leaves Valeur002 as "", so it is set afterwards to make the pair
        /// (Valeur001, Valeur002) the lookup key used for this block in Globale.FindAndAdd.
        /// </summary>
        public Versement23(String aCodeDsn, String aValeur001, String aValeur002, Boolean aFichierUn = true) : base(aCodeDsn, aValeur001, aFichierUn)
        {
            Valeur002 = aValeur002;
        }
    }

    /// <summary>
    /// Sub-block instance under an employee. Salarie.FindAndAdd picks the constructor by block,
    /// which decides whether the key is one or two values and whether the first entry stores the
    /// row value or the key.
    /// </summary>
    public class CompositionSalarie: GeneriqueMultipleListDifference
    {
        public CompositionSalarie(String aCodeDsn, String aValeur001, Boolean aFichierUn = true) : base(aCodeDsn, aValeur001, aFichierUn)
        {
        }

        public CompositionSalarie(String aCodeDsn, String aValeur, String aValeur001, Boolean aFichierUn = true) : base(aCodeDsn, aValeur, aValeur001, aFichierUn)
        {
        }

        public CompositionSalarie(String aCodeDsn, String aValeur,String aValeur001, String aValeur002, Boolean aFichierUn = true) : base(aCodeDsn, aValeur, aValeur001, aValeur002, aFichierUn)
        {
        }
    }

    /// <summary>
    /// One employee, keyed on Valeur001. The base list holds the employee's own rows, and each
    /// sub-block prefix has its own list of CompositionSalarie instances.
    /// </summary>
    public class Salarie:GeneriqueMultipleListDifference
    {
        private List<CompositionSalarie> FPenibilite;
        private List<CompositionSalarie> FContratDeTravail;
        private List<CompositionSalarie> FRemuneration50;
        private List<CompositionSalarie> FRemuneration51;
        private List<CompositionSalarie> FRemuneration52;
        private List<CompositionSalarie> FRemuneration53;
        private List<CompositionSalarie> FRemuneration54;
        private List<CompositionSalarie> FComplementRetraitre;
        private List<CompositionSalarie> FCotisation78;
        private List<CompositionSalarie> FCotisation79;
        private List<CompositionSalarie> FCotisation81;


        public Salarie(String aCodeDsn, String aValeur001, Boolean aFichierUn) : base(aCodeDsn, aValeur001, aFichierUn)
        {
            FPenibilite = new List<CompositionSalarie>();
            FContratDeTravail = new List<CompositionSalarie>();
            FRemuneration50 = new List<CompositionSalarie>();
            FRemuneration51 = new List<CompositionSalarie>();
            FRemuneration52 = new List<CompositionSalarie>();
            FRemuneration53 = new List<CompositionSalarie>();
            FRemuneration54 = new List<CompositionSalarie>();
            FComplementRetraitre = new List<CompositionSalarie>();
            FCotisation78 = new List<CompositionSalarie>();
            FCotisation79 = new List<CompositionSalarie>();
            FCotisation81 = new List<CompositionSalarie>();
        }

        /// <summary>
        /// Selects a list by the first 10 characters of the code. Any prefix not listed returns
        /// null, and FindAndAdd then ignores the row.
        /// </summary>
        public List<CompositionSalarie> GetList(String aCodeDSN)
        {
           switch (aCodeDSN.Substring(0,10))
            {
                case ConstanteFichierDSN.CodePenibilite:
                    {
                        return FPenibilite;
                    }
                case ConstanteFichierDSN.CodeContratTravail:
                    {
                        return FContratDeTravail;
                    }
                case ConstanteFichierDSN.CodeRemuneration50:
                    {
                        return FRemuneration50;
                    }
                case ConstanteFichierDSN.CodeRemuneration51:
                    {
                        return FRemuneration51;
                    }
                case  ConstanteFichierDSN.CodeRemuneration52:
                    {
                        return FRemuneration52;
                    }
                case ConstanteFichierDSN.CodeRemuneration53:
                    {
                        return FRemuneration53;
                    }
                case ConstanteFichierDSN.CodeRemuneration54:
                    {
                        return FRemuneration54;
                    }
                case ConstanteFichierDSN.CodeComplementRetraitre:
                    {
                        return FComplementRetraitre;
                    }
                case ConstanteFichierDSN.CodeCotisation78:
                    {
                        return FCotisation78;
                    }
                case ConstanteFichierDSN.CodeCotisation79:
                    {
                        return FCotisation79;
                    }
                case ConstanteFichierDSN.CodeCotisation81:
                    {
                        return FCotisation81;
                    }
                default:
                    {
                        return null;
                    }
            }
        }
        public List<CompositionSalarie> GetListRemuneration51()
        {
            return FRemuneration51;
        }
        public List<CompositionSalarie> GetListRemuneration52()
        {
            return FRemuneration52;
        }
        public List<CompositionSalarie> GetListRemuneration53()
        {
            return FRemuneration53;
        }
        public List<CompositionSalarie> GetListRemuneration54()
        {
            return FRemuneration54;
        }
        public List<CompositionSalarie> GetListComplementRetraitre()
        {
            return FComplementRetraitre;
        }
        public List<CompositionSalarie> GetListCotisation78()
        {
            return FCotisation78;
        }
        public List<CompositionSalarie> GetListCotisation79()
        {
            return FCotisation79;
        }
        public List<CompositionSalarie> GetListCotisation81()
        {
            return FCotisation81;
        }
        public List<CompositionSalarie> GetListRemuneration50()
        {
            return FRemuneration50;
        }

        public List<CompositionSalarie> GetListContratDeTravail()
        {
            return FContratDeTravail;
        }
        public List<CompositionSalarie> GetListPenibilite()
        {
            return FPenibilite;
        }



        /// <summary>
        /// aValue001 and aValue002 are the sub-block keys computed by the reader. A row joins the
        /// instance with matching keys, or else starts a new one. Example: a row under S21.G00.53
        /// with keys ("K","T") completes the instance keyed ("K","T") if one exists; otherwise a
        /// new two-key instance is added holding aValue.
        /// </summary>
        public void FindAndAdd(String aCodeDsn, String aValue, String aValue001 = "", String aValue002 = "", Boolean aFichierUn = true)
        {
            List<CompositionSalarie> lList = GetList(aCodeDsn);
            if (lList != null)
            {
                CompositionSalarie lListPenibilite ;
                // These four blocks are matched on both keys; every other block is matched on
                // aValue001 alone.
                if (aCodeDsn.Contains(ConstanteFichierDSN.CodeRemuneration53) || aCodeDsn.Contains(ConstanteFichierDSN.CodeCotisation78)
                    || aCodeDsn.Contains(ConstanteFichierDSN.CodeCotisation79)
                    || aCodeDsn.Contains(ConstanteFichierDSN.CodeCotisation81))
                {
                    lListPenibilite = lList.Find(x => x.Valeur001 == aValue001 && x.Valeur002 == aValue002);
                }
                else
                {
                    lListPenibilite = lList.Find(x => x.Valeur001 == aValue001);
                }
                if (lListPenibilite != null)
                {
                    lListPenibilite.AddOrCompleteDifference(aCodeDsn, aValue, aFichierUn);
                }
                else
                {
                    // For these two blocks the key is not the row's own value, so the row value
                    // and the key are stored separately.
                    if (aCodeDsn.Contains(ConstanteFichierDSN.CodeRemuneration51) || aCodeDsn.Contains(ConstanteFichierDSN.CodeRemuneration50))
                    {
                        lListPenibilite = new CompositionSalarie(aCodeDsn, aValue, aValue001,aFichierUn);
                    }
                    else if (aCodeDsn.Contains(ConstanteFichierDSN.CodeRemuneration53) || aCodeDsn.Contains(ConstanteFichierDSN.CodeCotisation78)
                    || aCodeDsn.Contains(ConstanteFichierDSN.CodeCotisation79)
                    || aCodeDsn.Contains(ConstanteFichierDSN.CodeCotisation81))
                        {
                        lListPenibilite = new CompositionSalarie(aCodeDsn,aValue, aValue001, aValue002, aFichierUn);
                    }
                    else
                    {
                        // Remaining blocks: the stored value is the key itself, which the reader
                        // sets from the block's opening row.
                        lListPenibilite = new CompositionSalarie(aCodeDsn, aValue001, aFichierUn);
                    }

                    lList.Add(lListPenibilite);
                }

                
            }
        }
    }

    /// <summary>
    /// Root of one comparison. It owns the company and establishment lists, the keyed payment lists
    /// and the employee list, all filled through FindAndAdd.
    /// </summary>
    public class Globale
    {
        private SocieteDsn FSocieteDsn;
        private EtablissementDsn FEtablissementDsn;

        private List <VersementPrevoyance> FAdhesionPrevoyance;
        private List <VersementPrevoyance> FVersement1;
        private List <VersementPrevoyance> FVersement2;
        private List<Versement23 > FVersement3;
        private List<Salarie> FSalarie;

        public Globale()
        {
            // These literals equal ConstanteFichierDSN.CodeSociete and CodeEtablissement.
            FSocieteDsn = new SocieteDsn("S21.G00.06");
            FEtablissementDsn = new EtablissementDsn("S21.G00.11");
            FAdhesionPrevoyance = new List<VersementPrevoyance>();
            FVersement1 = new List<VersementPrevoyance>();
            FVersement2 = new List<VersementPrevoyance>();
            FVersement3 = new List<Versement23>();
            FSalarie = new List<Salarie>();
        }

        /// <summary>
        /// Dispatches on the first block prefix contained in the code, in the order written.
        /// aValue001 is the top-level or employee key, aValueSous001 the sub-block key, and
        /// aValue002 the secondary key. Rows matching no branch are dropped unless aValueSous001 is
        /// non-empty.
        /// </summary>
        public void FindAndAdd(String aCodeDsn, String aValue, String aValue001 = "", String aValueSous001 = "", String aValue002 = "", Boolean aFichierUn = true)
        {
            if (aCodeDsn.Contains(ConstanteFichierDSN.CodeSociete))
            {
                FSocieteDsn.AddOrCompleteDifference(aCodeDsn, aValue, aFichierUn);
            }
            else if (aCodeDsn.Contains(ConstanteFichierDSN.CodeEtablissement))
            {
                FEtablissementDsn.AddOrCompleteDifference(aCodeDsn, aValue, aFichierUn);
            }
           
            else if (aCodeDsn.Contains(ConstanteFichierDSN.CodeAdhesionPrevoyance))
            {
                // An instance is found by key only. The code is not compared, so any row carrying
                // the same key joins this instance.
                VersementPrevoyance lVersementPrevoyance = FAdhesionPrevoyance.Find(x => x.Valeur001 == aValue001);
                if (lVersementPrevoyance != null)
                {
                    lVersementPrevoyance.AddOrCompleteDifference(aCodeDsn, aValue, aFichierUn);
                }
                else
                {
                    lVersementPrevoyance = new VersementPrevoyance(aCodeDsn, aValue001, aFichierUn);
                    FAdhesionPrevoyance.Add(lVersementPrevoyance);
                }
            }
            else if (aCodeDsn.Contains(ConstanteFichierDSN.CodeVersement1))
            {
                VersementPrevoyance lVersementPrevoyance = FVersement1.Find(x => x.Valeur001 == aValue001);
                if (lVersementPrevoyance != null)
                {
                    lVersementPrevoyance.AddOrCompleteDifference(aCodeDsn, aValue, aFichierUn);
                }
                else
                {
                    lVersementPrevoyance = new VersementPrevoyance(aCodeDsn, aValue001, aFichierUn);
                    FVersement1.Add(lVersementPrevoyance);
                }
            }
            else if (aCodeDsn.Contains(ConstanteFichierDSN.CodeVersement2))
            {
                VersementPrevoyance lVersementPrevoyance = FVersement2.Find(x => x.Valeur001 == aValue001);
                if (lVersementPrevoyance != null)
                {
                    lVersementPrevoyance.AddOrCompleteDifference(aCodeDsn, aValue,aFichierUn);
                }
                else
                {
                    lVersementPrevoyance = new VersementPrevoyance(aCodeDsn, aValue001, aFichierUn);
                    FVersement2.Add(lVersementPrevoyance);
                }
            }

            else if (aCodeDsn.Contains(ConstanteFichierDSN.CodeVersement3))
            {
                // This block needs both keys to match, so two rows with the same Valeur001 but
                // different Valeur002 become separate instances.
                Versement23 lVersementPrevoyance = FVersement3.Find(x => x.Valeur001 == aValue001 && x.Valeur002==aValue002);
                if (lVersementPrevoyance != null)
                {
                    lVersementPrevoyance.AddOrCompleteDifference(aCodeDsn, aValue, aFichierUn);
                }
                else
                {
                    lVersementPrevoyance = new Versement23(aCodeDsn, aValue001, aValue002, aFichierUn);
                    FVersement3.Add(lVersementPrevoyance);
                }
            }

            else if (aCodeDsn.Contains(ConstanteFichierDSN.CodeSalarie))
            {
                // The employee is found by the key the reader derived for the current employee.
                // Later rows of the employee's own block with that key are appended to the same
                // Salarie.
                Salarie lSalarie = FSalarie.Find(x => (x.Valeur001 == aValue001) );
                if (lSalarie != null)
                {
                    lSalarie.AddOrCompleteDifference(aCodeDsn, aValue, aFichierUn);
                }
                else
                {
                    lSalarie = new Salarie(aCodeDsn, aValue001, aFichierUn);
                    FSalarie.Add(lSalarie);
                }
            }
            else
            {
                // Sub-block rows go to the employee whose key is aValue001, and aValueSous001
                // becomes that sub-block's own key. The Find result is used directly, so an
                // employee with this key must already exist.
                if (aValueSous001 != "")
                {
                    FSalarie.Find(x => x.Valeur001 == aValue001).FindAndAdd(aCodeDsn, aValue, aValueSous001,aValue002, aFichierUn);
                }

            }


        }

        /// <summary>
        /// Prints the entry counts of the company and establishment lists and the instance counts
        /// of the four payment lists. Employees are not printed.
        /// </summary>
        public void GetCountElement()
        {
            System.Console.WriteLine("Elements Société : " + FSocieteDsn.GetCount().ToString());
            System.Console.WriteLine("Elements Etablissement : " + FEtablissementDsn.GetCount().ToString());
            System.Console.WriteLine("Elements AdhesionPrevoyance : " + FAdhesionPrevoyance.Count().ToString());
            System.Console.WriteLine("Elements Versement1 : " + FVersement1.Count().ToString());
            System.Console.WriteLine("Elements Versement2 : " + FVersement2.Count().ToString());
            System.Console.WriteLine("Elements Versement3 : " + FVersement3.Count().ToString());
        }

        /// <summary>
        /// Serializes this object with XmlSerializer to test.xml, a path relative to the process's
        /// working directory.
        /// </summary>
        public void ToXML()
        {
            System.IO.TextWriter lWriter = new System.IO.StreamWriter(@".\test.xml");
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType());
            s.Serialize(lWriter, this);
            lWriter.Close();
        }

        /// <summary>
        /// Matches the exact code with no truncation, so callers pass the 10-character block
        /// prefix. Any other value returns null.
        /// </summary>
        public List<Difference> GetList (String aCodeDsn)
        {
            switch (aCodeDsn)
            {
                case ConstanteFichierDSN.CodeSociete:
                    {
                        return FSocieteDsn.GetList();
                    }
                case ConstanteFichierDSN.CodeEtablissement:
                    {
                        return FEtablissementDsn.GetList();
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Exact block prefix only. Each of the three prefixes maps to its own list, and anything
        /// else returns null.
        /// </summary>
        public List<VersementPrevoyance> GetListVersementPrevoyance(String aCodeDsn)
        {
            switch (aCodeDsn)
            {
                case ConstanteFichierDSN.CodeAdhesionPrevoyance:
                    {
                        return FAdhesionPrevoyance;
                    }
                case ConstanteFichierDSN.CodeVersement1:
                    {
                        return FVersement1;
                    }
                case ConstanteFichierDSN.CodeVersement2:
                    {
                        return FVersement2;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        public List<Versement23> GetListVersement23(String aCodeDsn)
        {
            switch (aCodeDsn)
            {
               
                case ConstanteFichierDSN.CodeVersement3:
                    {
                        return FVersement3;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        public List<Salarie> GetSalaries()
        {
            return FSalarie;
        }

        /// <summary>
        /// Finds the employee by key and returns the values of codes S21.G00.30.019 and
        /// S21.G00.30.002 joined by one space. It returns "" for an unknown key. A missing code
        /// contributes "", leaving a leading or trailing space.
        /// </summary>
        public String GetMatriculeNom(String aValue001)
        {
            Salarie lListForm = FSalarie.Find(x => x.Valeur001 == aValue001);
            if (lListForm != null)
            {
                return lListForm.GetValue(ConstanteFichierDSN.CodeSalarie+".019") + " "+lListForm.GetValue(ConstanteFichierDSN.CodeSalarie +".002");
            }
            return "";
        }
    }
}
