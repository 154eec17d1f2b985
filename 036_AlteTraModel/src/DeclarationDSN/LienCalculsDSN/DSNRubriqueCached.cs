/*
 * Caches a DSN rubrique's number, value, initial value, origin, instance id and parent group id,
 * built either from a model rubrique or from a payroll calculation rubrique, with a link to its
 * cached parent group. Both constructors copy the value and initial value into the Lue properties
 * before any change. Only the calculation constructor then rewrites Valeur to show whether it
 * differs from the initial value.
 */
using System;
using System.Xml.Serialization;
using AlteTra.CalculsDADSU.Donnees;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;


namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// A utiliser avec le DSNBloc où l'on crée des DSNGroupeCached
	/// </summary>
	[Serializable]
	public class DSNRubriqueCached : IComparable<DSNRubriqueCached>
	{
		#region Constructors

		/// <summary>
		/// Constructeur objet du model
		/// </summary>
		/// <param name="rubrique"></param>
		/// <param name="dsnGroupeParentCached"></param>
		public DSNRubriqueCached(IDSNRubrique rubrique, DSNGroupeCached dsnGroupeParentCached)
		{
			this.Numero = rubrique.Numero;
			// Empty strings go through DADSURubriqueCached.RemoveChaineVide here, and ValeurLue
			// copies the result of that call.
			this.Valeur = DADSURubriqueCached.RemoveChaineVide(rubrique.Valeur);
			this.ValeurInitiale = rubrique.ValeurInitiale;
			this.Initialisee = rubrique.Initialisee;
			this.OrigineValeur = rubrique.OrigineValeur;
			this.ForceMontantZeroNonVide = rubrique.ForceMontantZeroNonVide;
			this._instanceId = rubrique.InstanceId;

			this.ValeurLue = this.Valeur;
			this.ValeurInitialeLue = this.ValeurInitiale;

			this.IdParent = rubrique.IdGroupeParent;
			this.IdParentLu = rubrique.IdGroupeParent;
			this._dsnGroupeParentCached = dsnGroupeParentCached;
		}

		/// <summary>
		/// constructeur du calcul
		/// </summary>
		/// <param name="rubrique"></param>
		/// <param name="dsnGroupeParentCached"></param>
		public DSNRubriqueCached(DSNRubriqueDonneePaie rubrique, DSNGroupeCached dsnGroupeParentCached)
		{
			this.Numero = rubrique.Numero;
			this.Valeur = rubrique.GetValeurPourSauvegarde();
			this.ValeurInitiale = rubrique.ValeurInitiale;
			this.Initialisee = rubrique.Initialisee;
			this.OrigineValeur =  rubrique.OrigineValeur;
			this.ForceMontantZeroNonVide = rubrique.ForceValeurZeroNonVide;
			this._instanceId = rubrique.InstanceId;

			this.ValeurLue = this.Valeur;
			this.ValeurInitialeLue = this.ValeurInitiale;

			// Valeur "150" with ValeurInitiale "150" becomes null; a null Valeur with
			// ValeurInitiale "150" becomes "". If both are null, the first branch applies and
			// Valeur stays null. ValeurLue keeps the value from before this step.
			if (this.Valeur == this.ValeurInitiale) {
				this.Valeur = null;
			} else if (this.Valeur == null) {
				this.Valeur = "";
			}

			this.IdParent = rubrique.IdParent;
			// IdParentLu takes the source's own read id, so it can differ from IdParent here,
			// unlike the model constructor, which uses IdGroupeParent for both.
			this.IdParentLu = rubrique.IdParentLu;
			this._dsnGroupeParentCached = dsnGroupeParentCached;
		}

		#endregion

		#region Serialized Method

		public int CompareTo(DSNRubriqueCached other)
		{
			return 0;
		}

		#endregion

		#region Attributes

		private Guid? _instanceId;
		private DSNGroupeCached _dsnGroupeParentCached;

		#endregion

		/// <summary>
		/// Every get-only property keeps its default here, because those properties can be assigned
		/// only in a constructor.
		/// </summary>
		public DSNRubriqueCached()
		{
		}

		#region Properties

		public string Numero { get; }

		public string Valeur { get; }

		public string ValeurInitiale { get; }

		public bool Initialisee { get; }

		public OrigineValeurDADSU OrigineValeur { get; }

		public bool ForceMontantZeroNonVide { get; }

		public Guid? IdParent { get; }

		public Guid? InstanceId
		{
			get
			{
				return _instanceId;
			}
			set
			{
				_instanceId = value;
			}
		}

		public DSNGroupeCached DsnGroupeParentCached
		{
			get
			{
				return this._dsnGroupeParentCached;
			}
			set
			{
				_dsnGroupeParentCached = value;
			}
		}

		public string ValeurLue { get; }

		public string ValeurInitialeLue { get; }

		public Guid? IdParentLu { get; }


		#endregion

	}
}
