/*
 * Exposes, through static properties, the names of properties on several entity models of the
 * Dossier model. These names are looked up at call time from the folder model that CstDossier
 * reads off PaieModel.Instance. Each class has a private EntiteModel accessor that picks its own
 * entity model out of PaquetModel. Every public getter returns null when either PaquetModel or
 * that entity model is null, so callers must expect null names. A few classes add helpers that
 * pass one of these names, with a value, to the equality-script helpers inherited from CstClasse.
 * CstOrganisme also offers a filter that works over organismes in memory.
 */
using System;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier
{
	public sealed class CstAssociationEtablissementOrganisme : CstDossier
	{
		/// <summary>
		/// Picks the association entity model out of the shared folder model; null if the folder
		/// model could not be obtained.
		/// </summary>
		private static AssociationEtablissementOrganismeModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.AssociationEtablissementOrganismeModel;
		    }
		}

		public static String IdEtablissement
		{
			// Yields the Name of the IdEtablissement property descriptor, not a record value; null
			// when the model chain is unavailable.
			get { return EntiteModel == null ? null : EntiteModel.IdEtablissementProperty.Name; }
		}

		public static String IdOrganisme
		{
			get { return EntiteModel == null ? null : EntiteModel.IdOrganismeProperty.Name; }
		}

		/// <summary>
		/// Hands the IdOrganisme name and the id to CstClasse.ScriptEgalGuid; when the model is
		/// unavailable the name handed over is null, and the outcome then rests with that helper.
		/// </summary>
		public static String ScriptEgalIdOrganisme(Guid id)
		{
			return CstClasse.ScriptEgalGuid(IdOrganisme, id);
		}
	}

	public class CstDossier : CstClasse
	{
	    /// <summary>
	    /// Any exception raised while reading PaieModel.Instance.DossierModel is swallowed and
	    /// turned into null, so every derived getter returns null instead of throwing. The lookup
	    /// runs again on each access; nothing is cached, so names follow whatever model the
	    /// instance holds at that moment.
	    /// </summary>
	    protected static DossierManagerModel PaquetModel
		{
			get
			{
				try
				{
					return PaieModel.Instance.DossierModel;
				}
				catch
				{
					return null;
				}
			}
		}
	}

	public sealed class CstEtablissement : CstDossier
	{
        private static EtablissementModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.EtablissementModel;
		    }
		}

		/// <summary>
		/// Returns the entity model's own Name, whereas the other getters here return the Name of
		/// one of its property descriptors.
		/// </summary>
		public static String InstanceName
		{
            get { return EntiteModel == null ? null : EntiteModel.Name; }
        }

		public static String Code
		{
			get { return EntiteModel == null ? null : EntiteModel.CodeProperty.Name; }
        }

		public static String Siren
		{
			get { return EntiteModel == null ? null : EntiteModel.SirenProperty.Name; }
        }

		public static String Nic
		{
			get { return EntiteModel == null ? null : EntiteModel.NicProperty.Name; }
        }

		public static String Siret
		{
			get { return EntiteModel == null ? null : EntiteModel.SiretProperty.Name; }
		}

		public static String IdApe
		{
			get { return EntiteModel == null ? null : EntiteModel.IdAPEProperty.Name; }
		}
	}

	public sealed class CstEtablissementAdresse : CstDossier
	{
        private static EtablissementAdresseModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.EtablissementAdresseModel;
		    }
		}

		public static String InstanceName
		{
            get { return EntiteModel == null ? null : EntiteModel.Name; }
        }

		public static String IdEtablissement
		{
			get { return EntiteModel == null ? null : EntiteModel.IdEtablissementProperty.Name; }
		}
	}

	public sealed class CstEtablissementHistorique : CstDossier
	{
        private static EtablissementHistoriqueModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.EtablissementHistoriqueModel;
		    }
		}

		public static String InstanceName
		{
            get { return EntiteModel == null ? null : EntiteModel.Name; }
        }

		public static String IdObjetPaie
		{
			get { return EntiteModel == null ? null : EntiteModel.IdObjetPaieProperty.Name; }
		}

		public static String DateFinValidite
		{
			get { return EntiteModel == null ? null : EntiteModel.DateFinValiditeProperty.Name; }
		}
	}

	public sealed class CstEtablissementParametres : CstDossier
	{
        private static EtablissementParametresModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.EtablissementParametresModel;
		    }
		}

		public static String IdConventionCollectiveStockee
		{
			get { return EntiteModel == null ? null : EntiteModel.IdConventionCollectivePrincipaleStockeeProperty.Name; }
		}
	}

	public sealed class CstEtablissementTauxAT : CstDossier
	{
        private static EtablissementTauxATModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.EtablissementTauxATModel;
		    }
		}

		public static String InstanceName
		{
            get { return EntiteModel == null ? null : EntiteModel.Name; }
        }

		public static String TauxAT
		{
			get { return EntiteModel == null ? null : EntiteModel.TauxATProperty.Name; }
		}

		public static String CodeBureau
		{
			get { return EntiteModel == null ? null : EntiteModel.CodeBureauProperty.Name; }
		}

		public static String CodeRisque
		{
			get { return EntiteModel == null ? null : EntiteModel.CodeRisqueProperty.Name; }
		}

		public static String SectionAT
		{
			get { return EntiteModel == null ? null : EntiteModel.SectionATProperty.Name; }
		}
	}

	public sealed class CstLieuTravail : CstDossier
	{
        private static LieuTravailModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.LieuTravailModel;
		    }
		}

		public static String InstanceName
		{
            get { return EntiteModel == null ? null : EntiteModel.Name; }
        }

		public static String InstanceId
		{
			get { return EntiteModel == null ? null : EntiteModel.InstanceIdProperty.Name; }
		}

		public static String Code
		{
			get { return EntiteModel == null ? null : EntiteModel.CodeProperty.Name; }
		}

	    /// <summary>
	    /// Combines the Code property name of the work-location model with the given code; the code
	    /// string is passed through as given, null included.
	    /// </summary>
	    public static String WhereEgalCode(string code)
		{
			return ScriptEgalString(Code, code);
		}
	}

	/// <summary>
	/// Derives from DeclarationDSN.CstDeclarationDSN, so PaquetModel here is that base's member,
	/// not CstDossier's, and its null behaviour is the one that base defines.
	/// </summary>
	public sealed class CstLieuTravailSalarieContratTravailDSN : DeclarationDSN.CstDeclarationDSN
	{
        private static DeclarationDSN.SalarieContratTravailDSNLieuTravailModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.SalarieContratTravailDSNLieuTravailModel;
		    }
		}

		public static String InstanceName
		{
            get { return EntiteModel == null ? null : EntiteModel.Name; }
        }

		public static String InstanceId
		{
			get { return EntiteModel == null ? null : EntiteModel.InstanceIdProperty.Name; }
		}

		public static String Code
		{
			get { return EntiteModel == null ? null : EntiteModel.CodeProperty.Name; }
		}

		public static String ScriptEgalCode(string code)
		{
			return ScriptEgalString(Code, code);
		}
	}

	public sealed class CstOrganisme : CstDossier
	{
		private static OrganismeModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.OrganismeModel;
		    }
		}

		/// <summary>
		/// Internal, unlike the public names, so only code in this assembly can read it directly.
		/// </summary>
		internal static String TypeOrganisme
		{
			get { return EntiteModel == null ? null : EntiteModel.TypeOrganismeProperty.Name; }
		}

		internal static String IdOrganisme
		{
			// Maps to the organisme's InstanceIdProperty; the Guid overload of
			// ScriptEgalTypeOrganisme filters on this name.
			get { return EntiteModel == null ? null : EntiteModel.InstanceIdProperty.Name; }
		}

		public static String RaisonSociale
		{
			get { return EntiteModel == null ? null : EntiteModel.RaisonSocialeProperty.Name; }
		}

		public static String Code
		{
			get { return EntiteModel == null ? null : EntiteModel.CodeProperty.Name; }
		}

		public static string ScriptEgalTypeOrganisme(TypeOrganismeEnum typeOrganisme)
		{
			// The enum is cast to short before reaching ScriptEgalEnum, so the number used is the
			// enum's underlying value; for example, a member whose value is 3 is passed as
			// (short)3.
			return ScriptEgalEnum(TypeOrganisme, (short)typeOrganisme);
		}

		/// <summary>
		/// Filters in memory instead of building a script. It walks organismes in order and adds
		/// each item whose TypeOrganisme equals the argument to a new organisme collection. An
		/// empty input yields an empty collection, while a null sequence or a null element throws
		/// NullReferenceException.
		/// </summary>
		public static UbiList<IOrganisme> ScriptEgalTypeOrganisme(System.Collections.Generic.IEnumerable<IOrganisme> organismes, TypeOrganismeEnum typeOrganisme)
		{
			var organismesResult = PaieUbiList.Dossier.NewOrganismeCollection();

			foreach (var organisme in organismes)
			{
				if (organisme.TypeOrganisme == typeOrganisme)
				{
					organismesResult.Add(organisme);
				}
			}

			return organismesResult;
		}

		/// <summary>
		/// Despite the overload name, the equality is built on the organisme instance id property,
		/// with id as the value.
		/// </summary>
		public static string ScriptEgalTypeOrganisme(Guid id)
		{
			return ScriptEgalGuid(IdOrganisme, id);
		}

		public static string ScriptEgalCode(string code)
		{
			// Equality on the Code property name with the given code, handled by the inherited
			// ScriptEgalString.
			return ScriptEgalString(Code, code);
		}
	}

	public sealed class CstSociete : CstDossier
	{
        private static SocieteModel EntiteModel
		{
		    get
		    {
		        return PaquetModel == null ? null : PaquetModel.SocieteModel;
		    }
		}
	}
}
