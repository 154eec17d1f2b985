/*
 * Base for the record objects. Each record reads and writes its named values through the
 * RubriqueGroupe it is attached to or, when Groupe is null, through a private dictionary. It also
 * exposes the owning DADSUBase to derived classes. Derived classes add typed properties over
 * GetValeur and supply a Label.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public abstract class FAncetre
	{
		private readonly Dictionary<string, string> _valeursParNom; //< Valeurs des fiches non stockées dans l'objet du texte des triplets

		/// <summary>
		/// Désigne les structures FLayout ou cette fiche a été déposée
		/// </summary>
		public RubriqueGroupe Groupe { get; private set; }
		private bool _nePasEnvoyer;
		private readonly Main.DADSUBase _dadsu;
		protected Main.DADSUBase Dadsu
		{
			get
			{
				return _dadsu;
			}
		}
		/// <summary>
		/// Only this constructor creates the local dictionary, after chaining with a null group.
		/// Records built here keep their values in memory until SetGroupe attaches a group; from
		/// then on reads and writes go to the group and the dictionary is no longer consulted.
		/// </summary>
		public FAncetre(Main.DADSUBase dadsu)
			: this(dadsu, null)
		{
			_valeursParNom = new Dictionary<string, string>();
		}
		public FAncetre(Main.DADSUBase dadsu, RubriqueGroupe groupe)
		{
			_dadsu = dadsu;
			Groupe = groupe;
		}
		public void SetGroupe(RubriqueGroupe groupe)
		{
			Groupe = groupe;
		}

		public bool EstVide
		{
			get
			{
				return Groupe.EstVide;
			}
		}
		public abstract string Label { get; }
		protected string GetValeur(string key)
		{
			if (Groupe != null)
			{
				return Groupe.GetValeurMemorise(key);
			}
			else
			{
				string value;
				if (_valeursParNom.TryGetValue(key, out value))
				{
					return value;
				}
				return null;
			}
		}
		protected void SetValeur(string key, string valeur)
		{
			if (Groupe != null)
			{
				Groupe.ForceValeur(key, valeur);
			}
			else
			{
				if (_valeursParNom.ContainsKey(key))
				{
					_valeursParNom[key] = valeur;
				}
				else
				{
					_valeursParNom.Add(key, valeur);
				}
			}
		}
		public bool NePasEnvoyer
		{
			get
			{
				return _nePasEnvoyer;
			}
			set
			{
				_nePasEnvoyer = value;
			}
		}
	}
}
