using System;
using System.Security.Cryptography;
using System.Security.Policy;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Service.ControlDsn;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Threading;
using Valdera.Script;
using Sage.Common.Tools;
using AlteTra.Service;
#if PAIE_SYDONIA
using AlteTra.Orchestra.Model;
#endif

namespace AlteTra.Velnefen.Main
{
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent,IPaieRemoteService
    {
        #region Salaries
        public int SalariePosteNombreDemiJourneesMatinOuApresMidi( UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, string codeNature, UbiDate dateDebut, UbiDate dateFin, bool nombreDemiJourneesMatin )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey( salariePosteInstanceKey );
					return salariePoste.NombreDemiJourneesMatinOuApresMidi(codeNature, dateDebut, dateFin, nombreDemiJourneesMatin);
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteCollection SalariePosteRubriquesRegulees( UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementEnum element, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey( salariePosteInstanceKey );
					return salariePoste.RubriquesRegulees(typeDate, element, codeRubrique, uniquementValide, dateDebut, dateFin, idSalarie).ToRemoteCollection();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool SalariePosteEstRubriqueSansRegularisation( UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementEnum element, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey( salariePosteInstanceKey );
					return salariePoste.EstRubriqueSansRegularisation(typeDate, element, codeRubrique, uniquementValide, dateDebut, dateFin, idSalarie);
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteKey SalariePosteGetLieuTravailAtDate( UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiDate dateDemandee )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey( salariePosteInstanceKey );
					return GetRemoteKey(salariePoste.GetLieuTravailAtDate(dateDemandee));
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public string FiltreSalariesGetDescriptif( UbiRemotingContext context, UbiRemoteKey filtreSalariesInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IFiltreSalaries filtreSalaries = (IFiltreSalaries)ResolveRemoteKey( filtreSalariesInstanceKey );
                    return filtreSalaries.GetDescriptif();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiList<ISalarie> FiltreSalariesGetSalaries( UbiRemotingContext context, UbiRemoteKey filtreSalariesInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IFiltreSalaries filtreSalaries = (IFiltreSalaries)ResolveRemoteKey( filtreSalariesInstanceKey );
                    return filtreSalaries.GetSalaries();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        #endregion

        #region bulletins
        public void BulletinCalcule( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string origine )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    bulletin.Calcule( origine );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool BulletinCalculeEnvers( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.CalculeEnvers();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteCollection BulletinGetBulletinRubriquesByRubrique( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idRubrique )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.GetBulletinRubriquesByRubrique( idRubrique ).ToRemoteCollection();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteKey BulletinGetBulletinCumulByCumul( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idCumul )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return GetRemoteKey( bulletin.GetBulletinCumulByCumul( idCumul ) );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteKey BulletinGetBulletinVariableByVariable( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idVariable )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return GetRemoteKey( bulletin.GetBulletinVariableByVariable( idVariable ) );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteKey BulletinGetBulletinVariableByAliasUnique( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string aliasUnique )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return GetRemoteKey( bulletin.GetBulletinVariableByAliasUnique( aliasUnique ) );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteKey BulletinGetBulletinCumulVariableByCumulVariable( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idCumulVariable )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return GetRemoteKey( bulletin.GetBulletinCumulVariableByCumulVariable( idCumulVariable ) );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteKey BulletinGetBulletinCompteurByCompteur( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idCompteur )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return GetRemoteKey( bulletin.GetBulletinCompteurByCompteur( idCompteur ) );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public UbiRemoteKey BulletinGetBulletinTrancheByTranche( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idTranche )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return GetRemoteKey( bulletin.GetBulletinTrancheByTranche( idTranche ) );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public void BulletinInitialiseEdition( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, IEditionBulletin edition )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    bulletin.InitialiseEdition( edition );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        /// <summary>
        /// Obtient un indicateur présidant de l'éat de calcul du bulletin
        /// </summary>
        public bool BulletinEstCalcule( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstCalcule();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        /// <summary>
        /// Obtient un indicateur présidant de l'éat d'impression du bulletin
        /// </summary>
        public bool BulletinEstImprime( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstImprime();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        /// <summary>
        /// Obtient un indicateur présidant de l'éat de validité du bulletin
        /// </summary>
        public bool BulletinEstValide( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstValide();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool BulletinEstCloture( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstCloture();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool BulletinEstModifiable( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstModifiable();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool BulletinEstCalculable( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstCalculable();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool BulletinEstDevalidable( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstDevalidable();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool BulletinEstValidable( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstValidable();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public bool BulletinEstSupprimable( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    return bulletin.EstSupprimable();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public void BulletinFlagueARecalculer( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    bulletin.FlagueARecalculer();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public void BulletinFlagueImprime( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    bulletin.FlagueImprime();
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        public void BulletinFlagueValidation( UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, bool valide )
        {
            using( RemoteCall call = new RemoteCall( this, context, RemoteOperationEnum.Execute ) )
            {
                try
                {
                    IBulletin bulletin = (IBulletin)ResolveRemoteKey( bulletinInstanceKey );
                    bulletin.FlagueValidation( valide );
                }
                catch( Exception exception )
                {
                    call.Exception = exception;
                    throw RemotingException( context, exception );
                }
            }
        }
        #endregion
    }
}
