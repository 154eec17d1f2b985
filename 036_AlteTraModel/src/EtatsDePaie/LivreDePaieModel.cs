using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using System;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>Spécifique métier pour l'état de 'type "Livre de Paie".</summary>
    [Serializable]
    public abstract class LivreDePaieModel : PaieTransactableModel
    {
        /// <summary>Nom de la propriété 'DebutPeriode'.</summary>
        public readonly UbiProperty DebutPeriodeProperty;

        /// <summary>Nom de la propriété 'FinPeriode'.</summary>
        public readonly UbiProperty FinPeriodeProperty;

        /// <summary>Nom de la propriété 'FichierPdf'.</summary>
        public readonly UbiProperty FichierPdfProperty;

        /// <summary>Constructeur de LivreDePaie.</summary>
        /// <param name="world">Le monde.</param>
        /// <param name="type">Type CLR de la classe métier affectée.</param>
        /// <param name="name">Nom de l'attribut correspondant à l'instance du MetaPart (pour le SDM).</param>
        protected LivreDePaieModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "LivreDePaie")
        {
            // Both period bounds are writable dates in the default date domain; together they form
            // the secondary key below.
            this.DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.CanWrite);
            this.FinPeriodeProperty = new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.CanWrite);
            // The PDF is stored as a byte array without the CanWrite flag, unlike the period
            // dates.
            this.FichierPdfProperty = new UbiProperty(this, "FichierPdf", UbiByteArray.Domain.Make(true));
            
            // Secondary key order is FinPeriode then DebutPeriode, so lookups and the manager's
            // two-wildcard index must pass values in that order. The true flag is passed to the
            // framework as the second argument.
            this.MakeSecondaryKey(new UbiProperty[] { FinPeriodeProperty, DebutPeriodeProperty }, true);
            // Persistence table name; changing it detaches existing stored ledgers.
            this.TableName = "LivreDePaie";
            // Factory patching is disabled for this model.
            this.CanHaveFactoryPatcher = false;

            // Must run after FichierPdfProperty is assigned, because the override reads it.
            AddGdprProperties();

            // Runs last, so custom initialisation sees every property and the key already in
            // place.
            ConstructorUserCode();
        }

        /// <inheritdoc />
        protected override void AddGdprProperties()
        {
            // Keep the base call so inherited sensitive properties remain registered.
            base.AddGdprProperties();
            // The generated PDF holds employee payroll data, so it is flagged at the highest
            // sensitivity level used here.
            GdprProperties.Add(new GdprProperty(this.FichierPdfProperty, GdprLevel.Level3));
        }

        /// <summary>Pour invoquer NewCollection et caster la collection retournée.</summary>
        /// <returns>Une collection avec des éléments du même type.</returns>
        public UbiList<ILivreDePaie> NewCollection()
        {
            // The cast holds only because the override below always builds a UbiList of
            // ILivreDePaie.
            return (UbiList<ILivreDePaie>) base.NewCollection();
        }

        /// <summary>Crée une nouvelle collection à partir du contenu donné.</summary>
        /// <param name="contents">Les objets métier qui composeront la collection.</param>
        /// <param name="sortExpressions">Les expressions de tris.</param>
        /// <param name="sortBits">Les bits de tri.</param>
        /// <param name="restrictingValues">Les valeurs de la restriction spécifiée dans les expressions de tris.</param>
        /// <param name="readOnly">Le flag de collection de lecture seule.</param>
        /// <returns>La collection créée.</returns>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Element type must match the cast in the parameterless overload, or that cast throws.
            return new UbiList<ILivreDePaie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>Renvoie la clé d`enregistrement par défaut.</summary>
        /// <returns>La clé par défaut.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // Registration key names the business interface, so it must change if the interface is
            // renamed or moved.
            return "AlteTra.Model.EtatsDePaie.ILivreDePaie";
        }

        /// <summary>
        /// Renvoi le 'ResourceManager' utilisé pour la localisation des ressources liées au composant 'LivreDePaie'.
        /// </summary>
        /// <returns>Le 'ResourceManager' utilisé pour la localisation des ressources liées au composant 'LivreDePaie'.</returns>
        public override ResourceManager GetResourceManager()
        {
            // Shares the generated resource class, so label keys are prefixed with "LivreDePaie".
            return EtatsDePaieBaseStrings.ResourceManager;
        }

        #region User code

        /// <summary>
        /// Called at the end of the constructor; it takes no parameters.
        /// </summary>
        private void ConstructorUserCode()
        {
            // Initialiser ici le code métier personnalisé.
        }

        #endregion
    }
}
