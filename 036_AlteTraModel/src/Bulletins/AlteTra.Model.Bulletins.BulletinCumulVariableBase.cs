/*
 * Describes the stored entity BulletinCumulVariable for the Valdera model layer. The constructor
 * builds six property descriptors: a 40-character code, a decimal Valeur, two Guid ids and two
 * references that are looked up by those ids. It then marks the model as an entity with create,
 * update and delete services, keys it on the pair of ids and binds it to its table. The collection
 * factories hand out lists typed as IBulletinCumulVariable.
 */
namespace AlteTra.Model.Bulletins
{
	[System.Serializable()]
	public abstract class BulletinCumulVariableModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Each descriptor field is readonly and is set exactly once, in the constructor below.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty CodeCumulVariableProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdBulletinProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdCumulVariableProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty CumulVariableProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty BulletinProperty;
		/// <summary> Constructeur du modèle BulletinCumulVariable
		/// </summary> 
		/// <param name = "world">monde (hors fonctionnalité) contenant le modèle</param>
		/// <param name = "type">type physique de l'objet (si stocké)</param>
		/// <param name = "name">nom de l'objet</param>
		protected BulletinCumulVariableModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "BulletinCumulVariable")
		{
			// The code is capped at 40 characters under the Utf8SQLStrict character constraint,
			// and unlike the other properties it carries WriteAllowed and Final together. Only
			// this property and Valeur are marked as results.
			this.CodeCumulVariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeCumulVariable", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Code, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Utf8SQLStrict), Valdera.Kernel.Meta.UbiProperty.Flags.PropertyExists | Valdera.Kernel.Meta.UbiProperty.Flags.WriteAllowed | Valdera.Kernel.Meta.UbiProperty.Flags.Final);
			this.CodeCumulVariableProperty.SetIsResult();
			
			this.ValeurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiDecimal.Domain.Make(25, 4, false), Valdera.Kernel.Meta.UbiProperty.Flags.PropertyExists);
			this.ValeurProperty.SetIsResult();
			
			this.IdBulletinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdBulletin", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.PropertyExists);
			
			this.IdCumulVariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCumulVariable", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.PropertyExists);
			
			// The referenced type is given by name through a thunk, and the lookup expression
			// resolves the reference from the IdCumulVariable value rather than storing it.
			this.CumulVariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CumulVariable", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.ICumulVariable"), "ICumulVariable.IdxPrimaryKey(IdCumulVariable)", Valdera.Kernel.Meta.UbiProperty.Flags.Final);
			
			this.BulletinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Bulletin", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", Valdera.Kernel.Meta.UbiProperty.Flags.PropertyExists);
			
			this.IsEntity = true;
			this.HasCreateService = true;
			this.HasDeleteService = true;
			this.HasUpdateService = true;
			
			// Both id properties must already be built here, or the key array would hold nulls, so
			// this call has to follow their construction.
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[]{this.IdBulletinProperty, this.IdCumulVariableProperty}, true);
			
			// Both ids point at InstanceId of IPaieTransactable, the same target for each.
			this.IdBulletinProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[]{new Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
			this.IdCumulVariableProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[]{new Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
			
			// propriétés d'optimisation
			this.TableName = "BulletinCumulVariable";
			
			// flags diverses
			this.CanHaveFactoryPatcher = false;
			
			// Runs last, so any code added there sees a fully configured model.
			this.ConstructorUserCode();
		} // Fin du constructeur de BulletinCumulVariable
		
		/// <summary>
		/// This hides the base method rather than overriding it. The cast throws
		/// InvalidCastException if base.NewCollection returns anything other than this typed list.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinCumulVariable> NewCollection()
		{
			return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinCumulVariable>)(base.NewCollection()));
		} // Fin de NewCollection
		
		/// <summary>
		/// Every argument is passed through unchanged, together with this model as owner.
		/// </summary>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(System.Object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, System.Object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinCumulVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		} // Fin de NewCollection
		
		/// <summary>
		/// The key is the interface name, not this class's name.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Bulletins.IBulletinCumulVariable";
		}
		
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return AlteTra.Model.Bulletins.BulletinsBaseStrings.ResourceManager;
		}
		// insérer du code à exécuter après la construction du modèle ici
		private void ConstructorUserCode()
		{
		}
	} // Fin de la classe BulletinCumulVariableModel
} // Fin du namespace AlteTra.Model.Bulletins
