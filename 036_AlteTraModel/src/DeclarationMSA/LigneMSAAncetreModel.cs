/*
 * Defines the abstract base model for MSA declaration lines. It declares a required company
 * identifier, the owning MSA's id and reference, an optional entity id, and a secondary key over
 * the MSA id and instance id, then maps the model to the LigneMSAAncetre table. Subclasses pass
 * their own names through the four-argument constructor. The two-argument one builds this base
 * under fixed names and marks it abstract.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Security;
using System.Resources;
using AlteTra.Model.Script;

namespace AlteTra.Model.DeclarationMSA
{
	[Serializable]
	public abstract class LigneMSAAncetreModel: PaieTransactableModel
	{
		public readonly UbiProperty IdentifiantEntrepriseProperty;
		public readonly UbiProperty IdMSAProperty;
		public readonly UbiProperty IdMSAEntiteProperty;
		public readonly UbiProperty IdentifiantEntrepriseInitialProperty;
		public readonly UbiProperty MSAProperty;
		protected LigneMSAAncetreModel(UbiBaseWorld world, Type type): this(world,type,"ILigneMSAAncetre","LigneMSAAncetre")
		{
			// This is set after chaining, so only the model built under the ILigneMSAAncetre name
			// is abstract. Subclasses calling the other constructor are left unflagged.
			IsAbstract = true;
		}
		protected LigneMSAAncetreModel(UbiBaseWorld world, Type type, string name, string externalName)
			: base(world,type,name,externalName)
		{
			IdentifiantEntrepriseProperty = new UbiProperty(this,"IdentifiantEntreprise",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Equal,UbiString.Domain.CharConstraintEnum.None),UbiProperty.Flags.Required);
			IdMSAProperty = new UbiProperty(this,"IdMSA",UbiGuid.DefaultDomain,UbiProperty.Flags.Required);
			IdMSAEntiteProperty = new UbiProperty(this,"IdMSAEntite",UbiGuid.NullableDomain);
			IdentifiantEntrepriseInitialProperty = new UbiProperty(this,"IdentifiantEntrepriseInitial",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Equal,UbiString.Domain.CharConstraintEnum.None,false,true));
			// The MSA reference is resolved through IMSA's primary-key index using this line's
			// IdMSA value, and it is required just as IdMSA is.
			MSAProperty = new UbiProperty(this,"MSA",UbiBaseObject.DefaultDomain,"IMSA.IdxPrimaryKey(IdMSA)",UbiProperty.Flags.Required);
			// The key pairs each line's MSA id with its instance id. Its two parts match the two
			// asterisks in the manager's ILigneMSAAncetre index.
			MakeSecondaryKey(new UbiProperty[] {IdMSAProperty,InstanceIdProperty}, true);
			// This declares that IdMSA refers to the InstanceId property of IPaieTransactable.
			IdMSAProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId")};

			TableName = "LigneMSAAncetre";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		public UbiList<ILigneMSAAncetre> NewCollection()
		{
			// The cast relies on the override below returning a UbiList<ILigneMSAAncetre>.
			return (UbiList<ILigneMSAAncetre>) base.NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ILigneMSAAncetre>(this,contents,sortExpressions,sortBits,restrictingValues,readOnly);
		}
		protected override string GetDefaultRegistrationKey() 
		{
			return "AlteTra.Model.DeclarationMSA.ILigneMSAAncetre";
		}
		public override ResourceManager GetResourceManager()
		{
			return DeclarationMSABaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}

	}
}
