/*
 * Reconciles each declared field between a stored declaration and the payroll, using getter and
 * setter delegates that subclasses pass in from their Load and Save implementations. On reads,
 * _load prefers the stored value, then the payroll value, then a default, and the typed wrappers
 * cast that result. On writes, _save does nothing when the new value equals the current effective
 * value, and otherwise picks whether the payroll or the stored declaration receives it. Once the
 * stored declaration's status is Envoyee, reads ignore the payroll and the default, and writes
 * always go to the stored declaration.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    using System;
    using System.Collections;
    using AlteTra.CalculsDADSU;
    using AlteTra.Model.DeclarationDSIJ.Calculs.Donnees;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;

    [Serializable]
    internal abstract class DSIJHelper
    {
        /// <summary>
        /// A null delegate means that source has no slot for the field: _load skips a null getter
        /// and _save skips a null setter.
        /// </summary>
        protected delegate object GetValeurPaie();

        protected delegate object GetValeurDSIJ();

        protected delegate void SetValeurPaie(object valeur);

        protected delegate void SetValeurDSIJ(object valeur);

        protected DSIJPaieManager DSIJPaieManager;

        /// <summary>
        /// Its Statut is checked on every load and save to decide whether payroll values are still
        /// consulted.
        /// </summary>
        protected IDSIJ DSIJStockee;

        public abstract void Load();

        public abstract void Save();

        public DSIJHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Hashtable parametres)
        {
            DSIJPaieManager = dsijPaieManager;
            DSIJStockee = dsijStockee;
        }

        /// <summary>
        /// Example: with stored null, payroll 12 and default 0, the result is 12 while the
        /// declaration is not sent, but null once its status is Envoyee.
        /// </summary>
        private object _load(object valeurDefaut,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ)
        {
            object valeur = null;

            // La valeur stockée prime sur toutes les autres.
            if (getValeurDSIJ != null)
            {
                valeur = getValeurDSIJ();
            }

            // A sent declaration is frozen on what was stored, so here neither the payroll nor the
            // default fills a missing value.
            if (DSIJStockee.Statut == StatutDSIJ.Envoyee)
            {
                return valeur;
            }

            // La valeur stockée est null, donc on va chercher la valeur de la DSIJ courante.
            if (valeur == null && getValeurPaie != null)
            {
                valeur = getValeurPaie();
            }

            // Si aucune valeur n'est trouvée, on retient la valeurDefaut.
            if (valeur == null)
            {
                valeur = valeurDefaut;
            }

            return valeur;
        }

        protected string Load_AsString(string valeurDefaut,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ)
        {
            return (string) _load(valeurDefaut, getValeurPaie, getValeurDSIJ);
        }

        protected DateTime? Load_AsDateTime(DateTime? valeurDefaut,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ)
        {
            object valeur = _load(valeurDefaut, getValeurPaie, getValeurDSIJ);

            // A date may come back boxed as UbiDate; it is converted so that callers always
            // receive a DateTime? whichever source supplied it.
            UbiDate date = valeur as UbiDate;
            if (date != null)
                return UbiDate.ToNullableDateTime(date);
            else
                return (DateTime?) valeur;
        }

        protected decimal? Load_AsDecimal(decimal? valeurDefaut,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ)
        {
            return (decimal?) _load(valeurDefaut, getValeurPaie, getValeurDSIJ);
        }

        protected int? Load_AsInt(int? valeurDefaut,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ)
        {
            return (int?) _load(valeurDefaut, getValeurPaie, getValeurDSIJ);
        }

        protected bool? Load_AsNullableBoolean(bool? valeurDefaut,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ)
        {
            return (bool?) _load(valeurDefaut, getValeurPaie, getValeurDSIJ);
        }

        protected bool Load_AsBoolean(bool valeurDefaut,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ)
        {
            return (bool) _load(valeurDefaut, getValeurPaie, getValeurDSIJ);
        }

        private void _save(object valeur,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ,
            SetValeurPaie setValeurPaie, SetValeurDSIJ setValeurDSIJ)
        {
            if (DSIJStockee.Statut == StatutDSIJ.Envoyee)
            {
                // On écrase systématiquement la donnée déclarée.
                if (setValeurDSIJ != null)
                {
                    setValeurDSIJ(valeur);
                }
                return;
            }

            // The null default means an unset field compares as null, so saving null over a field
            // with no value writes nothing.
            object valeurActuelle = _load(null, getValeurPaie, getValeurDSIJ);

            // si valeurActuelle et valeur sont égaux, on ne fait rien.
            if (valeur == null && valeurActuelle == null)
                return;
            if (valeur != null && valeurActuelle != null && valeur.Equals(valeurActuelle))
                return;

            // aucune donnée de DSIJ où stocker : si la valeur est différente de la valeur issue de la paie, on la stocke dans la paie
            if (getValeurDSIJ() == null && setValeurPaie != null)
            {
                // Example: with stored value null, payroll 10 and new value 15, the payroll
                // receives 15 and the stored declaration stays empty.
                setValeurPaie(valeur);
                return;
            }

            // Dans tous les autre cas on stocke dans la DSIJ.
            if (setValeurDSIJ != null)
            {
                setValeurDSIJ(valeur);
            }
        }

        protected void Save(object valeur,
            GetValeurPaie getValeurPaie, GetValeurDSIJ getValeurDSIJ,
            SetValeurPaie setValeurPaie, SetValeurDSIJ setValeurDSIJ)
        {
            // DateTime values are turned into UbiDate before the comparison and the write, which
            // matches the type Load_AsDateTime converts back from.
            if (valeur != null && typeof (DateTime?).IsAssignableFrom(valeur.GetType()))
            {
                _save(UbiDate.FromNullableDateTime((DateTime?) valeur),
                    getValeurPaie, getValeurDSIJ, setValeurPaie, setValeurDSIJ);
                return;
            }

            _save(valeur, getValeurPaie, getValeurDSIJ, setValeurPaie, setValeurDSIJ);
        }
    }
}
