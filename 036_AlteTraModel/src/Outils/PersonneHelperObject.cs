namespace AlteTra.Model.Outils
{
	using AlteTra.Model.Main;
	
	/// <summary>
	/// HelperObject de la classe Personne
	/// </summary>
	public class PersonneHelperObject : PaieHelperObject
	{
		#region Public
		#region Constructeurs
		/// <summary>
		/// [Constructeur] Constructeur par défaut de la classe.
		/// </summary>
		/// <param name="personne">la personne</param>
		public PersonneHelperObject(IPersonne personne) : base(personne)
		{ }
		#endregion

		#region Propriétés
		/// <summary>
		/// La personne
		/// </summary>
		public IPersonne Personne
		{
			get { return ((IPersonne)this.Transactable); }
		}

		/// <summary>
		/// Sexe
		/// </summary>
		public SexeEnum Sexe
		{
			get
			{
				// Only title M maps to male; every other title, including any added later, gives
				// female.
				if (this.Personne.Civilite == CiviliteEnum.M)
				{
					return SexeEnum.Masculin;
				}
				else
				{
					return SexeEnum.Feminin;
				}
			}
		}
		#endregion

		#region Méthodes
		public CiviliteEnum GetCivilite(EnumGetterDelegate getterDelegate)
		{
			// The stored value is cast to the title enum without a range check.
			return (CiviliteEnum)getterDelegate();
		}

		public void SetCivilite(EnumSetterDelegate setterDelegate, CiviliteEnum valueToSet)
		{
			setterDelegate(valueToSet);
		}
		#endregion
		#endregion
	}
}
