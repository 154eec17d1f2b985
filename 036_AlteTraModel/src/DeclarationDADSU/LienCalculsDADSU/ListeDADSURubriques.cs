/*
 * Holds the in-memory and cached forms of DADSU rubriques. KeyRubriqueBase identifies a rubrique
 * by number, payroll object, period and key, and ListeDADSURubriques indexes rubriques by that
 * key. DADSURubriqueCached snapshots a stored rubrique, a data rubrique or a group, keeping both
 * the current values and the values as read. EstModifiee compares the two to tell which snapshots
 * differ, and CopyToDADSURubrique writes a snapshot back. DADSUGroupeCached and the two list
 * classes let cached rubriques be grouped and looked up by group number and key.
 */
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Xml;
using System;
using System.Collections;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    // Clé du dictionary des rubriques
    public class KeyRubriqueBase : IEquatable<KeyRubriqueBase>
    {
        public string Numero;
        public Guid? IdObjetPaie;
        public UbiDate DebutPeriode;
        public UbiDate FinPeriode;
        public string Cle;

        /// <summary>
        /// The end date comes before the start date in the parameter list, and every caller in this
        /// file passes them in that order.
        /// </summary>
        public KeyRubriqueBase(string numero, Guid? idObjetPaie, UbiDate finPeriode, UbiDate debutPeriode, string cle)
        {
            Numero = numero;
            IdObjetPaie = idObjetPaie;
            DebutPeriode = debutPeriode;
            FinPeriode = finPeriode;
            Cle = cle;
        }

        /// <summary>
        /// Cle is compared with a null-aware comparison, the other fields with ==. GetHashCode is
        /// built from Numero and IdObjetPaie only, so equal keys always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (Numero != null ? Numero.GetHashCode() : 0) ^ IdObjetPaie.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            KeyRubriqueBase other = obj as KeyRubriqueBase;
            return other != null && Equals(other);
        }

        public bool Equals(KeyRubriqueBase other)
        {
            // Any differing field, including a single period bound or the key, makes two keys
            // distinct even when their hashes collide.
            if (Numero == other.Numero && IdObjetPaie == other.IdObjetPaie && DebutPeriode == other.DebutPeriode && FinPeriode == other.FinPeriode && PaieOutils.CompareNullableProperty(Cle, other.Cle) == 0)
                return true;
            return false;
        }
    }

    // Liste des Rubriques de la DADSU
    public class ListeDADSURubriques : Dictionary<KeyRubriqueBase, IDADSURubrique>
    {
        /// <summary>
        /// The key is built from the rubrique's own fields, so a rubrique whose number, period or
        /// key changes after insertion can no longer be found or removed with it.
        /// </summary>
        private KeyRubriqueBase _getKeyRubriqueBase(IDADSURubrique rubrique)
        {
            return new KeyRubriqueBase(rubrique.Numero, rubrique.IdObjetPaie, rubrique.FinPeriode, rubrique.DebutPeriode, rubrique.Cle);
        }

        /// <summary>
        /// The foreach casts each item to IDADSURubrique, so an item of another type throws
        /// InvalidCastException.
        /// </summary>
        internal void AddRange(IEnumerable liste)
        {
            foreach (IDADSURubrique rubrique in liste)
                Add(rubrique);
        }

        /// <summary>
        /// Returns null when no rubrique has exactly this key; as with the key constructor, the end
        /// date is passed before the start date.
        /// </summary>
        internal IDADSURubrique Find(string numero, Guid? idObjetPaie, UbiDate fin, UbiDate debut, string cle)
        {
            IDADSURubrique rubrique = null;
            KeyRubriqueBase key = new KeyRubriqueBase(numero, idObjetPaie, fin, debut, cle);
            TryGetValue(key, out rubrique);
            return rubrique;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if a rubrique with an equal key is already
        /// present.
        /// </summary>
        internal void Add(IDADSURubrique rubrique)
        {
            Add(_getKeyRubriqueBase(rubrique), rubrique);
        }

        /// <summary>
        /// Removing a rubrique whose key is absent does nothing.
        /// </summary>
        internal void RemoveRubrique(IDADSURubrique rubrique)
        {
            Remove(_getKeyRubriqueBase(rubrique));
        }
    }

    [Serializable]
    public class DADSURubriqueCached : IComparable<DADSURubriqueCached>
    {
        /// <summary>
        /// These back the AsDateTime properties: each converted date is computed on first read and
        /// then reused.
        /// </summary>
        private DateTime? _debutPeriodeAsDateTime;
        private DateTime? _finPeriodeAsDateTime;
        /// <summary>
        /// Set only by the RubriqueGroupePaie constructor; it chooses which comparison EstModifiee
        /// applies.
        /// </summary>
        private readonly bool _estGroupe;
        private Guid? _instanceId;
        private DADSUGroupeCached _dadsuGroupeCached;

        /// <summary>
        /// Constructeur d'une rubrique mise en cache ne correspondant pas à une rubrique de la DADSU
        /// </summary>
        public DADSURubriqueCached()
        { }

        public string Numero { get; }
        public string Valeur { get; }
        public Guid? IdObjetPaie { get; }
        public UbiDate DebutPeriode { get; }
        public UbiDate FinPeriode { get; }
        /// <summary>
        /// Requires the period to convert to a date, because .Value is read on the result and
        /// throws InvalidOperationException when that result is null.
        /// </summary>
        public DateTime DebutPeriodeAsDateTime => _debutPeriodeAsDateTime ?? (_debutPeriodeAsDateTime = UbiDate.ToNullableDateTime(DebutPeriode)).Value;

        public DateTime FinPeriodeAsDateTime => _finPeriodeAsDateTime ?? (_finPeriodeAsDateTime = UbiDate.ToNullableDateTime(FinPeriode)).Value;

        public string ValeurInitiale { get; }
        public string ValeurEnvoyee { get; }
        public bool Initialisee { get; }
        public string Cle { get; }
        public string CodeRubriquePaie { get; }
        public string InfosComplementaires { get; }
        public OrigineValeurDADSU OrigineValeur { get; }
        public string Hierarchie { get; }
        public int Ordre { get; }
        public Guid? IdParent { get; }

        /// <summary> 
        /// Id du DADSUDonnee ou du DADSUGroupe (GO14663) </summary>
        public Guid? InstanceId
        {
            get { return _instanceId; }
            set { _instanceId = value; }
        }

        /// <summary>
        /// Référence à la DADSUGroupeCache à partir de laquelle à été consultée la DADSURubriqueCache (GO14663)
        /// La récupération/comparaison des rubriques cachées avec celles de la DADSU est réalisée indépendamment ; il n'y a pas de référence entre les éléments. 
        /// Pour améliorer les performances du chargement d'un fichier SOV, la DADSURubriqueCache est donc dans ce cas complétée d'une référence à la DADSUGroupeCache.
        /// </summary>
        public DADSUGroupeCached DadsuGroupeCached
        {
            get { return _dadsuGroupeCached; }
            set { _dadsuGroupeCached = value; }
        }

        //Valeurs telles qu'elles existent dans le cache
        public string ValeurLue { get; }
        public string ValeurInitialeLue { get; }
        public string ValeurEnvoyeeLue { get; }
        public string CleLue { get; }
        public string InfosComplementairesLues { get; }
        public string HierarchieLue { get; }
        public int OrdreLu { get; }
        public Guid? IdParentLu { get; }
        public UbiDate DebutPeriodeLue { get; }
        public UbiDate FinPeriodeLue { get; }

        /// <summary>
        /// Sentinel stored in place of an empty value. RemoveChaineVide turns it into "" and
        /// AddChaineVide turns "" into it, while null passes through both unchanged, so a stored
        /// empty value and a stored null stay distinct.
        /// </summary>
        private const string _chaineVide = "¶¿¶";

        public static string RemoveChaineVide(string value)
        {
            return (value != _chaineVide) ? value : "";
        }

        public static string AddChaineVide(string value)
        {
            return (value != "") ? value : _chaineVide;
        }

        /// <summary>
        /// Every ...Lue copy is set equal to its current value, so a fresh snapshot is reported as
        /// modified only through EstModifiee's checks on InstanceId and IdParent.
        /// </summary>
        public DADSURubriqueCached(IDADSURubrique rubrique)
        {
            Numero = rubrique.Numero;
            Valeur = RemoveChaineVide(rubrique.Valeur);
            IdObjetPaie = rubrique.IdObjetPaie;
            DebutPeriode = rubrique.DebutPeriode;
            FinPeriode = rubrique.FinPeriode;
            ValeurInitiale = rubrique.ValeurInitiale;
            ValeurEnvoyee = rubrique.ValeurEnvoyee;
            Initialisee = rubrique.Initialisee;
            Cle = rubrique.Cle;
            CodeRubriquePaie = rubrique.CodeRubriquePaie;
            InfosComplementaires = rubrique.InfosComplementaires;
            OrigineValeur = rubrique.OrigineValeur;
            Hierarchie = rubrique.Hierarchie;
            Ordre = rubrique.Ordre;
            _instanceId = rubrique.InstanceId;

            //Valeurs telles qu'elles existent dans le cache
            ValeurLue = Valeur;
            ValeurInitialeLue = ValeurInitiale;
            ValeurEnvoyeeLue = ValeurEnvoyee;
            CleLue = Cle;
            InfosComplementairesLues = InfosComplementaires;
            HierarchieLue = Hierarchie;
            OrdreLu = Ordre;
            DebutPeriodeLue = DebutPeriode;
            FinPeriodeLue = FinPeriode;

            IdParent = rubrique.IdParent;
            IdParentLu = rubrique.IdParent;
        }

        /// <summary>
        /// Snapshot of a data rubrique. The ...Lue values come from the rubrique's own read values
        /// rather than from the current ones, so edits made since reading show up in EstModifiee.
        /// </summary>
        public DADSURubriqueCached(RubriqueDonneePaie rubrique)
        {
            Numero = rubrique.Numero;
            Valeur = rubrique.GetValeurPourSauvegarde();
            IdObjetPaie = ((RubriqueGroupePaie)rubrique.Parent).IdObjetPaie;
            DebutPeriode = rubrique.DebutPeriode;
            FinPeriode = rubrique.FinPeriode;
            ValeurInitiale = rubrique.ValeurInitiale;
            ValeurEnvoyee = rubrique.ValeurEnvoyee;
            Initialisee = true;
            Cle = rubrique.GetCodesNatureUniteGroupe();
            CodeRubriquePaie = rubrique.CodeRubriquePaie;
            InfosComplementaires = null;
            OrigineValeur = rubrique.OrigineValeur;
            Hierarchie = rubrique.GetHierarchie();
            Ordre = rubrique.GetOrdre();

            // Only an override of the initial value is kept. A value equal to ValeurInitiale
            // becomes null, and a null value that differs from it becomes "" so it still counts as
            // an explicit blank. Example: with ValeurInitiale "100", the value "100" gives null
            // and a null value gives "".
            if (Valeur == ValeurInitiale)
                Valeur = null;
            else if (Valeur == null)
                Valeur = "";

            _instanceId = rubrique.InstanceId;
            //Valeurs telles qu'elles existent dans le cache
            ValeurLue = rubrique.ValeurLue;
            ValeurInitialeLue = rubrique.ValeurInitialeLue;
            ValeurEnvoyeeLue = rubrique.ValeurEnvoyeeLue;
            CleLue = rubrique.CleLue;
            HierarchieLue = rubrique.HierarchieLue;
            OrdreLu = rubrique.OrdreLu;
            DebutPeriodeLue = rubrique.DebutPeriodeLue;
            FinPeriodeLue = rubrique.FinPeriodeLue;

            // Numeric values are stored with a dot as decimal separator, so "12,50" becomes
            // "12.50". The ...Lue values are left unconverted.
            if (rubrique.EstNumerique)
            {
                if (Valeur != null)
                    Valeur = Valeur.Replace(',', '.');
                if (ValeurInitiale != null)
                    ValeurInitiale = ValeurInitiale.Replace(',', '.');
                if (ValeurEnvoyee != null)
                    ValeurEnvoyee = ValeurEnvoyee.Replace(',', '.');
            }

            IdParent = rubrique.IdParent;
            IdParentLu = rubrique.IdParentLu;
        }

        /// <summary>
        /// Group snapshot: no values are set, and Ordre stays 0 when Indice is -1 or lower. Setting
        /// _estGroupe makes EstModifiee use the group comparison.
        /// </summary>
        public DADSURubriqueCached(RubriqueGroupePaie rubrique)
        {
            Numero = rubrique.Numero;
            IdObjetPaie = rubrique.IdObjetPaie;
            DebutPeriode = UbiDate.FromNullableDateTime(rubrique.DebutPeriode);
            FinPeriode = UbiDate.FromNullableDateTime(rubrique.FinPeriode);
            Cle = rubrique.GetCodesNatureUnite();
            CodeRubriquePaie = rubrique.CodeRubriquePaie;
            InfosComplementaires = rubrique.GetInfosComplementaires();
            int indice = rubrique.Indice;
            if (indice > -1) Ordre = indice;
            _instanceId = rubrique.InstanceId;
            IdParent = rubrique.IdParent;
            IdParentLu = rubrique.IdParentLu;

            DebutPeriodeLue = rubrique.DebutPeriodeLue;
            FinPeriodeLue = rubrique.FinPeriodeLue;
            //Valeurs telles qu'elles existent dans le cache
            InfosComplementairesLues = rubrique.InfosComplementairesLues;
            CleLue = rubrique.CleLue;
            OrdreLu = rubrique.IndiceLu;
            _estGroupe = true;
        }

        /// <summary>
        /// For sums and rubriques forced to zero, each of the three values counts as empty when it
        /// parses to null or to zero. So "0" with no initial or sent value is empty, while "5" is
        /// not. For all other rubriques, the three values must each be null or an empty string.
        /// </summary>
        public static bool EstRubriqueVide(RubriqueDonneePaie rubrique)
        {
            if (rubrique.EstSomme || rubrique.ForceValeurZeroBlocFillonCice())
            {
                if (rubrique.StringToDecimal(rubrique.GetValeurPourSauvegarde()) != null &&
                    rubrique.StringToDecimal(rubrique.GetValeurPourSauvegarde()) != 0)
                    return false;
                if (rubrique.StringToDecimal(rubrique.ValeurInitiale) != null &&
                    rubrique.StringToDecimal(rubrique.ValeurInitiale) != 0)
                    return false;
                if (rubrique.StringToDecimal(rubrique.ValeurEnvoyee) != null &&
                    rubrique.StringToDecimal(rubrique.ValeurEnvoyee) != 0)
                    return false;
                return true;
            }
            return string.IsNullOrEmpty(rubrique.GetValeurPourSauvegarde()) &&
                   string.IsNullOrEmpty(rubrique.ValeurInitiale) &&
                   string.IsNullOrEmpty(rubrique.ValeurEnvoyee);
        }

        public static bool EstRubriqueModifiee(DADSURubriqueCached rubrique, bool verifiePosition)
        {
            return rubrique.EstModifiee(verifiePosition);
        }

        /// <summary>
        /// A group counts as modified when it has no InstanceId, or when its key, order, period or
        /// extra info differs from what was read.
        /// </summary>
        internal bool EstModifiee(bool verifiePosition)
        {
            if (_estGroupe)
            {
                return !InstanceId.HasValue
                   || Cle != CleLue
                   || Ordre != OrdreLu
                   || DebutPeriode != DebutPeriodeLue
                   || FinPeriode != FinPeriodeLue
                   || PaieOutils.CompareNullableProperty(InfosComplementaires, InfosComplementairesLues) != 0;
            }

            // A data rubrique can count as unchanged only when it has an InstanceId and its values
            // and key match what was read. When verifiePosition is set, its hierarchy and order
            // must match as well.
            if (InstanceId.HasValue &&
                (ValeurInitiale == ValeurInitialeLue) &&
                (Valeur == ValeurLue) &&
                (ValeurEnvoyee == ValeurEnvoyeeLue) &&
                (Cle == CleLue) && (!verifiePosition || ((Hierarchie == HierarchieLue) && (Ordre == OrdreLu))))
            {
                // When the parents match, a rubrique without a parent still counts as modified,
                // and one with a parent counts as modified only on a period change. Example: equal
                // values, the same parent on both sides and unchanged dates give false.
                if (PaieOutils.CompareNullableProperty(IdParent, IdParentLu) == 0)
                    return (IdParent == null) || (DebutPeriode != DebutPeriodeLue) || (FinPeriode != FinPeriodeLue);
                else
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Writes the snapshot back to the rubrique. An empty Valeur is stored as the sentinel, and
        /// a null Hierarchie is stored as an empty string.
        /// </summary>
        internal void CopyToDADSURubrique(IDADSURubrique rubrique)
        {
            rubrique.Numero = Numero;
            rubrique.Valeur = AddChaineVide(Valeur);
            rubrique.IdObjetPaie = IdObjetPaie;
            rubrique.DebutPeriode = DebutPeriode;
            rubrique.FinPeriode = FinPeriode;
            rubrique.ValeurInitiale = ValeurInitiale;
            rubrique.ValeurEnvoyee = ValeurEnvoyee;
            rubrique.Initialisee = Initialisee;
            rubrique.Cle = Cle;
            rubrique.CodeRubriquePaie = CodeRubriquePaie;
            rubrique.InfosComplementaires = InfosComplementaires;
            rubrique.OrigineValeur = OrigineValeur;
            rubrique.Hierarchie = Hierarchie ?? "";
            rubrique.Ordre = Ordre;
            // The stored position is the hierarchy and order, as RubriqueBase.GetPosition gives it.
            rubrique.Position = Hierarchie + Ordre.ToString("X3");
            rubrique.IdParent = IdParent;
        }

        public int CompareTo(DADSURubriqueCached other)
        {
            // Sorts by hierarchy, then by order written as three upper-case hex digits. Hierarchy
            // "A" with order 26 gives "A01A", which sorts after "A009" (order 9). Orders above
            // 4095 take more digits. Ties fall back to the start of the period, then to its end.
            string thisCompare = Hierarchie + Ordre.ToString("X3");
            string otherCompare = other.Hierarchie + other.Ordre.ToString("X3");

            int compare = thisCompare.CompareTo(otherCompare);
            if (compare != 0)
                return compare;

            compare = DebutPeriode.CompareTo(other.DebutPeriode);
            if (compare != 0)
                return compare;

            return FinPeriode.CompareTo(other.FinPeriode);
        }
    }

    [Serializable]
    public class ListDADSURubriquesCached : List<DADSURubriqueCached> 
    {
        public ListDADSURubriquesCached(IEnumerable<DADSURubriqueCached> rubriques)
        {
            AddRange(rubriques);
        }

        public ListDADSURubriquesCached()
        { }

        /// <summary>
        /// Matches by reference, since DADSUGroupeCached does not override Equals. Only rubriques
        /// whose DadsuGroupeCached was set to this very instance are returned.
        /// </summary>
        public ListDADSURubriquesCached FindAllByGroupe(DADSUGroupeCached groupe)
        {
            return new ListDADSURubriquesCached(FindAll(item => item.DadsuGroupeCached == groupe));
        }
    }

    [Serializable]
    public class DADSUGroupeCached : IComparable<DADSUGroupeCached>
    {
        private string _numero, _cle;
        private Guid? _instanceId;

        public DADSUGroupeCached()
        {
        }

        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        public string Cle
        {
            get { return _cle; }
            set { _cle = value; }
        }
        public Guid? InstanceId
        {
            get { return _instanceId; }
            set { _instanceId = value; }
        }

        /// <summary>
        /// Copies the number, key and instance id from a stored group.
        /// </summary>
        public DADSUGroupeCached(IDADSUGroupe groupe)
        {
            Numero = groupe.Numero;
            Cle = groupe.Cle;
            InstanceId = groupe.InstanceId;
        }

        /// <summary>
        /// Orders groups by Numero, then by Cle when the numbers are equal.
        /// </summary>
        public int CompareTo(DADSUGroupeCached other)
        {
            int compare = Numero.CompareTo(other.Numero);
            return compare == 0 ? (Cle.CompareTo(other.Cle)) : compare;
        }
    }

    [Serializable]
    public class ListDADSUGroupesCached : List<DADSUGroupeCached>
    {
        /// <summary>
        /// Returns the first group with this number, or null when none matches. When a number has
        /// several keys, FindByNumeroEtCle picks the right one.
        /// </summary>
        public DADSUGroupeCached FindByNumero(string numero)
        {
            return Find(item => item.Numero == numero);
        }

        public DADSUGroupeCached FindByNumeroEtCle(string numero, string cle)
        {
            // Number and key are each compared with ==, so a null key matches only a null key.
            return Find(item => item.Numero == numero && item.Cle == cle);
        }
    }
}
