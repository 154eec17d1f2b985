/*
 * Builds and edits a document tree of GedItem nodes for one company, drawn from three sources: the
 * company's application folders on disk, a shared archives folder filtered by company code, and
 * two remote LinkUp folders reached through ILinkUpService. GetRootItemsForCompany returns the
 * roots, and InitializeItem later loads a node's children on demand, choosing the loader by item
 * type. The paste, copy and create methods first check the target with CheckTargetItem, then write
 * to disk and record each written path in FilesCopied. When CompanyCodeGed is set they run RTF
 * substitution over those paths, then return a reloaded or newly added item. Read-only state
 * passes down from parents and from application locks not held by the current collaborator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia;
using CalneLia.Core;
using CalneLia.Core.CloudConnector.LinkUp;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector.LinkUp;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.MireVan.Services.Repositories;
using CalneLia.MireVan.Services.Security;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using System.IO.Abstractions;
using AccountingService = CalneLia.MireVan.Services.Security.AccountingService;
using FileAttributes = System.IO.FileAttributes;
using PayrollService = CalneLia.MireVan.Services.PayrollService;
using RightsManagementService = CalneLia.MireVan.Services.RightsManagementService;

namespace CalneLia.MireVan.Services
{
	public partial class GedService
	{
		/// <summary>
		/// Throws ArgumentNullException for a null file system, contacts service or LinkUp service;
		/// the logger may be null. The rights, accounting, payroll and locker services are created
		/// here rather than injected. The root directory comes from the site configuration, so
		/// TemplatesRepository reads from &lt;root&gt;/local/doc. FilesCopied starts as an empty
		/// list, so RTF substitution never meets a null list.
		/// </summary>
		public GedService(ILogger logger, IFileSystem fileSystem, IContactsService contactsService, ILinkUpService linkUpService)
		{
			Logger = logger;
			FileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
			ContactsService = contactsService ?? throw new ArgumentNullException(nameof(contactsService));
			LinkUpService = linkUpService ?? throw new ArgumentNullException(nameof(linkUpService));
			RightsManagementService = new RightsManagementService();
			AccountingService = new AccountingService();
			PayrollService = new PayrollService();
			LockerService = new LockerService();
			RootDirectory = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
			TemplatesRepository = new GedItemTemplatesRepository(FileSystem, FileSystem.Path.Combine(RootDirectory, "local", "doc"));
			SetFilesCopiedNewList();
		}

		public ILogger Logger { get; }

		public IFileSystem FileSystem { get; }

		private RightsManagementService RightsManagementService { get; }

		private AccountingService AccountingService { get; }

		private PayrollService PayrollService { get; }

		private LockerService LockerService { get; }

		private IContactsService ContactsService { get; }

		private ILinkUpService LinkUpService { get; }

		/// <summary>
		/// Site root from configuration; the archives folder and the templates folder are both
		/// resolved under it.
		/// </summary>
		private string RootDirectory { get; }

		private GedItemTemplatesRepository TemplatesRepository { get; }

		/// <summary>
		/// Destination paths written by the current paste or copy call. Each public paste or copy
		/// entry point resets it, adds every file it writes and then passes it to
		/// SubstituteRtfAllDocuments, so it only holds the output of the latest operation.
		/// </summary>
		private List<string> FilesCopied { get; set; }

		/// <summary>
		/// Set through SetCompanyCodeGed; while it is null or blank, RTF substitution is skipped
		/// even when the caller asks for it.
		/// </summary>
		private string CompanyCodeGed { get; set; }

		/// <summary>
		/// Returns the roots in a fixed order. Applications always comes first, then Archives when
		/// the user has the archive right. The two LinkUp folders follow when the user has the
		/// LinkUp right and companyRole is non-null with LinkUp enabled. Only Applications is built
		/// fully here; the others are marked uninitialized, so InitializeItem loads their children
		/// later.
		/// </summary>
		public List<GedItem> GetRootItemsForCompany(string companyCode, ICompanyRole companyRole, ICollaboratorRole collaboratorRole)
		{
			List<GedItem> result = new List<GedItem>();
			result.Add(GetRootItemForCompanyApps(companyCode));
			if (RightsManagementService.HasGedArchiveRight())
			{
				// Archives are shared by all companies under <root>/archives. The company code is
				// stored in Values so that InitializeArchiveFolderItem and its helpers can filter
				// entries down to this company.
				IDirectoryInfo archivesDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(RootDirectory, "archives"));
				result.Add(new GedItem
				{
					Text = "Archives",
					Type = GedItemType.ArchiveFolder,
					Path = archivesDirectoryInfo.FullName,
					ReadOnly = true,
					Initialized = false,
					CreationTime = archivesDirectoryInfo.CreationTime,
					LastWriteTime = archivesDirectoryInfo.LastWriteTime,
					Values = new Dictionary<string, object> { { "CompanyCode", companyCode } }
				});
			}
			if (RightsManagementService.HasLinkUpRight() && companyRole != null && companyRole.LinkUpEnabled)
			{
				// Siren and email may be null when the role objects lack them. They are still
				// stored in Values, where InitializeLinkUpFolderItem and the download methods read
				// them back for each LinkUp call.
				string siren = companyRole?.CompanyPerson?.Siren;
				string emailCollaborator = collaboratorRole?.CollaboratorPerson?.Email;
				// Path holds a LinkUp root name, not a disk path. AddLinkUpItemTo keeps the part
				// before the first slash as a prefix for every descendant, so children read like
				// planDeClassement/<id>.
				result.Add(new GedItem
				{
					Text = "Sage LinkUp Experts - Documents Cabinet",
					Type = GedItemType.LinkUpFolder,
					Path = "planDeClassement",
					ReadOnly = true,
					Initialized = false,
					Values = new Dictionary<string, object> { { "Siren", siren }, { "Email", emailCollaborator } }
				});
				// Same Siren and Email values as the folder above; only the root name in Path
				// differs, and it selects the other LinkUp tree.
				result.Add(new GedItem
				{
					Text = "Sage LinkUp Experts - Documents Partagés",
					Type = GedItemType.LinkUpFolder,
					Path = "organization",
					ReadOnly = true,
					Initialized = false,
					Values = new Dictionary<string, object> { { "Siren", siren }, { "Email", emailCollaborator } }
				});
			}
			return result;
		}

		/// <summary>
		/// Must be called before a paste or copy for RTF substitution to run. The value persists
		/// across calls until it is changed.
		/// </summary>
		public void SetCompanyCodeGed(string companyCode)
		{
			CompanyCodeGed = companyCode;
		}

		private void SetFilesCopiedNewList()
		{
			FilesCopied = new List<string>();
		}

		/// <summary>
		/// Builds the Applications virtual folder, with one child for each application that exists
		/// for the company and that the user may see. Each child points at the application's doc
		/// subfolder, but the lock check uses the application's data file beside it. A child is
		/// read-only when the user has only Read right or the lock is not the user's own. Example:
		/// with Write right on accounting and compta/compta locked by another collaborator,
		/// Comptabilité is read-only.
		/// </summary>
		private GedItem GetRootItemForCompanyApps(string companyCode)
		{
			var companyPath = AccountingService.GetCompanyPath(companyCode);
			var companyDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(companyPath);

			var gedItem = new GedItem
			{
				Text = "Applications",
				Type = GedItemType.VirtualFolder,
				Path = companyPath,
				ReadOnly = false,
				Items = new List<GedItem>(),
				Initialized = true,
				CreationTime = companyDirectoryInfo.CreationTime,
				LastWriteTime = companyDirectoryInfo.LastWriteTime
			};

			// Dossier permanent is the only child shown on a rights check alone, with no test that
			// the company has the application. Its read-only state comes only from the lock on
			// dp/dp.
			var dpFileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "dp", "dp"));
			IDirectoryInfo directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "dp", "doc"));
			if (RightsManagementService.HasCompanyGedRight())
			{
				var readOnly = GetReadOnlyFromLock(LockerService.GetClusterLock(dpFileInfo.FullName));
				gedItem.TestAndAddItems(new GedItem
				{
					Text = "Dossier permanent",
					Type = GedItemType.Folder,
					Path = directoryInfo.FullName,
					ReadOnly = readOnly,
					CreationTime = directoryInfo.CreationTime,
					LastWriteTime = directoryInfo.LastWriteTime,
					Parent = gedItem
				});
			}

			if (AccountingService.CompanyHasAccounting(companyCode))
			{
				var right = RightsManagementService.GetAccountingRight(companyCode);
				var comptaFileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "compta", "compta"));
				directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "compta", "doc"));
				// RightMode values are compared by order, so any right above None lets the folder
				// appear. The second condition is the separate right to see this application's
				// documents.
				if (right > RightMode.None && RightsManagementService.HasAccountingGedRight())
				{
					var readOnly = right == RightMode.Read || GetReadOnlyFromLock(LockerService.GetClusterLock(comptaFileInfo.FullName));
					gedItem.TestAndAddItems(new GedItem
					{
						Text = "Comptabilité",
						Type = GedItemType.Folder,
						Path = directoryInfo.FullName,
						ReadOnly = readOnly,
						CreationTime = directoryInfo.CreationTime,
						LastWriteTime = directoryInfo.LastWriteTime,
						Parent = gedItem
					});
				}
			}

			// The investments application whose data file is immos/espace takes precedence. The
			// version 1 branch below is only tested when it is absent, so at most one of the two
			// immos folders is added, and both point to the same immos/doc folder.
			if (AccountingService.CompanyHasImmobilization(companyCode))
			{
				var right = RightsManagementService.GetImmobilizationRight(companyCode);
				var immosFileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "immos", "espace"));
				directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "immos", "doc"));
				if (right > RightMode.None && RightsManagementService.HasImmobilizationGedRight())
				{
					var readOnly = right == RightMode.Read || GetReadOnlyFromLock(LockerService.GetClusterLock(immosFileInfo.FullName));
					gedItem.TestAndAddItems(new GedItem
					{
						Text = "Investissements et financements",
						Type = GedItemType.Folder,
						Path = directoryInfo.FullName,
						ReadOnly = readOnly,
						CreationTime = directoryInfo.CreationTime,
						LastWriteTime = directoryInfo.LastWriteTime,
						Parent = gedItem
					});
				}
			}
			else if (AccountingService.CompanyHasImmobilization(companyCode, version: 1))
			{
				var right = RightsManagementService.GetImmobilizationRight(companyCode);
				var immoFileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "immos", "immos"));
				directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "immos", "doc"));
				if (right > RightMode.None && RightsManagementService.HasImmobilizationGedRight())
				{
					var readOnly = right == RightMode.Read || GetReadOnlyFromLock(LockerService.GetClusterLock(immoFileInfo.FullName));
					gedItem.TestAndAddItems(new GedItem
					{
						Text = "Immobilisations",
						Type = GedItemType.Folder,
						Path = directoryInfo.FullName,
						ReadOnly = readOnly,
						CreationTime = directoryInfo.CreationTime,
						LastWriteTime = directoryInfo.LastWriteTime,
						Parent = gedItem
					});
				}
			}

			// Payroll version 1 under paye and the payroll checked without a version under paye2
			// are tested independently, so a company with both gets two separate folders.
			if (PayrollService.CompanyHasPayroll(companyCode, version: 1))
			{
				var right = RightsManagementService.GetPayrollRight(companyCode, 1);
				var payeFileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "paye", "paye"));
				directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "paye", "doc"));
				if (right > RightMode.None && RightsManagementService.HasPayrollGedRight())
				{
					var readOnly = right == RightMode.Read || GetReadOnlyFromLock(LockerService.GetClusterLock(payeFileInfo.FullName));
					gedItem.TestAndAddItems(new GedItem
					{
						Text = "Gestion du Personnel",
						Type = GedItemType.Folder,
						Path = directoryInfo.FullName,
						ReadOnly = readOnly,
						CreationTime = directoryInfo.CreationTime,
						LastWriteTime = directoryInfo.LastWriteTime,
						Parent = gedItem
					});
				}
			}

			if (PayrollService.CompanyHasPayroll(companyCode))
			{
				var right = RightsManagementService.GetPayrollRight(companyCode);
				var paye2FileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "paye2", "paye"));
				directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "paye2", "doc"));
				if (right > RightMode.None && RightsManagementService.HasPayrollGedRight())
				{
					var readOnly = right == RightMode.Read || GetReadOnlyFromLock(LockerService.GetClusterLock(paye2FileInfo.FullName));
					gedItem.TestAndAddItems(new GedItem
					{
						Text = "Production Sociale",
						Type = GedItemType.Folder,
						Path = directoryInfo.FullName,
						ReadOnly = readOnly,
						CreationTime = directoryInfo.CreationTime,
						LastWriteTime = directoryInfo.LastWriteTime,
						Parent = gedItem
					});
				}
			}

			if (AccountingService.CompanyHasTimeBudget(companyCode))
			{
				var right = RightsManagementService.GetTimeBudgetRight(companyCode);
				var budgetFileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "budget", "budget"));
				directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "budget", "doc"));
				if (right > RightMode.None && RightsManagementService.HasTimeBudgetGedRight())
				{
					var readOnly = right == RightMode.Read || GetReadOnlyFromLock(LockerService.GetClusterLock(budgetFileInfo.FullName));
					gedItem.TestAndAddItems(new GedItem
					{
						Text = "Budgets et Plannings",
						Type = GedItemType.Folder,
						Path = directoryInfo.FullName,
						ReadOnly = readOnly,
						CreationTime = directoryInfo.CreationTime,
						LastWriteTime = directoryInfo.LastWriteTime,
						Parent = gedItem
					});
				}
			}

			if (AccountingService.CompanyHasAdvice(companyCode))
			{
				var right = RightsManagementService.GetAdviceRight(companyCode);
				var adviceFileInfo = FileSystem.FileInfo.FromFileName(FileSystem.Path.Combine(companyPath, "conseil", "conseil"));
				directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(FileSystem.Path.Combine(companyPath, "conseil", "doc"));
				if (right > RightMode.None && RightsManagementService.HasAdviceGedRight())
				{
					var readOnly = right == RightMode.Read || GetReadOnlyFromLock(LockerService.GetClusterLock(adviceFileInfo.FullName));
					gedItem.TestAndAddItems(new GedItem
					{
						Text = "Missions de conseil",
						Type = GedItemType.Folder,
						Path = directoryInfo.FullName,
						ReadOnly = readOnly,
						CreationTime = directoryInfo.CreationTime,
						LastWriteTime = directoryInfo.LastWriteTime,
						Parent = gedItem
					});
				}
			}

			return gedItem;
		}

		/// <summary>
		/// Name of the connected collaborator, lower-cased so that it matches a lock's collaborator
		/// code regardless of case.
		/// </summary>
		private string GetCodeCollaboCurrent()
		{
			return SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom.ToLower();
		}

		/// <summary>
		/// Maps a cluster lock to read-only state. No lock or an Unknown lock leaves the item
		/// writable. A Locked lock leaves it writable only for the collaborator who holds it, and
		/// any other lock type makes it read-only. Example: a Locked lock with code "ABC" and a
		/// connected collaborator named "abc" gives false.
		/// </summary>
		private bool GetReadOnlyFromLock(Lock l)
		{
			if (l == null || l.Type == LockTypes.Unknown)
			{
				return false;
			}
			if (l.Type == LockTypes.Locked)
			{
				return l.CollaboratorCode.ToLower() == GetCodeCollaboCurrent() ? false : true;
			}
			return true;
		}

		/// <summary>
		/// Loads children for folder, LinkUp and archive items; any other type, such as files and
		/// the virtual Applications folder, is returned as is. Callers must use the returned item,
		/// because a reload builds a new object rather than filling the one passed in.
		/// </summary>
		public GedItem InitializeItem(GedItem item, GedLoadItemUpdate update, GedTreeRecurse recurse)
		{
			if (item.Type == GedItemType.Folder)
			{
				return InitializeFolderItem(item, update, recurse);
			}
			if (item.Type == GedItemType.LinkUpFolder)
			{
				return InitializeLinkUpFolderItem(item, update);
			}
			if (item.Type == GedItemType.ArchiveFolder)
			{
				return InitializeArchiveFolderItem(item, update);
			}
			return item;
		}

		/// <summary>
		/// Fills gedItem with its files first, then its subdirectories, all read from disk under
		/// gedItem.Path. A missing directory leaves the item empty. Each subdirectory is read in
		/// turn only when recurse equals GedTreeRecurse.NotRecursed; with any other value,
		/// subfolders are added uninitialized and their content is read later.
		/// </summary>
		private GedItem ReadItemsDirectory(GedItem gedItem, GedTreeRecurse recurse)
		{
			IDirectoryInfo directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(gedItem.Path);
			if (directoryInfo.Exists)
			{
				foreach (IFileInfo file in directoryInfo.GetFiles())
				{
					AddFileItemTo(file, gedItem);
				}
				foreach (IDirectoryInfo directory in directoryInfo.GetDirectories())
				{
					var item = AddDirectoryItemTo(directory, gedItem);
					if (recurse == GedTreeRecurse.NotRecursed)
					{
						ReadItemsDirectory(item, recurse);
					}
				}
			}
			return gedItem;
		}

		/// <summary>
		/// Shallow copy with a fresh empty Items list and Initialized set to true, so a reload
		/// never appends to the caller's existing children. Parent is shared, and when withValues
		/// is true the same Values dictionary instance is reused rather than copied.
		/// </summary>
		private GedItem GetItemDuplicated(GedItem item, bool withValues)
		{
			var duplicatedItem = new GedItem
			{
				Path = item.Path,
				Type = item.Type,
				Text = item.Text,
				ReadOnly = item.ReadOnly,
				Initialized = true,
				Items = new List<GedItem>(),
				CreationTime = item.CreationTime,
				LastWriteTime = item.LastWriteTime,
				Parent = item.Parent
			};
			if (withValues)
			{
				duplicatedItem.Values = item.Values;
			}
			return duplicatedItem;
		}

		/// <summary>
		/// Skips the disk read only when no update is requested and the item was already loaded; an
		/// uninitialized item is always read. Values are not carried over because nothing on the
		/// disk folder path reads them.
		/// </summary>
		private GedItem InitializeFolderItem(GedItem item, GedLoadItemUpdate update, GedTreeRecurse recurse)
		{
			if (update == GedLoadItemUpdate.NotUpdated && item.Initialized)
			{
				return item;
			}
			GedItem resultItem = GetItemDuplicated(item, false);
			ReadItemsDirectory(resultItem, recurse);
			return resultItem;
		}

		/// <summary>
		/// Siren and Email from the item's Values select the LinkUp account, and Path selects the
		/// folder. A LinkUpServiceException is swallowed, so the returned folder is empty but
		/// marked initialized. A failed remote call therefore looks like an empty folder until the
		/// next forced update.
		/// </summary>
		private GedItem InitializeLinkUpFolderItem(GedItem item, GedLoadItemUpdate update)
		{
			if (update == GedLoadItemUpdate.NotUpdated && item.Initialized)
			{
				return item;
			}
			GedItem resultItem = GetItemDuplicated(item, true);
			var siren = item.Values?["Siren"] as string;
			var emailCollaborator = item.Values?["Email"] as string;
			ILinkUpGedItem linkUpGedItem = null;
			try
			{
				linkUpGedItem = LinkUpService.GetGedItem(siren, emailCollaborator, item.Path);
			}
			catch (LinkUpServiceException)
			{
			}
			if (linkUpGedItem != null)
			{
				foreach (var linkUpItem in linkUpGedItem.Items)
				{
					AddLinkUpItemTo(linkUpItem, resultItem);
				}
			}
			return resultItem;
		}

		/// <summary>
		/// Lists the archive folder one level deep and keeps only the files and subfolders that the
		/// company filters accept. Each subfolder is added uninitialized and is filtered again when
		/// it is opened. Values are carried over so the company code reaches every level.
		/// </summary>
		private GedItem InitializeArchiveFolderItem(GedItem item, GedLoadItemUpdate update)
		{
			if (update == GedLoadItemUpdate.NotUpdated && item.Initialized)
			{
				return item;
			}
			GedItem resultItem = GetItemDuplicated(item, true);
			IDirectoryInfo directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(resultItem.Path);
			if (directoryInfo.Exists)
			{
				foreach (IFileInfo file in directoryInfo.GetFiles())
				{
					AddArchiveFileItemTo(file, resultItem);
				}
				foreach (IDirectoryInfo directory in directoryInfo.GetDirectories())
				{
					AddArchiveDirectoryItemTo(directory, resultItem);
				}
			}
			return resultItem;
		}

		/// <summary>
		/// Builds a child item from a LinkUp entry. The part of the parent path before the first
		/// slash is kept and the entry id is appended, so every descendant keeps the root name:
		/// parent "organization/17" and entry id "42" give "organization/42". Directories start
		/// uninitialized, and files take their extension from the MIME type. Both inherit ReadOnly
		/// and share the parent's Values.
		/// </summary>
		private GedItem AddLinkUpItemTo(ILinkUpGedItem linkUpItemInfo, GedItem parentItem)
		{
			string parentPath = parentItem.Path;
			if (parentPath.Contains("/"))
			{
				parentPath = parentPath.Substring(0, parentPath.IndexOf("/"));
			}
			if (linkUpItemInfo.IsDirectory)
			{
				var directoryItem = new GedItem
				{
					Path = parentPath + "/" + linkUpItemInfo.Id,
					Type = GedItemType.LinkUpFolder,
					Text = linkUpItemInfo.Text,
					ReadOnly = parentItem.ReadOnly,
					Initialized = false,
					CreationTime = linkUpItemInfo.CreationTime,
					LastWriteTime = linkUpItemInfo.LastWriteTime,
					Parent = parentItem,
					Values = parentItem.Values
				};
				parentItem.TestAndAddItems(directoryItem);
				return directoryItem;
			}
			else
			{
				var fileItem = new GedItem
				{
					Path = parentPath + "/" + linkUpItemInfo.Id,
					Type = GedItemType.LinkUpFile,
					Text = linkUpItemInfo.Text,
					ReadOnly = parentItem.ReadOnly,
					Initialized = true,
					CreationTime = linkUpItemInfo.CreationTime,
					LastWriteTime = linkUpItemInfo.LastWriteTime,
					Length = linkUpItemInfo.Length,
					Extension = ConvertMimeTypeToExtension(linkUpItemInfo.MimeType),
					Parent = parentItem,
					Values = parentItem.Values
				};
				parentItem.TestAndAddItems(fileItem);
				return fileItem;
			}
		}

		/// <summary>
		/// Maps a MIME type, compared case-insensitively, to an extension with its leading dot; an
		/// unlisted type yields an empty string. Only LinkUp files use it, since their extension is
		/// derived here rather than read from a file name.
		/// </summary>
		private string ConvertMimeTypeToExtension(string mimeType)
		{
			switch (mimeType.ToLower())
			{
				case "text/plain":
					return ".txt";
				case "text/html":
					return ".html";
				case "image/jpg":
					return ".jpg";
				case "image/jpeg":
					return ".jpg";
				case "image/bmp":
					return ".bmp";
				case "image/tiff":
					return ".tif";
				case "image/gif":
					return ".gif";
				case "image/png":
					return ".png";
				case "image/vnd.microsoft.icon":
					return ".ico";
				case "text/css":
					return ".css";
				case "application/x-gzip":
					return ".gzip";
				case "multipart/x-zip":
					return ".zip";
				case "application/x-tar":
					return ".tar";
				case "application/pdf":
					return ".pdf";
				case "application/rtf":
					return ".rtf";
				case "application/vnd.ms-excel":
					return ".xls";
				case "application/vnd.ms-powerpoint":
					return ".ppt";
				case "application/msword":
					return ".doc";
				case "application/javascript":
					return ".js";
				case "audio/basic":
					return ".au";
				case "audio/echospeech":
					return ".es";
				case "audio/mpeg":
					return ".mp3";
				case "audio/midi":
					return ".mid";
				case "audio/x-wav":
					return ".wav";
				case "application/x-shockwave-flash":
					return ".swf";
				case "video/avi":
					return ".avi";
				case "audio/x-pn-realaudio":
					return ".rm";
				case "audio/x-aiff":
					return ".aif";
				case "application/x-silverlight-app":
					return ".xap";
				case "application/xml":
					return ".xml";
				case "application/x-font-ttf":
					return ".ttf";
				case "text/csv":
					return ".csv";
				case "application/vnd.ms-word.document.macroEnabled.12":
					return ".docm";
				case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
					return ".docx";
				case "application/vnd.ms-word.template.macroEnabled.12":
					return ".dotm";
				case "application/vnd.openxmlformats-officedocument.wordprocessingml.template":
					return ".dotx";
				case "application/vnd.ms-powerpoint.template.macroEnabled.12":
					return ".potm";
				case "application/vnd.openxmlformats-officedocument.presentationml.template":
					return ".potx";
				case "application/vnd.ms-powerpoint.addin.macroEnabled.12":
					return ".ppam";
				case "application/vnd.ms-powerpoint.slideshow.macroEnabled.12":
					return ".ppsm";
				case "application/vnd.openxmlformats-officedocument.presentationml.slideshow":
					return ".ppsx";
				case "application/vnd.ms-powerpoint.presentation.macroEnabled.12":
					return ".pptm";
				case "application/vnd.openxmlformats-officedocument.presentationml.presentation":
					return ".pptx";
				case "application/vnd.ms-excel.addin.macroEnabled.12":
					return ".xlam";
				case "application/vnd.ms-excel.sheet.binary.macroEnabled.12":
					return ".xlsb";
				case "application/vnd.ms-excel.sheet.macroEnabled.12":
					return ".xlsm";
				case "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet":
					return ".xlsx";
				case "application/vnd.ms-excel.template.macroEnabled.12":
					return ".xltm";
				case "application/vnd.openxmlformats-officedocument.spreadsheetml.template":
					return ".xltx";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// A file is read-only when its own attribute says so or its parent is read-only, so a
		/// locked application folder makes every file listed under it read-only.
		/// </summary>
		private GedItem AddFileItemTo(IFileInfo fileInfo, GedItem parentItem)
		{
			var fileItem = CreateFileItem(fileInfo);
			fileItem.Parent = parentItem;
			fileItem.ReadOnly = parentItem.ReadOnly || fileItem.ReadOnly;
			parentItem.TestAndAddItems(fileItem);
			return fileItem;
		}

		/// <summary>
		/// ReadOnly is found by searching the text of the attribute flags: "ReadOnly, Archive"
		/// contains "ReadOnly". Parent is left unset; callers assign it.
		/// </summary>
		private GedItem CreateFileItem(IFileInfo fileInfo)
		{
			IFileInfo innerFileInfo = fileInfo;
			return new GedItem
			{
				Path = innerFileInfo.FullName,
				Type = GedItemType.File,
				Text = innerFileInfo.Name,
				ReadOnly = innerFileInfo.Attributes.ToString().IndexOf("ReadOnly", 0, StringComparison.InvariantCulture) != -1,
				Initialized = true,
				CreationTime = innerFileInfo.CreationTime,
				LastWriteTime = innerFileInfo.LastWriteTime,
				Length = fileInfo.Length,
				Extension = innerFileInfo.Extension
			};
		}

		/// <summary>
		/// Folders inherit the parent's read-only state and start uninitialized with an empty Items
		/// list, so their content is loaded by the first InitializeItem call.
		/// </summary>
		private GedItem AddDirectoryItemTo(IDirectoryInfo directoryInfo, GedItem parentItem)
		{
			var directoryItem = new GedItem
			{
				Path = directoryInfo.FullName,
				Type = GedItemType.Folder,
				Text = directoryInfo.Name,
				ReadOnly = parentItem.ReadOnly,
				Initialized = false,
				CreationTime = directoryInfo.CreationTime,
				LastWriteTime = directoryInfo.LastWriteTime,
				Parent = parentItem,
				Items = new List<GedItem>()
			};
			parentItem.TestAndAddItems(directoryItem);
			return directoryItem;
		}

		/// <summary>
		/// The item is built before the filter runs because IncludeArchiveDirectoryForCompany needs
		/// its level in the tree. It is attached to the parent only when the filter accepts it, and
		/// null is returned otherwise. Known application folder names are shown as their labels.
		/// </summary>
		private GedItem AddArchiveDirectoryItemTo(IDirectoryInfo directoryInfo, GedItem parentItem)
		{
			var companyCode = parentItem.Values?["CompanyCode"] as string;
			var directoryItem = new GedItem
			{
				Path = directoryInfo.FullName,
				Type = GedItemType.ArchiveFolder,
				Text = ConvertApplicationName(directoryInfo.Name),
				ReadOnly = parentItem.ReadOnly,
				Initialized = false,
				CreationTime = directoryInfo.CreationTime,
				LastWriteTime = directoryInfo.LastWriteTime,
				Parent = parentItem,
				Values = parentItem.Values,
				Items = new List<GedItem>()
			};
			if (IncludeArchiveDirectoryForCompany(directoryInfo, directoryItem, companyCode))
			{
				parentItem.TestAndAddItems(directoryItem);
				return directoryItem;
			}
			return null;
		}

		/// <summary>
		/// Archive files are always read-only, whatever their disk attributes or the parent's
		/// state. They are kept only when the company code appears somewhere in their path.
		/// </summary>
		private GedItem AddArchiveFileItemTo(IFileInfo fileInfo, GedItem parentItem)
		{
			var companyCode = parentItem.Values?["CompanyCode"] as string;
			if (IncludeArchiveFileForCompany(fileInfo, companyCode))
			{
				var fileItem = CreateFileItem(fileInfo);
				fileItem.Type = GedItemType.ArchiveFile;
				fileItem.Parent = parentItem;
				fileItem.ReadOnly = true;
				parentItem.TestAndAddItems(fileItem);
				return fileItem;
			}
			return null;
		}

		/// <summary>
		/// Decides whether an archive folder belongs to the company from its depth below the
		/// Archives root, as given by GetLevel. An empty company code rejects every folder. Folders
		/// deeper than level 3 are always kept, because they are only reached through ancestors
		/// that already passed.
		/// </summary>
		private bool IncludeArchiveDirectoryForCompany(IDirectoryInfo directoryInfo, GedItem directoryItem, string companyCode)
		{
			if (string.IsNullOrEmpty(companyCode))
			{
				return false;
			}
			var level = directoryItem.GetLevel();
			// Example with company code C1: a level 1 folder X is kept when X/C1 exists, or when
			// any of X/compta/C1, X/immos/C1 and the other listed application paths exists.
			if (level == 1)
			{
				return false
				   || CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, companyCode))
				   || CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, "compta", companyCode))
				   || CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, "immos", companyCode))
				   || CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, "dossier", companyCode))
				   || CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, "paye", companyCode))
				   || CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, "budgets", companyCode))
				   || CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, "conseil", companyCode));
			}
			else if (level == 2)
			{
				// The company folder itself sits directly under a level 1 folder. An application
				// folder at this level is kept only when it holds the company folder.
				if (string.Compare(directoryInfo.Name, companyCode, ignoreCase: true) == 0)
				{
					return true;
				}
				return IsApplicationArchiveDirectory(directoryInfo)
					&& CheckIfDirectoryExists(FileSystem.Path.Combine(directoryInfo.FullName, companyCode));
			}
			else if (level == 3)
			{
				// Inside the company folder every subfolder is kept; inside an application folder
				// only the company's own folder is kept.
				if (string.Compare(directoryInfo.Parent.Name, companyCode, ignoreCase: true) == 0)
				{
					return true;
				}
				if (IsApplicationArchiveDirectory(directoryInfo.Parent)
					&& string.Compare(directoryInfo.Name, companyCode, ignoreCase: true) == 0)
				{
					return true;
				}
				return false;
			}
			else
			{
				return true;
			}
		}

		private bool IncludeArchiveFileForCompany(IFileInfo fileInfo, string companyCode)
		{
			// The lower-cased full path is searched for the lower-cased company code. The code
			// also matches as a substring anywhere in the path.
			return fileInfo.FullName.ToLowerInvariant().IndexOf(companyCode.ToLowerInvariant(), 0, StringComparison.InvariantCulture) != -1;
		}

		/// <summary>
		/// Application folder names recognized in archives, compared after lower-casing. The same
		/// names are probed at level 1 of IncludeArchiveDirectoryForCompany and labelled by
		/// ConvertApplicationName.
		/// </summary>
		private bool IsApplicationArchiveDirectory(IDirectoryInfo directoryInfo)
		{
			var directoryName = directoryInfo.Name.ToLowerInvariant();
			return directoryName == "compta"
				|| directoryName == "immos"
				|| directoryName == "dossier"
				|| directoryName == "paye"
				|| directoryName == "budgets"
				|| directoryName == "conseil";
		}

		private bool CheckIfDirectoryExists(string directoryPath)
		{
			return FileSystem.DirectoryInfo.FromDirectoryName(directoryPath).Exists;
		}

		/// <summary>
		/// Unknown names are shown unchanged, so a company folder keeps its code as its label.
		/// </summary>
		private string ConvertApplicationName(string directoryName)
		{
			switch (directoryName.ToLowerInvariant())
			{
				case "compta":
					return "Comptabilité";
				case "immos":
					return "Investissements et financements";
				case "dossier":
					return "Dossier";
				case "paye":
					return "Paye";
				case "budgets":
					return "Budgets et Plannings";
				case "conseil":
					return "Missions de conseil";
				default:
					return directoryName;
			}
		}

		/// <summary>
		/// After a directory move, collects the full paths of every file now under the moved tree,
		/// depth first, so RTF substitution also covers moved files.
		/// </summary>
		private void MoveDirectoryListFiles(string targetDirectoryPath)
		{
			var directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(targetDirectoryPath);
			foreach (var file in directoryInfo.GetFiles())
			{
				FilesCopied.Add(file.FullName);
			}
			foreach (var directory in directoryInfo.GetDirectories())
			{
				MoveDirectoryListFiles(directory.FullName);
			}
		}

		/// <summary>
		/// Each source path is tested as a directory first, then as a file; a path that is neither
		/// is skipped silently. Destinations get a free name from GetNewDirectoryName or
		/// GetNewFileName, so nothing already in the target is replaced. After all paths are
		/// handled, RTF substitution runs over the written files. The target is then reloaded from
		/// disk with GedTreeRecurse.NotRecursed, which makes ReadItemsDirectory read every
		/// subfolder.
		/// </summary>
		public GedItem PasteItemsIn(GedItem targetItem, bool copy, List<string> paths, SubstituteRtfDocument substituteRtf)
		{
			CheckTargetItem(targetItem);
			SetFilesCopiedNewList();
			var targetDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(targetItem.Path);

			for (var index = 0; index <= paths.Count - 1; index++)
			{
				var path = paths[index];
				if (FileSystem.Directory.Exists(path))
				{
					var directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(path);
					var destinationPath = GetNewDirectoryName(directoryInfo, targetDirectoryInfo);
					var newDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(destinationPath);
					if (copy)
					{
						// The new directory name is already unused, so overwriting only matters
						// inside the copied tree.
						const GedOverwriteFile overWriteFile = GedOverwriteFile.IsOverWritten;
						newDirectoryInfo.Create();
						CopyDirectory(directoryInfo, newDirectoryInfo, overWriteFile);
					}
					else
					{
						// A move relocates the whole tree in one call, so the moved files are
						// listed afterwards from their new location.
						directoryInfo.MoveTo(destinationPath);
						MoveDirectoryListFiles(destinationPath);
					}
				}
				else if (FileSystem.File.Exists(path))
				{
					var destinationPath = GetNewFileName(path, targetDirectoryInfo);
					// Both copy and move record the new path, so either kind of file can be
					// substituted.
					if (copy)
					{
						FileSystem.File.Copy(path, destinationPath);
						FilesCopied.Add(destinationPath);
					}
					else
					{
						FileSystem.File.Move(path, destinationPath);
						FilesCopied.Add(destinationPath);
					}
				}
			}

			SubstituteRtfAllDocuments(substituteRtf);
			return InitializeItem(targetItem, GedLoadItemUpdate.IsUpdated, GedTreeRecurse.NotRecursed);
		}

		/// <summary>
		/// Writes an uploaded stream under a free name in the target folder. An empty fileName
		/// raises ArgumentNullException. The stream is disposed here even when writing fails, so
		/// callers must not reuse it. Copying starts at the stream's current position, so a stream
		/// left at its end writes an empty file.
		/// </summary>
		public GedItem PasteItemIn(GedItem targetItem, string fileName, MemoryStream fileContent, SubstituteRtfDocument substituteRtf)
		{
			CheckTargetItem(targetItem);
			SetFilesCopiedNewList();

			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException(nameof(fileName));
			}
			if (fileContent == null)
			{
				throw new ArgumentNullException(nameof(fileContent));
			}

			var targetDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(targetItem.Path);
			var filePath = GetNewFileName(fileName, targetDirectoryInfo);
			using (fileContent)
			{
				// OpenOrCreate opens a name that GetNewFileName found free, so the file is
				// normally new.
				using (Stream file = FileSystem.File.Open(filePath, FileMode.OpenOrCreate))
				{
					fileContent.CopyTo(file);
					FilesCopied.Add(filePath);
				}
			}

			SubstituteRtfAllDocuments(substituteRtf);
			return InitializeItem(targetItem, GedLoadItemUpdate.IsUpdated, GedTreeRecurse.NotRecursed);
		}

		/// <summary>
		/// Creates directoryName under the target, which does nothing when it already exists. The
		/// source tree is copied into it with the given overwrite rule, but only when recurse
		/// equals GedTreeRecurse.NotRecursed. The returned item is the target's existing child with
		/// that name, compared case-insensitively, or a newly added folder item.
		/// </summary>
		public GedItem CopyDirectoryIn(GedItem targetItem, string sourceFilePath, string directoryName, GedTreeRecurse recurse, GedOverwriteFile overwriteFile, SubstituteRtfDocument substituteRtf)
		{
			CheckTargetItem(targetItem);
			SetFilesCopiedNewList();
			var sourceDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(sourceFilePath);
			var newDirectoryPath = FileSystem.Path.Combine(targetItem.Path, directoryName);
			var newDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(newDirectoryPath);
			newDirectoryInfo.Create();
			newDirectoryInfo.Refresh();
			if (recurse == GedTreeRecurse.NotRecursed)
			{
				CopyDirectory(sourceDirectoryInfo, newDirectoryInfo, overwriteFile);
			}
			SubstituteRtfAllDocuments(substituteRtf);
			var item = targetItem.Items?.FirstOrDefault(i => i.Text.ToLower() == directoryName.ToLower());
			if (item == null)
			{
				item = AddDirectoryItemTo(newDirectoryInfo, targetItem);
			}
			return item;
		}

		/// <summary>
		/// Runs only when substitution is requested and CompanyCodeGed is set. Only files whose
		/// extension is exactly ".rtf" go to SubstituteRtfOneDocument; the comparison is
		/// case-sensitive, so "LETTER.RTF" is skipped.
		/// </summary>
		private void SubstituteRtfAllDocuments(SubstituteRtfDocument substituteRtf)
		{
			if (substituteRtf == SubstituteRtfDocument.Substitute && !string.IsNullOrWhiteSpace(CompanyCodeGed))
			{
				foreach (var fileCopied in FilesCopied)
				{
					if (new FileInfo(fileCopied).Extension == ".rtf")
					{
						SubstituteRtfOneDocument(fileCopied);
					}
				}
			}
		}

		/// <summary>
		/// Keeps the source file's own name in the target.
		/// </summary>
		public GedItem CopyFileIn(GedItem targetItem, string sourceFilePath, GedOverwriteFile overwriteFile, SubstituteRtfDocument substituteRtf)
		{
			string fileName = FileSystem.Path.GetFileName(sourceFilePath);
			return CopyFileIn(targetItem, sourceFilePath, fileName, overwriteFile, substituteRtf);
		}

		/// <summary>
		/// With NotOverWritten an existing target file raises InvalidOperationException; otherwise
		/// the copy always overwrites. The returned item is the existing child with that name,
		/// compared case-insensitively, or a new file item, so a repeated copy adds no duplicate
		/// entry.
		/// </summary>
		public GedItem CopyFileIn(GedItem targetItem, string sourceFilePath, string fileName, GedOverwriteFile overwriteFile, SubstituteRtfDocument substituteRtf)
		{
			CheckTargetItem(targetItem);
			SetFilesCopiedNewList();
			var newFilePath = FileSystem.Path.Combine(targetItem.Path, fileName);
			var newFileInfo = FileSystem.FileInfo.FromFileName(newFilePath);
			if (newFileInfo.Exists && overwriteFile == GedOverwriteFile.NotOverWritten)
			{
				throw new InvalidOperationException("File already exists : " + newFilePath);
			}
			else
			{
				FileSystem.FileInfo.FromFileName(sourceFilePath).CopyTo(newFilePath, overwrite: true);
			}
			FilesCopied.Add(newFilePath);
			SubstituteRtfAllDocuments(substituteRtf);
			newFileInfo.Refresh();
			var item = targetItem.Items?.FirstOrDefault(i => i.Text.ToLower() == fileName.ToLower());
			if (item == null)
			{
				item = AddFileItemTo(newFileInfo, targetItem);
			}
			return item;
		}

		/// <summary>
		/// Unlike the paste methods, an existing name is an error here rather than being replaced
		/// by a free variant. FilesCopied is neither reset nor used.
		/// </summary>
		public GedItem CreateFolderIn(GedItem targetItem, string directoryName)
		{
			CheckTargetItem(targetItem);
			var newDirectoryPath = FileSystem.Path.Combine(targetItem.Path, directoryName);
			var newDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(newDirectoryPath);
			if (newDirectoryInfo.Exists)
			{
				throw new InvalidOperationException("Directory already exists : " + newDirectoryPath);
			}
			newDirectoryInfo.Create();
			newDirectoryInfo.Refresh();
			var newGedItem = AddDirectoryItemTo(newDirectoryInfo, targetItem);
			return newGedItem;
		}

		/// <summary>
		/// Shared guard for every write into a folder. The target must be non-null, must be a disk
		/// Folder (not the virtual Applications folder, an archive or a LinkUp folder) and must be
		/// writable.
		/// </summary>
		private void CheckTargetItem(GedItem targetItem)
		{
			if (targetItem == null)
			{
				throw new ArgumentNullException(nameof(targetItem));
			}
			if (targetItem.Type != GedItemType.Folder)
			{
				throw new NotSupportedException(string.Format("{0} ged item type is not supported as target", targetItem.Type));
			}
			if (targetItem.ReadOnly)
			{
				throw new InvalidOperationException("Read only item can not be changed : " + targetItem.Path);
			}
		}

		/// <summary>
		/// Only disk files and folders can be deleted, and folders are deleted with their content.
		/// A path already gone from disk is not an error. The item is detached only by clearing
		/// Parent; it stays in the parent's Items list until the parent is reloaded.
		/// </summary>
		public void DeleteItem(GedItem item)
		{
			if (item.ReadOnly)
			{
				throw new InvalidOperationException("Cannot delete readonly item");
			}
			if (item.Type == GedItemType.File)
			{
				var fileInfo = FileSystem.FileInfo.FromFileName(item.Path);
				if (fileInfo.Exists)
				{
					fileInfo.Delete();
				}
				item.Parent = null;
				return;
			}
			if (item.Type == GedItemType.Folder)
			{
				var directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(item.Path);
				if (directoryInfo.Exists)
				{
					directoryInfo.Delete(true);
				}
				item.Parent = null;
				return;
			}
			throw new InvalidOperationException(string.Format("Cannot delete item of type {0}", item.Type));
		}

		/// <summary>
		/// Copies a disk file, or downloads a LinkUp file, to fileName. In both cases an existing
		/// destination raises InvalidOperationException, so the overwrite: true copy normally finds
		/// nothing to replace.
		/// </summary>
		public void SaveAsItem(GedItem item, string fileName)
		{
			if (item.Type == GedItemType.File)
			{
				var fileInfo = FileSystem.FileInfo.FromFileName(item.Path);
				if (!fileInfo.Exists)
				{
					throw new FileNotFoundException("File not found", fileInfo.FullName);
				}
				var fileInfoSaveAs = FileSystem.FileInfo.FromFileName(fileName);
				if (fileInfoSaveAs.Exists)
				{
					throw new InvalidOperationException("File already exists : " + fileInfoSaveAs.FullName);
				}
				fileInfo.CopyTo(fileName, overwrite: true);
				fileInfo.Refresh();
				return;
			}
			if (item.Type == GedItemType.LinkUpFile)
			{
				var fileInfoSaveAs = FileSystem.FileInfo.FromFileName(fileName);
				if (fileInfoSaveAs.Exists)
				{
					throw new InvalidOperationException("File already exists : " + fileInfoSaveAs.FullName);
				}
				// Only the download branch creates the destination folder; the disk-file branch
				// needs it to exist already.
				if (!fileInfoSaveAs.Directory.Exists)
				{
					fileInfoSaveAs.Directory.Create();
				}
				try
				{
					var fileId = GetLinkUpFileId(item);
					var siren = item.Values?["Siren"] as string;
					var emailCollaborator = item.Values?["Email"] as string;
					// Other LinkUp errors are passed on to the caller, so the method never returns
					// without having written the file.
					LinkUpService.DownloadDocument(emailCollaborator, siren, fileId, fileInfoSaveAs.FullName, out string mimeType);
				}
				catch (LinkUpServiceException ex) when (ex.HttpStatusCode == 404)
				{
					// A LinkUp 404 becomes FileNotFoundException naming the item's text, as the
					// disk branch does for a missing source.
					throw new FileNotFoundException("File not found", item.Text);
				}
				catch (LinkUpServiceException)
				{
					throw;
				}
			}
			else
			{
				throw new InvalidOperationException(string.Format("Cannot save item of type {0}", item.Type));
			}
		}

		/// <summary>
		/// Strips the LinkUp root prefix before the first slash, the reverse of AddLinkUpItemTo:
		/// "organization/42" gives "42". A path without a slash, such as a root folder's, is
		/// returned whole.
		/// </summary>
		private string GetLinkUpFileId(GedItem item)
		{
			var fileId = item.Path;
			if (fileId.Contains("/"))
			{
				fileId = fileId.Substring(fileId.IndexOf("/") + 1);
			}
			return fileId;
		}

		/// <summary>
		/// Downloads a LinkUp file's thumbnail into the temp Ged folder as
		/// Thumbnail-&lt;name&gt;.jpg, deleting any earlier copy first so that an old image is not
		/// returned. The result is a plain File item with no parent. A 404 becomes
		/// FileNotFoundException, any other LinkUp failure returns null, and items of other types
		/// raise InvalidOperationException.
		/// </summary>
		public GedItem CreateThumbnailItem(GedItem item)
		{
			if (item.Type == GedItemType.LinkUpFile)
			{
				string thumbailName = "Thumbnail-" + FileSystem.Path.GetFileNameWithoutExtension(item.Text) + ".jpg";
				var thumbnailPath = FileSystem.Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Ged", thumbailName);
				var thumbnailFileInfo = FileSystem.FileInfo.FromFileName(thumbnailPath);
				if (thumbnailFileInfo.Exists)
				{
					thumbnailFileInfo.Delete();
				}
				if (!thumbnailFileInfo.Directory.Exists)
				{
					thumbnailFileInfo.Directory.Create();
				}
				try
				{
					var fileId = GetLinkUpFileId(item);
					var siren = item.Values?["Siren"] as string;
					var emailCollaborator = item.Values?["Email"] as string;
					LinkUpService.DownloadDocumentThumbnail(emailCollaborator, siren, fileId, thumbnailFileInfo.FullName, out string mimeType);
					thumbnailFileInfo.Refresh();
					return CreateFileItem(thumbnailFileInfo);
				}
				catch (LinkUpServiceException ex) when (ex.HttpStatusCode == 404)
				{
					throw new FileNotFoundException("File not found", item.Text);
				}
				catch (LinkUpServiceException)
				{
				}
				return null;
			}
			else
			{
				throw new InvalidOperationException(string.Format("Cannot create thumbnail for item of type {0}", item.Type));
			}
		}

		/// <summary>
		/// Clears the read-only attribute on disk and flips item.ReadOnly to false. Both the item
		/// flag and the disk attribute must be set. An item that is read-only only through its
		/// parent or a lock, with no attribute on disk, raises InvalidOperationException instead.
		/// </summary>
		public GedItem SetFileNotReadOnly(GedItem item)
		{
			if (!item.ReadOnly)
			{
				throw new InvalidOperationException("File/Item is not in state readonly");
			}
			if (item.Type == GedItemType.File)
			{
				var fileInfo = FileSystem.FileInfo.FromFileName(item.Path);
				if (!fileInfo.Exists)
				{
					throw new FileNotFoundException("File not found", fileInfo.FullName);
				}
				if ((fileInfo.Attributes & FileAttributes.ReadOnly) != 0)
				{
					// Only the ReadOnly bit is cleared; the other attributes keep their values.
					fileInfo.Attributes &= ~FileAttributes.ReadOnly;
					fileInfo.Refresh();
					item.ReadOnly = !item.ReadOnly;
					return item;
				}
				else
				{
					throw new InvalidOperationException("File is not in state readonly");
				}
			}
			if (item.Type == GedItemType.Folder)
			{
				var directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(item.Path);
				if (!directoryInfo.Exists)
				{
					throw new DirectoryNotFoundException("Directory not found : " + directoryInfo.FullName);
				}
				if ((directoryInfo.Attributes & FileAttributes.ReadOnly) != 0)
				{
					directoryInfo.Attributes &= ~FileAttributes.ReadOnly;
					directoryInfo.Refresh();
					item.ReadOnly = !item.ReadOnly;
					return item;
				}
				else
				{
					throw new InvalidOperationException("Directory is not in state readonly");
				}
			}
			throw new InvalidOperationException(string.Format("Cannot change the state read-only for the type {0}", item.Type));
		}

		/// <summary>
		/// Mirror of SetFileNotReadOnly: the item flag and the disk attribute must both be clear
		/// before the attribute is set and the flag is flipped to true.
		/// </summary>
		public GedItem SetFileReadOnly(GedItem item)
		{
			if (item.ReadOnly)
			{
				throw new InvalidOperationException("File/Item is already in state readonly");
			}
			if (item.Type == GedItemType.File)
			{
				var fileInfo = FileSystem.FileInfo.FromFileName(item.Path);
				if (!fileInfo.Exists)
				{
					throw new FileNotFoundException("File not found", fileInfo.FullName);
				}
				if ((fileInfo.Attributes & FileAttributes.ReadOnly) == 0)
				{
					System.IO.File.SetAttributes(fileInfo.FullName, FileAttributes.ReadOnly);
					item.ReadOnly = !item.ReadOnly;
					return item;
				}
				else
				{
					throw new InvalidOperationException("File is already in state readonly");
				}
			}
			if (item.Type == GedItemType.Folder)
			{
				var directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(item.Path);
				if (!directoryInfo.Exists)
				{
					throw new DirectoryNotFoundException("Directory not found : " + directoryInfo.FullName);
				}
				if ((directoryInfo.Attributes & FileAttributes.ReadOnly) == 0)
				{
					// Only the ReadOnly bit is added; the folder's other attributes keep their
					// values.
					directoryInfo.Attributes |= FileAttributes.ReadOnly;
					directoryInfo.Refresh();
					item.ReadOnly = !item.ReadOnly;
					return item;
				}
				else
				{
					throw new InvalidOperationException("Directory is already in state readonly");
				}
			}
			throw new InvalidOperationException(string.Format("Cannot change the state read-only for the type {0}", item.Type));
		}

		/// <summary>
		/// Renames within the same folder: name is combined with the current parent directory, and
		/// an existing destination raises InvalidOperationException. The item is updated in place
		/// with the new path, text and, for files, extension. Children of a renamed folder keep
		/// their old paths until the folder is reloaded.
		/// </summary>
		public GedItem RenameItem(GedItem item, string name)
		{
			if (item.ReadOnly)
			{
				throw new InvalidOperationException("Cannot rename readonly item");
			}
			if (item.Type == GedItemType.File)
			{
				var fileInfo = FileSystem.FileInfo.FromFileName(item.Path);
				if (!fileInfo.Exists)
				{
					throw new FileNotFoundException("File not found", fileInfo.FullName);
				}
				var destinationPath = FileSystem.Path.Combine(fileInfo.DirectoryName, name);
				var destinationFileInfo = FileSystem.FileInfo.FromFileName(destinationPath);
				if (destinationFileInfo.Exists)
				{
					throw new InvalidOperationException("File already exists : " + destinationFileInfo.FullName);
				}
				fileInfo.MoveTo(destinationPath);
				fileInfo.Refresh();
				item.Path = fileInfo.FullName;
				item.Text = fileInfo.Name;
				item.Extension = fileInfo.Extension;
				return item;
			}
			if (item.Type == GedItemType.Folder)
			{
				var directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(item.Path);
				if (!directoryInfo.Exists)
				{
					throw new DirectoryNotFoundException("Directory not found : " + directoryInfo.FullName);
				}
				var destinationPath = FileSystem.Path.Combine(directoryInfo.Parent.FullName, name);
				var destinationDirectoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(destinationPath);
				if (destinationDirectoryInfo.Exists)
				{
					throw new InvalidOperationException("Directory already exists : " + destinationDirectoryInfo.FullName);
				}
				directoryInfo.MoveTo(destinationPath);
				directoryInfo.Refresh();
				item.Path = directoryInfo.FullName;
				item.Text = directoryInfo.Name;
				return item;
			}
			throw new InvalidOperationException(string.Format("Cannot rename item of type {0}", item.Type));
		}

		/// <summary>
		/// Copies files first, then subfolders recursively, creating the target if needed and
		/// recording each destination file in FilesCopied. With NotOverWritten, a file already
		/// present in the target makes CopyTo throw, since it is called without permission to
		/// overwrite.
		/// </summary>
		private void CopyDirectory(IDirectoryInfo source, IDirectoryInfo target, GedOverwriteFile overwriteFile)
		{
			if (!FileSystem.Directory.Exists(target.FullName))
			{
				FileSystem.Directory.CreateDirectory(target.FullName);
			}
			foreach (var file in source.GetFiles())
			{
				var copiedFileName = FileSystem.Path.Combine(target.ToString(), file.Name);
				file.CopyTo(copiedFileName, overwriteFile == GedOverwriteFile.IsOverWritten);
				FilesCopied.Add(copiedFileName);
			}
			foreach (var directory in source.GetDirectories())
			{
				var newTarget = target.CreateSubdirectory(directory.Name);
				CopyDirectory(directory, newTarget, overwriteFile);
			}
		}

		/// <summary>
		/// Returns the target path for the source folder's name, or the first free "Name (n)"
		/// variant counting from 1. Example: with Docs and Docs (1) already in the target, Docs (2)
		/// is returned.
		/// </summary>
		private string GetNewDirectoryName(IDirectoryInfo sourceDirectory, IDirectoryInfo targetDirectory)
		{
			var destinationPath = FileSystem.Path.Combine(targetDirectory.FullName, sourceDirectory.Name);
			var fileInfo = FileSystem.DirectoryInfo.FromDirectoryName(destinationPath);
			var index = 1;
			var newDirectoryPath = destinationPath;
			while (FileSystem.Directory.Exists(newDirectoryPath))
			{
				newDirectoryPath = FileSystem.Path.Combine(fileInfo.Parent.FullName, string.Format("{0} ({1})", fileInfo.Name, index));
				index++;
			}
			return newDirectoryPath;
		}

		/// <summary>
		/// Replaces each character that is invalid in a file name with an underscore, then finds a
		/// free name by inserting " (n)" before the extension. Example: report.rtf, when report.rtf
		/// and report (1).rtf are present, gives report (2).rtf.
		/// </summary>
		private string GetNewFileName(string fileToCopy, IDirectoryInfo targetDirectory)
		{
			var fileToCopyInfo = FileSystem.FileInfo.FromFileName(fileToCopy);
			var filename = fileToCopyInfo.Name;
			foreach (var c in Path.GetInvalidFileNameChars())
			{
				filename = filename.Replace(c, '_');
			}
			var destinationPath = FileSystem.Path.Combine(targetDirectory.FullName, filename);
			var fileInfo = FileSystem.FileInfo.FromFileName(destinationPath);
			var index = 1;
			var newFilePath = destinationPath;
			while (FileSystem.File.Exists(newFilePath))
			{
				newFilePath = FileSystem.Path.Combine(fileInfo.DirectoryName, string.Format("{0} ({1}){2}", FileSystem.Path.GetFileNameWithoutExtension(fileInfo.Name), index, fileInfo.Extension));
				index++;
			}
			return newFilePath;
		}

		/// <summary>
		/// Keeps disk files only; folders, archive files and LinkUp files are left out. A null list
		/// yields null.
		/// </summary>
		public List<string> GetFilePathsFromItems(List<GedItem> items)
		{
			return items?.Where(i => i.Type == GedItemType.File).Select(i => i.Path).ToList();
		}

		/// <summary>
		/// Templates come from &lt;root&gt;/local/doc through the repository built in the
		/// constructor.
		/// </summary>
		public List<GedItemTemplate> GetFileItemTemplates()
		{
			return TemplatesRepository.GetAll();
		}
	}
}
