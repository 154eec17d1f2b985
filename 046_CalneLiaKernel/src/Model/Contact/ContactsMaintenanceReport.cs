using System;
using System.IO;

using CalneLia.Core.Model.Contact;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Generate a ContactsMaintenanceReport of string Messages filled in a file fromat defined be the GOO
	/// </summary>
	public class ContactsMaintenanceReport : IContactsMaintenanceReport
	{
		/// <summary>
		/// The file name is built from this prefix, a timestamp to the second and this extension.
		/// </summary>
		const string maintenanceFileName = "maint_contacts_";
		const string extensionMaintenanceFileName = ".txt";

		private readonly string fileName;

		/// <summary>
		/// Get the maintenance file name
		/// </summary>
		public string FileName { get { return fileName; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactsMaintenanceReport"/> class.
		/// </summary>
		public ContactsMaintenanceReport()
			{
			// Two reports created within the same second get the same name, so both append to one
			// file.
			var shortname = string.Format("{0}{1}{2}", maintenanceFileName, DateTime.Now.ToString("yyyyMMdd_HHmmss"), extensionMaintenanceFileName);
            fileName = string.Format("{0}\\local\\contacts\\{1}", ConfigurerCoala.configurerCoalaClass._RepertoireSite(), shortname);
            }

		/// <summary>
		/// Adds the message the the contact maintenance report.
		/// </summary>
		/// <param name="msg">The MSG.</param>
		public void AddMessage(string msg)
			{
			// Opens, appends and closes on each call, so messages survive a later failure but each
			// write pays for a file open. The directory must already exist.
			StreamWriter textFileMaintenance = File.AppendText(fileName);
			textFileMaintenance.WriteLine(string.Format("{0}{1}{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "\t", msg)); 
			textFileMaintenance.Close();
			}
		}
	}
