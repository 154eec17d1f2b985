using System;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;


namespace AlteTra.Report.BindingObjects
{
		/// <summary>
		/// Dto permettant de gérer l'échange entre les pages asp.net et les instances de la table "EtatChargesRubrique".
		/// Ce type d'objet DTO se fonde sur l'object source : <c>IEtatChargesRubrique</c>.
		/// </summary>
		[UbiDataBindingFactoryName("IEtatChargesRubrique")]
		public class EtatChargesRubriqueBindingDto : PaieDataBindingDto
			{
			/// <summary>
			/// Default constructor
			/// </summary>
            public EtatChargesRubriqueBindingDto(IEtatChargesRubrique iEtatChargesRubrique) : base((PaieSerializableObject)iEtatChargesRubrique)
			{
                // Lines whose label begins with "REG -" get order 1. This writes through to the
                // underlying object, so building the DTO changes the model.
                if (LibelleRubrique.StartsWith("REG -"))
                {
                    // Ordre is a Byte, so values run from 0 to 255; an unbound line reads as 0 and
                    // the other lines keep their stored order.
                    Ordre = 1;
                }
            }


            /// <summary>
            /// Accès à l'instance de l'objet de gestion "proxyfié" par ce <c>ModelDto</c>. 
            /// </summary>
            IEtatChargesRubrique EtatChargesRubriqueInstance
            {
                // Direct cast: a ModelDto of another type throws here rather than reading as null.
                get { return (IEtatChargesRubrique)ModelDto; }
            }



