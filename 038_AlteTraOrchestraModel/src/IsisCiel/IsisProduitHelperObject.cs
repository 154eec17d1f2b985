/*
 * Wraps an IIsisProduit to expose derived values: the creation date as a short date string, and
 * two flags that split box subscriptions by whether a migration has been done.
 */
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.IsisCiel {
	public sealed class IsisProduitHelperObject : PaieOrchestraHelperObject {
		
		public IsisProduitHelperObject(IIsisProduit isisProduit)
			: base(isisProduit) {
		}

        /// <summary>
        /// ToShortDateString formats the date using the current culture.
        /// </summary>
        public string DateCreationAsString { get { return this.IsisProduit.DateCreation.ToDateTime().ToShortDateString(); } }
		
		private bool EstMigreCiel() {
			// Any MigrationCiel value other than MigrationNonFaite counts as migrated.
			return this.IsisProduit.MigrationCiel != TypeMigrationEnum.MigrationNonFaite;
		}
		
		/// <summary>
		/// For a Boite subscription exactly one of this flag and BoiteAnnuelle is true:
		/// non-migrated gives this one, migrated gives the other. For every other subscription type
		/// both are false.
		/// </summary>
		public bool BoiteParBulletins {
			get {
				if (this.IsisProduit.TypeAbonnement != TypeAbonnementEnum.Boite) {
					return false;
				}
				
				return !this.EstMigreCiel();
			}
		}
		
		public bool BoiteAnnuelle {
			get {
				if (this.IsisProduit.TypeAbonnement != TypeAbonnementEnum.Boite) {
					return false;
				}
				
				return this.EstMigreCiel();
			}
		}
            
		public IIsisProduit IsisProduit {
			get {
				// The cast relies on the constructor having received an IIsisProduit as the
				// wrapped transactable.
				return (IIsisProduit)this.Transactable;
			}
		}
	}
}
