/*
 * Wraps a bound address business object for reports and data binding. Each IAdresse field is
 * exposed as a property that reads through AdresseInstance and returns an empty value while
 * nothing is bound. AdresseLibelle1 to 3 assemble printable lines from those fields, and Pays
 * wraps the linked country in a link property of zero or one element. The static factories choose
 * the concrete subclass from the business class, so the manager creates the empty subclass first
 * and binds the business object afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,CSharp
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,OutputCSharpCode
	[Serializable, UbiDataBindingManagerType(typeof(AdresseBindingManager)), UbiDataBindingFactoryName("IAdresse")]
    public abstract class AdresseBindingObject : PaieDataBindingObject
    {

		protected AdresseBindingObject()
			: base()
		{}

		// --- AdresseLibelle1 ---

        public string AdresseLibelle1
        {
            // The first printed line is the NumeroVoie field, not Adresse. Like the other two
            // lines, it inherits the empty-string fallback of the property it reads.
            get { return this.NumeroVoie;  }
        }

		// --- AdresseLibelle2 ---

        public string AdresseLibelle2
        {
            get { return this.Complement;  }
        }

		// --- AdresseLibelle3 ---

        public string AdresseLibelle3
        {
            get
            {
				// Joins postal code and town with one space: "75001" and "Paris" give "75001
				// Paris". With nothing bound, both parts are empty and the result is a single
				// space. A null field from the instance concatenates as empty.
				return this.CodePostal + " " + this.Ville;
            }
        }

		// --- AdresseInstance ---

        public IAdresse AdresseInstance { get { return Transactable as IAdresse; } }

		// --- Adresse ---

        public string Adresse
        {
            get
            {
                // AdresseInstance is an as cast of Transactable, so it is null both when nothing
                // is bound and when the bound object is not an IAdresse. Getters then fall back to
                // an empty string. Setters such as the one below dereference it directly and
                // require a bound address.
                if (AdresseInstance != null)
                    return AdresseInstance.Adresse;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Adresse = value;
            }
        }

		// --- Complement ---

        public string Complement
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.Complement;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Complement = value;
            }
        }

		// --- CodePostal ---

        public string CodePostal
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.CodePostal;
                else
                    return "";
            }
            set
            {
                AdresseInstance.CodePostal = value;
            }
        }

		// --- Ville ---

        public string Ville
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.Ville;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Ville = value;
            }
        }

		// --- CodePays ---

        public string CodePays
        {
            // Read-only: there is no setter, so the country code cannot be written through this
            // property.
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.CodePays;
                else
                    return "";
            }
        }

		// --- Telephone1 ---

        public string Telephone1
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.Telephone1;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Telephone1 = value;
            }
        }

		// --- Telephone2 ---

        public string Telephone2
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.Telephone2;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Telephone2 = value;
            }
        }

		// --- Fax ---

        public string Fax
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.Fax;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Fax = value;
            }
        }

		// --- Email ---

        public string Email
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.Email;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Email = value;
            }
        }

		// --- SiteInternet ---

        public string SiteInternet
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.SiteInternet;
                else
                    return "";
            }
            set
            {
                AdresseInstance.SiteInternet = value;
            }
        }

		// --- BureauDistributeur ---

        public string BureauDistributeur
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.BureauDistributeur;
                else
                    return "";
            }
            set
            {
                AdresseInstance.BureauDistributeur = value;
            }
        }

		// --- CodeHexacle ---

        public string CodeHexacle
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.CodeHexacle;
                else
                    return "";
            }
            set
            {
                AdresseInstance.CodeHexacle = value;
            }
        }

		// --- CodeInseeCommune ---

        public string CodeInseeCommune
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.CodeInseeCommune;
                else
                    return "";
            }
            set
            {
                AdresseInstance.CodeInseeCommune = value;
            }
        }

		// --- Numero ---

        public string Numero
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.Numero;
                else
                    return "";
            }
            set
            {
                AdresseInstance.Numero = value;
            }
        }

		// --- BisTer ---

        public BisTerEnum BisTer
        {
            get
            {
                // Unbound objects report default(BisTerEnum), the enum's zero value.
                if (AdresseInstance != null)
                    return AdresseInstance.BisTer;
                else
                    return default(BisTerEnum);
            }
            set
            {
                AdresseInstance.BisTer = value;
            }
        }

        public string BisTerLocalizedLabel
        {
            get
            {
                // Looks up the display label for the current BisTer value. Because the getter
                // above falls back to the default member, an unbound object yields that member's
                // label rather than an empty string.
                return UbiCSharpEnum.Domain.GetEnumLabel(BisTer);
            }
        }

		// --- IdPays ---

        public Guid? IdPays
        {
            get
            {
                // Nullable, so an unbound object reports null rather than Guid.Empty.
                if (AdresseInstance != null)
                    return AdresseInstance.IdPays;
                else
                    return null;
            }
            set
            {
                AdresseInstance.IdPays = value;
            }
        }

		// --- NumeroVoie ---

        public string NumeroVoie
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.NumeroVoie;
                else
                    return "";
            }
            set
            {
                AdresseInstance.NumeroVoie = value;
            }
        }

		// --- CodeDistributionEtranger ---

        public string CodeDistributionEtranger
        {
            get
            {
                if (AdresseInstance != null)
                    return AdresseInstance.CodeDistributionEtranger;
                else
                    return "";
            }
            set
            {
                AdresseInstance.CodeDistributionEtranger = value;
            }
        }

		// --- PaysNew ---

        private PaysBindingObject NewPays()
        {
            // Builds a fresh country binding object bound to a newly created business object. The
            // Pays getter passes this method to the link property's constructor rather than
            // calling it.
            PaysBindingObject dro = new PaysBindingObject();
			dro.SetBusinessObject(dro.CreateObject());
			return dro;
        }

		// --- Pays ---

        public UbiDataBindingLinkProperty<PaysBindingObject> Pays
        {
			get
			{
                // Each read builds a new link property holding zero or one element: the linked
                // country, when the address is bound and has one.
                var list = new UbiDataBindingLinkProperty<PaysBindingObject>(NewPays		                    );
				IPays child = (AdresseInstance != null) ? AdresseInstance.Pays : null;
				if (child != null) 
				{
					// The child is wrapped in a plain PaysBindingObject and bound directly, with
					// no subclass lookup.
					var dro = new  PaysBindingObject();
					dro.SetBusinessObject(child);
					list.Add(dro);
				}
				return list;
			}
        }

		// --- DataBinding ---

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same lookup as AdresseBindingManager.SelectObject: null without an InstanceId entry,
			// otherwise the value must be a Guid.
			if (!keys.Contains("InstanceId"))
			    return null;
			Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.OutilsManager.GetAdresseByPK(id);
		}

		public override System.Boolean IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// True only when the dictionary carries an InstanceId equal to this object's. The &&
			// short-circuits, so a missing key never reaches the cast, but a non-Guid value
			// throws.
			return (values.Contains("InstanceId") == true && (System.Guid)values["InstanceId"] == this.InstanceId);
		}

		// --- NewConcreteAdresse ---

		public static AdresseBindingObject NewConcreteAdresseBindingObject(UbiClass cls)
		{
			// The tests run in this order and the first interface the class's type implements
			// wins. A type implementing both IEtablissementAdresse and IPersonneAdresse therefore
			// becomes an EtablissementAdresseBindingObject. The returned object is unbound.
			if (typeof(IEtablissementAdresse).IsAssignableFrom(cls.Type))
				return new EtablissementAdresseBindingObject();

			if (typeof(IPersonneAdresse).IsAssignableFrom(cls.Type))
				return new PersonneAdresseBindingObject();

			if (typeof(ITiersAdresse).IsAssignableFrom(cls.Type))
				return new TiersAdresseBindingObject();

			// Any address class outside the three known interfaces throws UbiException naming the
			// class.
			throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
		}

		public static AdresseBindingObject NewConcreteBindingObject(IAdresse adresse)
		{
			// Resolves the subclass from the class returned by GetFactory. The result is still
			// unbound, so the manager calls SetBusinessObject afterwards.
			return NewConcreteAdresseBindingObject(adresse.GetFactory());
		}
	}
}
