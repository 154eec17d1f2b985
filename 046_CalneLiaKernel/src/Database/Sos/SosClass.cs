/*
 * Factory and sort helpers for Sos. New serializers use format 3, so strings are written crypted.
 * The two quicksorts sort a CoalaCollection range in place, one by int value and one by
 * association key.
 */
namespace CalneLia.Kernel.Database.Sos
{
    using System;
    using CalneLia.Kernel.Core.CoalaType;
    using CalneLia.Kernel.Core.Common;

    public sealed class SosClass : CoalaClass
    {
        public Sos _Version_entete_classes_avecDescription_(int nv, string ent, CoalaCollection cla, bool ad)
        {
            // Format 3 writes binary numbers and crypted strings.
            return ((Sos) Sos.sosClass.NewInstance()).SetFormat_version_entete_classes_avecDescription_(3, nv, ent, cla, ad);
        }

        public string _Key_at_(CoalaCollection associations, int anIndex)
        {
            // A null key sorts as the empty string, so comparisons never see null.
            CoalaAssociation assoc = (CoalaAssociation) associations.At_(anIndex);
            if (assoc.Key != null)
            {
                return assoc.Key;
            }
            return string.Empty;
        }

        /// <summary>
        /// In-place quicksort of the ints between l and r inclusive. The first element is the pivot
        /// and its slot the first hole. A smaller value found from the right fills the hole at i,
        /// then a larger one found from the left fills the hole at j, until i meets j and the pivot
        /// goes there. For [3,1,4,2]: 2 fills slot 1, 4 fills slot 4, then slot 3 gets 3, giving
        /// [2,1,3,4].
        /// </summary>
        public CoalaCollection _QuickSort_from_to_(CoalaCollection array, int l, int r)
        {
            int pivotElementSosRef;
            int pivot, stg, drt;
            int i = stg = l;
            int j = drt = r;

            pivot = (int) array.At_(i);

            for (;;)
            {
                while ((int) array.At_(j) >= pivot && i < j)
                {
                    j--;
                }

                if (i == j)
                {
                    break;
                }

                array.At_put_(i, (int) array.At_(j));
                i++;

                while ((int) array.At_(i) <= pivot && i < j)
                {
                    i++;
                }

                if (i != j)
                {
                    array.At_put_(j, (int) array.At_(i));
                    j--;
                }
            }

            array.At_put_(i, pivot);

            pivotElementSosRef = i;
            i = stg;
            j = drt;

            if (i < pivotElementSosRef)
            {
                this._QuickSort_from_to_(array, i, pivotElementSosRef - 1);
            }

            if (j > pivotElementSosRef)
            {
                this._QuickSort_from_to_(array, pivotElementSosRef + 1, j);
            }

            return array;
        }

        /// <summary>
        /// Same partition scheme, ordered by association key with string CompareTo. The pivot
        /// association is saved first so it can be put back where i and j meet.
        /// </summary>
        public CoalaCollection _SortAssociations_from_to_(CoalaCollection array, int l, int r)
        {
            CoalaAssociation pivot;
            string cKeyPivot;

            int pivotElementSosRef;
            int i = l;
            int j = r;
            int stg = i;
            int drt = j;

            pivot = (CoalaAssociation) array.At_(i);
            cKeyPivot = this._Key_at_(array, i);

            for (;;)
            {
                while (this._Key_at_(array, j).CompareTo(cKeyPivot) >= 0 && i < j)
                {
                    j--;
                }

                if (i == j)
                {
                    break;
                }

                array.At_put_(i, array.At_(j));
                i++;

                while (this._Key_at_(array, i).CompareTo(cKeyPivot) <= 0 && i < j)
                {
                    i++;
                }

                if (i != j)
                {
                    array.At_put_(j, array.At_(i));
                    j--;
                }
            }

            array.At_put_(i, pivot);

            pivotElementSosRef = i;
            i = stg;j = drt;

            if (i < pivotElementSosRef)
            {
                this._SortAssociations_from_to_(array, i, pivotElementSosRef - 1);
            }

            if (j > pivotElementSosRef)
            {
                this._SortAssociations_from_to_(array, pivotElementSosRef + 1, j);
            }

            return array;
        }

        public override object NewInstance()
        {
            return new Sos();
        }
    }
}
