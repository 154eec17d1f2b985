/*
 * Builds the manager-level metadata model for the billing entities. Its constructor first marks
 * the model as a manager. It then declares four collection properties, each bound to an entity
 * index with a wildcard for every key column, and ends by calling InitSubFactories. A concrete
 * subclass fills the six sub-model properties in that override. The readonly collection fields are
 * assigned before the call, so the override can read them. Any sub-model property the override
 * leaves unset stays null.
 */
namespace AlteTra.Orchestra.Model.IsisCiel {
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Meta.Information;
	using Valdera.Kernel.Sql;
	using Valdera.Kernel.Threading;
	using AlteTra.Orchestra.Model.Main;
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Diagnostics;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.IO;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Sql;
	
	[Serializable]
	public abstract class IsisCielManagerModel : PaieOrchestraTransactableModel {
	
		/// <summary>
		/// Each wildcard count matches the key arity of its entity. Produit and ClientCiel use one,
		/// while IsisFacturation uses six for its six-column secondary key (IDClient, IDProduit,
		/// Annee, Mois, CasFacturation, NoOrdre). IsisDepassementBulletinsDetail uses three for
		/// (IdIsisFacturation, Annee, Mois).
		/// </summary>
		public readonly UbiProperty ColIsisProduitProperty;
		public readonly UbiProperty ColIsisClientCielProperty;
		public readonly UbiProperty ColIsisFacturationProperty;
		public readonly UbiProperty ColIsisDepassementBulletinsDetailProperty;
		
			/// <summary>
			/// The base constructor calls this override before any subclass constructor body runs,
			/// so the override must not depend on state that the body sets.
			/// </summary>
			protected abstract void InitSubFactories();
		#region SubFactories
		
			/// <value>
			/// A cache for the <see cref="IsisProduitModel" />.
			/// </value>
			public IsisProduitModel IsisProduitModel { get; protected set; }
			
			/// <value>
			/// A cache for the <see cref="IsisClientCielModel" />.
			/// </value>
			public IsisClientCielModel IsisClientCielModel { get; protected set; }
			
			/// <value>
			/// A cache for the <see cref="IsisFacturationModel" />.
			/// </value>
			public IsisFacturationModel IsisFacturationModel { get; protected set; }
			
			/// <value>
			/// A cache for the <see cref="IsisDepassementBulletinsDetailModel" />.
			/// </value>
			public IsisDepassementBulletinsDetailModel IsisDepassementBulletinsDetailModel { get; protected set; }
			
			/// <value>
			/// A cache for the <see cref="EtatFacturationDtoModel" />.
			/// </value>
			public EtatFacturationDtoModel EtatFacturationDtoModel { get; protected set; }
			
			/// <value>
			/// A cache for the <see cref="MigrationProduitDtoModel" />.
			/// </value>
			public MigrationProduitDtoModel MigrationProduitDtoModel { get; protected set; }
		#endregion SubFactories
		
		protected IsisCielManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
				: base(world, type, name, externalName) {
			SetIsManager();
			// A lone * leaves the only key column unbound, so the collection spans every row of
			// that entity rather than a filtered subset.
			ColIsisProduitProperty = new UbiProperty(this, "isisProduits", UbiCollection.DefaultDomain, @"IIsisProduit.IdxSecondaryKey(*)");
			ColIsisClientCielProperty = new UbiProperty(this, "isisClientCiels", UbiCollection.DefaultDomain, @"IIsisClientCiel.IdxSecondaryKey(*)");
			ColIsisFacturationProperty = new UbiProperty(this, "isisFacturations", UbiCollection.DefaultDomain, @"IIsisFacturation.IdxSecondaryKey(*,*,*,*,*,*)");
			ColIsisDepassementBulletinsDetailProperty = new UbiProperty(this, "isisDepassementBulletinsDetails", UbiCollection.DefaultDomain, @"IIsisDepassementBulletinsDetail.IdxSecondaryKey(*,*,*)");
			// The call comes last so that the manager flag and all four collection properties
			// exist before the sub-models are created.
			InitSubFactories();
		
		}
	}
}
