/*
 * Describes the metadata of the manager that owns the bulletin entities. It marks itself as a
 * manager, declares one collection property per bulletin-related entity type, and leaves a
 * subclass to create the per-entity models it exposes. Each collection property pairs a lower-case
 * name with an index lookup on the element interface, using IdxPrimaryKey(*) or IdxSecondaryKey
 * with two to five wildcard arguments. The constructor declares every collection before it hands
 * over to InitSubFactories as its final step.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;

namespace AlteTra.Model.Bulletins
{
  [Serializable]
	public abstract class BulletinsManagerModel : PaieTransactableModel
	{
		public readonly UbiProperty ColBulletinProperty;
		public readonly UbiProperty ColBulletinRubriqueProperty;
		public readonly UbiProperty ColBulletinCumulProperty;
		public readonly UbiProperty ColBulletinVariableProperty;
		public readonly UbiProperty ColBulletinCompteurProperty;
		public readonly UbiProperty ColBulletinProfilProperty;
		public readonly UbiProperty ColBulletinTrancheProperty;
		public readonly UbiProperty ColBulletinCumulVariableProperty;
		public readonly UbiProperty ColBulletinParametresProperty;
		public readonly UbiProperty ColBulletinRubriquePourDeclarationProperty;
		public readonly UbiProperty ColBulletinRegularisationProperty;
		public readonly UbiProperty ColRegularisationProperty;

		#region sub factories
		#region property BulletinModel
		/// <summary>
		/// The constructor here never assigns these models, and only this class or a subclass can
		/// set them, so they stay null until code such as an InitSubFactories override fills them.
		/// </summary>
		public BulletinModel BulletinModel { get; protected set; }
		#endregion

		#region property BulletinRubriqueModel
		public BulletinRubriqueModel BulletinRubriqueModel { get; protected set; }
		#endregion

		#region property BulletinCumulModel
		public BulletinCumulModel BulletinCumulModel { get; protected set; }
		#endregion

		#region property BulletinVariableModel
		public BulletinVariableModel BulletinVariableModel { get; protected set; }
		#endregion

		#region property BulletinCompteurModel
		public BulletinCompteurModel BulletinCompteurModel { get; protected set; }
		#endregion

		#region property BulletinProfilModel
		public BulletinProfilModel BulletinProfilModel { get; protected set; }
		#endregion

		#region property BulletinTrancheModel
		public BulletinTrancheModel BulletinTrancheModel { get; protected set; }
		#endregion

		#region property BulletinCumulVariableModel
		public BulletinCumulVariableModel BulletinCumulVariableModel { get; protected set; }
		#endregion

		#region property BulletinParametresModel
		public BulletinParametresModel BulletinParametresModel { get; protected set; }
		#endregion

		#region property BulletinRubriquePourDeclarationModel
		public BulletinRubriquePourDeclarationModel BulletinRubriquePourDeclarationModel { get; protected set; }
		#endregion

		#region property BulletinRegularisationModel
		public BulletinRegularisationModel BulletinRegularisationModel { get; protected set; }
		#endregion

		#region property RegularisationModel
		public RegularisationModel RegularisationModel { get; protected set; }
		#endregion

		#region property EditionBulletinLigneModel
		/// <summary>
		/// EditionBulletinLigneModel and EditionBulletinModel have no matching collection property
		/// among those declared in the constructor, unlike the other models in this region.
		/// </summary>
		public EditionBulletinLigneModel EditionBulletinLigneModel { get; protected set; }
		#endregion

		#region property EditionBulletinModel
		public EditionBulletinModel EditionBulletinModel { get; protected set; }
		#endregion
		#endregion

		protected BulletinsManagerModel (UbiBaseWorld world, Type type, string name, string externalName) : base (world, type, name, externalName)
		{
			// Marks this model as a manager before any of the collection properties below are
			// attached to it.
			SetIsManager ();
			// The wildcard count varies by element type: IBulletin takes five, IBulletinRubrique
			// four, most other secondary keys two, and each primary-key lookup one.
			ColBulletinProperty = new UbiProperty (this,
																		"bulletins", UbiCollection.DefaultDomain, "IBulletin.IdxSecondaryKey(*,*,*,*,*)");
			ColBulletinRubriqueProperty = new UbiProperty (this,
																		"bulletinRubriques", UbiCollection.DefaultDomain, "IBulletinRubrique.IdxSecondaryKey(*,*,*,*)");
			ColBulletinCumulProperty = new UbiProperty (this,
																		"bulletinCumuls", UbiCollection.DefaultDomain, "IBulletinCumul.IdxSecondaryKey(*,*)");
			ColBulletinVariableProperty = new UbiProperty (this,
																		"bulletinVariables", UbiCollection.DefaultDomain, "IBulletinVariable.IdxSecondaryKey(*,*)");
			ColBulletinCompteurProperty = new UbiProperty (this,
																		"bulletinCompteurs", UbiCollection.DefaultDomain, "IBulletinCompteur.IdxSecondaryKey(*,*)");
			ColBulletinProfilProperty = new UbiProperty (this,
																		"bulletinProfils", UbiCollection.DefaultDomain, "IBulletinProfil.IdxPrimaryKey(*)");
			ColBulletinTrancheProperty = new UbiProperty (this,
																		"bulletinTranches", UbiCollection.DefaultDomain, "IBulletinTranche.IdxSecondaryKey(*,*)");
			ColBulletinCumulVariableProperty = new UbiProperty (this,
																		"bulletinCumulVariables", UbiCollection.DefaultDomain, "IBulletinCumulVariable.IdxSecondaryKey(*,*)");
			ColBulletinParametresProperty = new UbiProperty (this,
																		"bulletinParametress", UbiCollection.DefaultDomain, "IBulletinParametres.IdxPrimaryKey(*)");
			ColBulletinRubriquePourDeclarationProperty = new UbiProperty (this,
																		"bulletinRubriquePourDeclarations", UbiCollection.DefaultDomain, "IBulletinRubriquePourDeclaration.IdxSecondaryKey(*,*)");
			ColBulletinRegularisationProperty = new UbiProperty (this,
																		"bulletinRegularisations", UbiCollection.DefaultDomain, "IBulletinRegularisation.IdxPrimaryKey(*)");
			ColRegularisationProperty = new UbiProperty (this,
																		"regularisations", UbiCollection.DefaultDomain, "IRegularisation.IdxPrimaryKey(*)");
			// Because this call is virtual and comes from the base constructor, the subclass
			// override runs before that subclass's own constructor body. It can rely on the
			// collection properties above and on field initializers, but not on values the
			// subclass constructor assigns.
			InitSubFactories ();
		}
		/// <summary>
		/// Subclasses implement this to create the sub-models; this constructor invokes it after
		/// declaring the collections.
		/// </summary>
		protected abstract void InitSubFactories ();
	 }
}
