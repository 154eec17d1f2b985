/*
 * Describes the stored DADSU preparation report as a transactable model. It holds a period and a
 * PDF byte array, is keyed secondarily on the period bounds, and maps to the EtatPrepaDADSU table.
 * The PDF is registered for GDPR handling, and strings come from the EtatsDePaie resources.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Helper;
using Valdera.Script;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// Unlike the header and line factories, this model overrides no CreateObject.
    /// </summary>
    [Serializable]
    public abstract class EtatPrepaDADSUModel: PaieTransactableModel
    {
        protected EtatPrepaDADSUModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtatPrepaDADSU")
        {
            DebutPeriodeProperty =
                new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.PasDeSetter);
            FinPeriodeProperty =
                new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.PasDeSetter);
            FichierPdfProperty =
                new UbiProperty(this, "FichierPdf", UbiByteArray.Domain.Make(true));

            // Both period properties must already exist here, or the secondary key would receive
            // null entries.
            MakeSecondaryKey(
                new UbiProperty[] { DebutPeriodeProperty, FinPeriodeProperty },
                true);

            this.TableName = "EtatPrepaDADSU";
            this.CanHaveFactoryPatcher = false;

            // This call must follow the creation of FichierPdfProperty, because the override reads
            // that field. A further override in a subclass also runs here, before that subclass's
            // constructor body.
            AddGdprProperties();

            //ConstructorUserCode
            ConstructorUserCode();
        }

        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            // The base registrations are kept, and the PDF bytes are added at Level3.
            GdprProperties.Add(new GdprProperty(FichierPdfProperty, GdprLevel.Level3));
        }

        #region NewCollection

        public UbiList<IEtatPrepaDADSU> NewCollection()
        {
            return (UbiList<IEtatPrepaDADSU>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents,
                                                       UbiExpression[] sortExpressions,
                                                       int sortBits,
                                                       object[] restrictingValues,
                                                       bool readOnly)
        {
            return new UbiList<IEtatPrepaDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        #endregion

        #region GetDefaultRegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.EtatsDePaie.IEtatPrepaDADSU";
        }

        #endregion

        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Strings resolve through the shared EtatsDePaieBaseStrings resources.
            return EtatsDePaieBaseStrings.ResourceManager;
        }

        //ConstructorUserCode
        private void ConstructorUserCode()
        {
        }

        public readonly UbiProperty DebutPeriodeProperty;
        public readonly UbiProperty FinPeriodeProperty;
        public readonly UbiProperty FichierPdfProperty;
    }
}
