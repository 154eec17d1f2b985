using System;
using System.IO;
using System.Diagnostics;
using System.DirectoryServices;
using System.Xml.Serialization;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Util
{
	public class UbiIISHelper
	{
		public static int CreateVirtualWEB(string webName, string webFolderPath)
		{
			throw new UbiException("NIY");
		}
		
		public static void RemoveVirtualDirectory(string webName, string virtualPath)
		{
			DirectoryEntry webSite = GetWebSite(webName);
			// When the site cannot be found this only logs an error and returns, without throwing.
			if(webSite==null || webSite.Children==null)
			{
				UbiLog.Error("RemoveVirtualDirectory", "Cannot get DirectoryEntry GetWebSite(webName = "+webName+")  virtualPath = "+virtualPath+" - webServerEntry.Children 'Root' 'IIsWebVirtualDir' = " + webSite);					
				return;
			}
			// Virtual paths are always resolved relative to the site's "Root" virtual directory.
			DirectoryEntry rootWebServerEntry =  webSite.Children.Find("Root", "IIsWebVirtualDir");

			// Trims one leading and one trailing slash, so "/a/b/" becomes "a/b".
			if(virtualPath.StartsWith("/"))
			{
				virtualPath = virtualPath.Substring(1);
			}
			if(virtualPath.EndsWith("/"))
			{
				virtualPath = virtualPath.Substring(0, virtualPath.Length-1);
			}

			// For "a/b/c" the index is 3, giving folder "a/b" and name "c"; a single segment such
			// as "c" gives -1 and takes the else branch.
			int lastFolderIndex = virtualPath.LastIndexOf("/");
                        
			if(lastFolderIndex>0)
			{
				string folderVirtualPath = virtualPath.Substring(0,lastFolderIndex);
				string virtualDirName = virtualPath.Substring(lastFolderIndex+1);
                                
				// check for existence of virtual dir name
				DirectoryEntry folderEntry = _searchEntry(rootWebServerEntry, folderVirtualPath);									

				DirectoryEntries parentChildren = folderEntry.Children;
				
				// The final name also goes through _searchEntry, so a name that is not there is
				// added before being removed.
				DirectoryEntry entryToRemove = _searchEntry(folderEntry, virtualDirName);

				parentChildren.Remove(entryToRemove);			

				UbiLog.Debug("Remove virtual dir : "+entryToRemove.Path);
			}
			else
			{
				DirectoryEntries parentChildren = rootWebServerEntry.Children;
				DirectoryEntry entryToRemove = _searchEntry(rootWebServerEntry, virtualPath);
				parentChildren.Remove(entryToRemove);
                                
				UbiLog.Debug("Remove virtual dir : "+entryToRemove.Path);
			}
			
			// Committing the site entry persists the removal.
			webSite.CommitChanges();
		}

		/// <summary>
		/// Creates a Virtual Directory and a VDir will be pointing to it.
		/// </summary>
		public static void CreateVirtualDirectory(string webName, string virtualPath, string virtualFolderPath, bool aspVirtualDir)
		{
			// Defaults isolateApp to true.
			CreateVirtualDirectory(webName, virtualPath, virtualFolderPath, aspVirtualDir, true);
		}

		public static void CreateVirtualDirectory(string webName, string virtualPath, string virtualFolderPath, bool aspVirtualDir, bool isolateApp)
		{
			DirectoryEntry webServerEntry = GetWebSite(webName);			
			// A missing site is only logged at debug level; nothing is created and no exception is
			// raised.
			if(webServerEntry == null || webServerEntry.Children == null)
			{
				UbiLog.Debug("Error in RemoveVirtualDirectory : webServerEntry null"
					+"GetWebSite(webName = "+webName+") virtualPath = "+virtualPath+" virtualFolderPath = "+virtualFolderPath
					+" aspVirtualDir = "+aspVirtualDir+" - webServerEntry.Children 'Root' 'IIsWebVirtualDir' = " + webServerEntry);
			}
			else
			{
				DirectoryEntry rootWebServerEntry = webServerEntry.Children.Find("Root", "IIsWebVirtualDir");
				CreateVirtualDirectory(webServerEntry, rootWebServerEntry, virtualPath, virtualFolderPath, aspVirtualDir, isolateApp);
			}
		}

		public static void CreateVirtualDirectory(DirectoryEntry webServerEntry, DirectoryEntry rootWebServerEntry, string virtualPath, string virtualFolderPath, bool aspVirtualDir, bool isolateApp)
		{
			if(virtualPath.StartsWith("/"))
			{
				virtualPath = virtualPath.Substring(1);
			}
			if(virtualPath.EndsWith("/"))
			{
				virtualPath = virtualPath.Substring(0, virtualPath.Length-1);
			}

			// Ends up as the last path segment; it is used as the new entry's name and as its
			// AppFriendlyName.
			string newServerComment = virtualPath;
			
			DirectoryEntry parentPathEntry = rootWebServerEntry;

			int lastFolderIndex = virtualPath.LastIndexOf("/");
			// For "a/b" the parent is the entry resolved for "a" (created if absent), and the new
			// entry is named "b".
			if(lastFolderIndex>=0)
			{
				string folderVirtualPath = virtualPath.Substring(0,lastFolderIndex);
				newServerComment = virtualPath.Substring(lastFolderIndex+1);

				// check for existence of virtual dir name
				DirectoryEntry folderEntry = _searchEntry(rootWebServerEntry, folderVirtualPath);									

				parentPathEntry = folderEntry;
			}
			
			string appRoot = webServerEntry.Path;
			int index = appRoot.IndexOf("W3SVC");
			appRoot = "/LM/"+appRoot.Substring(index)+"/Root/"+virtualPath;

			// An existing plain web directory or virtual directory with this name makes the call
			// throw instead of overwriting it.
			DirectoryEntry vDirectoryEntry = _findEntry(parentPathEntry, newServerComment, "IISWebDirectory");
			if(vDirectoryEntry == null)
			{
				vDirectoryEntry = _findEntry(parentPathEntry, newServerComment, "IISWebVirtualDir");
				if(vDirectoryEntry == null)
				{
					vDirectoryEntry = _addEntry(parentPathEntry, newServerComment, "IISWebVirtualDir");
					if (aspVirtualDir)
					{
						// ASP directories get AccessFlags 513 plus script access; other
						// directories get AccessFlags 1.
						vDirectoryEntry.Properties["AccessFlags"][0] = 513;
						vDirectoryEntry.Properties["AccessScript"][0] = true;
						
						if(isolateApp)
						{
							vDirectoryEntry.Properties["AppFriendlyName"][0] = newServerComment;
							vDirectoryEntry.Properties["AppIsolated"][0] = 2; // Medium
							vDirectoryEntry.Properties["AppRoot"][0] = appRoot;
						}
						
						vDirectoryEntry.Properties["Path"][0] = virtualFolderPath;
					}
					else
					{
						vDirectoryEntry.Properties["AccessFlags"][0] = 1;
						vDirectoryEntry.Properties["Path"][0] = virtualFolderPath;
					}
					// Commits the child first, then its parent, then the site.
					vDirectoryEntry.CommitChanges();
					parentPathEntry.CommitChanges();
					webServerEntry.CommitChanges();
				}
				else
				{
					throw new UbiException("CreateVirtualDirectory fail, the path : "+virtualPath+" already exists as a virtual dir");
				}
			}
			else
			{
				throw new UbiException("CreateVirtualDirectory fail, the path : "+virtualPath+" already exists as a standard dir");
			}
		}		

		public static int CreateApplicationPool(string appPoolName)
		{
                        return -1;		}

		#region private generics

		/// <summary>
		/// create the virtual directory hierarchy if its not already existing
		/// otherwise, return the existing directory entry
		/// </summary>
		private static DirectoryEntry _searchEntry(DirectoryEntry rootEntry, string vPath) 
		{
			DirectoryEntry curDe = rootEntry;

			// Consumes one segment per pass: "a/b" looks up "a" under rootEntry, then "b" under
			// the entry found for "a".
			while(vPath!=null) 
			{
				DirectoryEntry oldEntry = curDe;
				
				string vDirValue = null;
				int iIndex = vPath.IndexOf("/");
				if(iIndex >= 0)
				{
					vDirValue = vPath.Substring(0, iIndex);
					vPath = vPath.Substring(iIndex+1);
				}
				else
				{
					vDirValue = vPath;
					vPath = null;
				}
                                
				curDe = _findEntry(curDe, vDirValue);
				if(curDe == null) 
				{
					// does not exist, create it and assign it to curDe
					DirectoryEntry newEntry = _addEntry(oldEntry, vDirValue, "IIsWebDirectory");

					// The parent is committed right after the new folder is added, before the walk
					// descends into it.
					oldEntry.CommitChanges();
					
					curDe = newEntry;

				}				
			}
			return curDe;
		}

		private static DirectoryEntry _findEntry(DirectoryEntry entry, string searchName)
		{
			// Returns null when the entry has no child collection, which makes _searchEntry create
			// the folder.
			if(entry.Children==null)
				return null;

			// A virtual directory with the name takes priority; otherwise the first child whose
			// name matches, ignoring case, is returned.
			DirectoryEntry vDirectoryEntry = _findEntry(entry, searchName, "IIsWebVirtualDir");
			if(vDirectoryEntry!=null)
				return vDirectoryEntry;

			foreach (DirectoryEntry childEntry in entry.Children)
			{
				if (childEntry.Name.Equals(searchName, StringComparison.InvariantCultureIgnoreCase))
				{
					return childEntry;
				}
			}
			return null;
		}
		
		public static DirectoryEntry GetWebSite(string webName)
		{
			DirectoryEntry rootDirEntry = _getRootEntry();

			// A null name, "default" or "localhost" all select the site whose metabase name is
			// "1".
			if(webName==null 
				|| webName.Equals("default", StringComparison.InvariantCultureIgnoreCase) 
				|| webName.Equals("localhost", StringComparison.InvariantCultureIgnoreCase))
				webName = "1";

			foreach(DirectoryEntry de in rootDirEntry.Children)
			{
				// Skips children whose schema class is not IIsWebServer.
				if(!de.SchemaClassName.Equals("IIsWebServer"))
				{
					continue;
				}
				PropertyValueCollection serverComment = de.Properties["ServerComment"];
				string compareName = "";
				if(serverComment.Count!=0)
				{
					compareName = (string)serverComment[0];
				}
				// Matches either the metabase key or the ServerComment, ignoring case; the first
				// match in enumeration order wins.
				if(de.Name.Equals(webName, StringComparison.InvariantCultureIgnoreCase))
					return de;
				else if(compareName.Equals(webName, StringComparison.InvariantCultureIgnoreCase))
					return de;
			}

			return null;
		}

		private static DirectoryEntry _getRootEntry()
		{
			DirectoryEntry webServerEntry = new DirectoryEntry("IIS://localhost/W3SVC");
			string SchemaClassName = webServerEntry.SchemaClassName;

			// Throws when the W3SVC root does not report the IIsWebService schema class.
			if((SchemaClassName == null) || !SchemaClassName.Equals("IIsWebService"))
			{
				throw new UbiException("Something seems to be wrong with your IIS Server, please verify your IIS installation.");
			}

			return webServerEntry;
		}
		

		private static DirectoryEntry _addEntry(DirectoryEntry parentEntry, string addName, string addSchema)
		{
			DirectoryEntries collectionEntries = parentEntry.Children;
			// The new entry is not persisted until a caller commits it or its parent.
			return collectionEntries.Add(addName, addSchema);
		}

		private static DirectoryEntry _findEntry(DirectoryEntry parentEntry, string searchName, string schemaName)
		{
			DirectoryEntries collectionEntries = parentEntry.Children;
			try
			{
				// Find throws when nothing matches; any exception is turned into null, so every
				// failure reads as "not found".
				DirectoryEntry de =  collectionEntries.Find(searchName, schemaName);
				return de;
			}
			catch(Exception)
			{
				return null;
			}
		}
		
		#endregion

	}
}
