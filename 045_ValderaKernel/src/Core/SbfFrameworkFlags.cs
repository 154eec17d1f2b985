/*
 * Declares the framework flags as fixed SbfFlags values and registers them with SbfFlagsHelper so
 * that LogFlags can report them. Registration happens in the static constructor, and Init exists
 * only to trigger it. SbfFlagsHelper's own static constructor calls Init, so touching either class
 * registers the flags, and each type initializer runs only once.
 */
namespace Valdera.Kernel.Core
{
	public static class SbfFrameworkFlags
	{
		/// <summary>
		/// Values and labels are literals and nothing here reads configuration, so changing a flag
		/// means editing its constructor arguments. Static field initializers run before the static
		/// constructor, so these instances already exist when they are registered.
		/// </summary>
		private static readonly SbfFlags	_OPTIM_SORT_DISABLE						= new SbfFlags("OPTIM_SORT_DISABLE",			  false,	"Optimisation des tris activé");
		private static readonly SbfFlags	_OPTIM_SORT_PHASE2						= new SbfFlags("OPTIM_SORT_PHASE2",				   true,	"Optimisation des tris phase 2 activé");
		private static readonly SbfFlags	_BUGGY_SCHEMA							= new SbfFlags("BUGGY_SCHEMA",					  false,	"Préfixage correcte des tables pendant la lecture du schémas : actif");
		private static readonly SbfFlags	_BULK_DELETE							= new SbfFlags("BULK_DELETE",					  false,	"Support des ordres SQL Delete en lots : inactif");
		private static readonly SbfFlags	_CACHESESSION							= new SbfFlags("CACHESESSION",					  false,	"CACHESESSION : inactif");
		private static readonly SbfFlags	_CLIENT_SINK							= new SbfFlags("CLIENT_SINK",					  false,	"Trace des appels proxys (CLIENT_SINK) : inactif");
		private static readonly SbfFlags	_DEADLOCK								= new SbfFlags("DEADLOCK",						  false,	"Détection des deadlock : inactif");
		private static readonly SbfFlags	_EXTRACHECKS							= new SbfFlags("EXTRACHECKS",					  false,	"Vérification étendue des colsRefs dans les indexMaps : Inactif");
		private static readonly SbfFlags	_FULL_LOGS								= new SbfFlags("FULL_LOGS",						  false,	"Log des changements de ClassTicks : inactifs");
		private static readonly SbfFlags	_NOPATCH								= new SbfFlags("NOPATCH",						  false,	"Optimisation du patch du scope courant : inactif");
		private static readonly SbfFlags	_NO_APPFABRIC							= new SbfFlags("NO_APPFABRIC",					  false,	"Code AppFabric : actif");
		private static readonly SbfFlags	_NO_MARKERSQL							= new SbfFlags("NO_MARKERSQL",					  false,	"Marqueur en mode requête SQL : actif");
		private static readonly SbfFlags	_NO_PAGINGWEBTOP						= new SbfFlags("NO_PAGINGWEBTOP",				  false,	"Optimisation des marqueurs pour la couche WebTop : actif");
		private static readonly SbfFlags	_NO_QUARTZ								= new SbfFlags("NO_QUARTZ",						  false,	"Functionnalité quartz : actif");
		private static readonly SbfFlags	_QUERYCACHE_LOCK						= new SbfFlags("QUERYCACHE_LOCK",				   true,	"Locking du querycache pendant les requêtes : actif");
		private static readonly SbfFlags	_NO_SBFCONTEXT_REORG					= new SbfFlags("NO_SBFCONTEXT_REORG",			  false,	"?? : actif");
		private static readonly SbfFlags	_OLD_COMPARE							= new SbfFlags("OLD_COMPARE",					  false,	"Anciens systèmes de comparaisons sur les UbiCollections : inactifs");
		private static readonly SbfFlags	_POSTSHARPKERNEL						= new SbfFlags("POSTSHARPKERNEL",				  false,	"Functionnalité Postsharp: Inactif");
		private static readonly SbfFlags	_withoutKernel							= new SbfFlags("WithoutKernel",					  false,	"WithoutKernel : Inactif");
		private static readonly SbfFlags	_DOTNET_45								= new SbfFlags("DOTNET_45",						   true,	"Dotnet 4.5 : Actif");


		
		/// <summary>
		/// AddFlags can first trigger SbfFlagsHelper's static constructor, which calls Init again;
		/// on the same thread the runtime lets that call through without rerunning this
		/// constructor. SbfFlagsHelper's list already exists at that point because its field
		/// initializer runs before its static constructor body. The log lists flags in the order of
		/// these calls, not in declaration order.
		/// </summary>
		static SbfFrameworkFlags()
		{
			SbfFlagsHelper.AddFlags(_BUGGY_SCHEMA);
			SbfFlagsHelper.AddFlags(_BULK_DELETE);
			SbfFlagsHelper.AddFlags(_CACHESESSION);
			SbfFlagsHelper.AddFlags(_CLIENT_SINK);
			SbfFlagsHelper.AddFlags(_DEADLOCK);
			SbfFlagsHelper.AddFlags(_DOTNET_45);
			SbfFlagsHelper.AddFlags(_EXTRACHECKS);
			SbfFlagsHelper.AddFlags(_FULL_LOGS);
			SbfFlagsHelper.AddFlags(_NOPATCH);
			SbfFlagsHelper.AddFlags(_NO_APPFABRIC);
			SbfFlagsHelper.AddFlags(_NO_MARKERSQL);
			SbfFlagsHelper.AddFlags(_OPTIM_SORT_DISABLE);
			SbfFlagsHelper.AddFlags(_OPTIM_SORT_PHASE2);
			SbfFlagsHelper.AddFlags(_NO_PAGINGWEBTOP);
			SbfFlagsHelper.AddFlags(_NO_QUARTZ);
			SbfFlagsHelper.AddFlags(_NO_SBFCONTEXT_REORG);
			SbfFlagsHelper.AddFlags(_OLD_COMPARE);
			SbfFlagsHelper.AddFlags(_POSTSHARPKERNEL);
			SbfFlagsHelper.AddFlags(_withoutKernel);
		}

		/// <summary>
		/// The body is empty; calling it only makes the runtime run the static constructor above if
		/// it has not run yet.
		/// </summary>
		public static void Init()
		{
		}
	}

}
