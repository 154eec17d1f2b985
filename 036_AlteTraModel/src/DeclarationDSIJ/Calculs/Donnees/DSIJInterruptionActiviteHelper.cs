/*
 * Moves the interruption-of-activity data of one income line between the Package_Salaire being
 * edited and the stored DSIJ records. Each value has a small getter/setter pair, one reading
 * payroll and one reading the stored record, and these pairs are passed to the base class's
 * Load_AsDecimal, Load_AsString and Save. The pairs read shared state, namely the current record
 * in _interruptionActivite and the _debut/_fin period. Load and Save therefore set that state
 * before each call. Only the first stored record carries the three amounts; each record holds one
 * reason. The whole-declaration Load and Save throw.
 */
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Salaries;
using System;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
	[Serializable]
	class DSIJInterruptionActiviteHelper : DSIJHelper
	{
		Package_Revenu _revenu;
		ISalarie _salarie;
		ISalariePoste _salariePoste;
		IDSIJInterruptionActivite _interruptionActivite;
		UbiDate _debut;
		UbiDate _fin;
		public DSIJInterruptionActiviteHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Package_Revenu revenu, ISalarie salarie, ISalariePoste salariePoste, Declarations.DeclarationsHelper.ListeBulletins listeBulletins)
			: base(dsijPaieManager, dsijStockee, null)
		{
			_revenu = revenu;
			_salarie = salarie;
			_salariePoste = salariePoste;
			// Done once, at construction, before any Load or Save reads payroll values through
			// DSIJPaieManager.
			DSIJPaieManager.RemplitSalairesRetablis(dsijStockee, listeBulletins);
			DSIJPaieManager.RemplitTpsTravailReels(listeBulletins);
			DSIJPaieManager.RemplitTpsTravailTheoriques(listeBulletins);
		}

		#region Load\Save

		object _getMotif_DSIJ()
		{
			// Null when no stored record is current, which Load arranges when there is no stored
			// revenue, so loading falls back to the payroll getter.
			if (_interruptionActivite == null) return null;
			return _interruptionActivite.Motif;
		}

		void _setMotif_DSIJ(object valeur)
		{
			// The setters expect a current record; Save sets one on every pass before calling
			// them.
			_interruptionActivite.Motif = (string)valeur;
		}

		object _getSalaireRetabli_Paie()
		{
			return DSIJPaieManager.GetSalaireRetabli_Paie(_salarie, _salariePoste, _debut, _fin);
		}
		object _getSalaireRetabli_DSIJ()
		{
			return _interruptionActivite == null ? null : _interruptionActivite.SalaireRetabli;
		}
		void _setSalaireRetabli_DSIJ(object valeur)
		{
			_interruptionActivite.SalaireRetabli = ((decimal?)valeur);
		}

		object _getTravailReel_Paie()
		{
			return DSIJPaieManager.GetTravailReel_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getTravailReel_DSIJ()
		{
			return _interruptionActivite == null ? null : _interruptionActivite.TravailReel;
		}

		void _setTravailReel_DSIJ(object valeur)
		{
			_interruptionActivite.TravailReel = ((decimal?)valeur);
		}

		object _getTravailTheorique_Paie()
		{
			return DSIJPaieManager.GetTravailTheorique_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getTravailTheorique_DSIJ()
		{
			return _interruptionActivite == null ? null : _interruptionActivite.TravailTheorique;
		}

		void _setTravailTheorique_DSIJ(object valeur)
		{
			_interruptionActivite.TravailTheorique = ((decimal?)valeur);
		}
		void _loadInterruption(Package_Salaire salaire)
		{
			// Each amount takes the payroll getter and the stored getter. The current record and
			// period must already be set.
			salaire.UI_Interruption_SalaireRetabli = Load_AsDecimal(salaire.UI_Interruption_SalaireRetabli, _getSalaireRetabli_Paie, _getSalaireRetabli_DSIJ);
			salaire.UI_Interruption_TravailleReel = Load_AsDecimal(salaire.UI_Interruption_TravailleReel, _getTravailReel_Paie, _getTravailReel_DSIJ);
			salaire.UI_Interruption_TravailleTheorique = Load_AsDecimal(salaire.UI_Interruption_TravailleTheorique, _getTravailTheorique_Paie, _getTravailTheorique_DSIJ);
		}

		public void Load(IDSIJRevenu revenuStocke, Package_Salaire salaire)
		{
			// Here the period comes from the edited salary; Save takes it from the stored revenue
			// instead.
			_debut = UbiDate.FromNullableDateTime(salaire.Debut);
			_fin = UbiDate.FromNullableDateTime(salaire.Fin);

			if (revenuStocke != null)
				for (int i = 0; i < revenuStocke.DSIJInterruptionsActivite.Count; i++)
				{
					_interruptionActivite = revenuStocke.DSIJInterruptionsActivite[i];
					if (salaire.UI_Interruption_Motifs == null)
						salaire.UI_Interruption_Motifs = new System.Collections.Generic.List<string>();
					// The reason list grows to match the stored records. For example, an empty
					// list and 3 records give 3 entries, each filled from its record's reason,
					// since no payroll source is passed.
					if (salaire.UI_Interruption_Motifs.Count <= i)
						salaire.UI_Interruption_Motifs.Add(null);
					salaire.UI_Interruption_Motifs[i] = Load_AsString(salaire.UI_Interruption_Motifs[i], null, _getMotif_DSIJ);
					// Amounts come from record 0 only. A stored revenue with no records skips the
					// loop, so the three amounts are left unchanged.
					if (i == 0)
						_loadInterruption(salaire);
				}
			else
			{
				_interruptionActivite = null;
				_loadInterruption(salaire);
			}
		}

		public void Save(IDSIJRevenu revenuStocke, Package_Salaire salaire)
		{
			// n is at least 1, so record 0 always exists to hold the amounts. With no reasons, n
			// is 1; with 3 reasons, n is 3.
			int n = Math.Max(salaire.UI_Interruption_Motifs.Count, 1);
			for (int i = 0; i < n; i++)
			{
				if (revenuStocke.DSIJInterruptionsActivite.Count <= i)
				{
					// A missing slot gets a new record tied to this revenue, with its position
					// stored in Indice.
					_interruptionActivite = DSIJStockee.MainManager.DeclarationDSIJManager.CreateDSIJInterruptionActivite();
					_interruptionActivite.IdDSIJRevenu = revenuStocke.InstanceId;
					_interruptionActivite.Indice = i;
				}
				else
					_interruptionActivite = revenuStocke.DSIJInterruptionsActivite[i];

				_debut = revenuStocke.Debut;
				_fin = revenuStocke.Fin;
				// Slots past the end of the reason list save a null reason. Only slot 0 receives
				// the amounts; later slots get null.
				Save(salaire.UI_Interruption_Motifs.Count > i ? salaire.UI_Interruption_Motifs[i] : null, null, _getMotif_DSIJ, null, _setMotif_DSIJ);
				Save(i == 0 ? salaire.UI_Interruption_SalaireRetabli : null, _getSalaireRetabli_Paie, _getSalaireRetabli_DSIJ, null, _setSalaireRetabli_DSIJ);
				Save(i == 0 ? salaire.UI_Interruption_TravailleReel : null, _getTravailReel_Paie, _getTravailReel_DSIJ, null, _setTravailReel_DSIJ);
				Save(i == 0 ? salaire.UI_Interruption_TravailleTheorique : null, _getTravailTheorique_Paie, _getTravailTheorique_DSIJ, null, _setTravailTheorique_DSIJ);
			}
			// Records beyond the n kept slots are deleted from the last one down. For example, 4
			// records with n = 2 deletes indices 3, then 2.
			for (int i = revenuStocke.DSIJInterruptionsActivite.Count - 1; i >= n; i--)
			{
				IDSIJInterruptionActivite interruptionActiviteSupprimee = revenuStocke.DSIJInterruptionsActivite[i];
				interruptionActiviteSupprimee.Delete();
			}
		}
		#endregion
		#region Load/Save de toute la DSIJ : n'ont pas de sens dans le contexte d'un revenu.
		/// <summary>
		/// A helper is bound to one income line, so loading the whole declaration is refused.
		/// </summary>
		public override void Load()
		{
			throw new NotSupportedException();
		}

		public override void Save()
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
