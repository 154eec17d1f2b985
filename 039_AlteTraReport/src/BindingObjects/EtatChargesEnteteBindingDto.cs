using System;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;


namespace AlteTra.Report.BindingObjects
{
		/// <summary>
		/// Dto permettant de gérer l'échange entre les pages asp.net et les instances de la table "EtatChargesEntete".
		/// Ce type d'objet DTO se fonde sur l'object source : <c>IEtatChargesEntete</c>.
		/// </summary>
		[UbiDataBindingFactoryName("IEtatChargesEntete")]
		public class EtatChargesEnteteBindingDto : PaieDataBindingDto
		{
			/// <summary>
			/// Default constructor
			/// </summary>
			public EtatChargesEnteteBindingDto(IEtatChargesEntete iEtatChargesEntete) : base((PaieSerializableObject)iEtatChargesEntete)
			{
			}


            /// <summary>
            /// Accès à l'instance de l'objet de gestion "proxyfié" par ce <c>ModelDto</c>. 
            /// </summary>
            IEtatChargesEntete EtatChargesEnteteInstance
            {
                // Direct cast: a ModelDto that is not an IEtatChargesEntete throws here instead of
                // reading as null.
                get { return (IEtatChargesEntete)ModelDto; }
            }



            /// <summary>
            /// Accès à la propriété <c>UbiDataBindingLinkDTO</c> Dto permettant de gérer l'échange entre les pages asp.net et les instances de la table <c>EtatChargesRubrique</c>
            /// </summary>
            public UbiDataBindingLinkDTO<EtatChargesRubriqueBindingDto> EtatChargesRubrique
            {
                get
                {
                    // A new collection is built on every read, so edits made to the returned list
                    // are not kept between reads.
                    UbiDataBindingLinkDTO<EtatChargesRubriqueBindingDto> dtoIEtatChargesEntete = new UbiDataBindingLinkDTO<EtatChargesRubriqueBindingDto>();
                    // A missing header or a missing line collection both yield an empty list,
                    // never null.
                    var items = EtatChargesEnteteInstance?.EtatChargesRubrique;
                    if (items != null)
                    {
                        foreach (IEtatChargesRubrique item in items)
                        {
                            // Each line is wrapped anew, so the line constructor's ordering rule
                            // runs again on every read.
                            dtoIEtatChargesEntete.Add(new EtatChargesRubriqueBindingDto(item));
                        }
                    }
                    return dtoIEtatChargesEntete;
                }
            }

            /// <summary>
            /// Accès à la propriété <c>DebutPeriode</c> Date de début de la période concernée par l'état
            /// </summary>
            public DateTime? DebutPeriode
            {
                get 
                {
                    // An unbound header reads as a null date so the report shows a blank field.
                    if (EtatChargesEnteteInstance == null ) return null;
                    return UbiDate.ToNullableDateTime(EtatChargesEnteteInstance.DebutPeriode);
                }
                set { EtatChargesEnteteInstance.DebutPeriode = UbiDate.FromNullableDateTime(value); }
            }

            /// <summary>
            /// Accès à la propriété <c>FinPeriode</c> Date de fin de la période concernée par l'état
            /// </summary>
            public DateTime? FinPeriode
            {
                get 
                {
                    if (EtatChargesEnteteInstance == null ) return null;
                    return UbiDate.ToNullableDateTime(EtatChargesEnteteInstance.FinPeriode);
                }
                set { EtatChargesEnteteInstance.FinPeriode = UbiDate.FromNullableDateTime(value); }
            }

            /// <summary>
            /// Accès à la propriété <c>IntituleDossier</c> Intitulé du dossier de paie
            /// </summary>
            public string IntituleDossier
            {
                // Null text reads as "", keeping report expressions free of null checks.
                get { return EtatChargesEnteteInstance?.IntituleDossier ?? ""; }
                set { EtatChargesEnteteInstance.IntituleDossier = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>NbSalAssDernierJourPeriode</c> Nombre de salariés assuj ayant travaillé le dernier jour du dernier taux
            /// </summary>
            public int NbSalAssDernierJourPeriode
            {
                // Counts read as 0 when unbound, so a zero cannot be told apart from missing data.
                get { return EtatChargesEnteteInstance?.NbSalAssDernierJourPeriode ?? 0; }
                set { EtatChargesEnteteInstance.NbSalAssDernierJourPeriode = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>NbSalAssRemuneresPeriode</c> Nombre de salariés assuj remunérés au moins une fois dans l'année
            /// </summary>
            public int NbSalAssRemuneresPeriode
            {
                get { return EtatChargesEnteteInstance?.NbSalAssRemuneresPeriode ?? 0; }
                set { EtatChargesEnteteInstance.NbSalAssRemuneresPeriode = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>NbHommesPeriode</c> Nombre d'hommes au 31/12 de la période
            /// </summary>
            public int NbHommesPeriode
            {
                get { return EtatChargesEnteteInstance?.NbHommesPeriode ?? 0; }
                set { EtatChargesEnteteInstance.NbHommesPeriode = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>NbFemmesPeriode</c> Nombre de femmes au 31/12 de la période
            /// </summary>
            public int NbFemmesPeriode
            {
                get { return EtatChargesEnteteInstance?.NbFemmesPeriode ?? 0; }
                set { EtatChargesEnteteInstance.NbFemmesPeriode = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>DateVersementSalaire</c> Date du versement du salaire de la période concernée
            /// </summary>
            public DateTime? DateVersementSalaire
            {
                get 
                {
                    // Payment date follows the same null-on-missing rule as the period dates.
                    if (EtatChargesEnteteInstance == null ) return null;
                    return UbiDate.ToNullableDateTime(EtatChargesEnteteInstance.DateVersementSalaire);
                }
                set { EtatChargesEnteteInstance.DateVersementSalaire = UbiDate.FromNullableDateTime(value); }
            }

            /// <summary>
            /// Accès à la propriété <c>CodeEtablissement</c> Code établissement si existant
            /// </summary>
            public string CodeEtablissement
            {
                // The establishment code may be absent; it then reads as "" and not null.
                get { return EtatChargesEnteteInstance?.CodeEtablissement ?? ""; }
                set { EtatChargesEnteteInstance.CodeEtablissement = value; }
            }

		} 

}
