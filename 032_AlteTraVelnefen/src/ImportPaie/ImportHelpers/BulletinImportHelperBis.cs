/*
 * Imports one payroll bulletin for an employee post. It resolves the post from CodeSalarie, then
 * either reuses a pre-read bulletin stripped of its lines or creates a new one, fills its dates
 * and flags, and sorts child elements into four lists that are transferred through dedicated
 * helpers. The static Purge step deletes the post's bulletins that fall in the import period and
 * keeps a snapshot of each in a list shared by all instances. CreatePaieObject matches a new
 * bulletin against those snapshots to carry over its DateDeclaration, so Purge must run before
 * bulletins are recreated, and ClearListeBulletinsPurges must run once the snapshots are no longer
 * needed.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class BulletinImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Static so that snapshots taken by Purge survive across helper instances; it is null
        /// until the first purge and set back to null by ClearListeBulletinsPurges.
        /// </summary>
        private static List<BulletinPurge> _bulletinsPurges;
        /// <summary>
        /// Bulletin found before this helper was built; when set, TrouvePaieObject clears its lines
        /// and returns it, and when null TrouvePaieObject returns null.
        /// </summary>
        private IBulletin _bulletinPreLu;
        private UbiDate _debutPeriodeBulletin;
        private UbiDate _finPeriodeBulletin;

        public BulletinImportHelperBis(IBulletin bulletinPreLu, ElementsImport elementsParent, IPaieMainManager mainManager, UbiDate debutPeriodeBulletin, UbiDate finPeriodeBulletin) : base(elementsParent, mainManager)
        {
            // The child lists and the key lists used to filter repeated codes start empty for each
            // bulletin, so codes seen in one bulletin never filter another.
            _elementsCumulDADSU = new List<ElementsImport>();
            _elementsCumulDSIJ = new List<ElementsImport>();
            _elementsRubrique = new List<ElementsImport>();
            _elementsVariable = new List<ElementsImport>();
            _keysCumulDADSU = new List<string>();
            _keysCumulDSIJ = new List<string>();
            _keysVariable = new List<string>();
            _bulletinPreLu = bulletinPreLu;
            _debutPeriodeBulletin = debutPeriodeBulletin;
            _finPeriodeBulletin = finPeriodeBulletin;
        }

        /// <summary>
        /// Each date property rereads the imported values on every access; the static Get
        /// counterparts let TrouveBulletin apply the same reading to a raw dictionary without an
        /// instance.
        /// </summary>
        private UbiDate _dateDebut
        {
            get { return GetDateDebut(Valeurs); }
        }
        private static UbiDate GetDateDebut(Dictionary<string, string> valeurs)
        {
            return FindValueAsDate(valeurs, "DateDebut");
        }

        private UbiDate _dateFin
        {
            get { return GetDateFin(Valeurs); }
        }
        private static UbiDate GetDateFin(Dictionary<string, string> valeurs)
        {
            return FindValueAsDate(valeurs, "DateFin");
        }

        private UbiDate _dateValidite
        {
            get { return GetDateValidite(Valeurs); }
        }
        private static UbiDate GetDateValidite(Dictionary<string, string> valeurs)
        {
            return FindValueAsDate(valeurs, "DateValidite");
        }

        private UbiDate _dateDeclarationPaie
        {
            get { return GetDateDeclarationPaie(Valeurs); }
        }
        private static UbiDate GetDateDeclarationPaie(Dictionary<string, string> valeurs)
        {
            return FindValueAsDate(valeurs, "DateDeclaration");
        }

        private string _codeSalarie
        {
            get { return GetCodeSalarie(Valeurs); }
        }
        private static string GetCodeSalarie(Dictionary<string, string> valeurs)
        {
            string codeSalarie = FindValueAsString(valeurs, "CodeSalarie");
            return codeSalarie;
        }

        private int _numero
        {
            get { return GetNumero(Valeurs); }
        }
        private static int GetNumero(Dictionary<string, string> valeurs)
        {
            // When FindValueAsInt yields null the bulletin number falls back to 1, so an import
            // without Numero targets bulletin number 1 of the period.
            const int defaultValue = 1;
            return FindValueAsInt(valeurs, "Numero") ?? defaultValue;
        }

        /// <summary>
        /// Counts CumulDADSU elements kept by EstSousObjet, which holds only the first occurrence
        /// of each CODECUMUL.
        /// </summary>
        public int GetCumulsDADSUCount()
        {
            return _elementsCumulDADSU.Count;
        }

        public int GetCumulDSIJCount()
        {
            return _elementsCumulDSIJ.Count;
        }

        /// <summary>
        /// Rubriques are not filtered by code, so this counts every Rubrique element, including
        /// repeated codes.
        /// </summary>
        public int GetRubriquesCount()
        {
            return _elementsRubrique.Count;
        }

        public int GetVariablesCount()
        {
            return _elementsVariable.Count;
        }

        /// <summary>
        /// A bulletin is accepted only when CodeSalarie resolves to an employee post and both
        /// period dates are present; DateValidite and Numero are optional.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            if (ImportHelper.GetPKSalariePoste(_codeSalarie, MainManager) == null)
                return false;
            if (_dateDebut == null || _dateFin == null)
                return false;
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IBulletin bulletin = MainManager.BulletinsManager.CreateBulletin();
            // Taking .Value on the nullable key throws if the employee code does not resolve,
            // which is the case VerifiePrimaryKey rejects.
            bulletin.IdSalariePoste = ImportHelper.GetPKSalariePoste(_codeSalarie, MainManager).Value;
            bulletin.DateDebut = _dateDebut;
            bulletin.DateFin = _dateFin;
            bulletin.DS_DateValidite = _dateValidite;
            bulletin.Numero = _numero;
            bulletin.DateDeclarationPaie = _dateDeclarationPaie;

            // Matching a purged snapshot on employee, start, end, validity date and number lets a
            // recreated bulletin keep the DateDeclaration it had before deletion; removing the
            // snapshot means it is reused at most once.
            BulletinPurge bulletinPurge = FindBulletinPurge(_codeSalarie, bulletin.DateDebut, bulletin.DateFin, bulletin.DS_DateValidite, bulletin.Numero);
            if (bulletinPurge != null)
            {
                bulletin.DateDeclaration = bulletinPurge.DateDeclaration;
                _bulletinsPurges.Remove(bulletinPurge);
            }
            return bulletin;
        }

        /// <summary>
        /// Deletes the post's bulletins that belong to the import period, with both bounds
        /// inclusive. The test uses DS_DateValidite when it is set and DateFin otherwise. For
        /// example, a bulletin without a validity date whose DateFin equals dateFinPeriodeBulletin
        /// is purged, while one whose validity date lies after the period is kept even if its
        /// DateFin lies inside it.
        /// </summary>
        public static void Purge(IPaieMainManager mainManager, ISalariePoste salariePoste, UbiDate dateDebutPeriodeBulletin, UbiDate dateFinPeriodeBulletin)
        {
            bool bulletinAPurger = false;
            foreach (IBulletin bulletin in salariePoste.Bulletins)
            {
                // Reset for each bulletin so that a match on a previous bulletin does not carry
                // over.
                bulletinAPurger = false;
                if (bulletin.DS_DateValidite != null)
                {
                    if (bulletin.DS_DateValidite >= dateDebutPeriodeBulletin && bulletin.DS_DateValidite <= dateFinPeriodeBulletin)
                        bulletinAPurger = true;
                }
                else
                {
                    if (bulletin.DateFin >= dateDebutPeriodeBulletin && bulletin.DateFin <= dateFinPeriodeBulletin)
                        bulletinAPurger = true;
                }
                if (bulletinAPurger)
                {
                    // The snapshot is taken before Delete, while the key fields and
                    // DateDeclaration are still readable.
                    AddBulletinPurge(bulletin);
                    bulletin.Delete();
                }
            }
        }

        /// <summary>
        /// Creates the shared list lazily, because ClearListeBulletinsPurges sets it back to null.
        /// </summary>
        private static void AddBulletinPurge(IBulletin bulletin)
        {
            if (_bulletinsPurges == null)
                _bulletinsPurges = new List<BulletinPurge>();
            _bulletinsPurges.Add(new BulletinPurge(bulletin));
        }

        private partial class BulletinPurge
        {
            /// <summary>
            /// Snapshot of a deleted bulletin: the key used to recognise it when it is recreated,
            /// plus the DateDeclaration to restore.
            /// </summary>
            private string _codeSalarie;
            private UbiDate _dateDebut, _dateFin, _dateValidite;
            private int _numero;
            public UbiDate DateDeclaration { get; }

            public BulletinPurge(IBulletin bulletin)
            {
                _codeSalarie = bulletin.SalariePoste.CodeSalarie;
                _dateDebut = bulletin.DateDebut;
                _dateFin = bulletin.DateFin;
                _dateValidite = bulletin.DS_DateValidite;
                _numero = bulletin.Numero;
                DateDeclaration = bulletin.DateDeclaration;
            }
            /// <summary>
            /// Dates are compared through PaieOutils.CompareNullableProperty, where a result of 0
            /// means equal, since any of them may be null; the code and the number use plain
            /// equality.
            /// </summary>
            public bool EqualKey(string codeSalarie, UbiDate dateDebut, UbiDate dateFin, UbiDate dateValidite, int numero)
            {
                return _codeSalarie == codeSalarie
                    && PaieOutils.CompareNullableProperty(_dateDebut, dateDebut) == 0
                    && PaieOutils.CompareNullableProperty(_dateFin, dateFin) == 0
                    && PaieOutils.CompareNullableProperty(_dateValidite, dateValidite) == 0
                    && _numero == numero;
            }
        }

        /// <summary>
        /// Linear search that returns the first snapshot whose key matches, or null when none
        /// matches or no purge has run yet.
        /// </summary>
        private static BulletinPurge FindBulletinPurge(string codeSalarie, UbiDate dateDebut, UbiDate dateFin, UbiDate dateValidite, int numero)
        {
            if (_bulletinsPurges != null)
            {
                foreach (BulletinPurge bulletinPurge in _bulletinsPurges)
                {
                    if (bulletinPurge.EqualKey(codeSalarie, dateDebut, dateFin, dateValidite, numero))
                        return bulletinPurge;
                }
            }
            return null;
        }

        /// <summary>
        /// Drops every remaining snapshot, including those of purged bulletins that were never
        /// recreated; the next Purge starts a fresh list.
        /// </summary>
        public static void ClearListeBulletinsPurges()
        {
            if (_bulletinsPurges != null)
            {
                _bulletinsPurges.Clear();
                _bulletinsPurges = null;
            }
        }

        /// <summary>
        /// Looks a bulletin up by its secondary key. If none matches and the import carries a
        /// validity date, it retries with a null validity date, so a bulletin stored without a
        /// validity date is still found. GetBulletinBySK takes the end date before the start date,
        /// and .Value throws when CodeSalarie does not resolve.
        /// </summary>
        public static IBulletin TrouveBulletin(Dictionary<string, string> valeurs, IPaieMainManager mainManager)
        {
            Guid idSalariePoste = ImportHelper.GetPKSalariePoste(GetCodeSalarie(valeurs), mainManager).Value;
            IBulletin bulletin = mainManager.BulletinsManager.GetBulletinBySK(idSalariePoste, GetDateFin(valeurs), GetDateDebut(valeurs), GetDateValidite(valeurs), GetNumero(valeurs));
            if (bulletin == null && GetDateValidite(valeurs) != null)
                bulletin = mainManager.BulletinsManager.GetBulletinBySK(idSalariePoste, GetDateFin(valeurs), GetDateDebut(valeurs), null, GetNumero(valeurs));
            return bulletin;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Removing all rubriques, variables and DSIJ and DADSU cumuls lets TransfertSousObjets
            // rebuild the bulletin's content entirely from the import rather than merging it with
            // old lines.
            if (_bulletinPreLu != null)
            {
                _bulletinPreLu.DeleteAllBulletinRubriques();
                _bulletinPreLu.DeleteAllBulletinVariables();
                _bulletinPreLu.DeleteAllBulletinCumulsDSIJExternes();
                _bulletinPreLu.DeleteAllBulletinCumulsDADSUExternes();
                
            }
            return _bulletinPreLu;
        }

        protected override void RemplitPaieObject()
        {
            IBulletin bulletin = (IBulletin)Transactable;
            // DS_DateValidite is assigned straight from the imported value, whereas the fields
            // below pass their current value to SetDate or SetBool.
            bulletin.DS_DateValidite = _dateValidite;
            bulletin.DatePaiement     = SetDate("DatePaiement", bulletin.DatePaiement);
            bulletin.DateDebutRattachement = SetDate("DebutPeriodeRattachement", bulletin.DateDebutRattachement);
            bulletin.DateFinRattachement   = SetDate("FinPeriodeRattachement", bulletin.DateFinRattachement);
            bulletin.CotisationPeriodeEnCours = SetBool("CotisationsPeriodeEnCours", bulletin.CotisationPeriodeEnCours);
        }

        /// <summary>
        /// Returns true only when the element carries nomCle with a value not yet in cles, and
        /// records that value. An element without the key, or with an already recorded value,
        /// returns false. For example, two Variable elements with the same CODEVARIABLE give true
        /// and then false.
        /// </summary>
        private bool EstDoublon(ElementsImport element, List<string> cles, string nomCle)
        {
            if (element.Valeurs.ContainsKey(nomCle))
            {
                string valeurCle = element.Valeurs[nomCle];
                if (!cles.Contains(valeurCle))
                {
                    cles.Add(valeurCle);
                    return true;
                }
            }
            return false;
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            // A CumulDADSU, CumulDSIJ or Variable element whose code is missing or repeated fails
            // its test, falls through the other branches and returns false. As a result, only the
            // first occurrence of each code is kept, while every Rubrique is kept.
            if (elements.Name == "CumulDADSU" && EstDoublon(elements, _keysCumulDADSU, "CODECUMUL"))
            {
                _elementsCumulDADSU.Add(elements);
            }
            else if (elements.Name == "CumulDSIJ" && EstDoublon(elements, _keysCumulDSIJ, "CODECUMUL"))
            {
                _elementsCumulDSIJ.Add(elements);
            }
            else if(elements.Name == "Rubrique")
            {
                _elementsRubrique.Add(elements);
            }
            else if(elements.Name == "Variable" && EstDoublon(elements, _keysVariable, "CODEVARIABLE"))
            {
                _elementsVariable.Add(elements);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Gives each rubrique its occurrence rank among the rubriques with the same code in this
        /// bulletin: the codes R1, R2, R1 yield 1, 1, 2. It returns -1 when CODERUBRIQUE is absent,
        /// without touching the dictionary.
        /// </summary>
        private short GetNumeroOrdreRubrique(Dictionary<string, short> indicesRubrique, ElementsImport rubrique)
        {
            if (rubrique.Valeurs.ContainsKey("CODERUBRIQUE"))
            {
                string codeRubrique = rubrique.Valeurs["CODERUBRIQUE"];
                if (!indicesRubrique.ContainsKey(codeRubrique))
                    indicesRubrique.Add(codeRubrique, 1);
                else
                    indicesRubrique[codeRubrique]++;
                return indicesRubrique[codeRubrique];
            }
            return -1;
        }

        /// <summary>
        /// Sub-objects are transferred in a fixed order: DADSU cumuls, DSIJ cumuls, rubriques, then
        /// variables. Each goes through its own helper, which is attached to this bulletin and
        /// disposed after use.
        /// </summary>
        protected override void TransfertSousObjets()
        {
            foreach (ElementsImport element in _elementsCumulDADSU)
            {
                using (BulletinCumulDADSUImportHelperBis importHelper = new BulletinCumulDADSUImportHelperBis(element, MainManager))
                    importHelper.TransfertPaie(Transactable);
            }
            foreach (ElementsImport element in _elementsCumulDSIJ)
            {
                using (BulletinCumulDSIJImportHelperBis importHelper = new BulletinCumulDSIJImportHelperBis(element, MainManager))
                    importHelper.TransfertPaie(Transactable);
            }
            // A new dictionary is built on each call, so occurrence ranks restart at 1 for every
            // bulletin.
            Dictionary<string, short> indicesRubriqueDict = new Dictionary<string, short>();
            foreach (ElementsImport element in _elementsRubrique)
            {
                // Calcul du numéro d'ordre dans le bulletin de la rubrique pour identifier les cas de rubriques présentes plusieurs fois et éviter les erreurs.
                short numeroOrdreRubrique = GetNumeroOrdreRubrique(indicesRubriqueDict, element);
                using (BulletinRubriqueImportHelperBis importHelper = new BulletinRubriqueImportHelperBis(element, MainManager, numeroOrdreRubrique))
                    importHelper.TransfertPaie(Transactable);
            }
            foreach (ElementsImport element in _elementsVariable)
            {
                using (BulletinVariableImportHelperBis importHelper = new BulletinVariableImportHelperBis(element, MainManager))
                    importHelper.TransfertPaie(Transactable);
            }
        }
    }
}
