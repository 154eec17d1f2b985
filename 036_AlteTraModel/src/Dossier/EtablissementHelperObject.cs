namespace AlteTra.Model.Dossier
{
    using AlteTra.GenerationCOPLAT;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Outils;
    using System;
    using System.Text;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    
    
    /// <summary>
    /// Helper for an establishment: region and activity codes, SIREN/NIC split of the SIRET, and
    /// the completeness checks and messages shown to the user.
    /// </summary>
    public sealed class EtablissementHelperObject : PaieHelperObject
    {
        public EtablissementHelperObject(IEtablissement etablissement) : 
                base(etablissement)
        {
        }
        public string CodeRegion
        {
            get
            {
                // The id is checked rather than the navigation property, so an unset region yields
                // null instead of an exception.
                if ((!this.Etablissement.IdRegion.HasValue))
                {
                    return null;
                }
                else
                {
                    return this.Etablissement.Region.Code;
                }
            }
        }
        public string CodeAPE
        {
            get
            {
                // Same pattern as the region code: null when no activity code id is set.
                if (this.Etablissement.IdAPE.HasValue)
                {
                    return this.Etablissement.Ape.Code;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Association entre établissement et organisme selon le type de l'organisme id
        /// </summary>
        /// <param name="idOrganisme" type="System.Guid">
        /// <para>
        /// Id de l'organisme.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// Selon le cas.<see cref="P:SageFramework.Paie.Dossier.Etablissement.AffiliationSecuriteSociale" />
        /// ou. <see cref="P:SageFramework.Paie.Dossier.Etablissement.AffiliationAutreCaisse" />
        /// .
        /// </para>
        /// </returns>
        public IAssociationEtablissementOrganisme GetAssociationEtablissementOrganismeByOrganisme(Guid idOrganisme)
        {
            return this.Etablissement.GetFromAssociationsEtablissementOrganisme(idOrganisme);
        }
        public string Siren
        {
            get
            {
                // The SIREN is not stored; it is read back out of the SIRET each time.
                return PaieOutils.GetSirenFromSiret(this.Etablissement.Siret);
            }
            set
            {
                // Setting SIREN rewrites the stored SIRET, keeping its current NIC part.
                this.Etablissement.Siret = PaieOutils.GetSiretFromSiren(value, this.Etablissement.Siret);
            }
        }
        public string Nic
        {
            get
            {
                return PaieOutils.GetNicFromSiret(this.Etablissement.Siret);
            }
            set
            {
                // Setting NIC rewrites the stored SIRET, keeping its current SIREN part.
                this.Etablissement.Siret = PaieOutils.GetSiretFromNic(value, this.Etablissement.Siret);
            }
        }
        /// <summary>
        /// Error only when the check is switched on and no accident rate is non-zero; an empty rate
        /// list counts as an error too.
        /// </summary>
        private bool _erreurTauxAT()
        {
            if (!this.Etablissement.EtablissementParametres.ControleETATauxAT)
            {
                return false;
            }
            bool tauxRenseigne = false;
            foreach (IEtablissementTauxAT tauxAT in this.Etablissement.TauxAT)
            {
                if ((tauxAT.TauxAT != 0))
                {
                    tauxRenseigne = true;
                }
            }
            return !tauxRenseigne;
        }
        /// <summary>
        /// When the check is on, a missing social security affiliation makes the establishment
        /// incomplete.
        /// </summary>
        private bool _erreurURSSAFAutreCaisseVide()
        {
            if (!this.Etablissement.EtablissementParametres.ControleETAOrganismeSS)
            {
                return false;
            }
            return this.Etablissement.AffiliationSecuriteSociale == null;
        }
        /// <summary>
        /// Etablissement incomplet si il manque Siret, code Ape, taux AT suivant le parametrage, ou Affiliation si le parametre controle l'organisme associé à l'établissement
        /// </summary>
        /// <value>
        /// If state of incomplet is correct, returns true otherwise false.
        /// </value>
        public bool Incomplet
        {
            get
            {
                // Blocking checks; these must stay in step with the first four messages composed
                // in the incomplete message.
                if (string.IsNullOrEmpty(this.Etablissement.Siret) || (this.Etablissement.Ape == null) || this._erreurTauxAT() || this._erreurURSSAFAutreCaisseVide())
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Reads the previous-year headcount variable at the profile's effective date; 0 when the
        /// variable is absent.
        /// </summary>
        public int GetValeurEffectif()
        {
            UbiList<IVariableReelleDto> variables = this.Etablissement.EtablissementProfil.ChercheVariablesReellesByCode("EffectifAnneePrec", this.Etablissement.EtablissementProfil.Helper.RecupereDateEffet(true));
            if ((variables.Count > 0))
            {
                return variables.FirstElement.Valeur.AsInt32;
            }
            return 0;
        }
        /// <summary>
        /// Reads the transport rate variable at the profile's effective date; 0 when absent, so an
        /// unset rate and a zero rate look the same.
        /// </summary>
        public decimal GetValeurTauxTransport()
        {
            UbiList<IVariableReelleDto> variables = this.Etablissement.EtablissementProfil.ChercheVariablesReellesByCode("TauxTransport", this.Etablissement.EtablissementProfil.Helper.RecupereDateEffet(true));
            if ((variables.Count > 0))
            {
                return variables.FirstElement.Valeur.AsDecimal;
            }
            return 0;
        }
        private bool _erreurEffectif()
        {
            if (!this.Etablissement.EtablissementParametres.ControleETAEffectif)
            {
                return false;
            }
            return (this.GetValeurEffectif() == 0);
        }
        private bool _erreurTauxContributionTransport()
        {
            if (!this.Etablissement.EtablissementParametres.ControleETATauxContributionTransport)
            {
                return false;
            }
            // Transport rate is only required above 9 employees; an establishment with 10 or more
            // and no rate is flagged.
            return ((this.GetValeurEffectif() > 9) 
                        && (this.GetValeurTauxTransport() == 0));
        }
        private bool _erreurNoAffiliation()
        {
            if (!this.Etablissement.EtablissementParametres.ControleETANoAffiliation)
            {
                return false;
            }
            // Flagged when there is no affiliation or its number is null or empty.
            return ((this.Etablissement.AffiliationSecuriteSociale == null) || string.IsNullOrEmpty(this.Etablissement.AffiliationSecuriteSociale.NoAffiliation));
        }
        /// <summary>
        /// Etablissement incomplet si il manque Effectif, ou taux contribution transport taux, ou affiliation
        /// </summary>
        /// <value>
        /// If state of incomplet avertissement is correct, returns true otherwise false.
        /// </value>
        public bool IncompletAvertissements
        {
            get
            {
                int effectif = this.GetValeurEffectif();
                // Repeats the three warning checks inline, reading the headcount once; must stay
                // equivalent to the separate warning methods.
                if (((((effectif == 0) 
                            && this.Etablissement.EtablissementParametres.ControleETAEffectif) 
                            || (((effectif > 9) 
                                        && (this.GetValeurTauxTransport() == 0) 
                                        && this.Etablissement.EtablissementParametres.ControleETATauxContributionTransport) 
                                    || this._erreurNoAffiliation()))))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Indique si les coordonnées bancaires principales de l'établissement sont erronées (RIB ou IBAN)
        /// </summary>
        /// <value>
        /// If the bank details are wrong, returns true otherwise false.
        /// </value>
        public bool BanqueErronee
        {
            get
            {
                // Both the RIB and the IBAN of the main bank account must verify; either failing
                // marks the bank details as wrong.
                if ((!this.Etablissement.EtablissementBanquePrincipale.VerifyRIB() || !this.Etablissement.EtablissementBanquePrincipale.VerifyIBAN(this.Etablissement.EtablissementBanquePrincipale.IBAN)))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Writes the incomplete heading once, on first use, with a blank line before it if text
        /// already exists, then the item line.
        /// </summary>
        private void _addMessageIncomplet(StringBuilder sb, ref bool flag, string erreur)
        {
            if ((flag == false))
            {
                if ((sb.Length > 0))
                {
                    sb.AppendLine("");
                }
                sb.AppendLine("Attention : l\'établissement est incomplet, il manque les informations suivantes :");
                flag = true;
            }
            sb.AppendLine(erreur);
        }
        /// <summary>
        /// Same as the incomplete helper but with the warning heading; it takes its own flag so
        /// both headings can appear.
        /// </summary>
        private void _addMessageAvertissement(StringBuilder sb, ref bool flag, string erreur)
        {
            if ((flag == false))
            {
                if ((sb.Length > 0))
                {
                    sb.AppendLine("");
                }
                sb.AppendLine("Avertissements :");
                flag = true;
            }
            sb.AppendLine(erreur);
        }
        /// <summary>
        /// Retourne un message contenant les éléments manquants à l'établissement en fonction du paramétrage des etablissements
        /// </summary>
        /// <param name="avecAvertissements" type="bool">
        /// <para>
        /// avec ou sans avertissements.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// The msg.
        /// </para>
        /// <para>
        /// A String.
        /// </para>
        /// </returns>
        private string _composeMessageIncomplet(bool avecAvertissements)
        {
            // Order matters: blocking items come first, then warnings, then the bank section, each
            // under its own heading.
            StringBuilder msg = new StringBuilder();
            bool afficheIncomplet = false;
            bool afficheAv = false;
            bool afficheBk = false;
            if (string.IsNullOrEmpty(this.Etablissement.Siret))
            {
                this._addMessageIncomplet(msg, ref afficheIncomplet, " - SIRET");
            }
            if ((this.Etablissement.Ape == null))
            {
                this._addMessageIncomplet(msg, ref afficheIncomplet, " - Code APE");
            }
            if (this._erreurTauxAT())
            {
                this._addMessageIncomplet(msg, ref afficheIncomplet, " - Veuillez renseigner le taux de la cotisation accident du travail");
            }
            if (this._erreurURSSAFAutreCaisseVide())
            {
                this._addMessageIncomplet(msg, ref afficheIncomplet, " - Organisme de recouvrement des cotisations de sécurité sociale manquant");
            }
            // Warnings are left out entirely for callers asking for the message without them.
            if (avecAvertissements)
            {
                if (this._erreurEffectif())
                {
                    this._addMessageAvertissement(msg, ref afficheAv, " - Effectif non renseigné");
                }
                if (this._erreurTauxContributionTransport())
                {
                    this._addMessageAvertissement(msg, ref afficheAv, " - Taux contribution transport non renseigné");
                }
                if (this._erreurNoAffiliation())
                {
                    this._addMessageAvertissement(msg, ref afficheAv, " - N° affiliation manquant");
                }
            }
            // The bank account appends its own section and heading to the same builder.
            this.Etablissement.EtablissementBanquePrincipale.GenereMessageIncomplet(ref msg, ref afficheBk, "Attention : les coordonnées bancaires de l\'établissement sont érronées :", false);
            return msg.ToString();
        }
        /// <summary>
        /// Compose un message signalant ce qu'il manque à l'établissement, et ce qui est mal renseigné (banque)
        /// </summary>
        /// <value>
        /// The message incomplet.
        /// </value>
        public string MessageIncomplet
        {
            get
            {
                return this._composeMessageIncomplet(true);
            }
        }
        /// <summary>
        /// Retourne un message contenant les éléments manquants et erronés de l'établissement
        /// </summary>
        /// <value>
        /// The message incomplet sans avertissement.
        /// </value>
        public string MessageIncompletSansAvertissement
        {
            get
            {
                return this._composeMessageIncomplet(false);
            }
        }
        /// <summary>
        /// Message incomplet en HTML, car cela necessite un retour à la ligne
        /// </summary>
        /// <value>
        /// If true has message incomplet html, returns true otherwise false.
        /// </value>
        public string MessageIncompletHtml
        {
            get
            {
                // Returns null when nothing is wrong, so callers can skip display; otherwise the
                // text is built.
                if (((this.Incomplet == false) 
                            && ((this.IncompletAvertissements == false) 
                            && (this.BanqueErronee == false))))
                {
                    return null;
                }
                string msg = this.MessageIncomplet;
                if ((msg == null))
                {
                    return null;
                }
                // Each line break from AppendLine becomes an HTML break; this only matches the
                // Windows line separator.
                return msg.Replace("\r\n", "<br />");
            }
        }
        /// <summary>
        /// Determine si l'établissement est principal
        /// </summary>
        /// <value>
        /// If true this object is etablissement principal, returns true otherwise false.
        /// </value>
        public bool EstEtablissementPrincipal
        {
            get
            {
                ISociete societe = MainManager.DossierManager.Societe;
                // With no company, or a principal id set to the empty Guid, every establishment
                // counts as principal.
                if (((societe == null) 
                            || (societe.IdEtablissementPrincipal.HasValue && (societe.IdEtablissementPrincipal.Value == Guid.Empty))))
                {
                    return true;
                }
                // If the company has no principal id at all, the comparison with a real id is
                // false, so none is principal.
                return (societe.IdEtablissementPrincipal == this.Etablissement.InstanceId);
            }
        }
        /// <summary>
        /// Etablissement Property known Type Definition endpointFor EtablissementHelperObject
        /// </summary>
        /// <value>
        /// The etablissement.
        /// </value>
        public IEtablissement Etablissement
        {
            get
            {
                return ((IEtablissement)(this.Transactable));
            }
        }
    }
}
