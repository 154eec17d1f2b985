using System.Security.Principal;

namespace Valdera.Kernel.Security
{
	/// <summary>
	/// Extra condition checked against an instance before a permission applies.
	/// </summary>
	public delegate bool UbiPermissionConditionDelegate(object instance);

	/// <summary>
	/// Operations are sequential values, not bit flags, so they cannot be combined.
	/// </summary>
	public enum UbiPermissionOperation
	{
		Unknown = 0x00,
		Execute = 0x01, //Execute le code Décoré
		Read = 0x02,    //Regarder la pertie d'un objet
		Write = 0x03,   //Modifier la partie d'un objet
		Create = 0x04,  //Créer un nouvel objet
		Delete = 0x05   //Supprimer un objet
	}

	/// <summary>
	/// Invalidate should make the principal require fresh authentication.
	/// </summary>
	public interface IUbiPrincipal : IPrincipal
	{
		string Name { get; }
		bool IsAuthenticated { get; }
		void Invalidate();
		UbiPermission GetPermissions();
	}
	
	/// <summary>
	/// The values must match the Windows LogonUser logon types, because they are passed to the
	/// Win32 API.
	/// </summary>
	public enum WinLogonType : uint
	{
		Interactive = 2,
		Network = 3,
		Batch = 4,
		Service = 5,
		NetworkCleartext = 8,
		NewCredentials = 9
	}

	/// <summary>
	/// The values must match the Windows LogonUser logon providers.
	/// </summary>
	public enum WinLogonProvider : uint
	{
		Default = 0,
		WinNT35 = 1,
		WinNT40 = 2,
		WinNT50 = 3
	}
    
}
