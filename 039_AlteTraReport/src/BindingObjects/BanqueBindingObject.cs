/*
 * Presents a bound bank-details business object to reports and data binding, with one property per
 * IBanque field. Each property reads through BanqueInstance and returns an empty value when
 * nothing is bound. Pays exposes the linked country as a link property holding at most one
 * element, and SelectObject and IsPrimaryKeyInValues let the binding layer reload and match
 * records by InstanceId. The static factories map the business class to one of seven concrete
 * subclasses, so a new kind of bank record needs an entry there before it can be bound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,CSharp
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,OutputCSharpCode
	[Serializable, UbiDataBindingManagerType(typeof(BanqueBindingManager)), UbiDataBindingFactoryName("IBanque")]
    public abstract class BanqueBindingObject : PaieDataBindingObject
    {

		protected BanqueBindingObject()
			: base()
		{}

		// --- BanqueInstance ---

        public IBanque BanqueInstance { get { return Transactable as IBanque; } }

		// --- Numero ---

        public Int64 Numero
        {
            get
            {
                // BanqueInstance is an as cast of Transactable, so it is null when nothing is
                // bound or when a non-IBanque object is. Getters then return a neutral value, 0
                // here. Setters dereference it and need a bound bank object.
                if (BanqueInstance != null)
                    return BanqueInstance.Numero;
                else
                    return 0;
            }
            set
            {
                // Writes straight to the bound object, with no null check, unlike the getter.
                BanqueInstance.Numero = value;
            }
        }

		// --- Titulaire ---

        public string Titulaire
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.Titulaire;
                else
                    return "";
            }
            set
            {
                BanqueInstance.Titulaire = value;
            }
        }

		// --- Banque ---

        public string Banque
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.Banque;
                else
                    return "";
            }
            set
            {
                BanqueInstance.Banque = value;
            }
        }

		// --- CodeBanque ---

        public string CodeBanque
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.CodeBanque;
                else
                    return "";
            }
            set
            {
                BanqueInstance.CodeBanque = value;
            }
        }

		// --- CodeGuichet ---

        public string CodeGuichet
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.CodeGuichet;
                else
                    return "";
            }
            set
            {
                BanqueInstance.CodeGuichet = value;
            }
        }

		// --- NoCompte ---

        public string NoCompte
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.NoCompte;
                else
                    return "";
            }
            set
            {
                BanqueInstance.NoCompte = value;
            }
        }

		// --- CleRIB ---

        public string CleRIB
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.CleRIB;
                else
                    return "";
            }
            set
            {
                BanqueInstance.CleRIB = value;
            }
        }

		// --- Domiciliation ---

        public string Domiciliation
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.Domiciliation;
                else
                    return "";
            }
            set
            {
                BanqueInstance.Domiciliation = value;
            }
        }

		// --- IdPays ---

        public Guid? IdPays
        {
            // Nullable, so an unbound object reports null rather than Guid.Empty.
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IdPays;
                else
                    return null;
            }
            set
            {
                BanqueInstance.IdPays = value;
            }
        }

		// --- CodePays ---

        public string CodePays
        {
            // Read-only, like IBAN and CodePaysISO2 below: these values can only be read through
            // the binding object.
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.CodePays;
                else
                    return "";
            }
        }

		// --- CodeBIC ---

        public string CodeBIC
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.CodeBIC;
                else
                    return "";
            }
            set
            {
                BanqueInstance.CodeBIC = value;
            }
        }

		// --- SaisieIBAN ---

        public bool SaisieIBAN
        {
            get
            {
                // Unbound objects report false, so a report cannot tell an unbound record from one
                // whose flag is off.
                if (BanqueInstance != null)
                    return BanqueInstance.SaisieIBAN;
                else
                    return false;
            }
            set
            {
                BanqueInstance.SaisieIBAN = value;
            }
        }

		// --- IBANCle ---

        public string IBANCle
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBANCle;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBANCle = value;
            }
        }

		// --- IBAN1 ---

        public string IBAN1
        {
            get
            {
                // IBAN1 to IBAN8 are separate settable fields, each with its own empty-string
                // fallback. IBAN is a distinct read-only property.
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN1;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN1 = value;
            }
        }

		// --- IBAN2 ---

        public string IBAN2
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN2;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN2 = value;
            }
        }

		// --- IBAN3 ---

        public string IBAN3
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN3;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN3 = value;
            }
        }

		// --- IBAN4 ---

        public string IBAN4
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN4;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN4 = value;
            }
        }

		// --- IBAN5 ---

        public string IBAN5
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN5;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN5 = value;
            }
        }

		// --- IBAN6 ---

        public string IBAN6
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN6;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN6 = value;
            }
        }

		// --- IBAN7 ---

        public string IBAN7
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN7;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN7 = value;
            }
        }

		// --- IBAN8 ---

        public string IBAN8
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN8;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBAN8 = value;
            }
        }

		// --- IBAN ---

        public string IBAN
        {
            get
            {
                // There is no setter, so of the IBAN-related properties only IBAN1 to IBAN8,
                // IBANCle and IBANStocke can be written here.
                if (BanqueInstance != null)
                    return BanqueInstance.IBAN;
                else
                    return "";
            }
        }

		// --- CodePaysISO2 ---

        public string CodePaysISO2
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.CodePaysISO2;
                else
                    return "";
            }
        }

		// --- NoEmetteur ---

        public string NoEmetteur
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.NoEmetteur;
                else
                    return "";
            }
            set
            {
                BanqueInstance.NoEmetteur = value;
            }
        }

		// --- IBANStocke ---

        public string IBANStocke
        {
            get
            {
                if (BanqueInstance != null)
                    return BanqueInstance.IBANStocke;
                else
                    return "";
            }
            set
            {
                BanqueInstance.IBANStocke = value;
            }
        }

		// --- PaysNew ---

        private PaysBindingObject NewPays()
        {
            // Builds a country binding object bound to a newly created business object. Pays hands
            // this method to the link property's constructor and does not call it itself.
            PaysBindingObject dro = new PaysBindingObject();
			dro.SetBusinessObject(dro.CreateObject());
			return dro;
        }

		// --- Pays ---

        public UbiDataBindingLinkProperty<PaysBindingObject> Pays
        {
			get
			{
                // Each read builds a new list with zero or one element: the linked country, when
                // the bank object is bound and has one.
                var list = new UbiDataBindingLinkProperty<PaysBindingObject>(NewPays		                    );
				// The conditional keeps an unbound object from dereferencing BanqueInstance. No
				// instance and no linked country both lead to an empty list.
				IPays child = (BanqueInstance != null) ? BanqueInstance.Pays : null;
				if (child != null) 
				{
					// Wrapped in a plain PaysBindingObject, with no subclass lookup.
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
			// Null when the dictionary has no InstanceId. Otherwise the value must be a Guid, and
			// the record comes from OutilsManager.GetBanqueByPK.
			if (!keys.Contains("InstanceId"))
			    return null;
			Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.OutilsManager.GetBanqueByPK(id);
		}

		public override System.Boolean IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The && keeps a missing key from reaching the cast. With the key present, a non-Guid
			// value throws and a different Guid gives false.
			return (values.Contains("InstanceId") == true && (System.Guid)values["InstanceId"] == this.InstanceId);
		}

		// --- NewConcreteBanque ---

		public static BanqueBindingObject NewConcreteBanqueBindingObject(UbiClass cls)
		{
			// The checks run in this order, and the first interface implemented by the class's
			// type decides the subclass. A type matching several of these interfaces gets the
			// earliest. The object is returned unbound.
			if (typeof(IEtablissementBanque).IsAssignableFrom(cls.Type))
				return new EtablissementBanqueBindingObject();

			if (typeof(IOrganismeBanque).IsAssignableFrom(cls.Type))
				return new OrganismeBanqueBindingObject();

			if (typeof(ISalarieBanque).IsAssignableFrom(cls.Type))
				return new SalarieBanqueBindingObject();

			if (typeof(IContratExterneBanque).IsAssignableFrom(cls.Type))
				return new ContratExterneBanqueBindingObject();

			if (typeof(IGroupeOrganismesDUCSBanque).IsAssignableFrom(cls.Type))
				return new GroupeOrganismesDUCSBanqueBindingObject();

			if (typeof(IAutreBanqueIndemniteMaladie).IsAssignableFrom(cls.Type))
				return new AutreBanqueIndemniteMaladieBindingObject();

			if (typeof(IAutreBanqueDSN).IsAssignableFrom(cls.Type))
				return new AutreBanqueDSNBindingObject();

			// Bank classes outside these seven interfaces raise UbiException with the class name.
			throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
		}

		public static BanqueBindingObject NewConcreteBindingObject(IBanque banque)
		{
			// Uses the class returned by GetFactory. Binding the business object is left to the
			// caller, as BanqueBindingManager.NewBindingObject does.
			return NewConcreteBanqueBindingObject(banque.GetFactory());
		}
	}
}
