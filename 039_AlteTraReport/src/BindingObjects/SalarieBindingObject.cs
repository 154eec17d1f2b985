/*
 * Presents an employee record to reports. Scalar getters read through SalarieInstance with
 * empty-text or null fallbacks, and the composed names are built from the inherited Code, Nom and
 * Prenom. Related records are wrapped one level deep as link lists, rebuilt on each read. Creation
 * and key lookup go through PaieMainManager.SalariesManager.
 */
using System;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding object of an employee (ISalarie).
    /// </summary>
    [UbiDataBindingManagerType(typeof(SalarieBindingManager)), UbiDataBindingFactoryName("ISalarie"), Serializable]
    public sealed class SalarieBindingObject : PersonneBindingObject
    {
        public ISalarie SalarieInstance { get { return Transactable as ISalarie; } }

        /// <summary>
        /// Example: Code "7", Nom "N" and Prenom "P" give "7 - N P"; PrenomNom gives "P N" and
        /// NomPrenom gives "N P".
        /// </summary>
        public string Label => $"{Code} - {Nom} {Prenom}";

        public string PrenomNom => $"{Prenom} {Nom}";

        public string NomPrenom => $"{Nom} {Prenom}";

        /// <summary>
        /// String properties read as an empty string when no employee is attached; the Guid? ids
        /// below read as null.
        /// </summary>
        public string NomNaissance { get { return SalarieInstance?.NomNaissance ?? ""; } set { SalarieInstance.NomNaissance = value; } }

        public string NomUsage { get { return SalarieInstance?.NomUsage ?? ""; } set { SalarieInstance.NomUsage = value; } }

        public string Surnom { get { return SalarieInstance?.Surnom ?? ""; } set { SalarieInstance.Surnom = value; } }

        public string CommuneNaissance { get { return SalarieInstance?.CommuneNaissance ?? ""; } set { SalarieInstance.CommuneNaissance = value; } }

        public string DepartementNaissance { get { return SalarieInstance?.DepartementNaissance ?? ""; } set { SalarieInstance.DepartementNaissance = value; } }

        public Guid? IdPaysNaissance { get { return SalarieInstance?.IdPaysNaissance; } set { SalarieInstance.IdPaysNaissance = value; } }

        public Guid? IdPaysNationalite { get { return SalarieInstance?.IdPaysNationalite; } set { SalarieInstance.IdPaysNationalite = value; } }

        public Guid? IdSituationFamiliale { get { return SalarieInstance?.IdSituationFamiliale; } set { SalarieInstance.IdSituationFamiliale = value; } }

        public UbiDataBindingLinkProperty<SalarieHistoriqueBindingObject> SalarieHistoriques
        {
            get
            {
                // A new list is built on every read, so adding to it never reaches the employee;
                // with no employee attached it stays empty.
                UbiDataBindingLinkProperty<SalarieHistoriqueBindingObject> linkList = new UbiDataBindingLinkProperty<SalarieHistoriqueBindingObject>();
                if (SalarieInstance != null)
                {
                    foreach (ISalarieHistorique item in SalarieInstance.SalarieHistoriques)
                    {
                        // History entries are wrapped one by one, in the order the collection
                        // yields them.
                        SalarieHistoriqueBindingObject bindingObject = new SalarieHistoriqueBindingObject();
                        bindingObject.SetBusinessObject(item);
                        linkList.Add(bindingObject);
                    }
                }
                return linkList;
            }
        }

        public string NoSS
        {
            get { return SalarieInstance?.NoSS ?? ""; }
            set { SalarieInstance.NoSS = value; }
        }

        public DateTime? DateNaissance
        {
            // The birth date is converted through UbiDate in both directions, as the base class
            // does for the audit dates.
            get { return SalarieInstance == null ? null : UbiDate.ToNullableDateTime(SalarieInstance.DateNaissance); }
            set { SalarieInstance.DateNaissance = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Each single-object link is a list of zero or one wrapper, rebuilt by Lien on every read.
        /// </summary>
        public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste => Lien<SalariePosteBindingObject>(SalarieInstance?.SalariePoste);

        public UbiDataBindingLinkProperty<PersonneAdresseBindingObject> Adresse => Lien<PersonneAdresseBindingObject>(SalarieInstance?.Adresse);

        public UbiDataBindingLinkProperty<PaysBindingObject> PaysNationalite => Lien<PaysBindingObject>(SalarieInstance?.PaysNationalite);

        public UbiDataBindingLinkProperty<PaysBindingObject> PaysNaissance => Lien<PaysBindingObject>(SalarieInstance?.PaysNaissance);

        public UbiDataBindingLinkProperty<SalarieBanqueBindingObject> SalarieBanquePrincipale => Lien<SalarieBanqueBindingObject>(SalarieInstance?.SalarieBanquePrincipale);

        /// <summary>
        /// Read-only link holding the object, or nothing when it is missing.
        /// </summary>
        private static UbiDataBindingLinkProperty<T> Lien<T>(object item) where T : UbiDataBindingObject, new()
        {
            // The item is cast to UbiTransactable, so an object of another type throws
            // InvalidCastException; new T() needs T to have a parameterless constructor.
            UbiDataBindingLinkProperty<T> linkList = new UbiDataBindingLinkProperty<T>();
            if (item != null)
            {
                T bindingObject = new T();
                bindingObject.SetBusinessObject((UbiTransactable) item);
                linkList.Add(bindingObject);
            }
            return linkList;
        }

        /// <summary>
        /// New employees come from SalariesManager, the same manager that SelectObject uses for key
        /// lookups.
        /// </summary>
        public override UbiTransactable CreateObject() =>
            PaieMainManager.SalariesManager.CreateSalarie();

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an InstanceId key nothing is selected; the value is unboxed to Guid, so a
            // value of any other type throws.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.SalariesManager.GetSalarieByPK((Guid) keys["InstanceId"]);
        }
    }
}