            /// <summary>
            /// Accès à la propriété <c>CodeOrganisme</c> Code de l'organisme (siret ou 5 premiers caractères du code ducs).
            /// </summary>
            public string CodeOrganisme
            {
                // Codes read as "" when missing so they can be grouped and compared without null
                // checks.
                get { return EtatChargesRubriqueInstance?.CodeOrganisme ?? ""; }
                set { EtatChargesRubriqueInstance.CodeOrganisme = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>CodeDucs</c> Code organisme (3 ou 5 derniers caractères du ducs).
            /// </summary>
            public string CodeDUCS
            {
                get { return EtatChargesRubriqueInstance?.CodeDUCS ?? ""; }
                set { EtatChargesRubriqueInstance.CodeDUCS = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>CodeRubrique</c> Numéro de rubrique du ducs
            /// </summary>
            public string CodeRubrique
            {
                get { return EtatChargesRubriqueInstance?.CodeRubrique ?? ""; }
                set { EtatChargesRubriqueInstance.CodeRubrique = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>Base</c> Montant cumulé en euros des sommes soumises à cotisations pour le calcul de la cotisation.
            /// </summary>
            public Decimal Base
            {
                // Amounts and rates read as 0 when unbound, which is the same as a real zero line.
                get { return EtatChargesRubriqueInstance?.Base ?? 0; }
                set { EtatChargesRubriqueInstance.Base = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>TauxSalarial</c> Taux salarial de la rubrique si il y a lieu
            /// </summary>
            public Decimal TauxSalarial
            {
                // A rate of 0 may mean either no employee share or no data; the getter cannot tell
                // the two apart.
                get { return EtatChargesRubriqueInstance?.TauxSalarial ?? 0; }
                set { EtatChargesRubriqueInstance.TauxSalarial = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>MontantSalarial</c> Montant salarial de la rubrique
            /// </summary>
            public Decimal MontantSalarial
            {
                get { return EtatChargesRubriqueInstance?.MontantSalarial ?? 0; }
                set { EtatChargesRubriqueInstance.MontantSalarial = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>TauxPatronal</c> Taux patronal de la rubrique le cas échéant
            /// </summary>
            public Decimal TauxPatronal
            {
                get { return EtatChargesRubriqueInstance?.TauxPatronal ?? 0; }
                set { EtatChargesRubriqueInstance.TauxPatronal = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>MontantPatronal</c> Montant patronal de la rubrique
            /// </summary>
            public Decimal MontantPatronal
            {
                get { return EtatChargesRubriqueInstance?.MontantPatronal ?? 0; }
                set { EtatChargesRubriqueInstance.MontantPatronal = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>LibelleRubrique</c> Code libelle de la rubrique du ducs
            /// </summary>
            public string LibelleRubrique
            {
                // The constructor calls StartsWith on this value, which the "" fallback keeps from
                // throwing on a null label.
                get { return EtatChargesRubriqueInstance?.LibelleRubrique ?? ""; }
                set { EtatChargesRubriqueInstance.LibelleRubrique = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>Effectif</c> Nombre de salariés concernés par la rubrique
            /// </summary>
            public int Effectif
            {
                // The headcount reads as 0 for a line without data.
                get { return EtatChargesRubriqueInstance?.Effectif ?? 0; }
                set { EtatChargesRubriqueInstance.Effectif = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>MontantGlobal</c> Montant global de la rubrique
            /// </summary>
            public Decimal MontantGlobal
            {
                get { return EtatChargesRubriqueInstance?.MontantGlobal ?? 0; }
                set { EtatChargesRubriqueInstance.MontantGlobal = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>TauxGlobal</c> Taux global de la rubrique
            /// </summary>
            public Decimal TauxGlobal
            {
                get { return EtatChargesRubriqueInstance?.TauxGlobal ?? 0; }
                set { EtatChargesRubriqueInstance.TauxGlobal = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>CodeEtablissement</c> Code de l'établissement
            /// </summary>
            public string CodeEtablissement
            {
                get { return EtatChargesRubriqueInstance?.CodeEtablissement ?? ""; }
                set { EtatChargesRubriqueInstance.CodeEtablissement = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>RaisonSocialeEtablissement</c> Raison sociale de l'établissement
            /// </summary>
            public string RaisonSocialeEtablissement
            {
                get { return EtatChargesRubriqueInstance?.RaisonSocialeEtablissement ?? ""; }
                set { EtatChargesRubriqueInstance.RaisonSocialeEtablissement = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>RaisonSocialeOrganisme</c> Raison sociale de l'organisme
            /// </summary>
            public string RaisonSocialeOrganisme
            {
                get { return EtatChargesRubriqueInstance?.RaisonSocialeOrganisme ?? ""; }
                set { EtatChargesRubriqueInstance.RaisonSocialeOrganisme = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>LibelleCodeDucs</c> Libelle du code DUCS
            /// </summary>
            public string LibelleCodeDUCS
            {
                get { return EtatChargesRubriqueInstance?.LibelleCodeDUCS ?? ""; }
                set { EtatChargesRubriqueInstance.LibelleCodeDUCS = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>DateChangementTaux</c> Date de changement de taux
            /// </summary>
            public DateTime? DateChangementTaux
            {
                get 
                {
                    if (EtatChargesRubriqueInstance == null ) return null;
                    // A missing rate-change date reads as null rather than a minimum date.
                    return UbiDate.ToNullableDateTime(EtatChargesRubriqueInstance.DateChangementTaux);
                }
                set { EtatChargesRubriqueInstance.DateChangementTaux = UbiDate.FromNullableDateTime(value); }
            }

            /// <summary>
            /// Accès à la propriété <c>Ordre</c> Ordre d'affichage pour l'edition pdf
            /// </summary>
            public Byte Ordre
            {
                get 
                {
                    // The sort key for the PDF output; it reads 0 when no instance is bound.
                    return EtatChargesRubriqueInstance?.Ordre ?? 0;
                }
                // A value set here can be overwritten when a new DTO runs the "REG -" rule in its
                // constructor.
                set { EtatChargesRubriqueInstance.Ordre = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>Regularisation</c> Montant de rubrique générant une régularisation
            /// </summary>
            public Boolean Regularisation
            {
                // Both adjustment flags read as false when unbound, so a missing line counts as an
                // ordinary line.
                get { return EtatChargesRubriqueInstance?.Regularisation ?? false; }
                set { EtatChargesRubriqueInstance.Regularisation = value; }
            }

            /// <summary>
            /// Accès à la propriété <c>AnnulationRegularisation</c> Montant de la rubrique dans le cas où c'est une annulation régularisation
            /// </summary>
            public Boolean AnnulationRegularisation
            {
                get { return EtatChargesRubriqueInstance?.AnnulationRegularisation ?? false; }
                set { EtatChargesRubriqueInstance.AnnulationRegularisation = value; }
            }

		} 

}
