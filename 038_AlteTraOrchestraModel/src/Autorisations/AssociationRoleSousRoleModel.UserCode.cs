/*
 * Empty hook run at the end of the generated constructor.
 */
namespace AlteTra.Orchestra.Model.Autorisations { 
	using Valdera.Kernel; 
	using Valdera.Kernel.Meta; 
		
	public abstract partial class AssociationRoleSousRoleModel { 
      private void ConstructorUserCode() {} 
   } 
}
