namespace AlteTra.Model.Plannings
{
	using System;
    using AlteTra.Model;
    using AlteTra.Model.Main;
    using AlteTra.Model.Plannings;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Expressions;

    public sealed class CstEvenement : CstPlannings
    {
        #region Accès par réflexion
        /// <summary>
        /// Null when the plannings model cannot be obtained, so every property name below can also
        /// be null.
        /// </summary>
        private static EvenementModel EntiteModel => PaquetModel?.EvenementModel;
        #endregion Accès par réflexion

        /// <summary>
        /// Property names are read from the model rather than hard-coded, so renaming a model
        /// property keeps the scripts in step.
        /// </summary>
        internal static string DateFin => EntiteModel?.DateFinProperty.Name;
        internal static string DateValidite => EntiteModel?.DateValiditeProperty.Name;
        internal static string IdNatureEvenement => EntiteModel?.IdNatureEvenementProperty.Name;

        /// <summary>
        /// Script dans la période depuis la date de fin.
        /// </summary>
        /// <param name="idNatureEvenement"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static string ScriptDansPeriodeDateFin( Guid idNatureEvenement, UbiDate dateDebut, UbiDate dateFin )
        {
            // Filters on nature and DateFin; the period bounds are handed to ScriptBetweenDates as
            // given.
            return ScriptEgalGuid( IdNatureEvenement, idNatureEvenement ) + Et +
            ScriptBetweenDates( DateFin, dateDebut, dateFin );
        }
        /// <summary>
        /// Script dans la période depuis la date de validité.
        /// </summary>
        /// <param name="idNatureEvenement"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static string ScriptDansPeriodeDateValidite( Guid idNatureEvenement, UbiDate dateDebut, UbiDate dateFin )
        {
            // Same filter as the DateFin variant, but on DateValidite.
            return ScriptEgalGuid( IdNatureEvenement, idNatureEvenement ) + Et +
            ScriptBetweenDates( DateValidite, dateDebut, dateFin );
        }
        /// <summary>
        /// Script.
        /// Evènements dans la période depuis la date de validité, par nature.
        /// </summary>
        /// <param name="evenements"></param>
        /// <param name="natureEvenement"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static UbiList<IEvenement> ScriptDansPeriodeDateValidite( UbiList<IEvenement> evenements, INatureEvenement natureEvenement, UbiDate dateDebut, UbiDate dateFin )
        {
            // In-memory counterpart of the script version; events keep the input order.
            var result = PaieUbiList.Plannings.NewEvenementCollection();
            // Matched by InstanceId rather than by reference, so a different object for the same
            // nature still matches.
            var natureIid = natureEvenement.InstanceId;
            foreach( var evenement in evenements )
            {
                // Throws if an event has no NatureEvenement.
                if( evenement.NatureEvenement.InstanceId == natureIid )
                {
                    UbiDate dateValidite = evenement.DateValidite;
                    // Both bounds are inclusive; events without a validity date are skipped.
                    // Example: with a range from 1 to 31 March, an event valid on 31 March is
                    // kept.
                    if( dateValidite != null && dateValidite >= dateDebut && dateValidite <= dateFin )
                    {
                        result.Add( evenement );
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Script.
        /// Tous les évènements dans la période depuis la date de validité.
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static string ScriptToutesNaturesDansPeriodeDateValidite( UbiDate dateDebut, UbiDate dateFin )
        {
            // No nature filter; only the validity-date range applies.
            return ScriptBetweenDates( DateValidite, dateDebut, dateFin );
        }
        /// <summary>
        /// Script.
        /// Tous les évènements dans la période depuis la date de validité.
        /// </summary>
        /// <param name="evenements"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static UbiList<IEvenement> ScriptToutesNaturesDansPeriodeDateValidite( UbiList<IEvenement> evenements, UbiDate dateDebut, UbiDate dateFin )
        {
            var result = PaieUbiList.Plannings.NewEvenementCollection();
            foreach( IEvenement evenement in evenements )
            {
                UbiDate dateValidite = evenement.DateValidite;
                // Inclusive on both ends; a null validity date excludes the event.
                if( dateValidite != null && dateValidite >= dateDebut && dateValidite <= dateFin )
                {
                    result.Add( evenement );
                }
            }
            return result;
        }

        /// <summary>
        /// True when another event in the list has the same employee code, nature code, dates and
        /// half-day flags. Only the instance id differs, so evt itself in the list is not counted
        /// as a duplicate.
        /// </summary>
        public static Boolean ScriptExist (UbiList<IEvenement> evenements, IEvenement evt)
        {
            foreach (IEvenement x in evenements)
            {
                // Throws if either event lacks SalariePoste or Salarie.
                if (x.SalariePoste.Salarie.Code == evt.SalariePoste.Salarie.Code &&
                    x.CodeNature == evt.CodeNature &&
                    x.DateDebut == evt.DateDebut &&
                    x.DateFin == evt.DateFin &&
                    x.ApresMidi == evt.ApresMidi &&
                    x.Matin == evt.Matin &&
                    x.InstanceId != evt.InstanceId)
                {
                    return true;
                }
            }
            return false;
        }

    }


}
