/*
 * Plain serializable data holders exposed to COM with dual class interfaces: a declaration's
 * description, comments and operating-company code, portal login details, and the caller's
 * application identity, plus the enums that give these codes their values. The classes hold no
 * logic and only store what callers set.
 */
using System;
using System.Runtime.InteropServices;

namespace AlteTra.MutualisationProtocol
{
	/// <summary>
	/// With AutoDual the COM interface layout follows member order, so reordering or inserting
	/// public properties can break clients that were compiled against the old layout.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class DeclarationInfo
	{
		#region Properties
		/// <summary>
		/// Starts as Unknown (0) until set, because that is the enum's default value.
		/// </summary>
		private OpCoCodeEnum _opCoCode;
		private string _comments;
		private string _description;

		public string Description
		{
            get { return _description; }
	        set { _description = value; }
		}
		public OpCoCodeEnum OpCoCode
		{
            get { return _opCoCode; }
	        set { _opCoCode = value; }
		}
		public string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
		#endregion
	}

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class PortalInfo
	{
		#region Properties
		private string _login;
		private string _passwd;
		private string _email;
		private string _name;

		public string Login
		{
			get { return _login; }
			set { _login = value; }
		}
		public string Passwd
		{
			get { return _passwd; }
			set { _passwd = value; }
		}
		public string EMail
		{
			get { return _email; }
			set { _email = value; }
		}
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		#endregion
	}

	/// <summary>
	/// The calling payroll application's identity (name, version, product id, serial number),
	/// passed over COM with each declaration request.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class ApplicationInfo
	{
		#region Properties
		private string _name;
		private string _version;
		private string _productId;
		private string _serialNumber;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		public string Version
		{
			get { return _version; }
			set { _version = value; }
		}
		public string ProductId
		{
			get { return _productId; }
			set { _productId = value; }
		}
		public string SerialNumber
		{
			get { return _serialNumber; }
			set { _serialNumber = value; }
		}
		#endregion
	}

	/// <summary>
	/// Values follow declaration order: Unknown=0, Ciel=1, SageFrance=2, SageON=3. Inserting a
	/// member renumbers the ones after it.
	/// </summary>
	public enum OpCoCodeEnum : int
	{
		Unknown,
		Ciel,
		SageFrance,
		SageON
	}

	/// <summary>
	/// Import is 0, so an unset TypeDeclaration reads as Import.
	/// </summary>
	public enum TypeDeclaration : int
	{
		Import,
		DSIJ,
		DADSU,
		AttestationEmployeur
	}
}
