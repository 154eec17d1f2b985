/*
 * Wraps list models and their child rows so a report can bind to them through thin DTOs. Each
 * wrapper passes one model interface to PaieDataBindingDto in its constructor and reads it back by
 * casting ModelDto in a private accessor. Scalar properties read and write straight through to the
 * model; getters fall back to an empty string, zero or a fixed enum value when no model is
 * wrapped. Collection properties build a new UbiDataBindingLinkDTO on every read and wrap each
 * model child in the matching row DTO defined alongside, so parents and rows form a tree a report
 * can walk. Setters write to the model directly and need a wrapped model.
 */
namespace AlteTra.Report.BindingObjects
{
	using AlteTra.Model.PlanPaie.Editions;
	using AlteTra.Model.Main;
	using Valdera.Kernel.DataBinding;
	using AlteTra.Model.PlanPaie;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Domains;
	
	/// <summary>
	/// Binds an IListeGroupes model. The factory-name attribute carries the same interface name as
	/// the constructor parameter, and every class below follows this pairing, so keep the string in
	/// step if the wrapped interface changes.
	/// </summary>
	[UbiDataBindingFactoryName("IListeGroupes")]
	public class ListeGroupesBindingDto: PaieDataBindingDto
	{
		/// <summary>
		/// Hands the model to the base class and keeps no field of its own; every later read goes
		/// through ModelDto.
		/// </summary>
		public ListeGroupesBindingDto(IListeGroupes iListeGroupes): base(iListeGroupes)
		{
		}
		/// <summary>
		/// Casts ModelDto back to IListeGroupes on each access. A null ModelDto casts to null,
		/// which is why every getter below tests for it, while a ModelDto of another type would
		/// throw InvalidCastException here.
		/// </summary>
		private IListeGroupes ListeGroupesInstance
		{
			get
			{
				return ((IListeGroupes)ModelDto);
			}
		}
		/// <summary>
		/// Builds a new link on each read and wraps every counter row of the model in a
		/// ListeGroupes_CompteursBindingDto, in the order the list enumerates. With no model or a
		/// null list the result is an empty link, not null, so report code can iterate it without a
		/// check.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeGroupes_CompteursBindingDto> ListeCompteursAssocies
		{
			get
			{
				UbiDataBindingLinkDTO<ListeGroupes_CompteursBindingDto> temp = new UbiDataBindingLinkDTO<ListeGroupes_CompteursBindingDto>();
				// The ternary covers a missing model; a model whose list is null is caught by the
				// check that follows.
				UbiList<IListeGroupes_Compteurs> liste = ListeGroupesInstance==null?null:ListeGroupesInstance.ListeCompteursAssocies;
				if(liste!=null)
				{
					foreach(IListeGroupes_Compteurs obj in liste)
					{
						temp.Add(new ListeGroupes_CompteursBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Same shape as ListeCompteursAssocies, but for rubric rows: a fresh link per read, empty
		/// when the model or its list is null. Because each read creates new wrappers, two reads
		/// never return the same DTO instances.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeGroupes_RubriquesBindingDto> ListeRubriquesAssociees
		{
			get
			{
				UbiDataBindingLinkDTO<ListeGroupes_RubriquesBindingDto> temp = new UbiDataBindingLinkDTO<ListeGroupes_RubriquesBindingDto>();
				UbiList<IListeGroupes_Rubriques> liste = ListeGroupesInstance==null?null:ListeGroupesInstance.ListeRubriquesAssociees;
				if(liste!=null)
				{
					foreach(IListeGroupes_Rubriques obj in liste)
					{
						temp.Add(new ListeGroupes_RubriquesBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Wraps each variable row in ListeGroupes_VariablesBindingDto, whose Alias takes the place
		/// of the Code that the other two group row types expose.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeGroupes_VariablesBindingDto> ListeVariablesAssociees
		{
			get
			{
				UbiDataBindingLinkDTO<ListeGroupes_VariablesBindingDto> temp = new UbiDataBindingLinkDTO<ListeGroupes_VariablesBindingDto>();
				UbiList<IListeGroupes_Variables> liste = ListeGroupesInstance==null?null:ListeGroupesInstance.ListeVariablesAssociees;
				if(liste!=null)
				{
					foreach(IListeGroupes_Variables obj in liste)
					{
						temp.Add(new ListeGroupes_VariablesBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Reading never yields null: no model gives "", and a null Code on the model also gives
		/// "". Writing has no such guard and dereferences the model, so it requires a wrapped
		/// model; a null written here reaches the model setter and is later read back as "".
		/// </summary>
		public string Code
		{
			get
			{
				return (ListeGroupesInstance==null)?("") : (ListeGroupesInstance.Code ?? "");
			}
			set
			{
				ListeGroupesInstance.Code = value;
			}
		}
		/// <summary>
		/// Follows the Code pattern: empty string on read for a missing model or a null value, and
		/// a direct write with no null guard.
		/// </summary>
		public string Libelle
		{
			get
			{
				return (ListeGroupesInstance==null)?("") : (ListeGroupesInstance.Libelle ?? "");
			}
			set
			{
				ListeGroupesInstance.Libelle = value;
			}
		}
	}
	
	/// <summary>
	/// Binds a variable cumul: the variables and sub-cumuls it adds and subtracts, plus its
	/// starting month, cumul type and plan. Added and subtracted variables share one row DTO type,
	/// as do the two sub-cumul lists, so only the list property tells them apart.
	/// </summary>
	[UbiDataBindingFactoryName("IListeCumulsVariables")]
	public class ListeCumulsVariablesBindingDto: PaieDataBindingDto
	{
		public ListeCumulsVariablesBindingDto(IListeCumulsVariables iListeCumulsVariables): base(iListeCumulsVariables)
		{
		}
		private IListeCumulsVariables ListeCumulsVariablesInstance
		{
			get
			{
				return ((IListeCumulsVariables)ModelDto);
			}
		}
		/// <summary>
		/// Fresh link per read; each added variable is wrapped in
		/// ListeCumulsVariables_VariablesBindingDto, and a missing model or null list yields an
		/// empty link.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto> ListeVariablesAdditionnees
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto>();
				UbiList<IListeCumulsVariables_Variables> liste = ListeCumulsVariablesInstance==null?null:ListeCumulsVariablesInstance.ListeVariablesAdditionnees;
				if(liste!=null)
				{
					foreach(IListeCumulsVariables_Variables obj in liste)
					{
						temp.Add(new ListeCumulsVariables_VariablesBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Uses the same row DTO as ListeVariablesAdditionnees; only the list read from the model
		/// differs.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto> ListeVariablesSoustraites
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumulsVariables_VariablesBindingDto>();
				UbiList<IListeCumulsVariables_Variables> liste = ListeCumulsVariablesInstance==null?null:ListeCumulsVariablesInstance.ListeVariablesSoustraites;
				if(liste!=null)
				{
					foreach(IListeCumulsVariables_Variables obj in liste)
					{
						temp.Add(new ListeCumulsVariables_VariablesBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Wraps sub-cumuls with ListeCumuls_SousCumulsBindingDto, the same row type
		/// ListeCumulsRubriquesBindingDto uses for its own sub-cumul lists.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> ListeSousCumulsAdditionnes
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto>();
				UbiList<IListeCumuls_SousCumuls> liste = ListeCumulsVariablesInstance==null?null:ListeCumulsVariablesInstance.ListeSousCumulsAdditionnes;
				if(liste!=null)
				{
					foreach(IListeCumuls_SousCumuls obj in liste)
					{
						temp.Add(new ListeCumuls_SousCumulsBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Subtracted counterpart of ListeSousCumulsAdditionnes, rebuilt the same way on every
		/// read.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> ListeSousCumulsSoustraits
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto>();
				UbiList<IListeCumuls_SousCumuls> liste = ListeCumulsVariablesInstance==null?null:ListeCumulsVariablesInstance.ListeSousCumulsSoustraits;
				if(liste!=null)
				{
					foreach(IListeCumuls_SousCumuls obj in liste)
					{
						temp.Add(new ListeCumuls_SousCumulsBindingDto(obj));
					}
				}
				return temp;
			}
		}
		public string Code
		{
			get
			{
				return (ListeCumulsVariablesInstance==null)?("") : (ListeCumulsVariablesInstance.Code ?? "");
			}
			set
			{
				ListeCumulsVariablesInstance.Code = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeCumulsVariablesInstance==null)?("") : (ListeCumulsVariablesInstance.Libelle ?? "");
			}
			set
			{
				ListeCumulsVariablesInstance.Libelle = value;
			}
		}
		/// <summary>
		/// With no model the getter returns MoisEnum.Janvier explicitly, not default(MoisEnum), so
		/// a report bound to an empty wrapper shows that month. The setter needs a wrapped model.
		/// </summary>
		public MoisEnum MoisInitialisation
		{
			get
			{
				return (ListeCumulsVariablesInstance==null)?(MoisEnum.Janvier) : (ListeCumulsVariablesInstance.MoisInitialisation);
			}
			set
			{
				ListeCumulsVariablesInstance.MoisInitialisation = value;
			}
		}
		/// <summary>
		/// Derived on each read from MoisInitialisation through the enum domain's label lookup, so
		/// it follows the fallback too: no model gives the label of Janvier. It has no setter;
		/// change MoisInitialisation instead.
		/// </summary>
		public string MoisInitialisationLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(MoisInitialisation);
			}
		}
		/// <summary>
		/// Unlike the month, the fallback here is default(TypeScaleEnum), the value whose
		/// underlying number is zero.
		/// </summary>
		public TypeScaleEnum TypeCumul
		{
			get
			{
				return (ListeCumulsVariablesInstance==null)?default(TypeScaleEnum) : (ListeCumulsVariablesInstance.TypeCumul);
			}
			set
			{
				ListeCumulsVariablesInstance.TypeCumul = value;
			}
		}
		/// <summary>
		/// Read-only label computed from TypeCumul, so with no model it labels that zero value.
		/// </summary>
		public string TypeCumulLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeCumul);
			}
		}
		/// <summary>
		/// PlanPaie is a plain string on the model and gets the same empty-string fallbacks as
		/// Code.
		/// </summary>
		public string PlanPaie
		{
			get
			{
				return (ListeCumulsVariablesInstance==null)?("") : (ListeCumulsVariablesInstance.PlanPaie ?? "");
			}
			set
			{
				ListeCumulsVariablesInstance.PlanPaie = value;
			}
		}
	}
	
	/// <summary>
	/// Row DTO for one variable inside a variable cumul, exposing only Code and Libelle.
	/// ListeCumulsVariablesBindingDto creates one per item for both its added and subtracted lists.
	/// </summary>
	[UbiDataBindingFactoryName("IListeCumulsVariables_Variables")]
	public class ListeCumulsVariables_VariablesBindingDto: PaieDataBindingDto
	{
		public ListeCumulsVariables_VariablesBindingDto(IListeCumulsVariables_Variables iListeCumulsVariables_Variables): base(iListeCumulsVariables_Variables)
		{
		}
		/// <summary>
		/// Same cast rule as the parent's accessor: a null ModelDto gives null, and a mismatched
		/// type throws.
		/// </summary>
		private IListeCumulsVariables_Variables ListeCumulsVariables_VariablesInstance
		{
			get
			{
				return ((IListeCumulsVariables_Variables)ModelDto);
			}
		}
		public string Code
		{
			get
			{
				return (ListeCumulsVariables_VariablesInstance==null)?("") : (ListeCumulsVariables_VariablesInstance.Code ?? "");
			}
			set
			{
				ListeCumulsVariables_VariablesInstance.Code = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeCumulsVariables_VariablesInstance==null)?("") : (ListeCumulsVariables_VariablesInstance.Libelle ?? "");
			}
			set
			{
				ListeCumulsVariables_VariablesInstance.Libelle = value;
			}
		}
	}
	
	/// <summary>
	/// Row DTO for a sub-cumul, created by both cumul DTOs in this file for their added and
	/// subtracted sub-cumul lists.
	/// </summary>
	[UbiDataBindingFactoryName("IListeCumuls_SousCumuls")]
	public class ListeCumuls_SousCumulsBindingDto: PaieDataBindingDto
	{
		public ListeCumuls_SousCumulsBindingDto(IListeCumuls_SousCumuls iListeCumuls_SousCumuls): base(iListeCumuls_SousCumuls)
		{
		}
		private IListeCumuls_SousCumuls ListeCumuls_SousCumulsInstance
		{
			get
			{
				return ((IListeCumuls_SousCumuls)ModelDto);
			}
		}
		public string Code
		{
			get
			{
				return (ListeCumuls_SousCumulsInstance==null)?("") : (ListeCumuls_SousCumulsInstance.Code ?? "");
			}
			set
			{
				ListeCumuls_SousCumulsInstance.Code = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeCumuls_SousCumulsInstance==null)?("") : (ListeCumuls_SousCumulsInstance.Libelle ?? "");
			}
			set
			{
				ListeCumuls_SousCumulsInstance.Libelle = value;
			}
		}
	}
	
	/// <summary>
	/// Binds a model profile: its rubric rows plus Code, Libelle and an assignment condition held
	/// as a string.
	/// </summary>
	[UbiDataBindingFactoryName("IListeProfilsModeles")]
	public class ListeProfilsModelesBindingDto: PaieDataBindingDto
	{
		public ListeProfilsModelesBindingDto(IListeProfilsModeles iListeProfilsModeles): base(iListeProfilsModeles)
		{
		}
		private IListeProfilsModeles ListeProfilsModelesInstance
		{
			get
			{
				return ((IListeProfilsModeles)ModelDto);
			}
		}
		/// <summary>
		/// Each read turns every rubric row into a new ListeProfilsModeles_RubriquesBindingDto; a
		/// missing model or null list gives an empty link.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeProfilsModeles_RubriquesBindingDto> ListeRubriques
		{
			get
			{
				UbiDataBindingLinkDTO<ListeProfilsModeles_RubriquesBindingDto> temp = new UbiDataBindingLinkDTO<ListeProfilsModeles_RubriquesBindingDto>();
				UbiList<IListeProfilsModeles_Rubriques> liste = ListeProfilsModelesInstance==null?null:ListeProfilsModelesInstance.ListeRubriques;
				if(liste!=null)
				{
					foreach(IListeProfilsModeles_Rubriques obj in liste)
					{
						temp.Add(new ListeProfilsModeles_RubriquesBindingDto(obj));
					}
				}
				return temp;
			}
		}
		public string Code
		{
			get
			{
				return (ListeProfilsModelesInstance==null)?("") : (ListeProfilsModelesInstance.Code ?? "");
			}
			set
			{
				ListeProfilsModelesInstance.Code = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeProfilsModelesInstance==null)?("") : (ListeProfilsModelesInstance.Libelle ?? "");
			}
			set
			{
				ListeProfilsModelesInstance.Libelle = value;
			}
		}
		/// <summary>
		/// The condition is passed through as text without parsing; on read it falls back to ""
		/// like the other strings.
		/// </summary>
		public string ConditionAffectation
		{
			get
			{
				return (ListeProfilsModelesInstance==null)?("") : (ListeProfilsModelesInstance.ConditionAffectation ?? "");
			}
			set
			{
				ListeProfilsModelesInstance.ConditionAffectation = value;
			}
		}
	}
	
	/// <summary>
	/// Rubric row of a profile. It carries its own ConditionAffectation beside a
	/// ConditionApplication, both plain strings with the empty-string fallback.
	/// </summary>
	[UbiDataBindingFactoryName("IListeProfilsModeles_Rubriques")]
	public class ListeProfilsModeles_RubriquesBindingDto: PaieDataBindingDto
	{
		public ListeProfilsModeles_RubriquesBindingDto(IListeProfilsModeles_Rubriques iListeProfilsModeles_Rubriques): base(iListeProfilsModeles_Rubriques)
		{
		}
		private IListeProfilsModeles_Rubriques ListeProfilsModeles_RubriquesInstance
		{
			get
			{
				return ((IListeProfilsModeles_Rubriques)ModelDto);
			}
		}
		public string Code
		{
			get
			{
				return (ListeProfilsModeles_RubriquesInstance==null)?("") : (ListeProfilsModeles_RubriquesInstance.Code ?? "");
			}
			set
			{
				ListeProfilsModeles_RubriquesInstance.Code = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeProfilsModeles_RubriquesInstance==null)?("") : (ListeProfilsModeles_RubriquesInstance.Libelle ?? "");
			}
			set
			{
				ListeProfilsModeles_RubriquesInstance.Libelle = value;
			}
		}
		public string ConditionAffectation
		{
			get
			{
				return (ListeProfilsModeles_RubriquesInstance==null)?("") : (ListeProfilsModeles_RubriquesInstance.ConditionAffectation ?? "");
			}
			set
			{
				ListeProfilsModeles_RubriquesInstance.ConditionAffectation = value;
			}
		}
		public string ConditionApplication
		{
			get
			{
				return (ListeProfilsModeles_RubriquesInstance==null)?("") : (ListeProfilsModeles_RubriquesInstance.ConditionApplication ?? "");
			}
			set
			{
				ListeProfilsModeles_RubriquesInstance.ConditionApplication = value;
			}
		}
	}
	
	/// <summary>
	/// Binds a rubric cumul. It mirrors ListeCumulsVariablesBindingDto but adds and subtracts
	/// rubrics instead of variables, and its rubric rows also expose an Element value.
	/// </summary>
	[UbiDataBindingFactoryName("IListeCumulsRubriques")]
	public class ListeCumulsRubriquesBindingDto: PaieDataBindingDto
	{
		public ListeCumulsRubriquesBindingDto(IListeCumulsRubriques iListeCumulsRubriques): base(iListeCumulsRubriques)
		{
		}
		private IListeCumulsRubriques ListeCumulsRubriquesInstance
		{
			get
			{
				return ((IListeCumulsRubriques)ModelDto);
			}
		}
		/// <summary>
		/// Fresh link per read wrapping each added rubric; empty when the model or its list is
		/// null.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto> ListeRubriquesAdditionnees
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto>();
				UbiList<IListeCumulsRubriques_Rubriques> liste = ListeCumulsRubriquesInstance==null?null:ListeCumulsRubriquesInstance.ListeRubriquesAdditionnees;
				if(liste!=null)
				{
					foreach(IListeCumulsRubriques_Rubriques obj in liste)
					{
						temp.Add(new ListeCumulsRubriques_RubriquesBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Shares ListeCumulsRubriques_RubriquesBindingDto with the added list; only the model list
		/// being read differs.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto> ListeRubriquesSoustraites
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumulsRubriques_RubriquesBindingDto>();
				UbiList<IListeCumulsRubriques_Rubriques> liste = ListeCumulsRubriquesInstance==null?null:ListeCumulsRubriquesInstance.ListeRubriquesSoustraites;
				if(liste!=null)
				{
					foreach(IListeCumulsRubriques_Rubriques obj in liste)
					{
						temp.Add(new ListeCumulsRubriques_RubriquesBindingDto(obj));
					}
				}
				return temp;
			}
		}
		/// <summary>
		/// Same sub-cumul row type and the same null handling as the variable cumul's list of the
		/// same name.
		/// </summary>
		public UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> ListeSousCumulsAdditionnes
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto>();
				UbiList<IListeCumuls_SousCumuls> liste = ListeCumulsRubriquesInstance==null?null:ListeCumulsRubriquesInstance.ListeSousCumulsAdditionnes;
				if(liste!=null)
				{
					foreach(IListeCumuls_SousCumuls obj in liste)
					{
						temp.Add(new ListeCumuls_SousCumulsBindingDto(obj));
					}
				}
				return temp;
			}
		}
		public UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> ListeSousCumulsSoustraits
		{
			get
			{
				UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto> temp = new UbiDataBindingLinkDTO<ListeCumuls_SousCumulsBindingDto>();
				UbiList<IListeCumuls_SousCumuls> liste = ListeCumulsRubriquesInstance==null?null:ListeCumulsRubriquesInstance.ListeSousCumulsSoustraits;
				if(liste!=null)
				{
					foreach(IListeCumuls_SousCumuls obj in liste)
					{
						temp.Add(new ListeCumuls_SousCumulsBindingDto(obj));
					}
				}
				return temp;
			}
		}
		public string Code
		{
			get
			{
				return (ListeCumulsRubriquesInstance==null)?("") : (ListeCumulsRubriquesInstance.Code ?? "");
			}
			set
			{
				ListeCumulsRubriquesInstance.Code = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeCumulsRubriquesInstance==null)?("") : (ListeCumulsRubriquesInstance.Libelle ?? "");
			}
			set
			{
				ListeCumulsRubriquesInstance.Libelle = value;
			}
		}
		/// <summary>
		/// Falls back to the zero-valued default when no model is wrapped, the same as the variable
		/// cumul.
		/// </summary>
		public TypeScaleEnum TypeCumul
		{
			get
			{
				return (ListeCumulsRubriquesInstance==null)?default(TypeScaleEnum) : (ListeCumulsRubriquesInstance.TypeCumul);
			}
			set
			{
				ListeCumulsRubriquesInstance.TypeCumul = value;
			}
		}
		public string TypeCumulLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeCumul);
			}
		}
		/// <summary>
		/// Falls back to MoisEnum.Janvier, matching ListeCumulsVariablesBindingDto, so both kinds
		/// of cumul report the same month when unbound.
		/// </summary>
		public MoisEnum MoisInitialisation
		{
			get
			{
				return (ListeCumulsRubriquesInstance==null)?(MoisEnum.Janvier) : (ListeCumulsRubriquesInstance.MoisInitialisation);
			}
			set
			{
				ListeCumulsRubriquesInstance.MoisInitialisation = value;
			}
		}
		public string MoisInitialisationLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(MoisInitialisation);
			}
		}
		public string PlanPaie
		{
			get
			{
				return (ListeCumulsRubriquesInstance==null)?("") : (ListeCumulsRubriquesInstance.PlanPaie ?? "");
			}
			set
			{
				ListeCumulsRubriquesInstance.PlanPaie = value;
			}
		}
	}
	
	/// <summary>
	/// Rubric row within a rubric cumul, with an Element enum and its label in addition to Code and
	/// Libelle.
	/// </summary>
	[UbiDataBindingFactoryName("IListeCumulsRubriques_Rubriques")]
	public class ListeCumulsRubriques_RubriquesBindingDto: PaieDataBindingDto
	{
		public ListeCumulsRubriques_RubriquesBindingDto(IListeCumulsRubriques_Rubriques iListeCumulsRubriques_Rubriques): base(iListeCumulsRubriques_Rubriques)
		{
		}
		private IListeCumulsRubriques_Rubriques ListeCumulsRubriques_RubriquesInstance
		{
			get
			{
				return ((IListeCumulsRubriques_Rubriques)ModelDto);
			}
		}
		public string Code
		{
			get
			{
				return (ListeCumulsRubriques_RubriquesInstance==null)?("") : (ListeCumulsRubriques_RubriquesInstance.Code ?? "");
			}
			set
			{
				ListeCumulsRubriques_RubriquesInstance.Code = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeCumulsRubriques_RubriquesInstance==null)?("") : (ListeCumulsRubriques_RubriquesInstance.Libelle ?? "");
			}
			set
			{
				ListeCumulsRubriques_RubriquesInstance.Libelle = value;
			}
		}
		/// <summary>
		/// With no model the getter returns ElementEnum.Base, and ElementLocalizedLabel then shows
		/// that member's label.
		/// </summary>
		public ElementEnum Element
		{
			get
			{
				return (ListeCumulsRubriques_RubriquesInstance==null)?(ElementEnum.Base) : (ListeCumulsRubriques_RubriquesInstance.Element);
			}
			set
			{
				ListeCumulsRubriques_RubriquesInstance.Element = value;
			}
		}
		public string ElementLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(Element);
			}
		}
	}
	
	/// <summary>
	/// Counter row of a group, exposing its Ordre, Libelle and Code.
	/// </summary>
	[UbiDataBindingFactoryName("IListeGroupes_Compteurs")]
	public class ListeGroupes_CompteursBindingDto: PaieDataBindingDto
	{
		public ListeGroupes_CompteursBindingDto(IListeGroupes_Compteurs iListeGroupes_Compteurs): base(iListeGroupes_Compteurs)
		{
		}
		private IListeGroupes_Compteurs ListeGroupes_CompteursInstance
		{
			get
			{
				return ((IListeGroupes_Compteurs)ModelDto);
			}
		}
		/// <summary>
		/// Ordre is returned as stored and nothing in this file sorts rows by it; a missing model
		/// reads as 0.
		/// </summary>
		public int Ordre
		{
			get
			{
				return (ListeGroupes_CompteursInstance==null)?(0) : (ListeGroupes_CompteursInstance.Ordre);
			}
			set
			{
				ListeGroupes_CompteursInstance.Ordre = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeGroupes_CompteursInstance==null)?("") : (ListeGroupes_CompteursInstance.Libelle ?? "");
			}
			set
			{
				ListeGroupes_CompteursInstance.Libelle = value;
			}
		}
		public string Code
		{
			get
			{
				return (ListeGroupes_CompteursInstance==null)?("") : (ListeGroupes_CompteursInstance.Code ?? "");
			}
			set
			{
				ListeGroupes_CompteursInstance.Code = value;
			}
		}
	}
	
