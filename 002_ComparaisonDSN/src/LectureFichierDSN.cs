/*
 * Reads a DSN text file into an ordered list of code/value elements, then replays them into a
 * Globale. While replaying it tracks context keys (current employee, sub-block and secondary keys)
 * so that each row lands in the right record instance. Calls must go LoadFile, then
 * DecompositionFichier, then LireElement, then CloseFile. The reader keeps the parsed list, so a
 * second DecompositionFichier call appends rather than replaces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ComparaisonDSN
{
    class LectureFichierDSN
    {
        List<ElementDSN> FListElementFichier = new List<ElementDSN>();
        private StreamReader FLoadFile;

        /// <summary>
        /// Requires LoadFile first. Any error while reading or parsing a line is rethrown as a
        /// SystemException with a generic message.
        /// </summary>
        public Boolean DecompositionFichier()
        {
            if (FLoadFile == null)
            {
                throw new SystemException("Fichier non ouvert");
            }
            else
            {
                try
                {
                    string line;
                    while ((line = FLoadFile.ReadLine()) != null)
                    {
                        // The first field is the code. The remaining fields are joined without
                        // their commas, then the first and last characters are removed. Example:
                        // A,'x,y' gives the fields "A", "'x", "y'", which join to "'xy'" and yield
                        // "xy".
                        String[] lSplitLine = line.Split(',');

                        String Elem2 = "";
                        for (int i = 1; i < lSplitLine.Count(); i++)
                        {
                            Elem2 = Elem2 + lSplitLine[i];
                        }
                        Elem2 = Elem2.Substring(1, Elem2.Length - 2);
                        ElementDSN lElementDSN = new ElementDSN(lSplitLine[0], Elem2);
                        FListElementFichier.Add(lElementDSN);
                    }

                    return true;
                }
                catch
                {
                    throw new SystemException("Erreur de lecture du contenu du fichier");
                    
                }
            }
        }

        /// <summary>
        /// Throws if the path does not exist; otherwise opens it with Encoding.Default and keeps
        /// the reader for DecompositionFichier.
        /// </summary>
        public Boolean LoadFile(String aFileName)
        {
            if (File.Exists(aFileName))
            {
                
                FLoadFile = new StreamReader(aFileName, System.Text.Encoding.Default);
                return true;
            }
            else
            {
                throw new SystemException("Le fichier est inexistant");
            }
        }

        public void CloseFile()
        {
            FLoadFile.Close();
        }

        /// <summary>
        /// Val001 is the top-level or employee key, Val002 the secondary key, Val003 the last
        /// S21.G00.78.001 value, and Val004 the sub-block key. A key row is any ".001" code,
        /// S21.G00.71.002, or an S21.G00.30.002 not preceded by 30.001. Every row, key row or not,
        /// is then passed to FindAndAdd with the current keys.
        /// </summary>
        public void LireElement(Globale aGlobale, Boolean aFichierUn = true)
        {
            String Val001 = "", Val002 = "", Val003 = "", Val004 = "";
            Boolean Setinit = false;
            for (int i = 0; i < FListElementFichier.Count; i++)
            {
                if ((FListElementFichier[i].CodeDsn.Contains(".001")|| FListElementFichier[i].CodeDsn.Equals("S21.G00.71.002")
                    || (i>0 && !(FListElementFichier[i-1].CodeDsn.Equals("S21.G00.30.001")) && FListElementFichier[i].CodeDsn.Equals("S21.G00.30.002"))))
                {
                    // Until the first employee starts (Setinit false), every key row replaces
                    // Val001. After that, only an employee start does, and other key rows update
                    // the sub-block keys instead.
                    if (!Setinit || FListElementFichier[i].CodeDsn.Equals("S21.G00.30.001") || (i > 0 && !(FListElementFichier[i - 1].CodeDsn.Equals("S21.G00.30.001")) && FListElementFichier[i].CodeDsn.Equals("S21.G00.30.002")))
                    {
                        Val001 = FListElementFichier[i].ValueDsn;

                        // An employee block opening on 30.002 takes its key from the following
                        // 30.020 row, searching only while rows stay in S21.G00.30.
                        if (i > 0 && !(FListElementFichier[i - 1].CodeDsn.Equals("S21.G00.30.001")) && FListElementFichier[i].CodeDsn.Equals("S21.G00.30.002"))
                        {
                            //Trouver le code 020 pour le set du matricule
                            Int32 lPos = 1;
                            while (!FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.30.020")&& FListElementFichier[i + lPos].CodeDsn.Contains("S21.G00.30"))
                            {
                                lPos++;
                            }
                            if (FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.30.020"))
                            {
                                Val001 = FListElementFichier[i + lPos].ValueDsn;
                            }
                        }

                        // The secondary key is the next row's value only when that row is
                        // S21.G00.23.002, which is the pairing Globale uses for this block.
                        if (FListElementFichier[i + 1].CodeDsn.Equals("S21.G00.23.002"))
                        {
                            Val002 = FListElementFichier[i + 1].ValueDsn;
                        }
                        else
                        {
                            Val002 = "";
                        }
                    }
                    else if (FListElementFichier[i].CodeDsn.Equals("S21.G00.53.001"))
                    {
                        Val004 = FListElementFichier[i].ValueDsn;
                        // The second key is read two rows ahead, and only if that row is
                        // S21.G00.53.003.
                        if (FListElementFichier[i + 2].CodeDsn.Equals("S21.G00.53.003"))
                        {
                            Val002 = FListElementFichier[i + 2].ValueDsn;
                        }
                        else
                        {
                            Val002 = "";
                        }
                    }
                    else if (FListElementFichier[i].CodeDsn.Equals("S21.G00.51.001") || FListElementFichier[i].CodeDsn.Equals("S21.G00.50.001"))
                    {
                        // Scans forward to 51.011 or 50.003 and stops at the next ".001" row.
                        // Example: 51.001="X", 51.002, 51.011="Y" gives Val004 "Y"; if a ".001"
                        // row comes first, Val004 stays "X".
                        Int32 lPos = 1;
                        while (!FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.51.011") && (!FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.50.003")
                                    && !FListElementFichier[i + lPos].CodeDsn.Contains(".001")))
                        {
                            lPos++;
                        }
                        if (FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.51.011") || FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.50.003"))
                        {
                            Val004 = FListElementFichier[i + lPos].ValueDsn;
                        }
                        else
                        {
                            Val004 = FListElementFichier[i].ValueDsn;
                        }
                    }else
                    {
                        // Val003 keeps this block's opening value so that later 79 and 81 rows can
                        // pair with it as their secondary key.
                        if (FListElementFichier[i].CodeDsn.Equals("S21.G00.78.001"))
                        {
                            Val003 = FListElementFichier[i].ValueDsn;
                            Int32 lPos = 1;
                            while (!FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.78.005") && !FListElementFichier[i + lPos].CodeDsn.Contains(".001"))
                            {
                                lPos++;
                            }
                            if (FListElementFichier[i + lPos].CodeDsn.Equals("S21.G00.78.005") )
                            {
                                Val002 = FListElementFichier[i + lPos].ValueDsn;
                            }
                            else
                            {
                                Val002 = "";
                            }
                        }
                        // Rows of blocks 79 and 81 inherit the last 78 key as Val002. All other
                        // key rows reaching here, 78.001 and 71.002 included, use their own value
                        // as Val004.
                        if (FListElementFichier[i].CodeDsn.Contains("S21.G00.79")|| FListElementFichier[i].CodeDsn.Contains("S21.G00.81"))
                        {
                            Val002 = Val003;
                            Val004 = FListElementFichier[i].ValueDsn;
                        }
                        else
                        {
                            Val004 = FListElementFichier[i].ValueDsn;
                        }
                    }
                    // Marks that an employee block has started, which switches later key rows to
                    // updating the sub-block keys.
                    if (FListElementFichier[i].CodeDsn.Equals("S21.G00.30.001") || (i > 0 && !(FListElementFichier[i-1].CodeDsn.Equals("S21.G00.30.001")) && FListElementFichier[i].CodeDsn.Equals("S21.G00.30.002")))
                    {
                        Setinit = true;
                    }
                }


                
                    aGlobale.FindAndAdd(FListElementFichier[i].CodeDsn, FListElementFichier[i].ValueDsn, Val001, Val004, Val002, aFichierUn);
              

               

               
            }
        }
    }
}
