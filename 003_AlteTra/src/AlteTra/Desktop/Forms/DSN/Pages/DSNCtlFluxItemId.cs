using System;
using System.Collections.Generic;
using System.Linq;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Cette classe va servir à contenir et récuperer les informations du flux DSN pour afficher les informations dans la narration (information des salariés).
    /// </summary>
    public class DSNCtlFluxItemId : IDisposable
    {
        /// <summary>
        /// Flux DSN
        /// </summary>
        public List<string> FluxDSN { get; set; }

        /// <summary>
        /// Collction des blocs INS par information (nom, prenoms, matricule)
        /// </summary>
        private Dictionary<string, List<string>> _blocsINS { get; set; }

        /// <summary>
        /// Le constructeur de la classe pour casser le flux en ligne.
        /// </summary>
        /// <param name="fluxDSN">flux DSN a caser en lignes</param>
        public DSNCtlFluxItemId(string fluxDSN)
        {
            // Splitting on both '\r' and '\n' with empty entries removed makes "\r\n" count as one
            // break, but blank lines vanish too, so a list position can differ from the physical
            // line number in the file.
            FluxDSN = fluxDSN.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // The blocks are built once here; later changes to FluxDSN are not reflected in them.
            _blocsINS = GetBlocsINSByKey();
        }

        public void Dispose()
        {
            FluxDSN = null;
        }

        public bool IsRubriqueINS(string codeRubrique)
        {
           return IsLigneINS(codeRubrique);
        }

        /// <summary>
        /// Decode une ligne du flux DSN en (Code de la rubrique, Valeur de la rubrique).
        /// </summary>
        /// <param name="ligne">ligne du flux dsn a decoder</param>
        /// <returns>Code de la rubrique, Valeur de la rubrique</returns>
        private (string, string) DecodeLigneDSN(string ligne)
        {
            // A line such as "S89.G00.91.001,'DUPONT'" gives ("S89.G00.91.001", "DUPONT"). This
            // assumes one character after the comma and one at the end.
            if (!String.IsNullOrEmpty(ligne))
                return (ligne.Substring(0, ligne.IndexOf(',')), ligne.Substring(ligne.IndexOf(',') + 2, ligne.Length - ligne.IndexOf(',') - 3));
            return (default, default);
        }

        private bool IsLigneINS(string ligne)
        {
            return ligne.Contains("S89.G00.91") || ligne.Contains("S89.G00.92") || ligne.Contains("S89.G00.93") || ligne.Contains("S89.G00.94");
        }

        private bool IsBlocINS(int numeroLigne)
        {
            if(FluxDSN.Count < numeroLigne - 1 && !IsLigneINS(FluxDSN[numeroLigne - 1]))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renvoi les information du flux DSN corrspondant au bloc d'information d'un salarié.
        /// </summary>
        /// <returns>Informations du flux DSN corrspondant au bloc d'information d'un salarié</returns>
        public List<string> GetAllLignesINS()
        {
            return FluxDSN.FindAll((ligne) => {
                return IsLigneINS(ligne);
            });
        }

        /// <summary>
        /// Renvoi le numero de la ligne dans dans le flux
        /// </summary>
        /// <param name="ligne">ligne dont il faut renvoyer le numéro</param>
        /// <returns>numéro de la ligne ou -1 si pas trouver</returns>
        private int GetNumeroLigne(string ligne)
        {
            // IndexOf returns the first match, so a line text repeated in the file always maps to
            // its first occurrence.
            var indexOf = FluxDSN.IndexOf(ligne);
            if (indexOf >= 0)
            {
                return indexOf + 1;
            }
            return -1;
        }

        private int GetIndiceRubrique(string numero)
        {
            int indice = -1;
            // Reads the part after the last dot, for example "S89.G00.91.016" gives 16. If it does
            // not parse, the result is -1.
            if(!int.TryParse(numero.Substring(numero.LastIndexOf('.') + 1), out indice))
            {
                indice = -1;
            }
            return indice;
        }

        public Dictionary<string, List<string>> GetBlocsINSByKey()
        {
            Dictionary<string, List<string>> blocs = new Dictionary<string, List<string>>();
            List<string> blocINSRattache = GetAllLignesINS();
            if (blocINSRattache?.Count > 0)
            {
                string insNom = null;
                string insMatricule = null;
                string insPrenom = null;
                string insDateNaissance = null;
                string insLieuNaissance = null;
                int index = 0;
                string previousLigne = blocINSRattache[0];
                // Only ligneToAdd is used as a key; numLigne is counted but never read.
                int numLigne = GetNumeroLigne(previousLigne) - 1;
                int ligneToAdd = GetNumeroLigne(previousLigne);
                List<string> blocINS = new List<string>();
                foreach (var ligne in blocINSRattache)
                {
                    numLigne++;
                    // A new employee block starts at an S89.G00.91 line that follows a line from
                    // another group, or whose sub-index is lower than the previous one (for
                    // example .001 after .016).
                    if (ligne.Contains("S89.G00.91") && (!previousLigne.Contains("S89.G00.91") || GetIndiceRubrique(DecodeLigneDSN(ligne).Item1) < index))
                    {
                        // The first S89.G00.91 line also passes this test and adds a key with
                        // empty fields and an empty list before the real blocks. Key layout: start
                        // line;name;employee id;first name;birth date;birth place.
                        blocs.Add($"{ligneToAdd};{insNom};{insMatricule};{insPrenom};{insDateNaissance};{insLieuNaissance}", blocINS);
                        ligneToAdd = FluxDSN.IndexOf(ligne, ligneToAdd) + 1;
                        blocINS = new List<string>();
                        insNom = null;
                        insMatricule = null;
                        insPrenom = null;
                        insDateNaissance = null;
                        insLieuNaissance = null;
                    }
                    blocINS.Add(ligne);
                    index = GetIndiceRubrique(DecodeLigneDSN(ligne).Item1);

                    if (ligne.Contains("S89.G00.91.001"))
                    {
                        insNom = DecodeLigneDSN(ligne).Item2;
                    }
                    else if (ligne.Contains("S89.G00.91.002"))
                    {
                        insPrenom = DecodeLigneDSN(ligne).Item2;
                    }
                    else if (ligne.Contains("S89.G00.91.004"))
                    {
                        insDateNaissance = DecodeLigneDSN(ligne).Item2;
                    }
                    else if (ligne.Contains("S89.G00.91.006"))
                    {
                        insLieuNaissance = DecodeLigneDSN(ligne).Item2;
                    }
                    else if (ligne.Contains("S89.G00.91.016"))
                    {
                        insMatricule = DecodeLigneDSN(ligne).Item2;
                    }
                    previousLigne = ligne;
                }
                // Stores the last block, which has no following S89.G00.91 line to close it.
                if (blocINS?.Count > 0)
                {
                    blocs.Add($"{ligneToAdd};{insNom};{insMatricule};{insPrenom};{insDateNaissance};{insLieuNaissance}", blocINS);
                }
                return blocs;
            }
            // Returns null, not an empty dictionary, when the file has no S89.G00.91 to .94 lines.
            return null;
        }

        private int GetNumeroLigneFromKey(string key)
        {
            int numLigne = 0;
            if (int.TryParse(key.Split(new[] { ';' })[0], out numLigne))
            {
                return numLigne;
            }
            return -1;
        }

        private void GetValeurINSFromKey(string key, ref int numeroLigne, ref string insNom, ref string insPrenoms, ref string insMatricule)
        {
            var valeurINS = key.Split(new[] { ';' });
            int.TryParse(valeurINS[0], out numeroLigne);
            // Field order in the key is number;name;employee id;first name.
            insMatricule = valeurINS[2];
            insNom = valeurINS[1];
            insPrenoms = valeurINS[3];
        }

        /// <summary>
        /// Renvoi le nom prenom matricule du bloc INS si le numéro de ligne est supérieur au numéro de ligne qui commence le bloc INS
        /// </summary>
        /// <param name="numLigne">numéro de la ligne à vérifier</param>
        /// <param name="insNom">valeur à récupérer</param>
        /// <param name="insPrenoms">valeur à récupérer</param>
        /// <param name="insMatricule">valeur à récupérer</param>
        public bool GetInformationsINS(int numLigne, ref string insNom, ref string insPrenoms, ref string insMatricule)
        {
            if(_blocsINS?.Count > 0 
                && numLigne <= FluxDSN.Count)
            {
                // Relies on the dictionary returning keys in the order they were added, so start
                // lines are ascending.
                var oldKey = _blocsINS.Keys.First();
                var ancienneLigne = GetNumeroLigneFromKey(oldKey);
                bool isFound = false;
                foreach (var key in _blocsINS.Keys)
                {
                    ancienneLigne = GetNumeroLigneFromKey(key);
                    // The first block starting after numLigne means the previous key's block
                    // contains the line. A line before every block gets the empty first key.
                    if (numLigne < ancienneLigne)
                    {
                        isFound = true;
                        GetValeurINSFromKey(oldKey, ref ancienneLigne, ref insNom, ref insPrenoms, ref insMatricule);
                        break;
                    }
                    oldKey = key;
                }
                // A line past the last block start belongs to the last block.
                if (!isFound)
                {
                    GetValeurINSFromKey(oldKey, ref ancienneLigne, ref insNom, ref insPrenoms, ref insMatricule);
                }
                return true;
            }
            return false;
        }

        public (string, string, string, string) GetInformationsINS(List<string> blocINS)
        {
            var insNom = blocINS.Find((ligne) => {
                return ligne.Contains("S89.G00.91.001");
            });

            var insNumSS = blocINS.Find((ligne) => {
                return ligne.Contains("S89.G00.91.016");
            });

            var insPrenom = blocINS.Find((ligne) => {
                return ligne.Contains("S89.G00.91.002");
            });

            var insDateNaissance = blocINS.Find((ligne) => {
                return ligne.Contains("S89.G00.91.004");
            });

            // Each value is the whole matching line, not just the decoded value, or null if no
            // line matches.
            return (insNumSS, insNom, insPrenom, insDateNaissance);
        }
    }
}
