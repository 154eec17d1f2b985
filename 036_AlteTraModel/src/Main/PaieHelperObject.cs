using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Generated class for helper object AlteTra.Model.Main.PaieModel.HelperObject .
	/// <para></para>
    /// </summary>
    public abstract class PaieHelperObject
    {
        /// <summary>
        /// Constructor !
        /// </summary>
        protected PaieHelperObject(IPaieTransactable transactable)
        {
            // The transactable is stored once and exposed read-only, so a helper stays bound to
            // the object it was built for.
            Transactable = transactable;
        }

        /// <summary>
        /// Transactable of helper object
        /// </summary>
        public IPaieTransactable Transactable { get; }

        /// <summary>
        /// Main manager of the transactable.
        /// </summary>
        public IPaieMainManager MainManager
        {
            get { return Transactable.MainManager; }
        }

        /// <summary>
        /// Type du profil auquel l'entité se rattache ; aucun par défaut.
        /// </summary>
        protected virtual AlteTra.Model.PlanPaie.TypeProfilEnum? GetTypeProfil()
        {
            return null;
        }

        /// <summary>
        /// Versions of the entity: the entity object answers (PaieObject in AlteTra.Velnefen), the
        /// helper reaches it through the model's interfaces.
        /// </summary>
        protected bool AccedeEntite() => Transactable.AccedeEntite();
        protected bool ModifieEntite() => Transactable.ModifieEntite();
        public bool EstProfilPlanPaie() => Transactable.EstProfilPlanPaie();
        public UbiDate RecupereDateEffet(bool enDateReelle) => Transactable.RecupereDateEffet(enDateReelle);
        public void PositionnePlanPaiePourPeriode(UbiDate date) => Transactable.PositionnePlanPaiePourPeriode(date);
        protected void CreateVersion() => ((IEntiteVersions)Transactable).CreateVersion();
        protected bool UpdatePeriodeVersion() => ((IEntitePeriodeVersions)Transactable).UpdatePeriodeVersion();
        protected IVersion GetVersionEnCours(IEntiteVersions entite, IPaieMainManager mainManager) => entite.VersionEnCours;
        protected IPeriodeVersion GetVersionPeriodeEnCours(IEntitePeriodeVersions entite, IPaieMainManager mainManager) => entite.VersionEnCours;

        /// <summary>
        /// Copies into <paramref name="destination"/> the values of the properties both objects
        /// name alike, except the primary key, the names in <paramref name="exclues"/> and, unless
        /// <paramref name="recopieLiens"/>, the links to other objects.
        /// </summary>
        public static void Duplique(object source, object destination, List<string> exclues = null, bool recopieLiens = true)
        {
            UbiBaseObject src = (UbiBaseObject)source, dest = (UbiBaseObject)destination;
            foreach (UbiProperty propriete in dest.GetFactory().Properties)
            {
                UbiProperty proprieteSource = src.GetFactory().GetPropertyByName(propriete.Name);
                if (proprieteSource == null || propriete.BelongsToPrimaryKey || propriete.IsReadOnly || (exclues != null && exclues.Contains(propriete.Name))
                    || propriete.Domain is UbiCollection.Domain || (!recopieLiens && !string.IsNullOrEmpty(propriete.ExpressionStr)))
                    continue;
                dest.SetPropertyValue(propriete, src.GetPropertyValue(proprieteSource));
            }
        }

        /// <summary>
        /// Forces the version without pay offset while the thread asks for it
        /// (<see cref="PaieVariablesThread.SansDecalageDePaie"/>); null leaves the choice as it is.
        /// </summary>
        public static bool? ForceSansDecalagePaie(object entite, IPaieMainManager mainManager)
        {
            return PaieVariablesThread.SansDecalageDePaie ? true : null;
        }

        public static bool? ForceCumulRubriqueSansDecalagePaie(object cumul, IPaieMainManager mainManager)
        {
            return ForceSansDecalagePaie(cumul, mainManager);
        }

        /// <summary>
        /// Rewrites the company's CICE and BTP rate lists through Load/Save, which keep only the
        /// years that differ from the built-in rates.
        /// </summary>
        public static void CorrigerProprietesCICETaux(ISociete societe)
        {
            var tauxCICE = new ListeInfosTauxCICE(societe.MainManager);
            tauxCICE.Load(-1);
            tauxCICE.Save();
            var tauxBTP = new ListeInfosTauxBTP(societe.MainManager);
            tauxBTP.Load(-1);
            tauxBTP.Save();
        }

        /// <summary>
        /// True when the model runs inside the web platform (hosted by ASP.NET).
        /// </summary>
        public static bool IsWebPlatform()
        {
            return System.Web.Hosting.HostingEnvironment.IsHosted;
        }

        /// <summary>
        /// Met en majuscule et supprime les accents
        /// </summary>
        public static string GetAliasUnique(string alias)
        {
            return PaieOutils.MajusculesSansAccents(alias);
        }

        /// <summary>
        /// Date de démarrage du prélèvement à la source (celle des versions DSN, que le poste règle).
        /// </summary>
        public static UbiDate DateDemarragePAS
        {
            get { return UbiDate.FromNullableDateTime(AlteTra.CalculsDADSU.Main.DSN.DSNVersion.DateDebutPAS); }
        }

        /// <summary>
        /// Date de fin de rattachement à partir de laquelle un bulletin de reprise de salaire se positionne sur
        /// le plan de paie à cette date ; réglable, sans limite par défaut.
        /// </summary>
        public static UbiDate DateDebutUtilisationPlanPaieInitialPourRepriseSalaire = UbiDate.FromNullableDateTime(DateTime.MinValue);

        /// <summary>
        /// La convention collective principale du salarié est du type BTP.
        /// </summary>
        public static bool EstConventionCollectiveBtp(AlteTra.Model.Salaries.ISalarie salarie)
        {
            var convention = salarie.SalariePoste?.SalariePosteParametres?.ConventionCollectivePrincipale;
            return convention != null && convention.Type == AlteTra.Model.InfosGlobales.TypeConventionEnum.BTP;
        }

        /// <summary>
        /// La convention collective principale du salarié est celle du notariat (IDCC 2205).
        /// </summary>
        public static bool EstConventionCollectiveNotaire(AlteTra.Model.Salaries.ISalarie salarie)
        {
            var convention = salarie.SalariePoste?.SalariePosteParametres?.ConventionCollectivePrincipale;
            return convention != null && convention.CodeIDCC == "2205";
        }

        /// <summary>
        /// Valeur DADS-U du positionnement BTP du salarié (classification QUALIFICATION_BTP), null sans valeur.
        /// </summary>
        public static string GetValeurVariableDadsu(IPaieMainManager mainManager, AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU)
        {
            if (salarieDADSU == null)
                return null;
            return mainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(salarieDADSU.InstanceId, "QUALIFICATION_BTP")?.Valeur;
        }

        /// <summary>
        /// Getter and setter delegate pairs, one per supported value type, so helpers can read and
        /// write a value without knowing the owning object's concrete type.
        /// </summary>
        public delegate bool BooleanGetterDelegate ();
        public delegate void BooleanSetterDelegate (bool valToSet);
        public delegate byte[] ByteArrayGetterDelegate ();
        public delegate void ByteArraySetterDelegate (byte[] valToSet);
        public delegate decimal DecimalGetterDelegate ();
        public delegate void DecimalSetterDelegate (decimal valToSet);
        public delegate double DoubleGetterDelegate ();
        public delegate void DoubleSetterDelegate (double valToSet);
        /// <summary>
        /// Enum values go through the base Enum type, so a setter receives a boxed value of any
        /// enum and must check its type itself.
        /// </summary>
        public delegate Enum EnumGetterDelegate ();
        public delegate void EnumSetterDelegate (Enum valToSet);
        public delegate Guid GuidGetterDelegate ();
        public delegate void GuidSetterDelegate (Guid valToSet);
        public delegate int Int32GetterDelegate ();
        public delegate void Int32SetterDelegate (int valToSet);
        public delegate Int64 Int64GetterDelegate ();
        public delegate void Int64SetterDelegate (Int64 valToSet);
        /// <summary>
        /// Nullable variants are separate delegates because a null value cannot be carried by the
        /// non-nullable signatures above.
        /// </summary>
        public delegate decimal? NullableDecimalGetterDelegate ();
        public delegate void NullableDecimalSetterDelegate (decimal? valToSet);
        public delegate double? NullableDoubleGetterDelegate ();
        public delegate void NullableDoubleSetterDelegate (double? valToSet);
        public delegate Guid? NullableGuidGetterDelegate ();
        public delegate void NullableGuidSetterDelegate (Guid? valToSet);
        public delegate int? NullableInt32GetterDelegate ();
        public delegate void NullableInt32SetterDelegate (int? valToSet);
        public delegate Int64? NullableInt64GetterDelegate ();
        public delegate void NullableInt64SetterDelegate (Int64? valToSet);
        public delegate String StringGetterDelegate ();
        public delegate void StringSetterDelegate (String valToSet);
        public delegate UbiDate UbiDateGetterDelegate ();
        public delegate void UbiDateSetterDelegate (UbiDate valToSet);
        public delegate UbiVariant UbiVariantGetterDelegate ();
        public delegate void UbiVariantSetterDelegate (UbiVariant valToSet);
    }
}
