using System;
using Microsoft.Win32;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Util {
	/// <summary>
	/// This class is used to register (or unregister) a file extension association
	/// in Windows registry.
	/// </summary>
	public class UbiFileAssociation {

		/// <summary>
		/// Pairs a shell verb name with the command line stored under that verb's Command key when
		/// the association is registered.
		/// </summary>
		public class UbiCommandDescription {
			private String	_commandName;
			private String	_commandPath;

			public UbiCommandDescription(String commandName, String commandPath) {
				this._commandName = commandName;
				this._commandPath = commandPath;
			}
			public String CommandName {
				get { return this._commandName; }
			}
			public String CommandPath {
				get { return this._commandPath; }
			}
		}


		private UbiArrayList	_command;
		private String			_extension;
		private String			_fullName;
		private String			_shortName;
		private String			_contentType;
		private String			_iconPath;
		private int				_iconIndex;

		/// <summary>
		/// With this constructor, it will be necessary to add some 
		/// commands calling:
		/// <code>AddCommand("open", @"exe_path %1");</code>
		/// </summary>
		/// <param name="extension">file extension (without '.')</param>
		/// <param name="shortName">extension short name</param>
		/// <param name="fullName">extension full name</param>
		/// <param name="contentType">content type of this extension</param>
		public UbiFileAssociation(String extension, String shortName,
								  String fullName, String contentType) {
			// Only extension and shortName are checked, and only at register or unregister time;
			// fullName and contentType may be null.
			this._fullName = fullName;
			this._shortName = shortName;
			this._extension = extension;
			this._contentType = contentType;
			this._command = new UbiArrayList();
		}

		/// <summary>
		/// Add a command for this association. You can add several commands.
		/// </summary>
		/// <param name="commandName">command name</param>
		/// <param name="commandPath">command path<br>for example: <code>exe_path %1</code></br>
		/// <br><code>where %1 = pathname</code></br>
		/// </param>
		public void AddCommand(String commandName, String commandPath) {
			// Commands are written in the order they were added; adding the same name twice writes
			// that verb's key twice, so the later path is the one stored.
			this._command.Add(new UbiCommandDescription(commandName, commandPath));
		}

		/// <summary>
		/// Internal test of parameters
		/// </summary>
		private void _checkParam() {
			// Both values are used as registry key names, so an empty or null value is rejected
			// before any key is touched.
			if ((this._extension == null || this._extension.Length == 0)
				|| (this._shortName == null || this._shortName.Length == 0)) {
				throw new UbiException("invalid parameters for UbiFileAssociation");
			}
		}

		/// <summary>
		/// Register the association extension
		///  (and remove the old association, as well)
		/// </summary>
		public void RegisterAssociation() {
			RegistryKey key = null, subKey = null,
						subSubKey = null, extensionKey = null, extensionSubKey = null;
			// Validation comes first so invalid parameters throw before the old association is
			// removed.
			_checkParam();
			//remove the old association first

			try {
				// A missing old association must not stop registration, so any failure while
				// removing it is ignored.
				this.UnregisterAssociation();
			} catch (Exception) {
				// can not do anything
			}

			// register the new extension
			extensionKey = UbiRegistry.RootKey;
			// The ".ext" key's default value points to the key named by shortName, which holds the
			// description, icon and commands.
			extensionSubKey = UbiRegistry.CreateKey(extensionKey, "." + this._extension);
			extensionSubKey.SetValue("", this._shortName);
			if (this._contentType != null && this._contentType.Length > 0)
				extensionSubKey.SetValue("Content Type", this._contentType);

			// The extension key is closed before the shortName key is opened, so only one written
			// key stays open at a time.
			extensionSubKey.Close();
			subKey = UbiRegistry.CreateKey(extensionKey, this._shortName);
			if (this._fullName != null)
				subKey.SetValue("", this._fullName);
			// icon
			if (this._iconPath != null && this._iconPath.Length > 0) {
				// The icon is only written when SetIcon gave a non-empty path; the index is
				// appended after a comma, e.g. "app.exe,2".
				key = subKey.CreateSubKey("DefaultIcon");
				key.SetValue("", this._iconPath + "," + this._iconIndex);
				key.Close();
			}
			// commands
			for (int i = 0; i < this._command.Count; i++ ) {
				UbiCommandDescription desc = (UbiCommandDescription)this._command[i];
				String cn = desc.CommandName;
				String cp = desc.CommandPath;
				// Each command becomes Shell\<name>\Command with the command line as default
				// value, e.g. Shell\open\Command = "exe_path %1".
				key = subKey.CreateSubKey("Shell\\" + cn);
				subSubKey = key.CreateSubKey("Command");
				subSubKey.SetValue("", cp);
				subSubKey.Close();
				key.Close();
			}
			subKey.Close();
		}

		/// <summary>
		/// set icon
		/// </summary>
		/// <param name="resourcePath">resource path for the icon</param>
		public void SetIcon(String resourcePath, int resourceIndex) {
			this._iconPath = resourcePath;
			this._iconIndex = resourceIndex;
		}

		/// <summary>
		/// unregister the association extension 
		/// </summary>
		public void UnregisterAssociation() {
			this._checkParam();
			RegistryKey Root = UbiRegistry.RootKey;
			// Removes the extension key, the shortName key and the "<ext>_auto_file" key, e.g.
			// "txt_auto_file" for "txt".
			UbiRegistry.RemoveSubTree(Root, "." + this._extension);
			UbiRegistry.RemoveSubTree(Root, this._shortName);

			UbiRegistry.RemoveSubTree(Root, this._extension + "_auto_file");
		}

	}
}
