using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Allowed occurrence range for an element; a null maximum means unbounded, shown as "n".
    /// </summary>
    [Serializable]
    public class SxxCardinalite
    {
        #region Private members

        private int _cardinaliteMin;
        private int? _cardinaliteMax;

        #endregion

        #region Accessors

        public int CardinaliteMin
        {
            get { return _cardinaliteMin; }
            set { _cardinaliteMin = value; }
        }

        public int? CardinaliteMax
        {
            get { return _cardinaliteMax; }
            set { _cardinaliteMax = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default range is 0,1.
        /// </summary>
        public SxxCardinalite()
            : this(0, 1)
        {
        }

        public SxxCardinalite(SxxCardinalite otherCardinalite)
            : this(otherCardinalite.CardinaliteMin, otherCardinalite.CardinaliteMax)
        {
        }

        /// <summary>
        /// Initialisation d'une cardinalite à partir d'une chaine de caractere
        /// </summary>
        /// <param name="cardinalite">ex : 0,1 ou 0,n </param>
		public SxxCardinalite(string cardinalite)
        {
            // Split always yields at least one part, so c[0] exists even for an empty string.
            string[] c = cardinalite.Split(',');

            CardinaliteMin = 0;
            // With no second part the maximum stays unbounded, so "1" reads as 1,n.
            CardinaliteMax = null;

            if (c.Length > 0)
			{
				// An unreadable minimum falls back to 0 and an unreadable maximum to unbounded:
				// "x,n" gives 0,n.
				int? i = _parse(c[0], 0);
				if (i.HasValue)
					CardinaliteMin = i.Value;
                if (c.Length > 1)
                    CardinaliteMax = _parse(c[1], null);
			}
        }

        public SxxCardinalite(int cardinaliteMin, int? cardinaliteMax)
        {
            CardinaliteMin = cardinaliteMin;
            CardinaliteMax = cardinaliteMax;
        }
        #endregion

        /// <summary>
        /// Widens this range to cover both: 1,1 merged with 0,3 gives 0,3, and an unbounded maximum
        /// on either side stays unbounded.
        /// </summary>
        public void Merge(SxxCardinalite otherCardinalite)
        {
            if (CardinaliteMin > otherCardinalite.CardinaliteMin)
                CardinaliteMin = otherCardinalite.CardinaliteMin;

			// The lifted comparison is false when either maximum is null, so an unbounded maximum
			// here is never replaced by a bounded one.
			if ((CardinaliteMax.HasValue && !otherCardinalite.CardinaliteMax.HasValue) || CardinaliteMax < otherCardinalite.CardinaliteMax)
                CardinaliteMax = otherCardinalite.CardinaliteMax;
        }

        #region Methods

        private int? _parse(string s, int? valeurDefaut)
        {
            s = s.Trim();
            int i;
            
            if (!Int32.TryParse(s, out i)) return valeurDefaut;

            return i;
        }

        /// <summary>
        /// Retourne true si la cardinalité max est supérieur à 1 (donc multiple) ou infini
        /// </summary>
        public bool IsMultiple()
        {
            // A null maximum counts as multiple.
            return (!CardinaliteMax.HasValue || CardinaliteMax > 1);
        }

        /// <summary>
        /// Retourne true si la cardinalité min est 0 et que la cardinalité est unitaire
        /// </summary>
        public bool IsZeroToOne()
        {
            // A null maximum makes this false, so 0,n is not zero-to-one.
            return (CardinaliteMin == 0 && CardinaliteMax == 1);
        }

        /// <summary>
        /// Retourne true si la cardinalité min est 0 et que la cardinalité max est supérieure à 1
        /// </summary>
        public bool IsZeroToMany()
        {
            return (CardinaliteMin == 0 && IsMultiple());
        }

        /// <summary>
        /// Retourne true si la cardinalité est unitaire sans '0'
        /// </summary>
        public bool IsOneToOne()
        {
            return (CardinaliteMin == 1 && CardinaliteMax == 1);
        }

        /// <summary>
        /// Retourne true si la cardinalité min est 1 et que la cardinalité max est supérieure à 1
        /// </summary>
        public bool IsOneToMany()
        {
            return (CardinaliteMin == 1 && IsMultiple());
        }

        /// <summary>
        /// Retourne true si la cardinalité max est supérieure à 1 et la cardinalité min est supérieure à 1 
        /// </summary>
        public bool IsManyToMany()
        {
            // Requires a minimum above 1, so 2,n qualifies but 1,n does not.
            return (CardinaliteMin > 1 && IsMultiple());
        }

        /// <summary>
        /// Retourne true si la cardinalité est obligatoire, càd min est supérieur à 0
        /// </summary>
        public bool IsObligatory()
        {
            return (CardinaliteMin > 0);
        }

        /// <summary>
        /// Retourne true si l'élément sera limité à 0 élément
        /// </summary>
        public bool IsForbidden()
        {
            // False for an unbounded maximum.
            return (CardinaliteMax == 0);
        }

        /// <summary>
        /// Retourne true si le nombre d'items est valide par rapport à la cardinalité mini et maxi
        /// </summary>
        /// <param name="nbItems"></param>
        /// <returns></returns>
        public bool IsValid(int nbItems)
        {
            // Negative counts pass the minimum test only when the minimum is itself negative or
            // lower.
            bool ge_min = (nbItems >= _cardinaliteMin);
            bool le_max = (_cardinaliteMax == null || nbItems <= _cardinaliteMax.Value);
            return (ge_min && le_max);
        }

        public override string ToString()
        {
            return string.Format(
                "{0},{1}",
                CardinaliteMin,
                CardinaliteMax == null ? "n" : CardinaliteMax.ToString()
                );
        }
        #endregion
    }
}
