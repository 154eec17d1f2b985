using System;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe statique pour le métamodèle des attributs de la classe CalculDonneeRegularisation
	/// </summary>
	public sealed class CstCalculDonneeRegularisation: CstDeclarations
	{
		#region Metamodel declaration

		/// <summary>
		/// Métamodèle de la classe CalculDonneeRegularisation
		/// </summary>
		internal static CalculDonneeRegularisationModel EntiteModel
		{
			get
			{
				// Null when the package model cannot be resolved; every accessor below inherits
				// that null.
				return PaquetModel?.CalculDonneeRegularisationModel;
			}
		}

		/// <summary>
		/// Corresponds to the predefined constant string identifying the table name to which given class is mapped<br/>
		/// </summary>
		public static string TableName
		{
			get
			{
				return EntiteModel?.TableName;
			}
		}

		/// <summary>
		/// Fabrique de la classe CalculDonneeRegularisation
		/// </summary>
		public static UbiBaseObject.Factory Factory
		{
			get
			{
				// The model itself serves as the factory, so this is null whenever the model is.
				return EntiteModel;
			}
		}

		/// <summary>
		/// Nom de l'instance du métamodèle
		/// </summary>
		public static string InstanceName
		{
			get
			{
				return EntiteModel?.Name;
			}
		}

        /// <summary>
        /// Propriété dépréciée "IdCalculDonnee"
        /// </summary>
        internal static string IdCalculDonnee
        {
            get
            {
                // The null check covers only the model. Once the model resolves, the property is
                // read directly.
                return EntiteModel?.IdCalculDonneeProperty.Name;
            }
        }

        /// <summary>
        /// Propriété dépréciée "Periode"
        /// </summary>
        internal static string Periode
        {
            get
            {
                // Filters named after a plain period use the regularisation period property.
                return EntiteModel?.PeriodeRegularisationProperty.Name;
            }
        }

		#endregion

        /// <summary>
        /// Filtre sur l'Id du calcul de la donnée
        /// </summary>
        /// <param name="idCalculDonnee">Id du calcul donnee</param>
        /// <returns>ScriptEgal ou vide</returns>
        public static string ScriptEgalIdCalculDonnee(Guid idCalculDonnee)
        {
            // The filter compares the IdCalculDonnee column for equality with the given Guid.
            return CstClasse.ScriptEgalGuid(IdCalculDonnee, idCalculDonnee);
        }

        /// <summary>
        /// Filtre sur la date de la propriété date.
        /// </summary>
        /// <param name="date">Date de la propriété date</param>
        /// <returns>ScriptSuperieurEgalDate</returns>
        public static string ScriptSuperieurEgalDate(UbiDate date)
        {
            // Keeps rows whose regularisation period is on or after the given date.
            return CstClasse.ScriptSuperieurEgalDate(Periode, date);
        }

        /// <summary>
        /// Filtre sur la date de la propriété date.
        /// </summary>
        /// <param name="date">Date de la propriété date</param>
        /// <returns>ScriptInferieurEgalDate</returns>
        public static string ScriptInferieurEgalDate(UbiDate date)
        {
            // Keeps rows whose regularisation period is on or before the given date.
            return CstClasse.ScriptInferieurEgalDate(Periode, date);
        }

        /// <summary>
        /// Filtre sur deux dates
        /// </summary>
        /// <param name="dateDebut">date debut</param>
        /// <param name="dateFin">date fin</param>
        /// <returns></returns>
        public static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            // When only the end date is given, only the upper bound is applied.
            if (dateDebut == null && dateFin != null)
                return ScriptInferieurEgalDate(dateFin);
            // When only the start date is given, only the lower bound is applied.
            if (dateDebut != null && dateFin == null)
                return ScriptSuperieurEgalDate(dateDebut);
            // With both dates, the result is an inclusive range joined by Et. Example: from 1 Jan
            // to 31 Mar, both ends are included.
            return CstClasse.ScriptConcatene(ScriptSuperieurEgalDate(dateDebut), Et, ScriptInferieurEgalDate(dateFin));
        }
	}
}