	/// <summary>
	/// Rubric row of a group, with the same three members and fallbacks as the counter row.
	/// </summary>
	[UbiDataBindingFactoryName("IListeGroupes_Rubriques")]
	public class ListeGroupes_RubriquesBindingDto: PaieDataBindingDto
	{
		public ListeGroupes_RubriquesBindingDto(IListeGroupes_Rubriques iListeGroupes_Rubriques): base(iListeGroupes_Rubriques)
		{
		}
		private IListeGroupes_Rubriques ListeGroupes_RubriquesInstance
		{
			get
			{
				return ((IListeGroupes_Rubriques)ModelDto);
			}
		}
		public int Ordre
		{
			get
			{
				return (ListeGroupes_RubriquesInstance==null)?(0) : (ListeGroupes_RubriquesInstance.Ordre);
			}
			set
			{
				ListeGroupes_RubriquesInstance.Ordre = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeGroupes_RubriquesInstance==null)?("") : (ListeGroupes_RubriquesInstance.Libelle ?? "");
			}
			set
			{
				ListeGroupes_RubriquesInstance.Libelle = value;
			}
		}
		public string Code
		{
			get
			{
				return (ListeGroupes_RubriquesInstance==null)?("") : (ListeGroupes_RubriquesInstance.Code ?? "");
			}
			set
			{
				ListeGroupes_RubriquesInstance.Code = value;
			}
		}
	}
	
