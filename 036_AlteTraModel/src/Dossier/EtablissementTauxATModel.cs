/*
 * Declares the abstract metadata for EtablissementTauxAT rows. Each row ties an establishment Guid
 * to a CodeRisque, a TauxAT decimal, a CodeBureau and a SectionAT. It also holds a navigation to
 * IEtablissement and a collection of IEtablissementTauxATHistorique entries. The constructor
 * builds every property first and then a secondary key over four of them. The overrides supply the
 * typed list, the registration key and the Dossier resources.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IEtablissementTauxAT, stocké dans la table EtablissementTauxAT.
    /// </summary>
    [Serializable]
    public abstract class EtablissementTauxATModel : PaieTransactableModel
    {
        public readonly UbiProperty IdEtablissementProperty;
        public readonly UbiProperty EtablissementProperty;
        public readonly UbiProperty EtablissementTauxATHistoriquesProperty;
        public readonly UbiProperty CodeRisqueProperty;
        public readonly UbiProperty TauxATProperty;
        public readonly UbiProperty CodeBureauProperty;
        public readonly UbiProperty SectionATProperty;

        protected EtablissementTauxATModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementTauxAT")
        {
            this.TableName = "EtablissementTauxAT";
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // CodeRisque, CodeBureau and SectionAT use CmpEnum.CaseInsensitive, unlike the fully
            // case-sensitive Code properties of the other models. They also pass two trailing
            // booleans that the other string domains here omit.
            CodeRisqueProperty = new UbiProperty(this, "CodeRisque", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            TauxATProperty = new UbiProperty(this, "TauxAT", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"));
            CodeBureauProperty = new UbiProperty(this, "CodeBureau", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            SectionATProperty = new UbiProperty(this, "SectionAT", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)");
            // The history collection queries IEtablissementTauxATHistorique.IdxSecondaryKey with
            // this row's InstanceId and wildcards in the other two positions.
            EtablissementTauxATHistoriquesProperty = new UbiProperty(this, "EtablissementTauxATHistoriques", UbiCollection.DefaultDomain, "IEtablissementTauxATHistorique.IdxSecondaryKey(InstanceId,*,*)");
            // The key lists IdEtablissement, CodeRisque, CodeBureau and TauxAT in that order.
            // SectionAT is left out, so two rows that differ only in SectionAT look identical
            // under this key. The call comes after all four properties are assigned, so none of
            // the array entries is null.
            MakeSecondaryKey(new UbiProperty[] { IdEtablissementProperty, CodeRisqueProperty, CodeBureauProperty, TauxATProperty }, true);
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementTauxAT> NewCollection()
        {
            // base.NewCollection() avoids this hiding method. The cast relies on the override
            // below returning UbiList<IEtablissementTauxAT>.
            return (UbiList<IEtablissementTauxAT>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementTauxAT>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementTauxAT";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
