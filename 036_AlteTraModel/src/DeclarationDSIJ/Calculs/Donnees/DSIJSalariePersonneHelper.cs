/*
 * Links the name and civility fields of the stored DSIJ employee record with the payroll employee,
 * through paired getters and setters for each side. On the payroll side, when the birth name is
 * empty, Nom is treated as the birth name and there is no usage name. When the birth name is
 * filled in, it is the birth name and Nom holds the usage name.
 */
using System;
using System.Collections;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
	[Serializable()]
	internal class DSIJSalariePersonneHelper : DSIJPersonneHelper
	{
		private IDSIJSalarie _dsijSalarie;
		private Salaries.ISalarie _salarie;

		public DSIJSalariePersonneHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Class_Pphysique pphysique, Salaries.ISalarie salarie, Hashtable parametres) : base(dsijPaieManager, dsijStockee, pphysique, salarie, parametres)
		{
			// The DSIJ employee record is read from the stored DSIJ once, here, and is used by
			// every DSIJ-side getter and setter.
			_dsijSalarie = dsijStockee.DSIJSalarie;
			_salarie = salarie;
		}

		protected override object _getCivilite_DSIJ()
		{
			return _dsijSalarie.Civilite;
		}

		protected override void _setCivilite_DSIJ(object valeur)
		{
			_dsijSalarie.Civilite = (string) valeur;
		}

		protected override object _getNomNaissance_DSIJ()
		{
			return _dsijSalarie.NomFamille;
		}

		protected override void _setNomNaissance_DSIJ(object valeur)
		{
			_dsijSalarie.NomFamille = (string)valeur;
		}

		protected override object _getNomNaissance_Paie()
		{
			// Example: with NomNaissance empty and Nom "X", the birth name read is "X".
			return string.IsNullOrEmpty(_salarie.NomNaissance) ? _salarie.Nom : _salarie.NomNaissance;
		}

		protected override void _setNomNaissance_Paie(object valeur)
		{
			// The field to write is chosen from the current NomNaissance. Writing an empty value
			// while NomNaissance is set empties it, and later reads then take Nom as the birth
			// name.
			if (string.IsNullOrEmpty(_salarie.NomNaissance))
			{
				_salarie.Nom = (string) valeur;
			}
			else
			{
				_salarie.NomNaissance = (string) valeur;
			}
		}

		protected override object _getPrenom_DSIJ()
		{
			return _dsijSalarie.Prenom;
		}

		protected override void _setPrenom_DSIJ(object valeur)
		{
			_dsijSalarie.Prenom = (string)valeur;
		}

		protected override object _getNomUsage_DSIJ()
		{
			return _dsijSalarie.NomUsage;
		}

		protected override void _setNomUsage_DSIJ(object valeur)
		{
			_dsijSalarie.NomUsage = (string)valeur;
		}

		protected override object _getNomUsage_Paie()
		{
			// Null when there is no separate birth name, because Nom then already stands for the
			// birth name.
			return string.IsNullOrEmpty(_salarie.NomNaissance) ? null : _salarie.Nom;
		}

		protected override void _setNomUsage_Paie(object valeur)
		{
			// Ignored when NomNaissance is empty, so a usage name cannot overwrite Nom while Nom
			// holds the birth name.
			if (!string.IsNullOrEmpty(_salarie.NomNaissance))
			{
				_salarie.Nom = (string)valeur;
			}
		}
	}
}
