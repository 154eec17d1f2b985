using System;
using System.Linq;
using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using Valdera.Security.Model.Main;

using Valdera.Kernel.Security;

namespace Valdera.Security.Model.Core
{
	public static class SecurityHelper
	{
		#region Logger
		
		public static void InitUserActionsLogger(string dirName, string fileName)
		{
			// Replaces any logger already set for the process; later LogUserAction calls write to
			// these files.
			UbiAccessControl.Logger = new SecurityUserActionsLog(dirName, fileName);
		}

		public static void LogUserAction(string event_, string opCo, string siteName, string userName, string details)
		{
			// The double cast through object compiles against whatever type Logger is declared as,
			// but throws InvalidCastException at run time if another logger type was assigned;
			// null passes through and skips logging.
			SecurityUserActionsLog logger = (SecurityUserActionsLog)(object)UbiAccessControl.Logger;
			if (logger != null)
				logger.LogAction(event_, opCo, siteName, userName, details);
		}

		#endregion
		
		#region User Proxy
		
		/// <summary>
		/// Gets the current logged user according to the thread's principal cast
		/// or null if no user is logged or if the logged principal isn't a security user principal.
		/// </summary>
		public static SecurityUser User
		{
			get
			{
				IUbiPrincipal threadPrincipal = UbiAccessControl.ThreadPrincipal;
				// A security principal is unwrapped to its user; otherwise the principal itself
				// may be the user, and anything else gives null.
				ISecurityUserPrincipal principal = threadPrincipal as ISecurityUserPrincipal;
				if (principal != null)
				{
					return principal.User;
				}
				else
				{
					return threadPrincipal as SecurityUser;
				}
			}
		}
		
		#endregion
		
		#region cast Extensions
		
		/// <summary>
		/// Gets ISecuritySecurityManagerProvider from a mainManager with no cast to ISecurityMainManager mainState
		/// <param name="mainManager">StandardMainManager</param>
		/// <returns>ISecuritySecurityManagerProvider</returns>
		/// </summary>
		public static ISecuritySecurityManagerProvider GetSecurityManagerProvider(global::Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			if(mainManager != null)
			{
				// A direct provider takes precedence over an indirect one when the main manager
				// implements both.
				if(mainManager is ISecuritySecurityManagerProvider)
				{
					return (ISecuritySecurityManagerProvider)mainManager;
				}
				if(mainManager is ISecuritySecurityIndirectManagerProvider)
				{
					return ((ISecuritySecurityIndirectManagerProvider)mainManager).SecurityManagerProvider;
				}
			}
			
			// Null for a null main manager or one implementing neither provider interface; every
			// getter below passes this null through.
			return null;
		}

		/// <summary>
		/// Gets ISecurityCoreManager from a mainManager with no cast to ISecurityMainManager mainState
		/// <param name="mainManager">StandardMainManager</param>
		/// <returns>ISecurityCoreManager</returns>
		/// </summary>
		public static ISecurityCoreManager GetCoreManager(global::Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			// The direct SecurityCoreManager route is tried first, and the provider route is the
			// fallback; the other getters below use only the provider route.
			if(mainManager != null && mainManager is ISecurityMainManager)
			{	//Check first if ISecurityMainManager is supported	
				return ((ISecurityMainManager)mainManager).SecurityCoreManager;
			}	//Else continue
			
			ISecuritySecurityManagerProvider manager = GetSecurityManagerProvider(mainManager);
			return manager != null ? manager.CoreManager : null;
		}

		/// <summary>
		/// Gets ISecurityUsersManager from a mainManager with no cast to ISecurityMainManager mainState
		/// <param name="mainManager">StandardMainManager</param>
		/// <returns>ISecurityUsersManager</returns>
		/// </summary>
		public static ISecurityUsersManager GetUsersManager(global::Valdera.Kernel.Meta.UbiMainManager mainManager)
		{	
			ISecuritySecurityManagerProvider manager = GetSecurityManagerProvider(mainManager);
			return manager != null ? manager.UsersManager : null;
		}

