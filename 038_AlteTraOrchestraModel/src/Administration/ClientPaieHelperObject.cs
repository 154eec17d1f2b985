/*
 * Wraps a payroll client and decides which of its products grants access. GetIsisProduitActif
 * walks the products in order and returns the first one that is neither abandoned nor deleted and
 * is still within its contract end. That end date is extended by a grace delay chosen by
 * subscription type, and a forced authorization accepts a product regardless. ConnexionInterdite
 * is built on it, while GetIsisProduit instead picks the product with the latest contract end.
 */
using System;
using AlteTra.Model.Parametres;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Orchestra.Model.Administration
{
    #region Définition de la classe ClientPaieHelperObject
    public sealed class ClientPaieHelperObject : PaieOrchestraHelperObject
    {
        #region Constructeurs

        public ClientPaieHelperObject(IClientPaie clientPaie)
            : base(clientPaie)
        {
        }
        #endregion Constructeurs

        #region Getters/Setters sur les attributs de liste

        public string CodeClientSage
        {
            get
            {
                if (ClientPaie.ClientSage == null)
                {
                    return null;
                }
                return ClientPaie.ClientSage.Code;
            }
        }


        /// <summary>
        /// With no products at all, connection stays allowed; it is refused only when products
        /// exist and none is active.
        /// </summary>
        public bool ConnexionInterdite
        {
            get
            {
                return ClientPaie.IsisProduits.Count > 0 && GetIsisProduitActif() == null;
            }
        }
        
        #endregion Getters/Setters sur les attributs de liste
        #region Getters/Setters de haut niveau
        public IIsisProduit GetIsisProduitActif()
        {
            if (ClientPaie.IsisProduits.Count > 0)
            {
                // The current time is read once, so every product is compared with the same
                // moment.
                UbiDate maintenant = new UbiDate(System.DateTime.Now);

                foreach (IIsisProduit isisProduit in ClientPaie.IsisProduits)
                {
                    UbiDate dateFinContrat = isisProduit.DateFinContrat;
                    if (dateFinContrat != null)
                    {
                        // The delays add up: a monthly product flagged as annual box gets both the
                        // annual and the monthly months; trial products are extended in days.
                        if (isisProduit.TypeAbonnement == TypeAbonnementEnum.Boite || isisProduit.BoiteAnnuelle)
                        {
                            dateFinContrat = dateFinContrat.AddMonths(ValeursDefaut.Instance.Orchestra.DelaiBlocageEcheanceAnnuel);
                        }
                        if (isisProduit.TypeAbonnement == TypeAbonnementEnum.Mensuel)
                        {
                            dateFinContrat = dateFinContrat.AddMonths(ValeursDefaut.Instance.Orchestra.DelaiBlocageEcheanceMensuel);
                        }
                        if (isisProduit.TypeAbonnement == TypeAbonnementEnum.Essai)
                        {
                            dateFinContrat = dateFinContrat.AddDays(ValeursDefaut.Instance.Orchestra.DelaiBlocageEcheanceEssai);
                        }
                    }

                    // A null end date never expires; ForceAutorisation returns the product even
                    // when it is abandoned, deleted or expired.
                    if ((isisProduit.Abandon == false && isisProduit.SuppressionContrat == false && (dateFinContrat == null || dateFinContrat > maintenant)) || isisProduit.ForceAutorisation)
                    {
                        return isisProduit;
                    }
                }
            }

            return null;
        }

        public IIsisProduit GetIsisProduit()
        {
            if (ClientPaie.IsisProduits.Count > 0)
            {
                IIsisProduit isisProduitMax = null;
                foreach (IIsisProduit isisProduit in ClientPaie.IsisProduits)
                {
                    // A dated product replaces an undated maximum, while an undated one never
                    // replaces anything and ties keep the earlier product. For [undated, d1, d2
                    // later than d1] the result is d2.
                    if (isisProduitMax == null || (isisProduit.DateFinContrat != null && (isisProduitMax.DateFinContrat == null || isisProduit.DateFinContrat > isisProduitMax.DateFinContrat)))
                    {
                        isisProduitMax = isisProduit;
                    }
                }
                return isisProduitMax;
            }

            return null;
        }

        public IClientPaie ClientPaie
        {
            get
            {
                return (IClientPaie)this.Transactable;
            }
        }

        #endregion

    }
    #endregion Définition de la classe ClientPaieHelperObject
}