	/// <summary>
	/// Variable row of a group; it exposes Alias where the other group rows expose Code.
	/// </summary>
	[UbiDataBindingFactoryName("IListeGroupes_Variables")]
	public class ListeGroupes_VariablesBindingDto: PaieDataBindingDto
	{
		public ListeGroupes_VariablesBindingDto(IListeGroupes_Variables iListeGroupes_Variables): base(iListeGroupes_Variables)
		{
		}
		private IListeGroupes_Variables ListeGroupes_VariablesInstance
		{
			get
			{
				return ((IListeGroupes_Variables)ModelDto);
			}
		}
		public int Ordre
		{
			get
			{
				return (ListeGroupes_VariablesInstance==null)?(0) : (ListeGroupes_VariablesInstance.Ordre);
			}
			set
			{
				ListeGroupes_VariablesInstance.Ordre = value;
			}
		}
		public string Libelle
		{
			get
			{
				return (ListeGroupes_VariablesInstance==null)?("") : (ListeGroupes_VariablesInstance.Libelle ?? "");
			}
			set
			{
				ListeGroupes_VariablesInstance.Libelle = value;
			}
		}
		/// <summary>
		/// Alias follows the string rule: empty on a missing model or a null value, and a direct
		/// write otherwise.
		/// </summary>
		public string Alias
		{
			get
			{
				return (ListeGroupes_VariablesInstance==null)?("") : (ListeGroupes_VariablesInstance.Alias ?? "");
			}
			set
			{
				ListeGroupes_VariablesInstance.Alias = value;
			}
		}
	}
}