		/// <summary>
		/// Gets ISecurityPassportsManager from a mainManager with no cast to ISecurityMainManager mainState
		/// <param name="mainManager">StandardMainManager</param>
		/// <returns>ISecurityPassportsManager</returns>
		/// </summary>
		public static ISecurityPassportsManager GetPassportsManager(global::Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			ISecuritySecurityManagerProvider manager = GetSecurityManagerProvider(mainManager);
			return manager != null ? manager.PassportsManager : null;
		}

		/// <summary>
		/// Gets ISecurityProfilesManager from a mainManager with no cast to ISecurityMainManager mainState
		/// <param name="mainManager">StandardMainManager</param>
		/// <returns>ISecurityProfilesManager</returns>
		/// </summary>
		public static ISecurityProfilesManager GetProfilesManager(global::Valdera.Kernel.Meta.UbiMainManager mainManager)
		{	
			ISecuritySecurityManagerProvider manager = GetSecurityManagerProvider(mainManager);
			return manager != null ? manager.ProfilesManager : null;
		}

		/// <summary>
		/// Gets ISecurityAccessRightsManager from a mainManager with no cast to ISecurityMainManager mainState
		/// <param name="mainManager">StandardMainManager</param>
		/// <returns>ISecurityAccessRightsManager</returns>
		/// </summary>
		public static ISecurityAccessRightsManager GetAccessRightsManager(global::Valdera.Kernel.Meta.UbiMainManager mainManager)
		{	
			ISecuritySecurityManagerProvider manager = GetSecurityManagerProvider(mainManager);
			return manager != null ? manager.AccessRightsManager : null;
		}

		
		#endregion
		
		#region User helper
		
		public static bool CreateUser(global::Valdera.Kernel.Meta.UbiMainManager mainManager, string username, string password, string email, 
		                              string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey,
		                              string firstName, string lastName, bool forLogin, object passportProfile, Guid? sageId)
		{
			// No null check here: a manager that provides neither security interface makes
			// GetSecurityManagerProvider return null, and the next line throws
			// NullReferenceException.
			ISecuritySecurityManagerProvider manager = GetSecurityManagerProvider(mainManager);
			ISecurityUsersManager usersManager = manager.UsersManager;
			ISecurityPassportsManager passportsManager = manager.PassportsManager;
			
			#region Préparation des paramètres

			UbiErrorContainer container = new UbiErrorContainer();

			#endregion

			#region Action du Membership
			
			bool solution = true;
			
			SecurityUser secuser = null;
			using (UbiTransactionScope transactionScope = new UbiTransactionScope(mainManager))
			{
				secuser = usersManager.CreateUser();
				
				SecurityPassport passport = secuser.Passport;
				// A new user may come without a passport, so one is created and attached before
				// the login details are set on it.
				if (passport == null)
				{	//User can have no passport	
					passport = passportsManager.CreatePassport();
					secuser.Passport = passport;
				}
				passport.Email = email;
				passport.LoginCode = username;
				passport.FirstName = firstName;
				passport.LastName = lastName;
				// Only the encrypted form is stored; the plain password is never written to the
				// passport.
				passport.Password = UbiPassword.EncryptPassword(password);
				passport.IsBuiltIn = false;
				passport.SageId = sageId;
				
				// The last login time is set only when the user is created as part of logging in,
				// using local time rather than UTC.
				if (forLogin)//Registering when created or when logging    
					passport.LastLogin = new UbiTimestamp(System.DateTime.Now);
				
				// Everything done to the user and passport is only committed here; if any step
				// above throws, the scope is disposed without commit, so no half-built user is
				// kept.
				transactionScope.Commit();
			}

			#endregion

			// Always true when the method returns; failures surface as exceptions, and the error
			// container is never filled or read.
			return solution;
		}


		#endregion
	}
}
