/*
 * Holds bank details for payroll objects: a French RIB (bank code, branch code, account number,
 * key), a BIC, an issuer number and an IBAN split into a key and eight parts, all stored as model
 * properties. The factory context subscribes to after-set events on the four RIB fields, IdPays
 * and SaisieIBAN. Each handler rebuilds the IBAN parts from the RIB through AffectationIBAN,
 * unless SaisieIBAN marks the IBAN as entered by hand. The composed IBAN is the country ISO2 code,
 * then the key, then the eight parts. Before commit, ActionsAvantCommit rejects non-alphanumeric
 * characters on the payroll layer, and GenereMessageIncomplet builds a text list of missing or
 * inconsistent fields under a header.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using UbiString = Valdera.Kernel.Core.Helper.UbiString;
using Valdera.Kernel.Meta;
using Valdera.Script;


using VelnefenModel = AlteTra.Velnefen.Main;

using Model = AlteTra.Model;
using ModelTools = AlteTra.Model.Main;
using ModelParameters = AlteTra.Model.Parametres;
using AlteTra.Velnefen.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.Outils
{
    /// <summary>
    /// Abstract: its own Factory refuses to create instances (see NewInstance), so only derived
    /// types are ever instantiated.
    /// </summary>
    [Serializable]
    public abstract class BanqueObject : VelnefenModel.PaieObject, Model.Outils.IBanque
  {
    // Propriétés texte du modèle.
    #region Numero

        public long Numero
        {
            get { return LongPropertyValue(Model.NumeroProperty); }
            set { SetLongPropertyValue(Model.NumeroProperty, value); }
        }

    #endregion
    #region Titulaire

        public string Titulaire
        {
            get { return StringPropertyValue(Model.TitulaireProperty); }
            set { SetStringPropertyValue(Model.TitulaireProperty, value); }
        }

    #endregion
    #region Banque

        public string Banque
        {
            get { return StringPropertyValue(Model.BanqueProperty); }
            set { SetStringPropertyValue(Model.BanqueProperty, value); }
        }

    #endregion
    #region CodeBanque

        /// <summary>
        /// Part of the French RIB; a change here reaches AffectationIBAN through the OnAfterSet
        /// handler that the factory context registers on CodeBanqueProperty.
        /// </summary>
        public string CodeBanque
        {
            get { return StringPropertyValue(Model.CodeBanqueProperty); }
            set { SetStringPropertyValue(Model.CodeBanqueProperty, value); }
        }

    #endregion
    #region CodeGuichet

        public string CodeGuichet
        {
            get { return StringPropertyValue(Model.CodeGuichetProperty); }
            set { SetStringPropertyValue(Model.CodeGuichetProperty, value); }
        }

    #endregion
    #region NoCompte

        public string NoCompte
        {
            get { return StringPropertyValue(Model.NoCompteProperty); }
            set { SetStringPropertyValue(Model.NoCompteProperty, value); }
        }

    #endregion
    #region CleRIB

        /// <summary>
        /// Last RIB field; like the other three, its OnAfterSet handler reruns AffectationIBAN, and
        /// ActionsAvantCommit rejects it if it contains anything but letters and digits.
        /// </summary>
        public string CleRIB
        {
            get { return StringPropertyValue(Model.CleRIBProperty); }
            set { SetStringPropertyValue(Model.CleRIBProperty, value); }
        }

    #endregion
    #region Domiciliation

        public string Domiciliation
        {
            get { return StringPropertyValue(Model.DomiciliationProperty); }
            set { SetStringPropertyValue(Model.DomiciliationProperty, value); }
        }

    #endregion
    #region IdPays

        /// <summary>
        /// Identifier of the country; the linked Pays supplies CodePays (compared with "FRA") and
        /// CodePaysISO2 (the IBAN prefix), and a change reruns AffectationIBAN via its OnAfterSet
        /// handler.
        /// </summary>
        public Guid? IdPays
        {
            get { return NullableGuidPropertyValue(Model.IdPaysProperty); }
            set { SetGuidPropertyValue(Model.IdPaysProperty, value); }
        }

    #endregion
    #region CodePays

        public string CodePays
        {
            get { return CodePaysImplementation; }
        }

        private string CodePaysImplementation
        {
            // Empty string, not null, when no country is linked, so callers can call Equals("FRA")
            // on it without a null check.
            get { return this.Pays == null ? "" : this.Pays.Code; }
        }

    #endregion
    #region CodeBIC

        /// <summary>
        /// GenereMessageIncomplet reports it as missing when empty and as incomplete when shorter
        /// than 8 characters, but only in processing mode.
        /// </summary>
        public string CodeBIC
        {
            get { return StringPropertyValue(Model.CodeBICProperty); }
            set { SetStringPropertyValue(Model.CodeBICProperty, value); }
        }

    #endregion
    #region SaisieIBAN

        /// <summary>
        /// True means the IBAN key and parts are entered by hand and AffectationIBAN leaves them
        /// alone; false means they are rebuilt from the RIB after each RIB or country change.
        /// </summary>
        public bool SaisieIBAN
        {
            get { return BooleanPropertyValue(Model.SaisieIBANProperty); }
            set { SetBooleanPropertyValue(Model.SaisieIBANProperty, value); }
        }
    #endregion
    #region IBANCle

        /// <summary>
        /// Two-character key placed right after the country code in the composed IBAN;
        /// VerifyIBANImplementation compares it with a recomputed key.
        /// </summary>
        public string IBANCle
        {
            get { return StringPropertyValue(Model.IBANCleProperty); }
            set { SetStringPropertyValue(Model.IBANCleProperty, value); }
        }

    #endregion
    #region IBAN1

        /// <summary>
        /// IBAN1 to IBAN8 hold the body of the IBAN in blocks of at most four characters, filled in
        /// order by AffectationIBAN when built from the RIB.
        /// </summary>
        public string IBAN1
        {
            get { return StringPropertyValue(Model.IBAN1Property); }
            set { SetStringPropertyValue(Model.IBAN1Property, value); }
        }

    #endregion
    #region IBAN2

        public string IBAN2
        {
            get { return StringPropertyValue(Model.IBAN2Property); }
            set { SetStringPropertyValue(Model.IBAN2Property, value); }
        }

    #endregion
    #region IBAN3

        public string IBAN3
        {
            get { return StringPropertyValue(Model.IBAN3Property); }
            set { SetStringPropertyValue(Model.IBAN3Property, value); }
        }

    #endregion
    #region IBAN4

        public string IBAN4
        {
            get { return StringPropertyValue(Model.IBAN4Property); }
            set { SetStringPropertyValue(Model.IBAN4Property, value); }
        }

    #endregion
    #region IBAN5

        public string IBAN5
        {
            get { return StringPropertyValue(Model.IBAN5Property); }
            set { SetStringPropertyValue(Model.IBAN5Property, value); }
        }

    #endregion
    #region IBAN6

        public string IBAN6
        {
            get { return StringPropertyValue(Model.IBAN6Property); }
            set { SetStringPropertyValue(Model.IBAN6Property, value); }
        }

    #endregion
    #region IBAN7

        public string IBAN7
        {
            get { return StringPropertyValue(Model.IBAN7Property); }
            set { SetStringPropertyValue(Model.IBAN7Property, value); }
        }

    #endregion
    #region IBAN8

        public string IBAN8
        {
            get { return StringPropertyValue(Model.IBAN8Property); }
            set { SetStringPropertyValue(Model.IBAN8Property, value); }
        }

    #endregion
    #region IBAN

        public string IBAN
        {
            get { return IBANImplementation; }
        }

        private string IBANImplementation
        {
            // Null parts concatenate as empty strings, so with no country and cleared parts the
            // result is "" rather than null. Example: ISO2 "FR", key "76" and parts "1234" and
            // "5678" give "FR7612345678".
            get { return this.CodePaysISO2 + this.IBANCle + this.IBAN1 + this.IBAN2 + this.IBAN3 +
                    this.IBAN4 + this.IBAN5 + this.IBAN6 + this.IBAN7 + this.IBAN8; }
        }

    #endregion
    #region CodePaysISO2

        public string CodePaysISO2
        {
            get { return CodePaysISO2Implementation; }
        }

        private string CodePaysISO2Implementation
        {
            get { return this.Pays == null ? "" : this.Pays.CodeISO2; }
        }

    #endregion
    #region NoEmetteur

        /// <summary>
        /// Required only for EtablissementBanqueObject instances, and only when
        /// GenereMessageIncomplet runs in processing mode.
        /// </summary>
        public string NoEmetteur
        {
            get { return StringPropertyValue(Model.NoEmetteurProperty); }
            set { SetStringPropertyValue(Model.NoEmetteurProperty, value); }
        }

    #endregion
    #region IBANStocke

    public string IBANStocke
    {
        get { return StringPropertyValue(Model.IBANStockeProperty); }
        set { SetStringPropertyValue(Model.IBANStockeProperty, value); }
    }

    #endregion


    // Autres propriétés.
    #region Pays

    public override void FillDefaultValues()
    {
      // Base defaults are filled first; the country then comes from the global default values for
      // bank records, which the assertion requires to exist.
      base.FillDefaultValues();
      UbiCore.Assert(ModelParameters.ValeursDefaut.Instance.Banque != null);
      // IdPays is set through its property descriptor, on which the factory context has an
      // OnAfterSet handler that calls AffectationIBAN.
      this.IdPays = ModelParameters.ValeursDefaut.Instance.Banque.GetIdPays(this.MainManager);
      
    }
        /// <summary>
        /// Linked country object read from the model; CodePays and CodePaysISO2 are derived from it
        /// and are both empty when it is null.
        /// </summary>
        public Model.InfosGlobales.IPays Pays
        {
            get { return (Model.InfosGlobales.IPays)this.GetPropertyValue(Model.PaysProperty); }
            set { SetPropertyValue(Model.PaysProperty, value); }
        }

    #endregion
    #region IBANnEstSaisissable(Valdera.Kernel.Core.UbiErrorContainer errorContainer)

    /// <summary>
    /// Result of the Saisissable rule registered for the IBAN key and the eight IBAN parts; it
    /// returns the SaisieIBAN flag as is and does not use the error container.
    /// </summary>
    internal bool IBANnEstSaisissable(UbiErrorContainer errorContainer)
    {
      return this.SaisieIBAN;
    }
    #endregion

    #region ActionsAvantCommit()

    /// <summary>
    /// Object rule registered as ActionSiObjetValide by the factory context; it returns true at
    /// once for any layer other than PAYROLL.
    /// </summary>
    internal bool ActionsAvantCommit(UbiErrorContainer errorContainer)
    {

            if (this.Layer != UbiBaseObject.LayerEnum.PAYROLL)
                return true;

            // Each field is tested only when non-empty. The regex matches any character outside
            // ASCII letters and digits, so a space or dash in any field fails. The IBAN tested is
            // the composed one, including the country prefix.
            if ((!string.IsNullOrEmpty(this.CodeBanque) && Regex.IsMatch(this.CodeBanque, @"[^a-zA-Z0-9]")) ||
                (!string.IsNullOrEmpty(this.CodeGuichet) && Regex.IsMatch(this.CodeGuichet, @"[^a-zA-Z0-9]")) ||
                (!string.IsNullOrEmpty(this.NoCompte) && Regex.IsMatch(this.NoCompte, @"[^a-zA-Z0-9]")) ||
                (!string.IsNullOrEmpty(this.CleRIB) && Regex.IsMatch(this.CleRIB, @"[^a-zA-Z0-9]")) ||
                (!string.IsNullOrEmpty(this.IBAN) && Regex.IsMatch(this.IBAN, @"[^a-zA-Z0-9]"))
               )
            {
                // One error is added for the whole set, whichever field failed, and false is
                // returned to the rule caller.
                errorContainer.AddError(VelnefenModel.MsgErreursVelnefen.RIBouIBANInvalide);
                return false;
            }

            return true;

        }

    #endregion

    #region AffectationIBAN
        /// <summary>
        /// <para>Affectation syste de l'IBAN à partir du RIB si SaisieIBAN est faux</para>
        /// </summary>
        private void AffectationIBAN()
        {
            // In manual mode nothing is touched, so RIB edits never overwrite a hand-entered IBAN.
            if (!this.SaisieIBAN)
            {
                // All parts are cleared first, so blocks left from a longer earlier RIB do not
                // remain.
                IBANCle = IBAN1 = IBAN2 = IBAN3 = IBAN4 = IBAN5 = IBAN6 = IBAN7 = IBAN8 = null;

                // Bank code, branch code, account number and RIB key are joined in that order;
                // null fields add nothing.
                String rib = this.CodeBanque + this.CodeGuichet + this.NoCompte + this.CleRIB;

                // With every RIB field empty, the parts stay cleared and no key is computed.
                if (rib == null || rib.Length == 0)
                {
                    return;
                }

                // Each step takes up to four characters and removes them from rib. Example: a
                // 23-character RIB (5+5+11+2) gives five 4-character parts and a 3-character
                // IBAN6. IBAN7 and IBAN8 become empty strings, since Substring(0, 0) on an empty
                // string returns "".
                IBAN1 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);
                rib = rib.Remove(0, IBAN1.Length);

                IBAN2 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);
                rib = rib.Remove(0, IBAN2.Length);

                IBAN3 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);
                rib = rib.Remove(0, IBAN3.Length);

                IBAN4 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);
                rib = rib.Remove(0, IBAN4.Length);

                IBAN5 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);
                rib = rib.Remove(0, IBAN5.Length);

                IBAN6 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);
                rib = rib.Remove(0, IBAN6.Length);

                IBAN7 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);
                rib = rib.Remove(0, IBAN7.Length);

                // No Remove follows IBAN8, so any characters past the 32nd of the RIB are kept in
                // no part.
                IBAN8 = rib.Substring(0, rib.Length >= 4 ? 4 : rib.Length);

                // IBANImplementation includes IBANCle, so the key slot is set to "00" before the
                // composed IBAN is passed to CalculeCleIBAN; the value returned then replaces it.
                IBANCle = "00";
                IBANCle = ModelTools.PaieOutils.CalculeCleIBAN(this.IBANImplementation);
            }
        }
    
    #endregion AffectationIBAN

        #region GenereMessageIncomplet
        /// <summary>
        /// Appends one error line. While flag is false, it first writes the header, preceded by a
        /// blank line when the builder already holds text, and sets flag, so each section gets its
        /// header once.
        /// </summary>
        private void AddMessageIncomplet(StringBuilder sb, ref bool flag, string erreur, string entete)
        {
            if (!flag)
            {
                if (sb.Length > 0)
                    sb.AppendLine("");
                sb.AppendLine(entete);
                flag = true;
            }

            sb.AppendLine(erreur);
        }

        /// <summary>
        /// The builder and flag are passed by reference so a caller can collect messages from
        /// several bank records into one text; enTraitement adds the checks that apply during
        /// processing.
        /// </summary>
        public void GenereMessageIncomplet(ref StringBuilder result, ref bool flag, string entete, bool enTraitement)
        {
            GenereMessageIncompletImplementation(ref result, ref flag, entete, enTraitement);
        }

        private void GenereMessageIncompletImplementation(ref StringBuilder result, ref bool flag, string entete, bool enTraitement)
        {
            // The RIB field checks run when the RIB fails VerifyRIBImplementation, or always in
            // processing mode. In that mode an empty RIB, which VerifyRIBImplementation accepts,
            // is still reported as incomplete.
            if (!this.VerifyRIBImplementation() || enTraitement)
            {
                if (!UbiString.VerifyFrenchRIBBankCode(this.CodeBanque))
                    AddMessageIncomplet(result, ref flag, " - Code banque incomplet.", entete);

                if (!UbiString.VerifyFrenchRIBWicketCode(this.CodeGuichet))
                    AddMessageIncomplet(result, ref flag, " - Code guichet incomplet.", entete);

                if (!UbiString.VerifyFrenchRIBAccount(this.NoCompte))
                    AddMessageIncomplet(result, ref flag, " - Numéro de compte incomplet.", entete);

                // The wrong-key message is given only when all three fields pass their own checks,
                // so a short code is reported as incomplete, not also as a bad key.
                if (UbiString.VerifyFrenchRIBBankCode(this.CodeBanque) &&
                    UbiString.VerifyFrenchRIBWicketCode(this.CodeGuichet) &&
                    UbiString.VerifyFrenchRIBAccount(this.NoCompte) &&
                    !this.VerifyRIBImplementation())
                    AddMessageIncomplet(result, ref flag, " - Clé rib erronée.", entete);

            }

            if (enTraitement)
            {
                if (string.IsNullOrEmpty(this.CodeBIC))
                    AddMessageIncomplet(result, ref flag, " - Code BIC non renseigné.", entete);
                else if (this.CodeBIC.Length < 8)
                    AddMessageIncomplet(result, ref flag, " - Code BIC incomplet.", entete);

                // The issuer number is required only for EtablissementBanqueObject instances.
                if (this is EtablissementBanqueObject && string.IsNullOrEmpty(this.NoEmetteur))
                    AddMessageIncomplet(result, ref flag, " - Numéro d'émetteur incomplet.", entete);
            }

            if (SaisieIBAN)
            {
                // The consistency check needs at least one non-empty RIB field; with all four
                // empty, a hand-entered IBAN is checked only by its key.
                if (!string.IsNullOrEmpty(this.CodeBanque) || !string.IsNullOrEmpty(this.CodeGuichet) || !string.IsNullOrEmpty(this.NoCompte) || !string.IsNullOrEmpty(this.CleRIB))
                {
                    String rib = this.CodeBanque + this.CodeGuichet + this.NoCompte + this.CleRIB;

                    // Substring(4) skips the two-character country code and the two-character key,
                    // and the RIB comparison applies only when CodePays is "FRA". An IBAN of three
                    // characters or fewer is reported as inconsistent whatever the country.
                    if (this.IBANImplementation.Length <= 3 || (!rib.Equals(this.IBANImplementation.Substring(4)) && CodePays.Equals("FRA")))
                        AddMessageIncomplet(result, ref flag, " - L'IBAN est incohérent avec le RIB.", entete);
                }

                // The key is checked only in manual mode, against the composed IBAN, which
                // includes the stored key.
                if (!VerifyIBANImplementation(this.IBANImplementation))
                    AddMessageIncomplet(result, ref flag, " - Clé IBAN erronée.", entete);
            }

            // Four characters or fewer means at most the country code and key, with no body.
            if (enTraitement && this.IBANImplementation.Length <= 4)
                AddMessageIncomplet(result, ref flag, " - IBAN incomplet.", entete);
        }

        #endregion

        #region VerifyRIB

        public bool VerifyRIB()
        {
            return VerifyRIBImplementation();
        }

        private bool VerifyRIBImplementation()
        {
            // True unless the country is "FRA", the bank code, branch code and account are all
            // non-empty, and the full RIB fails UbiString.VerifyFrenchRIB. An empty or partial RIB
            // is left to the incomplete-field messages.
            return
            !this.CodePays.Equals("FRA") ||
            UbiString.VerifyFrenchRIB(CodeBanque, CodeGuichet, NoCompte, CleRIB) ||
            string.IsNullOrEmpty(CodeBanque) ||
            string.IsNullOrEmpty(CodeGuichet) ||
            string.IsNullOrEmpty(NoCompte);
        }

        public bool VerifyIBAN(String IBAN)
        {
            return VerifyIBANImplementation(IBAN);
        }

        private bool VerifyIBANImplementation(String IBAN)
        {
            String cle = ModelTools.PaieOutils.CalculeCleIBAN(IBAN);
            // Valid when the recomputed key equals the stored IBANCle, or when both are null or
            // empty; if only one of them is empty, the check fails.
            return (string.IsNullOrEmpty(cle) && string.IsNullOrEmpty(this.IBANCle))
            || (!string.IsNullOrEmpty(cle) && cle.Equals(this.IBANCle))
            ;
        }

        #endregion

        #region EvenementsdeModel
        /// <summary>
        /// RIB field handlers: each rebuilds the IBAN parts, and AffectationIBAN itself does
        /// nothing in manual mode.
        /// </summary>
        private void OnAfterSetCodeBanque()
        {
            AffectationIBAN();
        }

        private void OnAfterSetCodeGuichet()
        {
            AffectationIBAN();
        }       

        private void OnAfterSetNoCompte()
        {
            AffectationIBAN();
        }       

        private void OnAfterSetCleRIB()
        {
            AffectationIBAN();
        }

        /// <summary>
        /// A country change rebuilds the parts because the key computation uses the composed IBAN,
        /// whose prefix comes from CodePaysISO2.
        /// </summary>
        private void OnAfterSetIdPays()
        {
            AffectationIBAN();
        }

        private void OnAfterSetSaisieIBAN()
        {
            // Only a switch to automatic mode rebuilds the IBAN; switching to manual leaves the
            // current parts as they are.
            if (!this.SaisieIBAN)
            {
                AffectationIBAN();
            }
        }

        #endregion EvenementsdeModel
    
        #region Implementation UbiForge

        /// <summary>
        /// Hides the base Model with the typed BanqueModel taken from the factory, so the property
        /// accessors above use BanqueModel's descriptors.
        /// </summary>
        private new AlteTra.Model.Outils.BanqueModel Model { get { return (AlteTra.Model.Outils.BanqueModel)GetFactory(); } }

        private BanqueObject.Factory.FactoryContext FactoryContext { get { return (BanqueObject.Factory.FactoryContext)(GetFactory().Context); } }
        
        /// <summary>
        /// Protected, so it can only be reached from derived types' constructors.
        /// </summary>
        protected BanqueObject(AlteTra.Model.Outils.BanqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        [Serializable]
        public new class Factory : AlteTra.Model.Outils.BanqueModel
        {
            internal Factory(ModelTools.PaieModel model)
                : base(model, typeof(BanqueObject))
            {
            }

            public abstract class FactoryContext : VelnefenModel.PaieObject.Factory.FactoryContext
            {
                /// <summary>
                /// Subscribes the six after-set handlers once per context, then adds the property
                /// and object rules. The handlers belong to the context, not to an instance, so
                /// each call receives the changed object and casts it to BanqueObject.
                /// </summary>
                protected FactoryContext(AlteTra.Model.Outils.BanqueModel model)
                    : base(model)
                {
          model.CodeBanqueProperty.OnAfterSet +=
            OnAfterSetEventHandlerForCodeBanque;
          model.CodeGuichetProperty.OnAfterSet +=
            OnAfterSetEventHandlerForCodeGuichet;
          model.NoCompteProperty.OnAfterSet +=
            OnAfterSetEventHandlerForNoCompte;
          model.CleRIBProperty.OnAfterSet +=
            OnAfterSetEventHandlerForCleRIB;
          model.IdPaysProperty.OnAfterSet +=
            OnAfterSetEventHandlerForIdPays;
          model.SaisieIBANProperty.OnAfterSet +=
            OnAfterSetEventHandlerForSaisieIBAN;
          FactoryContextConstructorUserCode();
        }

        private void OnAfterSetEventHandlerForCodeBanque(UbiTransactable instance)
        {
          ((BanqueObject)instance).OnAfterSetCodeBanque();
        }

        private void OnAfterSetEventHandlerForCodeGuichet(UbiTransactable instance)
        {
          ((BanqueObject)instance).OnAfterSetCodeGuichet();
        }

        private void OnAfterSetEventHandlerForNoCompte(UbiTransactable instance)
        {
          ((BanqueObject)instance).OnAfterSetNoCompte();
        }

        private void OnAfterSetEventHandlerForCleRIB(UbiTransactable instance)
        {
          ((BanqueObject)instance).OnAfterSetCleRIB();
        }

        private void OnAfterSetEventHandlerForIdPays(UbiTransactable instance)
        {
          ((BanqueObject)instance).OnAfterSetIdPays();
        }

        private void OnAfterSetEventHandlerForSaisieIBAN(UbiTransactable instance)
        {
          ((BanqueObject)instance).OnAfterSetSaisieIBAN();
        }

        /// <summary>
        /// Typed view of the base context's model, used below to register rules by property name.
        /// </summary>
        public new AlteTra.Model.Outils.BanqueModel Model { get { return (AlteTra.Model.Outils.BanqueModel)base.Model; } }

                private void FactoryContextConstructorUserCode()
                {
                    // Registers IdPays and SaisieIBAN by property name through
                    // AjouteDeclencheurPropriete.
                    AjouteDeclencheurPropriete(this.Model.IdPaysProperty.Name);
                    AjouteDeclencheurPropriete(this.Model.SaisieIBANProperty.Name);

                    // The same Saisissable rule covers all eight IBAN parts and the IBAN key, so
                    // all nine follow SaisieIBAN together.
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN1Property.Name, IbanNEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN2Property.Name, IbanNEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN3Property.Name, IbanNEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN4Property.Name, IbanNEstSaisissable); 
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN5Property.Name, IbanNEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN6Property.Name, IbanNEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN7Property.Name, IbanNEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBAN8Property.Name, IbanNEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, this.Model.IBANCleProperty.Name, IbanNEstSaisissable);


                    // ActionsAvantCommit runs as an ActionSiObjetValide object rule, carrying the
                    // RIB and IBAN character check.
                    AjouteRegleObjet(ReglesObjet.ActionSiObjetValide, ActionsAvantCommit);
                }

                    /// <summary>
                    /// Rule adapters: each casts the generic payroll instance to BanqueObject and
                    /// forwards to the internal instance method of the same purpose.
                    /// </summary>
                    private bool IbanNEstSaisissable(ModelTools.IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                    {
                        return ((BanqueObject)paieInstance).IBANnEstSaisissable(errorContainer);
                    }

                    private bool ActionsAvantCommit(ModelTools.IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                    {
                        return ((BanqueObject)paieInstance).ActionsAvantCommit(errorContainer);
                    }
            }

        public override UbiBaseObject NewInstance(UbiMainManager mainManager)
        {
            // Abstract type: creation always throws UbiException, so objects must come from a
            // derived type's factory.
            throw new UbiException("Can't create an instance of abstract class 'BanqueObject'");
        }

    }

    private void ConstructorUserCode()
        {

        }

        #region Meta time properties


        #endregion

    #endregion

        #region Declaration des methodes Script
        

        #endregion Declaration des methodes Script
								
								

					}
}
