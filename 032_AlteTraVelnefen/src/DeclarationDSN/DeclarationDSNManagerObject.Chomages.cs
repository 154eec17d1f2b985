#region using

using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;

using Valdera.Script;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using AlteTra.Model;

using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;


using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

using AlteTra.Velnefen.Main;
#endregion
namespace AlteTra.Velnefen.DeclarationDSN
{
/// <summary>
/// Manager DeclarationDSN
/// </summary>
public sealed partial class DeclarationDSNManagerObject
	: PaieManagerObject
	, IDeclarationDSNManager
{
/// <summary>
/// Supprimer des chomages
/// </summary>
/// <param name="idsChomage"></param>
/// <param name="idClient"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer SupprimerChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress, bool isAsyncCall )
{
	// On the server the work runs in-process. Elsewhere it goes through the relay.
	if (Layer == LayerEnum.server)
		{ return SupprimerChomagesDSNImplementation(idsChomage, idClient,  asyncProgress, isAsyncCall); }
	// The relay call takes no isAsyncCall, so that flag only has an effect on the server.
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerChomagesDSN(idsChomage, idClient,  asyncProgress);
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode SupprimerChomagesDSN
/// </summary>
public IAsyncResult BeginSupprimerChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
{
	// With no callback given, the matching End method is used so that EndInvoke is always reached
	// and the result is handed to the EndAsync hook. A caller supplying its own callback must call
	// the End method itself, or the result and any exception are lost.
	if (callback == null)
		{ callback = new AsyncCallback(EndSupprimerChomagesDSN); }
	if (Layer == LayerEnum.server)
	{
		// Any asyncState that is not a long is replaced by a fresh thread id, so a caller object
		// passed here never reaches the callback. The same long is passed both as the worker's
		// thread id and as the AsyncState the callback sees.
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		// The id travels as an argument because the worker runs on a pool thread. The Dlg method
		// must install it before doing any work.
		return new SupprimerChomagesDSNDelegate(SupprimerChomagesDSNDlg).BeginInvoke( idsChomage, idClient, asyncProgress,(long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerChomagesDSNAsync( idsChomage, idClient, asyncProgress, callback, asyncState );
}
public UbiErrorContainer SupprimerChomagesDSNDlg(List<Guid> idsChomage, Guid idClient, byte asyncProgress, long tid)
{
	// This must run before the implementation so that code reading UbiCurrentThread on this pool
	// thread sees the id allocated in the Begin method, not whatever the thread held before.
	UbiCurrentThread.ThreadId = tid;
	// The worker path always passes true for isAsyncCall, whatever the caller of Begin intended.
	return SupprimerChomagesDSNImplementation(idsChomage, idClient, asyncProgress, true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode SupprimerChomagesDSN
/// </summary>
public void EndSupprimerChomagesDSN(IAsyncResult ar)
{
	// Only the server and client layers are handled. On any other layer value nothing runs,
	// EndInvoke is never called and the result is dropped.
	if (Layer == LayerEnum.server)
	{
		// The cast assumes ar came from the Begin method on this layer. An IAsyncResult from
		// elsewhere makes the as-casts yield null and the next line throws NullReferenceException.
		// EndInvoke also rethrows any exception raised inside the implementation.
		SupprimerChomagesDSNDelegate del = (ar as AsyncResult).AsyncDelegate as SupprimerChomagesDSNDelegate;
		SupprimerChomagesDSNImplementationEndAsync(del.EndInvoke(ar));
	}
	else if (Layer == LayerEnum.client)
	{
		// On the client the IAsyncResult comes from the relay, so its delegate has the relay's
		// type, not the local one.
		PaieRelay.DeclarationDSNManagerSupprimerChomagesDSNDelegate del = (ar as AsyncResult).AsyncDelegate as PaieRelay.DeclarationDSNManagerSupprimerChomagesDSNDelegate;
		SupprimerChomagesDSNImplementationEndAsync(del.EndInvoke(ar));
	}
}
/// <summary>
/// Exclure des chomages
/// </summary>
/// <param name="idsChomage"></param>
/// <param name="idClient"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer ExclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress)
{
	// The short overload always passes false for isAsyncCall. Only the Dlg path passes true.
	return ExclureChomagesDSN(idsChomage, idClient,  asyncProgress, false);
}
/// <summary>
/// Exclure des chomages
/// </summary>
/// <param name="idsChomage"></param>
/// <param name="idClient"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer ExclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress, bool isAsyncCall)
{
	if (Layer == LayerEnum.server)
		{ return ExclureChomagesDSNImplementation(idsChomage, idClient, asyncProgress, isAsyncCall); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureChomagesDSN(idsChomage, idClient, asyncProgress);
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode ExclureChomagesDSN
/// </summary>
public IAsyncResult BeginExclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress , AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndExclureChomagesDSN); }
	if (Layer == LayerEnum.server)
	{
		// The thread id rules match BeginSupprimerChomagesDSN: a non-long state is overwritten by
		// a new id.
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		return new ExclureChomagesDSNDelegate(ExclureChomagesDSNDlg).BeginInvoke( idsChomage, idClient, asyncProgress,(long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureChomagesDSNAsync( idsChomage, idClient, asyncProgress, callback, asyncState );
}
public UbiErrorContainer ExclureChomagesDSNDlg(List<Guid> idsChomage, Guid idClient, byte asyncProgress, long tid)
{
	UbiCurrentThread.ThreadId = tid;
	return ExclureChomagesDSNImplementation(idsChomage, idClient, asyncProgress, true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode ExclureChomagesDSN
/// </summary>
public void EndExclureChomagesDSN(IAsyncResult ar)
{
	if (Layer == LayerEnum.server)
	{
		// Same cast rules as EndSupprimerChomagesDSN. A foreign IAsyncResult gives a null
		// delegate.
		ExclureChomagesDSNDelegate del = (ar as AsyncResult).AsyncDelegate as ExclureChomagesDSNDelegate;
		ExclureChomagesDSNImplementationEndAsync(del.EndInvoke(ar));
	}
	else if (Layer == LayerEnum.client)
	{
		PaieRelay.DeclarationDSNManagerExclureChomagesDSNDelegate del = (ar as AsyncResult).AsyncDelegate as PaieRelay.DeclarationDSNManagerExclureChomagesDSNDelegate;
		ExclureChomagesDSNImplementationEndAsync(del.EndInvoke(ar));
	}
}
/// <summary>
/// Inclure des chomages
/// </summary>
/// <param name="idsChomage"></param>
/// <param name="idClient"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer InclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress)
{
	return InclureChomagesDSN(idsChomage,idClient,asyncProgress, false);
}
/// <summary>
/// Inclure des chomages
/// </summary>
/// <param name="idsChomage"></param>
/// <param name="idClient"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer InclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress, bool isAsyncCall)
{
	if (Layer == LayerEnum.server)
		{ return InclureChomagesDSNImplementation(idsChomage, idClient, asyncProgress, isAsyncCall); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureChomagesDSN(idsChomage, idClient, asyncProgress);
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode InclureChomagesDSN
/// </summary>
public IAsyncResult BeginInclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress , AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndInclureChomagesDSN); }
	if (Layer == LayerEnum.server)
	{
		// A non-long asyncState is replaced by a new thread id, as in the other Begin methods.
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		return new InclureChomagesDSNDelegate(InclureChomagesDSNDlg).BeginInvoke( idsChomage, idClient, asyncProgress,(long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureChomagesDSNAsync( idsChomage, idClient, asyncProgress, callback, asyncState );
}
public UbiErrorContainer InclureChomagesDSNDlg(List<Guid> idsChomage, Guid idClient, byte asyncProgress, long tid)
{
	UbiCurrentThread.ThreadId = tid;
	return InclureChomagesDSNImplementation(idsChomage, idClient, asyncProgress, true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode InclureChomagesDSN
/// </summary>
public void EndInclureChomagesDSN(IAsyncResult ar)
{
	if (Layer == LayerEnum.server)
	{
		InclureChomagesDSNDelegate del = (ar as AsyncResult).AsyncDelegate as InclureChomagesDSNDelegate;
		InclureChomagesDSNImplementationEndAsync(del.EndInvoke(ar));
	}
	else if (Layer == LayerEnum.client)
	{
		PaieRelay.DeclarationDSNManagerInclureChomagesDSNDelegate del = (ar as AsyncResult).AsyncDelegate as PaieRelay.DeclarationDSNManagerInclureChomagesDSNDelegate;
		InclureChomagesDSNImplementationEndAsync(del.EndInvoke(ar));
	}
}
/// <summary>
/// Regenerer des DSNs
/// </summary>
/// <param name="idsDSN"></param>
/// <param name="idClient"></param>
/// <param name="infosLogicielPaie"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer RegenererDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
{
	// The short overload always passes false for isAsyncCall.
	return RegenererDSNs(idsDSN, idClient,  infosLogicielPaie, asyncProgress, false);
}
/// <summary>
/// Regenerer des DSNs
/// </summary>
/// <param name="idsDSN"></param>
/// <param name="idClient"></param>
/// <param name="infosLogicielPaie"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer RegenererDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
{
	if (Layer == LayerEnum.server)
		{ return RegenererDSNsImplementation(idsDSN, idClient, infosLogicielPaie, asyncProgress, isAsyncCall); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerRegenererDSNs(idsDSN, idClient,  infosLogicielPaie, asyncProgress);
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode RegenererDSNs
/// </summary>
public IAsyncResult BeginRegenererDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress , AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndRegenererDSNs); }
	if (Layer == LayerEnum.server)
	{
		// infosLogicielPaie is captured with the other arguments and used later on the pool
		// thread.
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		return new RegenererDSNsDelegate(RegenererDSNsDlg).BeginInvoke( idsDSN, idClient,  infosLogicielPaie, asyncProgress,(long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerRegenererDSNsAsync( idsDSN, idClient,  infosLogicielPaie, asyncProgress, callback, asyncState );
}
public UbiErrorContainer RegenererDSNsDlg(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
{
	UbiCurrentThread.ThreadId = tid;
	// isAsyncCall is forced to true on the worker path.
	return RegenererDSNsImplementation(idsDSN, idClient,  infosLogicielPaie, asyncProgress, true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode RegenererDSNs
/// </summary>
public void EndRegenererDSNs(IAsyncResult ar)
{
	if (Layer == LayerEnum.server)
	{
		RegenererDSNsDelegate del = (ar as AsyncResult).AsyncDelegate as RegenererDSNsDelegate;
		RegenererDSNsImplementationEndAsync(del.EndInvoke(ar));
	}
	else if (Layer == LayerEnum.client)
	{
		PaieRelay.DeclarationDSNManagerRegenererDSNsDelegate del = (ar as AsyncResult).AsyncDelegate as PaieRelay.DeclarationDSNManagerRegenererDSNsDelegate;
		RegenererDSNsImplementationEndAsync(del.EndInvoke(ar));
	}
}
/// <summary>
/// Retourne la référence au contact déclaré pour les DSN.
/// </summary>
public IPaieTransactable GetContactDeclare()
{
	// This one has no Begin/End pair, so it is always a blocking call, local on the server and
	// through the relay elsewhere.
	if (Layer == LayerEnum.server)
		{ return GetContactDeclareImplementation(); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetContactDeclare();
}
/// <summary>
/// Supprimer des contrats
/// </summary>
/// <param name="idsContratsTravail"></param>
/// <param name="idClient"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer SupprimerContratsTravail(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress)
{
	// The short overload always passes false for isAsyncCall.
	return SupprimerContratsTravail(idsContratsTravail, idClient,  asyncProgress, false);
}
/// <summary>
/// Supprimer des contrats
/// </summary>
/// <param name="idsContratsTravail"></param>
/// <param name="idClient"></param>
/// <param name="asyncProgress"></param>
/// <returns></returns>
public UbiErrorContainer SupprimerContratsTravail(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
{
	if (Layer == LayerEnum.server)
		{ return SupprimerContratsTravailImplementation(idsContratsTravail, idClient, asyncProgress, isAsyncCall); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerContratsTravail(idsContratsTravail, idClient, asyncProgress);
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode SupprimerContratsTravail
/// </summary>
public IAsyncResult BeginSupprimerContratsTravail(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress , AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndSupprimerContratsTravail); }
	if (Layer == LayerEnum.server)
	{
		// A non-long asyncState is replaced by a new thread id, as in the other Begin methods.
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		return new SupprimerContratsTravailDelegate(SupprimerContratsTravailDlg).BeginInvoke( idsContratsTravail, idClient, asyncProgress,(long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerContratsTravailAsync( idsContratsTravail, idClient, asyncProgress, callback, asyncState );
}
public UbiErrorContainer SupprimerContratsTravailDlg(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress, long tid)
{
	UbiCurrentThread.ThreadId = tid;
	return SupprimerContratsTravailImplementation(idsContratsTravail, idClient, asyncProgress, true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode SupprimerContratsTravail
/// </summary>
public void EndSupprimerContratsTravail(IAsyncResult ar)
{
	if (Layer == LayerEnum.server)
	{
		SupprimerContratsTravailDelegate del = (ar as AsyncResult).AsyncDelegate as SupprimerContratsTravailDelegate;
		SupprimerContratsTravailImplementationEndAsync(del.EndInvoke(ar));
	}
	else if (Layer == LayerEnum.client)
	{
		PaieRelay.DeclarationDSNManagerSupprimerContratsTravailDelegate del = (ar as AsyncResult).AsyncDelegate as PaieRelay.DeclarationDSNManagerSupprimerContratsTravailDelegate;
		SupprimerContratsTravailImplementationEndAsync(del.EndInvoke(ar));
	}
}
/// <summary>
/// Renvoi la liste des correspondances entre les rubriques DSN et les rubriques de calcul
/// </summary>
/// <returns></returns>
public List<DSNCorrespondanceRubrique> GetCorrespondancesRubriques()
{
	// The short overload always passes false for isAsyncCall.
	return GetCorrespondancesRubriques(false);
}
/// <summary>
/// Renvoi la liste des correspondances entre les rubriques DSN et les rubriques de calcul
/// </summary>
/// <returns></returns>
public List<DSNCorrespondanceRubrique> GetCorrespondancesRubriques(bool isAsyncCall)
{
	if (Layer == LayerEnum.server)
		{ return GetCorrespondancesRubriquesImplementation(isAsyncCall); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetCorrespondancesRubriques();
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode GetCorrespondancesRubriques
/// </summary>
public IAsyncResult BeginGetCorrespondancesRubriques(AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndGetCorrespondancesRubriques); }
	if (Layer == LayerEnum.server)
	{
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		// There are no business arguments, so only the thread id is passed to the worker.
		return new GetCorrespondancesRubriquesDelegate(GetCorrespondancesRubriquesDlg).BeginInvoke((long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetCorrespondancesRubriquesAsync( callback, asyncState );
}
public List<DSNCorrespondanceRubrique> GetCorrespondancesRubriquesDlg(long tid)
{
	UbiCurrentThread.ThreadId = tid;
	// isAsyncCall is forced to true on the worker path.
	return GetCorrespondancesRubriquesImplementation(true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode GetCorrespondancesRubriques
/// </summary>
public void EndGetCorrespondancesRubriques(IAsyncResult ar)
{
	if (Layer == LayerEnum.server)
	{
		GetCorrespondancesRubriquesDelegate del = (ar as AsyncResult).AsyncDelegate as GetCorrespondancesRubriquesDelegate;
		GetCorrespondancesRubriquesImplementationEndAsync(del.EndInvoke(ar));
	}
	else if (Layer == LayerEnum.client)
	{
		PaieRelay.DeclarationDSNManagerGetCorrespondancesRubriquesDelegate del = (ar as AsyncResult).AsyncDelegate as PaieRelay.DeclarationDSNManagerGetCorrespondancesRubriquesDelegate;
		GetCorrespondancesRubriquesImplementationEndAsync(del.EndInvoke(ar));
	}
}

/// <summary>
/// Flux permettant de contrôler les DSNs avant déclaration
/// </summary>
/// <param name="flux">Type de flux</param>
/// <param name="version">Version de la norme</param>
/// <param name="infosLogicielPaie">Informations Sage</param>
/// <param name="asyncProgress">Progression</param>
/// <returns>Identifiant de la tâche asynchrone</returns>
public ResultatAsync EControlerDSN(String flux, String version, InfosLogicielPaie infosLogicielPaie, String numeroSerie, Boolean isProduction, Boolean reel, Byte asyncProgress, String tokenOauth)
{
	// The short overload always passes false for isAsyncCall.
	return EControlerDSN(flux, version, infosLogicielPaie, numeroSerie, isProduction, reel, asyncProgress, tokenOauth, false);
}

/// <summary>
/// Flux permettant de contrôler les DSNs avant déclaration
/// </summary>
/// <param name="flux">Type de flux</param>
/// <param name="version">Version de la norme</param>
/// <param name="infosLogicielPaie">Informations Sage</param>
/// <param name="asyncProgress">Progression</param>
/// <returns>Identifiant de la tâche asynchrone</returns>
public ResultatAsync EControlerDSN(String flux, String version, InfosLogicielPaie infosLogicielPaie, String numeroSerie, Boolean isProduction, Boolean reel, Byte asyncProgress, String tokenOauth, bool isAsyncCall)
{
	// Unlike the other operations, there is no layer check here. The check always runs in this
	// process, even on the client, and never goes through the relay.
	return EControlerDSNImplementation(flux, version, infosLogicielPaie, numeroSerie, isProduction, reel, asyncProgress, tokenOauth, isAsyncCall);
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode EControlerDSN
/// </summary>
public IAsyncResult BeginEControlerDSN(String flux, String version, InfosLogicielPaie infosLogicielPaie, String numeroSerie, Boolean isProduction, Boolean reel, Byte asyncProgress, String tokenOauth , AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndEControlerDSN); }
	// No layer branch here either. On every layer the work runs on a local pool thread, and a
	// non-long asyncState is replaced by a new thread id.
	if (asyncState == null || asyncState is long == false)
		{ asyncState = UbiCurrentThread.AllocThreadId(); }
	// tokenOauth and numeroSerie are captured with the other arguments and used later on the pool
	// thread.
	return new EControlerDSNDelegate(EControlerDSNDlg).BeginInvoke( flux, version, infosLogicielPaie, numeroSerie, isProduction, reel, asyncProgress, tokenOauth,(long)asyncState, callback, asyncState);
}
public ResultatAsync EControlerDSNDlg(String flux, String version, InfosLogicielPaie infosLogicielPaie, String numeroSerie, Boolean isProduction, Boolean reel, Byte asyncProgress, String tokenOauth, long tid)
{
	UbiCurrentThread.ThreadId = tid;
	return EControlerDSNImplementation(flux, version, infosLogicielPaie, numeroSerie, isProduction, reel, asyncProgress, tokenOauth, true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode EControlerDSN
/// </summary>
public void EndEControlerDSN(IAsyncResult ar)
{
	// No layer check is needed because Begin always creates the local delegate. A foreign
	// IAsyncResult still gives a null delegate and throws.
	EControlerDSNDelegate del = (ar as AsyncResult).AsyncDelegate as EControlerDSNDelegate;
	EControlerDSNImplementationEndAsync(del.EndInvoke(ar));
}
/// <summary>
/// Renvoi la liste des correspondances  entités d'affectations/opérations de paie
/// </summary>
/// <returns></returns>
public List<DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectationOP()
{
	// The short overload always passes false for isAsyncCall.
	return GetCorrespondancesEntiteAffectationOP(false);
}
/// <summary>
/// Renvoi la liste des correspondances  entités d'affectations/opérations de paie
/// </summary>
/// <returns></returns>
public List<DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectationOP(bool isAsyncCall)
{
	if (Layer == LayerEnum.server)
		{ return GetCorrespondancesEntiteAffectationOPImplementation(isAsyncCall); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetCorrespondancesEntiteAffectationOP();
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode GetCorrespondancesEntiteAffectationOP
/// </summary>
public IAsyncResult BeginGetCorrespondancesEntiteAffectationOP(AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndGetCorrespondancesEntiteAffectationOP); }
	if (Layer == LayerEnum.server)
	{
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		// Only the thread id is passed. The worker installs it before running the implementation.
		return new GetCorrespondancesEntiteAffectationOPDelegate(GetCorrespondancesEntiteAffectationOPDlg).BeginInvoke((long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetCorrespondancesEntiteAffectationOPAsync( callback, asyncState );
}
public List<DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectationOPDlg(long tid)
{
	UbiCurrentThread.ThreadId = tid;
	return GetCorrespondancesEntiteAffectationOPImplementation(true);
}
/// <summary>
/// Termine l'exécution asynchrone de la méthode GetCorrespondancesEntiteAffectationOP
/// </summary>
public void EndGetCorrespondancesEntiteAffectationOP(IAsyncResult ar)
{
	if (Layer == LayerEnum.server)
	{
		// Same cast and layer rules as the other End methods. Layers other than server and client
		// drop the result.
		GetCorrespondancesEntiteAffectationOPDelegate del = (ar as AsyncResult).AsyncDelegate as GetCorrespondancesEntiteAffectationOPDelegate;
		GetCorrespondancesEntiteAffectationOPImplementationEndAsync(del.EndInvoke(ar));
	}
	else if (Layer == LayerEnum.client)
	{
		PaieRelay.DeclarationDSNManagerGetCorrespondancesEntiteAffectationOPDelegate del = (ar as AsyncResult).AsyncDelegate as PaieRelay.DeclarationDSNManagerGetCorrespondancesEntiteAffectationOPDelegate;
		GetCorrespondancesEntiteAffectationOPImplementationEndAsync(del.EndInvoke(ar));
	}
}

/// <summary>
/// Renvoi la liste des paramètres des versements de type caisse
/// </summary>
/// <returns></returns>
public List<DSNParametresVersementsCaisses> GetParametresVersementsTypeCaisses()
{
	// The short overload always passes false for isAsyncCall.
	return GetParametresVersementsTypeCaisses(false);
}
/// <summary>
/// Renvoi la liste des paramètres des versements de type caisse
/// </summary>
/// <returns></returns>
public List<DSNParametresVersementsCaisses> GetParametresVersementsTypeCaisses(bool isAsyncCall)
{
	if (Layer == LayerEnum.server)
		{ return GetParametresVersementsTypeCaissesImplementation(isAsyncCall); }
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetParametresVersementsTypeCaisses();
}
/// <summary>
/// Débute l'exécution asynchrone de la méthode GetParametresVersementsTypeCaisses
/// </summary>
public IAsyncResult BeginGetParametresVersementsTypeCaisses(AsyncCallback callback, object asyncState)
{
	if (callback == null)
		{ callback = new AsyncCallback(EndGetParametresVersementsTypeCaisses); }
	if (Layer == LayerEnum.server)
	{
		// A non-long asyncState is replaced by a new thread id, as in the other Begin methods.
		if (asyncState == null || asyncState is long == false)
			{ asyncState = UbiCurrentThread.AllocThreadId(); }
		return new GetParametresVersementsTypeCaissesDelegate(GetParametresVersementsTypeCaissesDlg).BeginInvoke((long)asyncState, callback, asyncState);
	}
	return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetParametresVersementsTypeCaissesAsync( callback, asyncState );
}
public List<DSNParametresVersementsCaisses> GetParametresVersementsTypeCaissesDlg(long tid)
{
	// The id must be set before the implementation runs on this pool thread.
	UbiCurrentThread.ThreadId = tid;
	return GetParametresVersementsTypeCaissesImplementation(true);
}
}
}
