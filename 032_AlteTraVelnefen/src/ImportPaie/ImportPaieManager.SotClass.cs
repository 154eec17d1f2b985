/*
 * Acts as the manager for the payroll import model: XML content is read into new import records,
 * imports are turned into payroll data, and query, lookup, create and delete calls are offered for
 * each import entity kind. The workflow entry points check Layer and run the private
 * implementation on the Bll layer; on any other layer they forward the same arguments through the
 * PaieRelay sub-relay. The private implementations hand the actual parsing and generation to
 * ImportHelper and report failures through the caller's UbiErrorContainer. Every accessor reaches
 * its entity model through _getModel, so all of them rely on the nested Factory having built its
 * 32 sub-factories in InitSubFactories. Factory.NewInstance is the only shown caller of the
 * private constructor.
 */
using System;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
//Si vous ajouter des usings, merci de les rajouter en copier-coller
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Manager of ImportPaieManager. The ImportPaieManager is the interface object to communicate with
	/// the ImportPaie model.
	/// </summary>
	[Serializable]
	public sealed class ImportPaieManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, 
	   AlteTra.Model.ImportPaie.IImportPaieManager, Valdera.Kernel.Meta.UbiManager
	{
		//===========================================================================
	#region ************************ Private methods ************************

		private void _constructorUserCode()
		{
			}
	   
		/// <summary>
		/// Fills an import that already exists from the raw XML bytes by delegating to
		/// ImportHelper.Importe. Nothing is returned, so a caller learns of a failed read only by
		/// inspecting errorContainer afterwards, as _privateAjouteImport does before it decides
		/// whether to commit.
		/// </summary>
		private void _litXML(IImport import, byte[] fichierXML, UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
		{
		    ImportHelper.Importe(import, fichierXML, errorContainer, affichage);
		}

		/// <summary>
		/// Generates payroll data either for one import or, when import is null, for every import
		/// matched by the CstImport.ScriptEgalImporte(false) filter. The result is true only when
		/// the container holds no errors at the end, and that count includes entries present before
		/// the call: a container that arrives holding one error yields false even if generation
		/// itself adds none.
		/// </summary>
		private bool _privateRemplitDonneesImport(AlteTra.Model.ImportPaie.IImport import, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
		{
			// Times the whole server-side run, including the final error check; the using block
			// disposes this timer on the return path as well.
			using(AlteTra.Model.Main.PaieLogTemps paieLogTpsGeneral = AlteTra.Model.Main.PaieLogTemps.NewInstance("Remplit données import XML", "Traitement serveur"))
			{
				// This second timer covers only the object creation or update work, so it is
				// disposed before the error count is read and its measurement leaves that check
				// out.
				using (AlteTra.Model.Main.PaieLogTemps paieLogTpsGeneralException = AlteTra.Model.Main.PaieLogTemps.NewInstance("Remplit données import XML", "Create or update object"))
				{
					// A non-null import restricts generation to that single record; the batch
					// branch below is taken only for null.
					if (import != null)
						ImportHelper.GenereDonneesPaie(import, errorContainer, affichage);
					else
					{
						// The filter comes from CstImport, with empty distinctOn and sortedBy, so
						// no ordering is requested here. Errors from each import pile up in the
						// same container and the loop never looks at them, so one failing import
						// does not stop the ones after it: with three matched imports where the
						// second fails, the third is still generated and the method then returns
						// false.
						foreach (IImport importAGenerer in GetImports(AlteTra.Model.Main.CstImport.ScriptEgalImporte(false), String.Empty, String.Empty))
							ImportHelper.GenereDonneesPaie(importAGenerer, errorContainer, affichage);                            
					}
				}
				// Evaluated inside the outer using, so the general timer's span ends after this
				// check; zero errors in the shared container is the only success condition.
				return errorContainer.ErrorCount == 0;
			}
		}

	
		private bool _privateImporte(ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
		{
			
			return true;
		}
	
	
	
	
	
	
		
		/// <summary>
		/// Creates a new import, fills it from the XML bytes and commits it, all inside one
		/// transaction scope opened on MainManager. It returns the committed import, or null when
		/// either the read or the commit left errors in the container, so callers must test the
		/// result for null.
		/// </summary>
		private AlteTra.Model.ImportPaie.IImport _privateAjouteImport(byte[] fichierXML, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
		{
			// The timer wraps the transaction scope, so its span covers creation, reading and
			// commit together.
			using (AlteTra.Model.Main.PaieLogTemps paieLogTpsGeneral = AlteTra.Model.Main.PaieLogTemps.NewInstance("Ajout import XML", "Traitement serveur"))
			{
				// All work below runs in this scope; every exit, including the early return after
				// a successful commit, leaves the using block and disposes the scope.
				using (UbiTransactionScope uty = new UbiTransactionScope(MainManager))
				{
					// The import is created before reading because _litXML fills an existing
					// instance rather than building one; CreateImport obtains it from the
					// ImportModel sub-factory.
					IImport import = this.CreateImport();

					// The container passed here is the caller's own object, so errors from the
					// read land where the following check can see them.
					this._litXML(import, fichierXML, errorContainer, affichage);
					// Commit is attempted only when ErrorCount is zero after the read; entries
					// already present in the container before the call also block it. This gate
					// uses ErrorCount, while the post-commit gate asks for the count at Error
					// severity, so the two checks are not the same test.
					if (errorContainer.ErrorCount == 0)
					{

						// This timer is built from the transaction scope itself and wraps only the
						// commit, so commit time is logged apart from parsing time.
						using (AlteTra.Model.Main.PaieLogTemps paieLogTpsGeneralException = AlteTra.Model.Main.PaieLogTemps.NewInstance("Ajout import XML", uty))
						{
							// Commit writes its own findings into the same container that the read
							// used, which is why the next line inspects it again.
							uty.Commit(errorContainer, true);
							// The success test after committing asks for the count at
							// UbiError.SeverityEnum.Error; a zero count returns the import from
							// inside both using blocks, which still run their disposal.
							if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
								return import;
						}
					}
				}
			}
			// Reached when the read left entries in the container, so nothing was committed, or
			// when the commit reported Error-severity entries.
			return null;
		}
	
		

		/// <summary>
		/// Streams an XML import through ImportHelper.ImporteXmlTextReader with MainManager as
		/// context; the three nulls, the later null and the trailing 0 are fixed arguments of that
		/// helper. Unlike the file-name overload nothing is returned here, so the outcome is
		/// visible only through errorContainer and rapport.
		/// </summary>
		private void _privateImport(Stream buffer, int nbElements, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
		{
			// nbElements and rapportDetaille go through unchanged, and rapport is passed by
			// reference so the helper can replace the caller's report text.
			ImportHelper.ImporteXmlTextReader(MainManager, buffer, null, null, null, nbElements, errorContainer, ref rapport, rapportDetaille, null, 0);
		}


		/// <summary>
		/// File-name counterpart of the stream overload; it passes the same fixed arguments and
		/// returns the helper's bool as the import result.
		/// </summary>
		private bool _privateImport(string fileName, int nbElements, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
		{
			// The container handed on is the caller's object, so the bool and the container
			// entries describe the same run.
			return ImportHelper.ImporteXmlTextReader(MainManager, fileName, null, null, null, nbElements, errorContainer, ref rapport, rapportDetaille, null, 0);
		}
	
	
	
		
		/// <summary>
		/// Private, so instances come only from Factory.NewInstance, which passes itself as model;
		/// the base constructor receives the model and the main manager before the local
		/// initialisation runs.
		/// </summary>
		private ImportPaieManagerObject(AlteTra.Model.ImportPaie.ImportPaieManagerModel model, Valdera.Kernel.Meta.UbiMainManager mainMng) 
			: base(model, mainMng)
		{
			// Runs after the base constructor has finished, so anything added to the hook can rely
			// on base state being set up.
			_commonInitializations(mainMng);

		}    
		
		/// <summary>
		/// Its only step is calling the per-instance hook, whose body is empty, so construction
		/// adds nothing beyond what the base constructor does.
		/// </summary>
		private void _commonInitializations(Valdera.Kernel.Meta.UbiMainManager mainMng)
		{
			_constructorUserCode();
		}

	    #endregion /******************** Private methods ************************/
		//===========================================================================

	   #region ************************ Public methods ***********************
		//========================================================================
		//Liste des méthodes
		public bool RemplitDonneesImport(AlteTra.Model.ImportPaie.IImport import, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
		{
			// Runs the generation locally only when this object sits on the Bll layer; on any
			// other layer the same arguments go to the PaieRelay sub-relay, and because the
			// container is passed by reference, whatever container the relay hands back reaches
			// the caller.
			if (this.Layer == Valdera.Kernel.Meta.UbiBaseObject.LayerEnum.Bll)
				return _privateRemplitDonneesImport(import, ref errorContainer, affichage);
			else
				return this.ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().ImportPaieManagerRemplitDonneesImport(import, ref errorContainer, affichage);
		}
	
		public bool Importe(ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
		{
			// Follows the same Bll-or-relay split as the other workflow entry points, passing the
			// container by reference on both paths.
			if (this.Layer == Valdera.Kernel.Meta.UbiBaseObject.LayerEnum.Bll)
				return _privateImporte(ref errorContainer, affichage);
			else
				return this.ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().ImportPaieManagerImporte(ref errorContainer, affichage);
		}

		public AlteTra.Model.ImportPaie.IImport AjouteImport(byte[] fichierXML, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
		{
			// On the Bll layer the import is built and committed in this process, and a null
			// return means the read or the commit left errors; otherwise the relay call supplies
			// the result.
			if (this.Layer == Valdera.Kernel.Meta.UbiBaseObject.LayerEnum.Bll)
				return _privateAjouteImport(fichierXML, ref errorContainer, affichage);
			else
				return this.ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().ImportPaieManagerAjouteImport(fichierXML, ref errorContainer, affichage);
		}

		public void Import(Stream buffer, int nbElements, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
		{
			// The stream overload returns nothing on either path; callers read the outcome from
			// errorContainer and rapport, both passed by reference so the relay path can hand back
			// new objects.
			if (this.Layer == Valdera.Kernel.Meta.UbiBaseObject.LayerEnum.Bll)
				_privateImport(buffer, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
			else
				this.ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().ImportPaieManagerImport(buffer, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
		}
		
        /// <summary>
        /// Ouvre un fichier d'import
        /// </summary>
		/// <param name="fileName">Le chemin et le nom du fichier à lire</param>
		/// <param name="nbElements">le nombre d'élements total. Sert à calculer la progression du chargement</param>
		/// <param name="errorContainer">Parametre de type [ref UbiErrorContainer] / Le container dans lequel seront placées les éventuelles erreurs</param>
		/// <param name="progress">Parametre de type [AfficheProgressionCallback] / Le callback pour aider à l'affichage de la progression du chargement</param>
		/// <param name="rapport">Parametre de type [ref string] / Le rapport de l'import</param>
		/// <param name="rapportDetaille">Parametre de type [bool] / Indique si le rapport doit être détaillé</param>
		/// <returns>le résultat des opérations réalisées</returns>
		public bool Import(string fileName, int nbElements, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille)
		{
			// Same layer dispatch for the file-name overload, whose bool result is passed back
			// from whichever path ran.
			if (this.Layer == Valdera.Kernel.Meta.UbiBaseObject.LayerEnum.Bll)
				return _privateImport(fileName, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
			else
				return this.ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().ImportPaieManagerImport(fileName, nbElements, ref errorContainer, progress, ref rapport, rapportDetaille);
		}
		
		//=========================================================================
		public UbiList<IDonneeImport> GetAllDonneesImports()
		{
			// Fetches every DonneeImport instance through the base GetAllInstances, using the
			// collection property the model exposes for this entity; every fetch-all method below
			// uses the same shape with its own collection property.
			return base.GetAllInstances<IDonneeImport>(this._getModel().ColDonneeImportProperty);
		}
		
		public UbiList<IDonneeImport> GetAllDonneesImports(SbfQueryContext queryContext)
		{
			// The query-context overload passes the context first; how the context changes the
			// fetch is left to the base class.
			return base.GetAllInstances<IDonneeImport>(queryContext, this._getModel().ColDonneeImportProperty);
		}
		
		public UbiList<IDonneeImport> GetDonneesImports(string suchThat, string distinctOn, string sortedBy)
		{
			// suchThat, distinctOn and sortedBy pass through unchanged, so their syntax is
			// whatever the base query layer accepts; _privateRemplitDonneesImport uses the same
			// shape on GetImports with empty distinctOn and sortedBy.
			return base.GetAllInstances<IDonneeImport>(this._getModel().ColDonneeImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IDonneeImport> GetDonneesImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			// Combines the query context with the three filter strings, keeping the argument order
			// of the context-free overload with the context put in front.
			return base.GetAllInstances<IDonneeImport>(queryContext, this._getModel().ColDonneeImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteDonneeImport(IDonneeImport donneeImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			// The assertion checks for null before the cast and the delete that follow.
			Valdera.Kernel.Core.UbiCore.Assert(donneeImport != null);
			// The explicit cast requires the object to be a UbiBaseObject; any other
			// implementation of the interface throws InvalidCastException here. The bool from the
			// base Delete is returned as is, and the same pair of steps closes every delete method
			// below.
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)donneeImport, errorContainer);
		}


		//Recherche an anglais pour ne pas avoir de problèmes de caractères spéciaux
		public IDonneeImport GetByImport(System.Guid idImport, System.Guid instanceId)
		{
			// Looks up one record through the model's IdxImportIndex with the key parts in the
			// order idImport then instanceId; swapping the two Guids would search for a different
			// key. A null lookup result stays null through the explicit reference cast.
			return (IDonneeImport) base.GetInstanceFromIndex(this._getModel().DonneeImportModel.IdxImportIndex,idImport,instanceId);
		}

		public IDonneeImport GetDonneeImportByIdxOrdreImport(long ordre, System.Guid idImport)
		{
			// Looks up through IdxOrdreImportIndex, keyed by the long ordre first and idImport
			// second; the index object comes from the DonneeImportModel sub-factory, read through
			// the base-typed model.
			return (IDonneeImport) base.GetInstanceFromIndex(this._getModel().DonneeImportModel.IdxOrdreImportIndex,ordre,idImport);
		}
		//=========================================================================
		
		public UbiList<IEtablissementImport> GetAllEtablissementsImports()
		{
			// Same collection-based fetch for EtablissementImport; the collection property comes
			// from the model that _getModel resolves again on each call, so nothing is cached in
			// this manager.
			return base.GetAllInstances<IEtablissementImport>(this._getModel().ColEtablissementImportProperty);
		}
		
		public UbiList<IEtablissementImport> GetAllEtablissementsImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IEtablissementImport>(queryContext, this._getModel().ColEtablissementImportProperty);
		}
		
		public UbiList<IEtablissementImport> GetEtablissementsImports(string suchThat, string distinctOn, string sortedBy)
		{
			// Filtered fetch of etablissement records; an empty suchThat string is handed on
			// unchanged, and what it selects is decided by the base query layer.
			return base.GetAllInstances<IEtablissementImport>(this._getModel().ColEtablissementImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IEtablissementImport> GetEtablissementsImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEtablissementImport>(queryContext, this._getModel().ColEtablissementImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteEtablissementImport(IEtablissementImport etablissementImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(etablissementImport != null);
			// Deletes through the base after the same null assertion and cast used by the other
			// delete methods.
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)etablissementImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ISalarieImport> GetAllSalariesImports()
		{
			// Salarie records use the same fetch-all, filtered-fetch and delete shape as the
			// groups above, each bound to ColSalarieImportProperty.
			return base.GetAllInstances<ISalarieImport>(this._getModel().ColSalarieImportProperty);
		}
		
		public UbiList<ISalarieImport> GetAllSalariesImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ISalarieImport>(queryContext, this._getModel().ColSalarieImportProperty);
		}
		
		public UbiList<ISalarieImport> GetSalariesImports(string suchThat, string distinctOn, string sortedBy)
		{
			// The three strings are not checked here; a malformed filter is detected, if at all,
			// by the base query layer.
			return base.GetAllInstances<ISalarieImport>(this._getModel().ColSalarieImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ISalarieImport> GetSalariesImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieImport>(queryContext, this._getModel().ColSalarieImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteSalarieImport(ISalarieImport salarieImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(salarieImport != null);
			// The interface reference must point to a framework object, since the cast to
			// UbiBaseObject is explicit and throws for any other type.
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)salarieImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IBulletinImport> GetAllBulletinsImports()
		{
			// Bulletin records are read from ColBulletinImportProperty; CreateBulletinImport
			// further down produces new ones from the BulletinImportModel sub-factory.
			return base.GetAllInstances<IBulletinImport>(this._getModel().ColBulletinImportProperty);
		}
		
		public UbiList<IBulletinImport> GetAllBulletinsImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IBulletinImport>(queryContext, this._getModel().ColBulletinImportProperty);
		}
		
		public UbiList<IBulletinImport> GetBulletinsImports(string suchThat, string distinctOn, string sortedBy)
		{
			// Filtered bulletin fetch; like every filtered overload it adds no default ordering of
			// its own.
			return base.GetAllInstances<IBulletinImport>(this._getModel().ColBulletinImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IBulletinImport> GetBulletinsImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IBulletinImport>(queryContext, this._getModel().ColBulletinImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteBulletinImport(IBulletinImport bulletinImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(bulletinImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)bulletinImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IImport> GetAllImports()
		{
			// Fetches every import record without a filter; the generation workflow goes through
			// GetImports with a CstImport filter to pick only some of them.
			return base.GetAllInstances<IImport>(this._getModel().ColImportProperty);
		}
		
		public UbiList<IImport> GetAllImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IImport>(queryContext, this._getModel().ColImportProperty);
		}
		
		public UbiList<IImport> GetImports(string suchThat, string distinctOn, string sortedBy)
		{
			// This is the overload _privateRemplitDonneesImport calls when it receives no import,
			// with a filter from CstImport and empty distinctOn and sortedBy strings.
			return base.GetAllInstances<IImport>(this._getModel().ColImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IImport> GetImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IImport>(queryContext, this._getModel().ColImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteImport(IImport import, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(import != null);
			// Removes one import record; with the assertion placed first, a null argument is
			// caught before the cast and the base call.
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)import, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IAdresseImport> GetAllAdresseImports()
		{
			// Addresses are fetched through their own collection property, kept apart from the
			// salarie, etablissement, caisse and lieu-travail address collections that follow.
			return base.GetAllInstances<IAdresseImport>(this._getModel().ColAdresseImportProperty);
		}
		
		public UbiList<IAdresseImport> GetAllAdresseImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IAdresseImport>(queryContext, this._getModel().ColAdresseImportProperty);
		}
		
		public UbiList<IAdresseImport> GetAdresseImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IAdresseImport>(this._getModel().ColAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IAdresseImport> GetAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IAdresseImport>(queryContext, this._getModel().ColAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteAdresseImport(IAdresseImport adresseImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(adresseImport != null);
			// Same assert, cast and base delete sequence, applied to a plain address record.
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)adresseImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ISalarieAdresseImport> GetAllSalarieAdresseImports()
		{
			// Salarie address records come from ColSalarieAdresseImportProperty; their creator
			// further down uses the SalarieAdresseImportModel sub-factory.
			return base.GetAllInstances<ISalarieAdresseImport>(this._getModel().ColSalarieAdresseImportProperty);
		}
		
		public UbiList<ISalarieAdresseImport> GetAllSalarieAdresseImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ISalarieAdresseImport>(queryContext, this._getModel().ColSalarieAdresseImportProperty);
		}
		
		public UbiList<ISalarieAdresseImport> GetSalarieAdresseImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieAdresseImport>(this._getModel().ColSalarieAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ISalarieAdresseImport> GetSalarieAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieAdresseImport>(queryContext, this._getModel().ColSalarieAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteSalarieAdresseImport(ISalarieAdresseImport salarieAdresseImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(salarieAdresseImport != null);
			// The delete result is the base result with no extra checks layered on top.
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)salarieAdresseImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IEtablissementAdresseImport> GetAllEtablissementAdresseImports()
		{
			// Etablissement address records follow the same collection-property fetch as the
			// salarie addresses above.
			return base.GetAllInstances<IEtablissementAdresseImport>(this._getModel().ColEtablissementAdresseImportProperty);
		}
		
		public UbiList<IEtablissementAdresseImport> GetAllEtablissementAdresseImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IEtablissementAdresseImport>(queryContext, this._getModel().ColEtablissementAdresseImportProperty);
		}
		
		public UbiList<IEtablissementAdresseImport> GetEtablissementAdresseImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEtablissementAdresseImport>(this._getModel().ColEtablissementAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IEtablissementAdresseImport> GetEtablissementAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEtablissementAdresseImport>(queryContext, this._getModel().ColEtablissementAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteEtablissementAdresseImport(IEtablissementAdresseImport etablissementAdresseImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(etablissementAdresseImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)etablissementAdresseImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IBulletinRubriqueImport> GetAllBulletinRubriqueImports()
		{
			// Bulletin rubrique records are fetched from their own collection property; the
			// query-context and filter overloads below mirror the other groups.
			return base.GetAllInstances<IBulletinRubriqueImport>(this._getModel().ColBulletinRubriqueImportProperty);
		}
		
		public UbiList<IBulletinRubriqueImport> GetAllBulletinRubriqueImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IBulletinRubriqueImport>(queryContext, this._getModel().ColBulletinRubriqueImportProperty);
		}
		
		public UbiList<IBulletinRubriqueImport> GetBulletinRubriqueImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IBulletinRubriqueImport>(this._getModel().ColBulletinRubriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IBulletinRubriqueImport> GetBulletinRubriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IBulletinRubriqueImport>(queryContext, this._getModel().ColBulletinRubriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteBulletinRubriqueImport(IBulletinRubriqueImport bulletinRubriqueImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(bulletinRubriqueImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)bulletinRubriqueImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IDSIJImport> GetAllDSIJImports()
		{
			// From this group onward each entity also offers a lookup by instance Guid next to the
			// collection fetches.
			return base.GetAllInstances<IDSIJImport>(this._getModel().ColDSIJImportProperty);
		}
		
		public UbiList<IDSIJImport> GetAllDSIJImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IDSIJImport>(queryContext, this._getModel().ColDSIJImportProperty);
		}
		
		public IDSIJImport GetDSIJImport(System.Guid instanceId)
		{
			// Primary-key lookup: GetInstanceFromPK takes the DSIJImportModel sub-factory and the
			// instance Guid, and the result is cast to the interface; a null result stays null
			// through the cast, while an object of another type would throw InvalidCastException.
			return (IDSIJImport) base.GetInstanceFromPK(this._getModel().DSIJImportModel, instanceId);
		}
		
		public UbiList<IDSIJImport> GetDSIJImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IDSIJImport>(this._getModel().ColDSIJImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IDSIJImport> GetDSIJImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IDSIJImport>(queryContext, this._getModel().ColDSIJImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteDSIJImport(IDSIJImport dSIJImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(dSIJImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)dSIJImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IBulletinDonneeExterneImport> GetAllBulletinDonneeExterneImports()
		{
			// Bulletin external-data records are read from ColBulletinDonneeExterneImportProperty,
			// separate from the salarie and etablissement external-data collections that follow.
			return base.GetAllInstances<IBulletinDonneeExterneImport>(this._getModel().ColBulletinDonneeExterneImportProperty);
		}
		
		public UbiList<IBulletinDonneeExterneImport> GetAllBulletinDonneeExterneImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IBulletinDonneeExterneImport>(queryContext, this._getModel().ColBulletinDonneeExterneImportProperty);
		}
		
		public IBulletinDonneeExterneImport GetBulletinDonneeExterneImport(System.Guid instanceId)
		{
			// Same primary-key pattern, resolved through BulletinDonneeExterneImportModel; the
			// sub-factory passed must match the requested interface or the cast fails.
			return (IBulletinDonneeExterneImport) base.GetInstanceFromPK(this._getModel().BulletinDonneeExterneImportModel, instanceId);
		}
		
		public UbiList<IBulletinDonneeExterneImport> GetBulletinDonneeExterneImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IBulletinDonneeExterneImport>(this._getModel().ColBulletinDonneeExterneImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IBulletinDonneeExterneImport> GetBulletinDonneeExterneImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IBulletinDonneeExterneImport>(queryContext, this._getModel().ColBulletinDonneeExterneImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteBulletinDonneeExterneImport(IBulletinDonneeExterneImport bulletinDonneeExterneImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(bulletinDonneeExterneImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)bulletinDonneeExterneImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ISalarieDonneeExterneImport> GetAllSalarieDonneeExterneImports()
		{
			// Salarie external-data records have their own collection property and their own
			// sub-factory for key lookup and creation.
			return base.GetAllInstances<ISalarieDonneeExterneImport>(this._getModel().ColSalarieDonneeExterneImportProperty);
		}
		
		public UbiList<ISalarieDonneeExterneImport> GetAllSalarieDonneeExterneImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ISalarieDonneeExterneImport>(queryContext, this._getModel().ColSalarieDonneeExterneImportProperty);
		}
		
		public ISalarieDonneeExterneImport GetSalarieDonneeExterneImport(System.Guid instanceId)
		{
			// Looked up by instance Guid in the SalarieDonneeExterneImportModel sub-factory; an
			// instance of another model is not found by this call.
			return (ISalarieDonneeExterneImport) base.GetInstanceFromPK(this._getModel().SalarieDonneeExterneImportModel, instanceId);
		}
		
		public UbiList<ISalarieDonneeExterneImport> GetSalarieDonneeExterneImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieDonneeExterneImport>(this._getModel().ColSalarieDonneeExterneImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ISalarieDonneeExterneImport> GetSalarieDonneeExterneImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieDonneeExterneImport>(queryContext, this._getModel().ColSalarieDonneeExterneImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteSalarieDonneeExterneImport(ISalarieDonneeExterneImport salarieDonneeExterneImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(salarieDonneeExterneImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)salarieDonneeExterneImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IEtablissementDonneeExterneImport> GetAllEtablissementDonneeExterneImports()
		{
			return base.GetAllInstances<IEtablissementDonneeExterneImport>(this._getModel().ColEtablissementDonneeExterneImportProperty);
		}
		
		public UbiList<IEtablissementDonneeExterneImport> GetAllEtablissementDonneeExterneImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IEtablissementDonneeExterneImport>(queryContext, this._getModel().ColEtablissementDonneeExterneImportProperty);
		}
		
		public IEtablissementDonneeExterneImport GetEtablissementDonneeExterneImport(System.Guid instanceId)
		{
			// Key lookup for etablissement external data, through the
			// EtablissementDonneeExterneImportModel sub-factory.
			return (IEtablissementDonneeExterneImport) base.GetInstanceFromPK(this._getModel().EtablissementDonneeExterneImportModel, instanceId);
		}
		
		public UbiList<IEtablissementDonneeExterneImport> GetEtablissementDonneeExterneImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEtablissementDonneeExterneImport>(this._getModel().ColEtablissementDonneeExterneImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IEtablissementDonneeExterneImport> GetEtablissementDonneeExterneImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEtablissementDonneeExterneImport>(queryContext, this._getModel().ColEtablissementDonneeExterneImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteEtablissementDonneeExterneImport(IEtablissementDonneeExterneImport etablissementDonneeExterneImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(etablissementDonneeExterneImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)etablissementDonneeExterneImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IHistoriqueImport> GetAllHistoriqueImports()
		{
			// Historique records are fetched through ColHistoriqueImportProperty with the same
			// four fetch variants as the other groups.
			return base.GetAllInstances<IHistoriqueImport>(this._getModel().ColHistoriqueImportProperty);
		}
		
		public UbiList<IHistoriqueImport> GetAllHistoriqueImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IHistoriqueImport>(queryContext, this._getModel().ColHistoriqueImportProperty);
		}
		
		public IHistoriqueImport GetHistoriqueImport(System.Guid instanceId)
		{
			// Key lookup through HistoriqueImportModel; the Guid is handed to the base unchanged.
			return (IHistoriqueImport) base.GetInstanceFromPK(this._getModel().HistoriqueImportModel, instanceId);
		}
		
		public UbiList<IHistoriqueImport> GetHistoriqueImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IHistoriqueImport>(this._getModel().ColHistoriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IHistoriqueImport> GetHistoriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IHistoriqueImport>(queryContext, this._getModel().ColHistoriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteHistoriqueImport(IHistoriqueImport historiqueImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(historiqueImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)historiqueImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ISalarieHistoriqueImport> GetAllSalarieHistoriqueImports()
		{
			return base.GetAllInstances<ISalarieHistoriqueImport>(this._getModel().ColSalarieHistoriqueImportProperty);
		}
		
		public UbiList<ISalarieHistoriqueImport> GetAllSalarieHistoriqueImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ISalarieHistoriqueImport>(queryContext, this._getModel().ColSalarieHistoriqueImportProperty);
		}
		
		public ISalarieHistoriqueImport GetSalarieHistoriqueImport(System.Guid instanceId)
		{
			// Salarie history records are looked up through their own sub-factory, distinct from
			// HistoriqueImportModel.
			return (ISalarieHistoriqueImport) base.GetInstanceFromPK(this._getModel().SalarieHistoriqueImportModel, instanceId);
		}
		
		public UbiList<ISalarieHistoriqueImport> GetSalarieHistoriqueImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieHistoriqueImport>(this._getModel().ColSalarieHistoriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ISalarieHistoriqueImport> GetSalarieHistoriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieHistoriqueImport>(queryContext, this._getModel().ColSalarieHistoriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteSalarieHistoriqueImport(ISalarieHistoriqueImport salarieHistoriqueImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(salarieHistoriqueImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)salarieHistoriqueImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ISalarieAbsenceImport> GetAllSalarieAbsenceImports()
		{
			return base.GetAllInstances<ISalarieAbsenceImport>(this._getModel().ColSalarieAbsenceImportProperty);
		}
		
		public UbiList<ISalarieAbsenceImport> GetAllSalarieAbsenceImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ISalarieAbsenceImport>(queryContext, this._getModel().ColSalarieAbsenceImportProperty);
		}
		
		public ISalarieAbsenceImport GetSalarieAbsenceImport(System.Guid instanceId)
		{
			// Absence records are looked up by instance Guid through SalarieAbsenceImportModel and
			// cast to ISalarieAbsenceImport.
			return (ISalarieAbsenceImport) base.GetInstanceFromPK(this._getModel().SalarieAbsenceImportModel, instanceId);
		}
		
		public UbiList<ISalarieAbsenceImport> GetSalarieAbsenceImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieAbsenceImport>(this._getModel().ColSalarieAbsenceImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ISalarieAbsenceImport> GetSalarieAbsenceImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieAbsenceImport>(queryContext, this._getModel().ColSalarieAbsenceImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteSalarieAbsenceImport(ISalarieAbsenceImport salarieAbsenceImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(salarieAbsenceImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)salarieAbsenceImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ICaisseImport> GetAllCaisseImports()
		{
			// Caisse records come from ColCaisseImportProperty; their addresses live in the
			// separate caisse address collection below.
			return base.GetAllInstances<ICaisseImport>(this._getModel().ColCaisseImportProperty);
		}
		
		public UbiList<ICaisseImport> GetAllCaisseImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ICaisseImport>(queryContext, this._getModel().ColCaisseImportProperty);
		}
		
		public ICaisseImport GetCaisseImport(System.Guid instanceId)
		{
			// Key lookup through CaisseImportModel, with the same null-passes-through cast as the
			// other key lookups.
			return (ICaisseImport) base.GetInstanceFromPK(this._getModel().CaisseImportModel, instanceId);
		}
		
		public UbiList<ICaisseImport> GetCaisseImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ICaisseImport>(this._getModel().ColCaisseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ICaisseImport> GetCaisseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ICaisseImport>(queryContext, this._getModel().ColCaisseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteCaisseImport(ICaisseImport caisseImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(caisseImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)caisseImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ICaisseAdresseImport> GetAllCaisseAdresseImports()
		{
			return base.GetAllInstances<ICaisseAdresseImport>(this._getModel().ColCaisseAdresseImportProperty);
		}
		
		public UbiList<ICaisseAdresseImport> GetAllCaisseAdresseImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ICaisseAdresseImport>(queryContext, this._getModel().ColCaisseAdresseImportProperty);
		}
		
		public ICaisseAdresseImport GetCaisseAdresseImport(System.Guid instanceId)
		{
			// Caisse address key lookup through CaisseAdresseImportModel.
			return (ICaisseAdresseImport) base.GetInstanceFromPK(this._getModel().CaisseAdresseImportModel, instanceId);
		}
		
		public UbiList<ICaisseAdresseImport> GetCaisseAdresseImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ICaisseAdresseImport>(this._getModel().ColCaisseAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ICaisseAdresseImport> GetCaisseAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ICaisseAdresseImport>(queryContext, this._getModel().ColCaisseAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteCaisseAdresseImport(ICaisseAdresseImport caisseAdresseImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(caisseAdresseImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)caisseAdresseImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IContratImport> GetAllContratImports()
		{
			// Contrat records have three related collections: plain contrats here, then salarie
			// and etablissement contrats, each with its own sub-factory.
			return base.GetAllInstances<IContratImport>(this._getModel().ColContratImportProperty);
		}
		
		public UbiList<IContratImport> GetAllContratImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IContratImport>(queryContext, this._getModel().ColContratImportProperty);
		}
		
		public IContratImport GetContratImport(System.Guid instanceId)
		{
			// Key lookup through ContratImportModel.
			return (IContratImport) base.GetInstanceFromPK(this._getModel().ContratImportModel, instanceId);
		}
		
		public UbiList<IContratImport> GetContratImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IContratImport>(this._getModel().ColContratImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IContratImport> GetContratImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IContratImport>(queryContext, this._getModel().ColContratImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteContratImport(IContratImport contratImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(contratImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)contratImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ISalarieContratImport> GetAllSalarieContratImports()
		{
			return base.GetAllInstances<ISalarieContratImport>(this._getModel().ColSalarieContratImportProperty);
		}
		
		public UbiList<ISalarieContratImport> GetAllSalarieContratImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ISalarieContratImport>(queryContext, this._getModel().ColSalarieContratImportProperty);
		}
		
		public ISalarieContratImport GetSalarieContratImport(System.Guid instanceId)
		{
			// Salarie contrat lookup by instance Guid through SalarieContratImportModel.
			return (ISalarieContratImport) base.GetInstanceFromPK(this._getModel().SalarieContratImportModel, instanceId);
		}
		
		public UbiList<ISalarieContratImport> GetSalarieContratImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieContratImport>(this._getModel().ColSalarieContratImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ISalarieContratImport> GetSalarieContratImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ISalarieContratImport>(queryContext, this._getModel().ColSalarieContratImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteSalarieContratImport(ISalarieContratImport salarieContratImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(salarieContratImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)salarieContratImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IEtablissementContratImport> GetAllEtablissementContratImports()
		{
			return base.GetAllInstances<IEtablissementContratImport>(this._getModel().ColEtablissementContratImportProperty);
		}
		
		public UbiList<IEtablissementContratImport> GetAllEtablissementContratImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IEtablissementContratImport>(queryContext, this._getModel().ColEtablissementContratImportProperty);
		}
		
		public IEtablissementContratImport GetEtablissementContratImport(System.Guid instanceId)
		{
			// Etablissement contrat lookup by instance Guid through
			// EtablissementContratImportModel.
			return (IEtablissementContratImport) base.GetInstanceFromPK(this._getModel().EtablissementContratImportModel, instanceId);
		}
		
		public UbiList<IEtablissementContratImport> GetEtablissementContratImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEtablissementContratImport>(this._getModel().ColEtablissementContratImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IEtablissementContratImport> GetEtablissementContratImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEtablissementContratImport>(queryContext, this._getModel().ColEtablissementContratImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteEtablissementContratImport(IEtablissementContratImport etablissementContratImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(etablissementContratImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)etablissementContratImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IAttestationEmployeurImport> GetAllAttestationEmployeurImports()
		{
			return base.GetAllInstances<IAttestationEmployeurImport>(this._getModel().ColAttestationEmployeurImportProperty);
		}
		
		public UbiList<IAttestationEmployeurImport> GetAllAttestationEmployeurImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IAttestationEmployeurImport>(queryContext, this._getModel().ColAttestationEmployeurImportProperty);
		}
		
		public IAttestationEmployeurImport GetAttestationEmployeurImport(System.Guid instanceId)
		{
			// Attestation employeur records are looked up through AttestationEmployeurImportModel
			// and cast to their interface.
			return (IAttestationEmployeurImport) base.GetInstanceFromPK(this._getModel().AttestationEmployeurImportModel, instanceId);
		}
		
		public UbiList<IAttestationEmployeurImport> GetAttestationEmployeurImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IAttestationEmployeurImport>(this._getModel().ColAttestationEmployeurImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IAttestationEmployeurImport> GetAttestationEmployeurImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IAttestationEmployeurImport>(queryContext, this._getModel().ColAttestationEmployeurImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteAttestationEmployeurImport(IAttestationEmployeurImport attestationEmployeurImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(attestationEmployeurImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)attestationEmployeurImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ILieuTravailImport> GetAllLieuTravailImports()
		{
			// Lieu travail records have their own collection; their addresses sit in the
			// lieu-travail address collection that follows.
			return base.GetAllInstances<ILieuTravailImport>(this._getModel().ColLieuTravailImportProperty);
		}
		
		public UbiList<ILieuTravailImport> GetAllLieuTravailImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ILieuTravailImport>(queryContext, this._getModel().ColLieuTravailImportProperty);
		}
		
		public ILieuTravailImport GetLieuTravailImport(System.Guid instanceId)
		{
			// Key lookup through LieuTravailImportModel.
			return (ILieuTravailImport) base.GetInstanceFromPK(this._getModel().LieuTravailImportModel, instanceId);
		}
		
		public UbiList<ILieuTravailImport> GetLieuTravailImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ILieuTravailImport>(this._getModel().ColLieuTravailImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ILieuTravailImport> GetLieuTravailImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ILieuTravailImport>(queryContext, this._getModel().ColLieuTravailImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteLieuTravailImport(ILieuTravailImport lieuTravailImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(lieuTravailImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)lieuTravailImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<ILieuTravailAdresseImport> GetAllLieuTravailAdresseImports()
		{
			return base.GetAllInstances<ILieuTravailAdresseImport>(this._getModel().ColLieuTravailAdresseImportProperty);
		}
		
		public UbiList<ILieuTravailAdresseImport> GetAllLieuTravailAdresseImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<ILieuTravailAdresseImport>(queryContext, this._getModel().ColLieuTravailAdresseImportProperty);
		}
		
		public ILieuTravailAdresseImport GetLieuTravailAdresseImport(System.Guid instanceId)
		{
			// Lieu-travail address lookup through LieuTravailAdresseImportModel.
			return (ILieuTravailAdresseImport) base.GetInstanceFromPK(this._getModel().LieuTravailAdresseImportModel, instanceId);
		}
		
		public UbiList<ILieuTravailAdresseImport> GetLieuTravailAdresseImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ILieuTravailAdresseImport>(this._getModel().ColLieuTravailAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<ILieuTravailAdresseImport> GetLieuTravailAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<ILieuTravailAdresseImport>(queryContext, this._getModel().ColLieuTravailAdresseImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteLieuTravailAdresseImport(ILieuTravailAdresseImport lieuTravailAdresseImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(lieuTravailAdresseImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)lieuTravailAdresseImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IParametrageCalculImport> GetAllParametrageCalculImports()
		{
			// Parametrage calcul records come with rubrique and variable companions further down,
			// each held in a separate collection.
			return base.GetAllInstances<IParametrageCalculImport>(this._getModel().ColParametrageCalculImportProperty);
		}
		
		public UbiList<IParametrageCalculImport> GetAllParametrageCalculImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IParametrageCalculImport>(queryContext, this._getModel().ColParametrageCalculImportProperty);
		}
		
		public IParametrageCalculImport GetParametrageCalculImport(System.Guid instanceId)
		{
			// Key lookup through ParametrageCalculImportModel.
			return (IParametrageCalculImport) base.GetInstanceFromPK(this._getModel().ParametrageCalculImportModel, instanceId);
		}
		
		public UbiList<IParametrageCalculImport> GetParametrageCalculImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IParametrageCalculImport>(this._getModel().ColParametrageCalculImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IParametrageCalculImport> GetParametrageCalculImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IParametrageCalculImport>(queryContext, this._getModel().ColParametrageCalculImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteParametrageCalculImport(IParametrageCalculImport parametrageCalculImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(parametrageCalculImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)parametrageCalculImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IParametrageCalculRubriqueImport> GetAllParametrageCalculRubriqueImports()
		{
			return base.GetAllInstances<IParametrageCalculRubriqueImport>(this._getModel().ColParametrageCalculRubriqueImportProperty);
		}
		
		public UbiList<IParametrageCalculRubriqueImport> GetAllParametrageCalculRubriqueImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IParametrageCalculRubriqueImport>(queryContext, this._getModel().ColParametrageCalculRubriqueImportProperty);
		}
		
		public IParametrageCalculRubriqueImport GetParametrageCalculRubriqueImport(System.Guid instanceId)
		{
			// Key lookup for parametrage calcul rubrique records through their own sub-factory.
			return (IParametrageCalculRubriqueImport) base.GetInstanceFromPK(this._getModel().ParametrageCalculRubriqueImportModel, instanceId);
		}
		
		public UbiList<IParametrageCalculRubriqueImport> GetParametrageCalculRubriqueImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IParametrageCalculRubriqueImport>(this._getModel().ColParametrageCalculRubriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IParametrageCalculRubriqueImport> GetParametrageCalculRubriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IParametrageCalculRubriqueImport>(queryContext, this._getModel().ColParametrageCalculRubriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteParametrageCalculRubriqueImport(IParametrageCalculRubriqueImport parametrageCalculRubriqueImport, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(parametrageCalculRubriqueImport != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)parametrageCalculRubriqueImport, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IEmetteurDADSU> GetAllEmetteurDADSUs()
		{
			// EmetteurDADSU records are fetched and created like the import entities, through
			// ColEmetteurDADSUProperty and EmetteurDADSUModel.
			return base.GetAllInstances<IEmetteurDADSU>(this._getModel().ColEmetteurDADSUProperty);
		}
		
		public UbiList<IEmetteurDADSU> GetAllEmetteurDADSUs(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IEmetteurDADSU>(queryContext, this._getModel().ColEmetteurDADSUProperty);
		}
		
		public IEmetteurDADSU GetEmetteurDADSU(System.Guid instanceId)
		{
			// Key lookup through EmetteurDADSUModel, cast to IEmetteurDADSU.
			return (IEmetteurDADSU) base.GetInstanceFromPK(this._getModel().EmetteurDADSUModel, instanceId);
		}
		
		public UbiList<IEmetteurDADSU> GetEmetteurDADSUs(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEmetteurDADSU>(this._getModel().ColEmetteurDADSUProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IEmetteurDADSU> GetEmetteurDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IEmetteurDADSU>(queryContext, this._getModel().ColEmetteurDADSUProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		public bool DeleteEmetteurDADSU(IEmetteurDADSU emetteurDADSU, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
		{
			Valdera.Kernel.Core.UbiCore.Assert(emetteurDADSU != null);
			return base.Delete((Valdera.Kernel.Meta.UbiBaseObject)emetteurDADSU, errorContainer);
		}


		//=========================================================================
		
		public UbiList<IParametrageCalculVariableImport> GetAllParametrageCalculVariableImports()
		{
			// Parametrage calcul variable records are fetched through their own collection
			// property; the key lookup follows the same pattern.
			return base.GetAllInstances<IParametrageCalculVariableImport>(this._getModel().ColParametrageCalculVariableImportProperty);
		}
		
		public UbiList<IParametrageCalculVariableImport> GetAllParametrageCalculVariableImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IParametrageCalculVariableImport>(queryContext, this._getModel().ColParametrageCalculVariableImportProperty);
		}
		
		public IParametrageCalculVariableImport GetParametrageCalculVariableImport(System.Guid instanceId)
		{
			// Key lookup through ParametrageCalculVariableImportModel.
			return (IParametrageCalculVariableImport) base.GetInstanceFromPK(this._getModel().ParametrageCalculVariableImportModel, instanceId);
		}
		
		public UbiList<IParametrageCalculVariableImport> GetParametrageCalculVariableImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IParametrageCalculVariableImport>(this._getModel().ColParametrageCalculVariableImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IParametrageCalculVariableImport> GetParametrageCalculVariableImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IParametrageCalculVariableImport>(queryContext, this._getModel().ColParametrageCalculVariableImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	

		//=========================================================================
		
		public UbiList<IBulletinVariableImport> GetAllBulletinVariableImports()
		{
			// Bulletin variable records, fetched through ColBulletinVariableImportProperty.
			return base.GetAllInstances<IBulletinVariableImport>(this._getModel().ColBulletinVariableImportProperty);
		}
		
		public UbiList<IBulletinVariableImport> GetAllBulletinVariableImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IBulletinVariableImport>(queryContext, this._getModel().ColBulletinVariableImportProperty);
		}
		
		public IBulletinVariableImport GetBulletinVariableImport(System.Guid instanceId)
		{
			// Key lookup through BulletinVariableImportModel.
			return (IBulletinVariableImport) base.GetInstanceFromPK(this._getModel().BulletinVariableImportModel, instanceId);
		}
		
		public UbiList<IBulletinVariableImport> GetBulletinVariableImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IBulletinVariableImport>(this._getModel().ColBulletinVariableImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IBulletinVariableImport> GetBulletinVariableImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IBulletinVariableImport>(queryContext, this._getModel().ColBulletinVariableImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	

		//=========================================================================
		
		public UbiList<IRubriqueImport> GetAllRubriqueImports()
		{
			// Rubrique records are fetched through ColRubriqueImportProperty, apart from the
			// bulletin rubrique collection above.
			return base.GetAllInstances<IRubriqueImport>(this._getModel().ColRubriqueImportProperty);
		}
		
		public UbiList<IRubriqueImport> GetAllRubriqueImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IRubriqueImport>(queryContext, this._getModel().ColRubriqueImportProperty);
		}
		
		public IRubriqueImport GetRubriqueImport(System.Guid instanceId)
		{
			// Key lookup through RubriqueImportModel.
			return (IRubriqueImport) base.GetInstanceFromPK(this._getModel().RubriqueImportModel, instanceId);
		}
		
		public UbiList<IRubriqueImport> GetRubriqueImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IRubriqueImport>(this._getModel().ColRubriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IRubriqueImport> GetRubriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IRubriqueImport>(queryContext, this._getModel().ColRubriqueImportProperty, suchThat, distinctOn, sortedBy);
		}
		

		//=========================================================================
		
		public UbiList<IVariableImport> GetAllVariableImports()
		{
			// Variable records, fetched through ColVariableImportProperty, apart from the bulletin
			// and parametrage variable collections.
			return base.GetAllInstances<IVariableImport>(this._getModel().ColVariableImportProperty);
		}
		
		public UbiList<IVariableImport> GetAllVariableImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IVariableImport>(queryContext, this._getModel().ColVariableImportProperty);
		}
		
		public IVariableImport GetVariableImport(System.Guid instanceId)
		{
			// Key lookup through VariableImportModel.
			return (IVariableImport) base.GetInstanceFromPK(this._getModel().VariableImportModel, instanceId);
		}
		
		public UbiList<IVariableImport> GetVariableImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IVariableImport>(this._getModel().ColVariableImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IVariableImport> GetVariableImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IVariableImport>(queryContext, this._getModel().ColVariableImportProperty, suchThat, distinctOn, sortedBy);
		}
		

		//=========================================================================
		
		public UbiList<IDADSUImport> GetAllDADSUImports()
		{
			// DADSUImport records, fetched through ColDADSUImportProperty.
			return base.GetAllInstances<IDADSUImport>(this._getModel().ColDADSUImportProperty);
		}
		
		public UbiList<IDADSUImport> GetAllDADSUImports(SbfQueryContext queryContext)
		{
			return base.GetAllInstances<IDADSUImport>(queryContext, this._getModel().ColDADSUImportProperty);
		}
		
		public IDADSUImport GetDADSUImport(System.Guid instanceId)
		{
			// Key lookup through DADSUImportModel, the last sub-factory built in InitSubFactories.
			return (IDADSUImport) base.GetInstanceFromPK(this._getModel().DADSUImportModel, instanceId);
		}
		
		public UbiList<IDADSUImport> GetDADSUImports(string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IDADSUImport>(this._getModel().ColDADSUImportProperty, suchThat, distinctOn, sortedBy);
		}
		
		public UbiList<IDADSUImport> GetDADSUImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return base.GetAllInstances<IDADSUImport>(queryContext, this._getModel().ColDADSUImportProperty, suchThat, distinctOn, sortedBy);
		}
		
	
		//Liste des creators
		public AlteTra.Model.ImportPaie.IEtablissementImport CreateEtablissementImport()
		{
			// Each creator asks the base CreateInstance for a new object from the matching
			// sub-factory and casts it to the interface; a sub-factory yielding another type would
			// make the cast throw.
			return (IEtablissementImport) base.CreateInstance(this._getModel().EtablissementImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ISalarieImport CreateSalarieImport()
		{
			// The SalarieImportModel sub-factory used here is the same one the salarie key lookups
			// rely on, so created and fetched salarie records share one model.
			return (ISalarieImport) base.CreateInstance(this._getModel().SalarieImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IBulletinImport CreateBulletinImport()
		{
			return (IBulletinImport) base.CreateInstance(this._getModel().BulletinImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IImport CreateImport()
		{
			// _privateAjouteImport calls this inside its transaction scope before reading the XML,
			// so the new import belongs to that unit of work.
			return (IImport) base.CreateInstance(this._getModel().ImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ISalarieAdresseImport CreateSalarieAdresseImport()
		{
			// Salarie address records are created from their own sub-factory, not from
			// AdresseImportModel.
			return (ISalarieAdresseImport) base.CreateInstance(this._getModel().SalarieAdresseImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IEtablissementAdresseImport CreateEtablissementAdresseImport()
		{
			return (IEtablissementAdresseImport) base.CreateInstance(this._getModel().EtablissementAdresseImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IBulletinRubriqueImport CreateBulletinRubriqueImport()
		{
			return (IBulletinRubriqueImport) base.CreateInstance(this._getModel().BulletinRubriqueImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IDSIJImport CreateDSIJImport()
		{
			// New DSIJ records come from the DSIJImportModel sub-factory that the key lookup also
			// uses.
			return (IDSIJImport) base.CreateInstance(this._getModel().DSIJImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IBulletinDonneeExterneImport CreateBulletinDonneeExterneImport()
		{
			return (IBulletinDonneeExterneImport) base.CreateInstance(this._getModel().BulletinDonneeExterneImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ISalarieDonneeExterneImport CreateSalarieDonneeExterneImport()
		{
			return (ISalarieDonneeExterneImport) base.CreateInstance(this._getModel().SalarieDonneeExterneImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IEtablissementDonneeExterneImport CreateEtablissementDonneeExterneImport()
		{
			return (IEtablissementDonneeExterneImport) base.CreateInstance(this._getModel().EtablissementDonneeExterneImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ISalarieHistoriqueImport CreateSalarieHistoriqueImport()
		{
			return (ISalarieHistoriqueImport) base.CreateInstance(this._getModel().SalarieHistoriqueImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ISalarieAbsenceImport CreateSalarieAbsenceImport()
		{
			return (ISalarieAbsenceImport) base.CreateInstance(this._getModel().SalarieAbsenceImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ICaisseImport CreateCaisseImport()
		{
			// New caisse records come from CaisseImportModel; their addresses are created
			// separately through CreateCaisseAdresseImport.
			return (ICaisseImport) base.CreateInstance(this._getModel().CaisseImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ICaisseAdresseImport CreateCaisseAdresseImport()
		{
			return (ICaisseAdresseImport) base.CreateInstance(this._getModel().CaisseAdresseImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ISalarieContratImport CreateSalarieContratImport()
		{
			// Salarie contrat records are created from SalarieContratImportModel.
			return (ISalarieContratImport) base.CreateInstance(this._getModel().SalarieContratImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IEtablissementContratImport CreateEtablissementContratImport()
		{
			return (IEtablissementContratImport) base.CreateInstance(this._getModel().EtablissementContratImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IAttestationEmployeurImport CreateAttestationEmployeurImport()
		{
			return (IAttestationEmployeurImport) base.CreateInstance(this._getModel().AttestationEmployeurImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ILieuTravailImport CreateLieuTravailImport()
		{
			// New lieu travail records come from LieuTravailImportModel.
			return (ILieuTravailImport) base.CreateInstance(this._getModel().LieuTravailImportModel);
		}
		
		public AlteTra.Model.ImportPaie.ILieuTravailAdresseImport CreateLieuTravailAdresseImport()
		{
			return (ILieuTravailAdresseImport) base.CreateInstance(this._getModel().LieuTravailAdresseImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IParametrageCalculImport CreateParametrageCalculImport()
		{
			// Parametrage calcul records are created from ParametrageCalculImportModel; rubrique
			// and variable companions have their own creators below.
			return (IParametrageCalculImport) base.CreateInstance(this._getModel().ParametrageCalculImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IParametrageCalculRubriqueImport CreateParametrageCalculRubriqueImport()
		{
			return (IParametrageCalculRubriqueImport) base.CreateInstance(this._getModel().ParametrageCalculRubriqueImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IEmetteurDADSU CreateEmetteurDADSU()
		{
			// EmetteurDADSU records are created from EmetteurDADSUModel like the import entities.
			return (IEmetteurDADSU) base.CreateInstance(this._getModel().EmetteurDADSUModel);
		}
		
		public AlteTra.Model.ImportPaie.IParametrageCalculVariableImport CreateParametrageCalculVariableImport()
		{
			return (IParametrageCalculVariableImport) base.CreateInstance(this._getModel().ParametrageCalculVariableImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IBulletinVariableImport CreateBulletinVariableImport()
		{
			return (IBulletinVariableImport) base.CreateInstance(this._getModel().BulletinVariableImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IRubriqueImport CreateRubriqueImport()
		{
			return (IRubriqueImport) base.CreateInstance(this._getModel().RubriqueImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IVariableImport CreateVariableImport()
		{
			return (IVariableImport) base.CreateInstance(this._getModel().VariableImportModel);
		}
		
		public AlteTra.Model.ImportPaie.IDADSUImport CreateDADSUImport()
		{
			// Creates a DADSUImport record from DADSUImportModel, the sub-factory set last in
			// InitSubFactories.
			return (IDADSUImport) base.CreateInstance(this._getModel().DADSUImportModel);
		}
		

		//=========================================================================
		public override void ReleaseMemory()
		{
			// Only forwards to the base implementation; this class declares no fields of its own,
			// so there is nothing extra to release here.
			base.ReleaseMemory();
		}
		//=========================================================================
	#endregion /*********************** Public methods **********************/
	   
	#region ************************ Members ********************************

	#endregion /********************* Members ********************************/
		//====================== Class dependant code ===========================

		private AlteTra.Model.ImportPaie.ImportPaieManagerModel _getModel()
		{ 
			// Every accessor reaches its sub-factories through this cast of GetFactory(); a
			// manager built by Factory.NewInstance has a Factory as model, and Factory derives
			// from ImportPaieManagerModel, so the cast holds. The static return type is the base
			// model, so the new properties declared in Factory are not the ones read through it.
			return (AlteTra.Model.ImportPaie.ImportPaieManagerModel) this.GetFactory();
		}
		//===================== End class Dependant code =========================

		#region ********************** Factory ********************************
		[Serializable]
		public sealed class Factory : AlteTra.Model.ImportPaie.ImportPaieManagerModel
		{
			/// <summary>
			/// Per-factory hook called from the constructor; its body is empty, so the factory adds
			/// nothing beyond the base constructor.
			/// </summary>
			private void _constructorUserCode()
			{
			}
			/// <summary>
			/// Passes the parent PaieModel, the manager object type this factory produces and two
			/// identical name strings to the base model constructor.
			/// </summary>
			public Factory(AlteTra.Model.Main.PaieModel model) 
				:base(model, typeof(ImportPaieManagerObject), "ImportPaieManager", "ImportPaieManager")
			{ 
					_constructorUserCode();
			}
			/// <summary>
			/// Hides the base property with a narrower type: callers holding the Factory type get
			/// DonneeImportObject.Factory directly, while code reaching the model through _getModel
			/// sees ImportPaieManagerModel and reads the base property instead.
			/// </summary>
			public new DonneeImportObject.Factory DonneeImportModel
			{
				get
				{
					// The getter casts whatever the base holds; a null value comes back as null,
					// and a factory of another type would throw InvalidCastException on read.
					return (DonneeImportObject.Factory) base.DonneeImportModel;
				}
				// The private setter exists so InitSubFactories can store the sub-factory; it
				// writes straight to the base property, so both views hold the same object.
				private set
				{
					base.DonneeImportModel = value;
				}
			}
			
			/// <summary>
			/// Same hide-and-cast pattern for the etablissement sub-factory, and every property
			/// below follows it for its own entity.
			/// </summary>
			public new EtablissementImportObject.Factory EtablissementImportModel
			{
				get
				{
					return (EtablissementImportObject.Factory) base.EtablissementImportModel;
				}
				private set
				{
					base.EtablissementImportModel = value;
				}
			}
			
			public new SalarieImportObject.Factory SalarieImportModel
			{
				get
				{
					return (SalarieImportObject.Factory) base.SalarieImportModel;
				}
				private set
				{
					base.SalarieImportModel = value;
				}
			}
			
			public new BulletinImportObject.Factory BulletinImportModel
			{
				get
				{
					return (BulletinImportObject.Factory) base.BulletinImportModel;
				}
				private set
				{
					base.BulletinImportModel = value;
				}
			}
			
			/// <summary>
			/// The import sub-factory read here is the one CreateImport uses for the records built
			/// in _privateAjouteImport.
			/// </summary>
			public new ImportObject.Factory ImportModel
			{
				get
				{
					return (ImportObject.Factory) base.ImportModel;
				}
				private set
				{
					base.ImportModel = value;
				}
			}
			
			/// <summary>
			/// Holds the AdresseImport sub-factory; the manager reaches addresses through the
			/// base-typed model and ColAdresseImportProperty rather than through this typed view.
			/// </summary>
			public new AdresseImportObject.Factory AdresseImportModel
			{
				get
				{
					return (AdresseImportObject.Factory) base.AdresseImportModel;
				}
				private set
				{
					base.AdresseImportModel = value;
				}
			}
			
			public new SalarieAdresseImportObject.Factory SalarieAdresseImportModel
			{
				get
				{
					return (SalarieAdresseImportObject.Factory) base.SalarieAdresseImportModel;
				}
				private set
				{
					base.SalarieAdresseImportModel = value;
				}
			}
			
			public new EtablissementAdresseImportObject.Factory EtablissementAdresseImportModel
			{
				get
				{
					return (EtablissementAdresseImportObject.Factory) base.EtablissementAdresseImportModel;
				}
				private set
				{
					base.EtablissementAdresseImportModel = value;
				}
			}
			
			public new BulletinRubriqueImportObject.Factory BulletinRubriqueImportModel
			{
				get
				{
					return (BulletinRubriqueImportObject.Factory) base.BulletinRubriqueImportModel;
				}
				private set
				{
					base.BulletinRubriqueImportModel = value;
				}
			}
			
			/// <summary>
			/// Typed view of the DSIJ sub-factory used by GetDSIJImport and CreateDSIJImport.
			/// </summary>
			public new DSIJImportObject.Factory DSIJImportModel
			{
				get
				{
					return (DSIJImportObject.Factory) base.DSIJImportModel;
				}
				private set
				{
					base.DSIJImportModel = value;
				}
			}
			
			public new BulletinDonneeExterneImportObject.Factory BulletinDonneeExterneImportModel
			{
				get
				{
					return (BulletinDonneeExterneImportObject.Factory) base.BulletinDonneeExterneImportModel;
				}
				private set
				{
					base.BulletinDonneeExterneImportModel = value;
				}
			}
			
			public new SalarieDonneeExterneImportObject.Factory SalarieDonneeExterneImportModel
			{
				get
				{
					return (SalarieDonneeExterneImportObject.Factory) base.SalarieDonneeExterneImportModel;
				}
				private set
				{
					base.SalarieDonneeExterneImportModel = value;
				}
			}
			
			public new EtablissementDonneeExterneImportObject.Factory EtablissementDonneeExterneImportModel
			{
				get
				{
					return (EtablissementDonneeExterneImportObject.Factory) base.EtablissementDonneeExterneImportModel;
				}
				private set
				{
					base.EtablissementDonneeExterneImportModel = value;
				}
			}
			
			public new HistoriqueImportObject.Factory HistoriqueImportModel
			{
				get
				{
					return (HistoriqueImportObject.Factory) base.HistoriqueImportModel;
				}
				private set
				{
					base.HistoriqueImportModel = value;
				}
			}
			
			public new SalarieHistoriqueImportObject.Factory SalarieHistoriqueImportModel
			{
				get
				{
					return (SalarieHistoriqueImportObject.Factory) base.SalarieHistoriqueImportModel;
				}
				private set
				{
					base.SalarieHistoriqueImportModel = value;
				}
			}
			
			public new SalarieAbsenceImportObject.Factory SalarieAbsenceImportModel
			{
				get
				{
					return (SalarieAbsenceImportObject.Factory) base.SalarieAbsenceImportModel;
				}
				private set
				{
					base.SalarieAbsenceImportModel = value;
				}
			}
			
			/// <summary>
			/// Typed view of the caisse sub-factory; the caisse address sub-factory is held
			/// separately below.
			/// </summary>
			public new CaisseImportObject.Factory CaisseImportModel
			{
				get
				{
					return (CaisseImportObject.Factory) base.CaisseImportModel;
				}
				private set
				{
					base.CaisseImportModel = value;
				}
			}
			
			public new CaisseAdresseImportObject.Factory CaisseAdresseImportModel
			{
				get
				{
					return (CaisseAdresseImportObject.Factory) base.CaisseAdresseImportModel;
				}
				private set
				{
					base.CaisseAdresseImportModel = value;
				}
			}
			
			/// <summary>
			/// Typed view of the contrat sub-factory, distinct from the salarie and etablissement
			/// contrat sub-factories that follow.
			/// </summary>
			public new ContratImportObject.Factory ContratImportModel
			{
				get
				{
					return (ContratImportObject.Factory) base.ContratImportModel;
				}
				private set
				{
					base.ContratImportModel = value;
				}
			}
			
			public new SalarieContratImportObject.Factory SalarieContratImportModel
			{
				get
				{
					return (SalarieContratImportObject.Factory) base.SalarieContratImportModel;
				}
				private set
				{
					base.SalarieContratImportModel = value;
				}
			}
			
			public new EtablissementContratImportObject.Factory EtablissementContratImportModel
			{
				get
				{
					return (EtablissementContratImportObject.Factory) base.EtablissementContratImportModel;
				}
				private set
				{
					base.EtablissementContratImportModel = value;
				}
			}
			
			public new AttestationEmployeurImportObject.Factory AttestationEmployeurImportModel
			{
				get
				{
					return (AttestationEmployeurImportObject.Factory) base.AttestationEmployeurImportModel;
				}
				private set
				{
					base.AttestationEmployeurImportModel = value;
				}
			}
			
			public new LieuTravailImportObject.Factory LieuTravailImportModel
			{
				get
				{
					return (LieuTravailImportObject.Factory) base.LieuTravailImportModel;
				}
				private set
				{
					base.LieuTravailImportModel = value;
				}
			}
			
			public new LieuTravailAdresseImportObject.Factory LieuTravailAdresseImportModel
			{
				get
				{
					return (LieuTravailAdresseImportObject.Factory) base.LieuTravailAdresseImportModel;
				}
				private set
				{
					base.LieuTravailAdresseImportModel = value;
				}
			}
			
			public new ParametrageCalculImportObject.Factory ParametrageCalculImportModel
			{
				get
				{
					return (ParametrageCalculImportObject.Factory) base.ParametrageCalculImportModel;
				}
				private set
				{
					base.ParametrageCalculImportModel = value;
				}
			}
			
			public new ParametrageCalculRubriqueImportObject.Factory ParametrageCalculRubriqueImportModel
			{
				get
				{
					return (ParametrageCalculRubriqueImportObject.Factory) base.ParametrageCalculRubriqueImportModel;
				}
				private set
				{
					base.ParametrageCalculRubriqueImportModel = value;
				}
			}
			
			/// <summary>
			/// Typed view of the EmetteurDADSU sub-factory, held the same way as the import
			/// sub-factories.
			/// </summary>
			public new EmetteurDADSUObject.Factory EmetteurDADSUModel
			{
				get
				{
					return (EmetteurDADSUObject.Factory) base.EmetteurDADSUModel;
				}
				private set
				{
					base.EmetteurDADSUModel = value;
				}
			}
			
			public new ParametrageCalculVariableImportObject.Factory ParametrageCalculVariableImportModel
			{
				get
				{
					return (ParametrageCalculVariableImportObject.Factory) base.ParametrageCalculVariableImportModel;
				}
				private set
				{
					base.ParametrageCalculVariableImportModel = value;
				}
			}
			
			public new BulletinVariableImportObject.Factory BulletinVariableImportModel
			{
				get
				{
					return (BulletinVariableImportObject.Factory) base.BulletinVariableImportModel;
				}
				private set
				{
					base.BulletinVariableImportModel = value;
				}
			}
			
			public new RubriqueImportObject.Factory RubriqueImportModel
			{
				get
				{
					return (RubriqueImportObject.Factory) base.RubriqueImportModel;
				}
				private set
				{
					base.RubriqueImportModel = value;
				}
			}
			
			public new VariableImportObject.Factory VariableImportModel
			{
				get
				{
					return (VariableImportObject.Factory) base.VariableImportModel;
				}
				private set
				{
					base.VariableImportModel = value;
				}
			}
			
			/// <summary>
			/// Typed view of the DADSUImport sub-factory; its setter is called last in
			/// InitSubFactories.
			/// </summary>
			public new DADSUImportObject.Factory DADSUImportModel
			{
				get
				{
					return (DADSUImportObject.Factory) base.DADSUImportModel;
				}
				private set
				{
					base.DADSUImportModel = value;
				}
			}
			
	
			
			/// <summary>
			/// Builds one sub-factory per entity kind, each from the shared WorldObject, and stores
			/// it through the private setters; every Get, Create and key lookup on the manager
			/// depends on these properties having been set here.
			/// </summary>
			protected override void InitSubFactories()
			{
				// The assignment goes through the hiding property, whose setter writes to the base
				// property, so the base-typed view used by _getModel sees the same object.
				DonneeImportModel = new DonneeImportObject.Factory(WorldObject);
				EtablissementImportModel = new EtablissementImportObject.Factory(WorldObject);
				SalarieImportModel = new SalarieImportObject.Factory(WorldObject);
				BulletinImportModel = new BulletinImportObject.Factory(WorldObject);
				// The import sub-factory built here is what CreateImport and the import collection
				// fetches rely on.
				ImportModel = new ImportObject.Factory(WorldObject);
				AdresseImportModel = new AdresseImportObject.Factory(WorldObject);
				SalarieAdresseImportModel = new SalarieAdresseImportObject.Factory(WorldObject);
				EtablissementAdresseImportModel = new EtablissementAdresseImportObject.Factory(WorldObject);
				BulletinRubriqueImportModel = new BulletinRubriqueImportObject.Factory(WorldObject);
				DSIJImportModel = new DSIJImportObject.Factory(WorldObject);
				BulletinDonneeExterneImportModel = new BulletinDonneeExterneImportObject.Factory(WorldObject);
				SalarieDonneeExterneImportModel = new SalarieDonneeExterneImportObject.Factory(WorldObject);
				EtablissementDonneeExterneImportModel = new EtablissementDonneeExterneImportObject.Factory(WorldObject);
				HistoriqueImportModel = new HistoriqueImportObject.Factory(WorldObject);
				SalarieHistoriqueImportModel = new SalarieHistoriqueImportObject.Factory(WorldObject);
				SalarieAbsenceImportModel = new SalarieAbsenceImportObject.Factory(WorldObject);
				CaisseImportModel = new CaisseImportObject.Factory(WorldObject);
				CaisseAdresseImportModel = new CaisseAdresseImportObject.Factory(WorldObject);
				ContratImportModel = new ContratImportObject.Factory(WorldObject);
				SalarieContratImportModel = new SalarieContratImportObject.Factory(WorldObject);
				EtablissementContratImportModel = new EtablissementContratImportObject.Factory(WorldObject);
				AttestationEmployeurImportModel = new AttestationEmployeurImportObject.Factory(WorldObject);
				LieuTravailImportModel = new LieuTravailImportObject.Factory(WorldObject);
				LieuTravailAdresseImportModel = new LieuTravailAdresseImportObject.Factory(WorldObject);
				ParametrageCalculImportModel = new ParametrageCalculImportObject.Factory(WorldObject);
				ParametrageCalculRubriqueImportModel = new ParametrageCalculRubriqueImportObject.Factory(WorldObject);
				EmetteurDADSUModel = new EmetteurDADSUObject.Factory(WorldObject);
				ParametrageCalculVariableImportModel = new ParametrageCalculVariableImportObject.Factory(WorldObject);
				BulletinVariableImportModel = new BulletinVariableImportObject.Factory(WorldObject);
				RubriqueImportModel = new RubriqueImportObject.Factory(WorldObject);
				VariableImportModel = new VariableImportObject.Factory(WorldObject);
				// Last of the 32 sub-factories; adding an entity kind needs a matching property
				// above and an assignment here.
				DADSUImportModel = new DADSUImportObject.Factory(WorldObject);
			}

			/// <summary>
			/// Produces the manager object for this model by calling the private constructor with
			/// this factory as model, which is what lets _getModel recover it through GetFactory.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainMng)
			{
				return new ImportPaieManagerObject(this, mainMng); 
			}
		}
		#endregion /****************************** Factory ************************/
	}
}
