using System;
using System.Reflection;

namespace Sage.Shared.Supervision.Util
{
	public class UReflexion
	{
		#region Fonctions Static
		/// <summary>
		/// Loads the assembly and builds a delegate of type tpDelegate. The target is either the
		/// value of the static property named instancename, in singleton mode, or a new instance
		/// from the default constructor.
		/// </summary>
		public static Delegate GetDelegate(Type tpDelegate, string dllName, string classname, string funcname, bool CallBackClassSingleton, string instancename)
		{
			try
			{
				Assembly _assembly = Assembly.Load(dllName);

				Type _type = _assembly.GetType(classname);

				// If the class name is not found in the assembly, _type is null and this call
				// throws.
				MethodInfo _methodinfo = _type.GetMethod(funcname);

				Object _intance = null; // C'est ici que l'on récupère l'instance de la classe utilisant le singleton
				if (_methodinfo != null)
				{
					if (CallBackClassSingleton && !string.IsNullOrEmpty(instancename)) // Récupère instance en fonction d'un Singleton
					{
						_intance = _type.GetProperty(instancename).GetValue(null, null);
					}
					else _intance = _assembly.CreateInstance(classname);  // Récupère l'instance par la création d'une classe au prèalable
				}

				// Créer le délégué 
				return Delegate.CreateDelegate(tpDelegate, _intance, _methodinfo);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

	} // UReflexion
}
