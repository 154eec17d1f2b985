namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Interface de la classe DeclarationDSNManager
    /// </summary>
    // MdpLocalization start : sbf
    public interface IDeclarationDSNManager: Valdera.Kernel.Meta.UbiManager
    {
        // MdpLocalization end : sbf

        /// <summary>
        /// Main Manager
        /// </summary>
        AlteTra.Model.Main.IPaieMainManager MainManager { get; }

        /// <summary>
        /// Supprimer les DSNs spécifiés
        /// </summary>
        /// <param name="idsDSN">List des Guid de DSNs à supprimer</param>
        /// <param name="idClient">Guid de l'identité du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Supprimer les DSNs spécifiés
        /// </summary>
        /// <param name="idsDSN">List des Guid de DSNs à supprimer</param>
        /// <param name="idClient">Guid de l'identité du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Supprimer les DSNs spécifiés
        /// </summary>
        /// <param name="idsDSN">List des Guid de DSNs à supprimer</param>
        /// <param name="idClient">Guid de l'identité du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginSupprimerDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Supprimer les DSNs spécifiés
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndSupprimerDSNs(System.IAsyncResult ar);


        /// <summary>
        /// Supprimer les lignes de DSN spécifiées
        /// </summary>
        /// <param name="dsn">Dsn Courante</param>
        /// <param name="errorContainer">errorContainer</param>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        void SupprimerLignesDSN(Model.DeclarationDSN.IDSNAncetre dsn, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer);


        /// <summary>
        /// Regénérer la DSN spécifiée
        /// </summary>
        /// <param name="IdDSN">Guid de DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Regénérer"/>
        Valdera.Kernel.Core.UbiErrorContainer RegenererDSN(System.Guid IdDSN, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Regénérer la DSN spécifiée
        /// </summary>
        /// <param name="IdDSN">Guid de DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Regénérer"/>
        Valdera.Kernel.Core.UbiErrorContainer RegenererDSN(System.Guid IdDSN, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Regénérer la DSN spécifiée
        /// </summary>
        /// <param name="IdDSN">Guid de DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginRegenererDSN(System.Guid IdDSN, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Regénérer la DSN spécifiée
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndRegenererDSN(System.IAsyncResult ar);


        /// <summary>
        /// Créer les dsns définies par les parametres
        /// </summary>
        /// <param name="parametres">Parametres de creation des dsns</param>
        /// <param name="idClient">Identifiant du client pour lequel on cree la DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Créer"/>
        AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync CreerDSNs(Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres parametres, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Créer les dsns définies par les parametres
        /// </summary>
        /// <param name="parametres">Parametres de creation des dsns</param>
        /// <param name="idClient">Identifiant du client pour lequel on cree la DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Créer"/>
        AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync CreerDSNs(Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres parametres, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Créer les dsns définies par les parametres
        /// </summary>
        /// <param name="parametres">Parametres de creation des dsns</param>
        /// <param name="idClient">Identifiant du client pour lequel on cree la DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginCreerDSNs(Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres parametres, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Créer les dsns définies par les parametres
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndCreerDSNs(System.IAsyncResult ar);


        /// <summary>
        /// Générer les fichiers XML d'une dsn pour les echanges Net Entreprises France Tresor.
        /// </summary>
        /// <param name="idDsn">Guid de la DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="reel">reel</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>Chemin du fichier généré.</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exporter"/>
        string GenererFlux(System.Guid idDsn, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress);

        /// <summary>
        /// Générer les fichiers XML d'une dsn pour les echanges Net Entreprises France Tresor.
        /// </summary>
        /// <param name="idDsn">Guid de la DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="reel">reel</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>Chemin du fichier généré.</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exporter"/>
        string GenererFlux(System.Guid idDsn, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Générer les fichiers XML d'une dsn pour les echanges Net Entreprises France Tresor.
        /// </summary>
        /// <param name="idDsn">Guid de la DSN</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="reel">reel</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginGenererFlux(System.Guid idDsn, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Générer les fichiers XML d'une dsn pour les echanges Net Entreprises France Tresor.
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndGenererFlux(System.IAsyncResult ar);


        /// <summary>
        /// Actualise les salariés pour une DSN.
        /// </summary>
        /// <param name="idDSN">L'identifiant de la DSN à actualiser.</param>
        /// <param name="idSalaries">Les collection des salariés.</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Actualiser"/>
        Valdera.Kernel.Core.UbiErrorContainer ActualiserParSalariesDSN(System.Guid idDSN, System.Guid[] idSalaries, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Actualise les salariés pour une DSN.
        /// </summary>
        /// <param name="idDSN">L'identifiant de la DSN à actualiser.</param>
        /// <param name="idSalaries">Les collection des salariés.</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Actualiser"/>
        Valdera.Kernel.Core.UbiErrorContainer ActualiserParSalariesDSN(System.Guid idDSN, System.Guid[] idSalaries, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Actualise les salariés pour une DSN.
        /// </summary>
        /// <param name="idDSN">L'identifiant de la DSN à actualiser.</param>
        /// <param name="idSalaries">Les collection des salariés.</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginActualiserParSalariesDSN(System.Guid idDSN, System.Guid[] idSalaries, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Actualise les salariés pour une DSN.
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndActualiserParSalariesDSN(System.IAsyncResult ar);


        /// <summary>
        /// Obtenir les salariés à prendre en compte pour créer la DSN de fraction.
        /// </summary>
        /// <param name="guidEtablissementsInclus">Liste des identifiants des établissements à prendre en compte.</param>
        /// <param name="fraction">Numéro de fraction de la DSN</param>
        /// <param name="dsn">DSN de la fraction</param>
        /// <returns>Liste des collections</returns>
        System.Collections.Generic.List<Model.Salaries.ISalarie> GetSalariesDSNFraction(System.Collections.Generic.List<System.Guid> guidEtablissementsInclus, int fraction, Model.DeclarationDSN.IDSNAncetre dsn);


        /// <summary>
        /// Obtenir l'émétteur de la DSN.
        /// </summary>
        /// <returns>Emetteur de la DSN.</returns>
        Model.Main.IPaieTransactable GetEmetteur();


        /// <summary>
        /// Obtenir l'identité bancaire d'un salarié.
        /// </summary>
        /// <param name="etablissementSalarie">Etablissement du salarié.</param>
        /// <returns>Identité bancaire du salarié.</returns>
        Model.Main.IPaieTransactable GetIdentiteBancaire(Model.Dossier.IEtablissement etablissementSalarie);


        /// <summary>
        /// Actualiser les DSNs
        /// </summary>
        /// <param name="idsDSN">Les Identifiant des DSN à actualiser.</param>
        /// <param name="idClient">Guid du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Actualiser"/>
        Valdera.Kernel.Core.UbiErrorContainer ActualiserDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Actualiser les DSNs
        /// </summary>
        /// <param name="idsDSN">Les Identifiant des DSN à actualiser.</param>
        /// <param name="idClient">Guid du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Actualiser"/>
        Valdera.Kernel.Core.UbiErrorContainer ActualiserDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Actualiser les DSNs
        /// </summary>
        /// <param name="idsDSN">Les Identifiant des DSN à actualiser.</param>
        /// <param name="idClient">Guid du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginActualiserDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Actualiser les DSNs
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndActualiserDSNs(System.IAsyncResult ar);


        /// <summary>
        /// Recalcul des montants des DSNs
        /// </summary>
        /// <param name="idsDSN">Les Identifiant des DSN à actualiser.</param>
        /// <param name="idClient">Guid du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Actualiser"/>
        Valdera.Kernel.Core.UbiErrorContainer RecalculMontantsDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Recalcul des montants des DSNs
        /// </summary>
        /// <param name="idsDSN">Les Identifiant des DSN à actualiser.</param>
        /// <param name="idClient">Guid du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Actualiser"/>
        Valdera.Kernel.Core.UbiErrorContainer RecalculMontantsDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Recalcul des montants des DSNs
        /// </summary>
        /// <param name="idsDSN">Les Identifiant des DSN à actualiser.</param>
        /// <param name="idClient">Guid du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginRecalculMontantsDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Recalcul des montants des DSNs
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndRecalculMontantsDSNs(System.IAsyncResult ar);


        /// <summary>
        /// Annule des DSNs.
        /// </summary>
        /// <param name="idsDsn">Liste des dsns</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Annuler"/>
        Valdera.Kernel.Core.UbiErrorContainer AnnuleDSNs(System.Collections.Generic.List<System.Guid> idsDsn, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Annule des DSNs.
        /// </summary>
        /// <param name="idsDsn">Liste des dsns</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Annuler"/>
        Valdera.Kernel.Core.UbiErrorContainer AnnuleDSNs(System.Collections.Generic.List<System.Guid> idsDsn, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Annule des DSNs.
        /// </summary>
        /// <param name="idsDsn">Liste des dsns</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginAnnuleDSNs(System.Collections.Generic.List<System.Guid> idsDsn, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Annule des DSNs.
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndAnnuleDSNs(System.IAsyncResult ar);


        /// <summary>
        /// Annule et remplace des DSNs.
        /// </summary>
        /// <param name="idsDsn">Liste des dsns</param>
        /// <param name="moisPrincipalFctu">Mois Principal de la FCTU</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Annuler et remplacer"/>
        Valdera.Kernel.Core.UbiErrorContainer AnnuleEtRemplaceDSNs(System.Collections.Generic.List<System.Guid> idsDsn, Valdera.Kernel.DateTime.UbiDate moisPrincipalFctu, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Annule et remplace des DSNs.
        /// </summary>
        /// <param name="idsDsn">Liste des dsns</param>
        /// <param name="moisPrincipalFctu">Mois Principal de la FCTU</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Annuler et remplacer"/>
        Valdera.Kernel.Core.UbiErrorContainer AnnuleEtRemplaceDSNs(System.Collections.Generic.List<System.Guid> idsDsn, Valdera.Kernel.DateTime.UbiDate moisPrincipalFctu, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Annule et remplace des DSNs.
        /// </summary>
        /// <param name="idsDsn">Liste des dsns</param>
        /// <param name="moisPrincipalFctu">Mois Principal de la FCTU</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginAnnuleEtRemplaceDSNs(System.Collections.Generic.List<System.Guid> idsDsn, Valdera.Kernel.DateTime.UbiDate moisPrincipalFctu, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Annule et remplace des DSNs.
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndAnnuleEtRemplaceDSNs(System.IAsyncResult ar);


        /// <summary>
        /// Supprimer les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Supprimer les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Supprimer les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginSupprimerArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Supprimer les arrets de travail d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndSupprimerArretsTravailDSN(System.IAsyncResult ar);


        /// <summary>
        /// Exclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Exclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Exclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginExclureArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Exclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndExclureArretsTravailDSN(System.IAsyncResult ar);


        /// <summary>
        /// Inclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Inclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Inclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="idsArretTravail">Identifiant des arrets de travail à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginInclureArretsTravailDSN(System.Collections.Generic.List<System.Guid> idsArretTravail, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Inclure les arrets de travail d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndInclureArretsTravailDSN(System.IAsyncResult ar);


        /// <summary>
        /// Supprimer les fin de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Supprimer les fin de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Supprimer les fin de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginSupprimerFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Supprimer les fin de contrat travail d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndSupprimerFinsContratsTravailDSN(System.IAsyncResult ar);


        /// <summary>
        /// Exclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Exclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Exclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginExclureFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Exclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndExclureFinsContratsTravailDSN(System.IAsyncResult ar);


        /// <summary>
        /// Inclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Inclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Inclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="idsFinContratTravail">Identifiant des fins de contrat travail à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginInclureFinsContratsTravailDSN(System.Collections.Generic.List<System.Guid> idsFinContratTravail, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Inclure les fins de contrat travail d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndInclureFinsContratsTravailDSN(System.IAsyncResult ar);


        /// <summary>
        /// Supprimer les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des fins de contrat travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Supprimer les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des fins de contrat travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Supprimer les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des fins de contrat travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginSupprimerChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Supprimer les chomages d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndSupprimerChomagesDSN(System.IAsyncResult ar);


        /// <summary>
        /// Exclure les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des chomages à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Exclure les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des chomages à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Exclure les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des chomages à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginExclureChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Exclure les chomages d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndExclureChomagesDSN(System.IAsyncResult ar);


        /// <summary>
        /// Inclure les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des chomages à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Inclure les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des chomages à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Inclure les chomages d'une dsn
        /// </summary>
        /// <param name="idsChomage">Identifiant des chomages à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginInclureChomagesDSN(System.Collections.Generic.List<System.Guid> idsChomage, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Inclure les chomages d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndInclureChomagesDSN(System.IAsyncResult ar);


        /// <summary>
        /// Regénérer les DSN sélectionnées.
        /// </summary>
        /// <param name="idsDSN">Liste des DSNs à regénérer</param>
        /// <param name="idClient">GUid de l'identité du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Regénérer"/>
        Valdera.Kernel.Core.UbiErrorContainer RegenererDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Regénérer les DSN sélectionnées.
        /// </summary>
        /// <param name="idsDSN">Liste des DSNs à regénérer</param>
        /// <param name="idClient">GUid de l'identité du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Regénérer"/>
        Valdera.Kernel.Core.UbiErrorContainer RegenererDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Regénérer les DSN sélectionnées.
        /// </summary>
        /// <param name="idsDSN">Liste des DSNs à regénérer</param>
        /// <param name="idClient">GUid de l'identité du client</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginRegenererDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Regénérer les DSN sélectionnées.
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndRegenererDSNs(System.IAsyncResult ar);


        /// <summary>
        /// Obtenir le contact déclaré de la DSN.
        /// </summary>
        /// <returns>Contact déclaré de la DSN.</returns>
        Model.Main.IPaieTransactable GetContactDeclare();


        /// <summary>
        /// Supprimer les contrats de travail d'une dsn
        /// </summary>
        /// <param name="idsContratsTravail">Identifiant des Contrats travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerContratsTravail(System.Collections.Generic.List<System.Guid> idsContratsTravail, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Supprimer les contrats de travail d'une dsn
        /// </summary>
        /// <param name="idsContratsTravail">Identifiant des Contrats travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerContratsTravail(System.Collections.Generic.List<System.Guid> idsContratsTravail, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Supprimer les contrats de travail d'une dsn
        /// </summary>
        /// <param name="idsContratsTravail">Identifiant des Contrats travail à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginSupprimerContratsTravail(System.Collections.Generic.List<System.Guid> idsContratsTravail, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Supprimer les contrats de travail d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndSupprimerContratsTravail(System.IAsyncResult ar);


        /// <summary>
        /// GetCorrespondancesRubriques
        /// </summary>
        /// <returns>Liste des Correspondances Rubriques</returns>
        System.Collections.Generic.List<Model.DeclarationDSN.LienCalculsDSN.DSNCorrespondanceRubrique> GetCorrespondancesRubriques();

        /// <summary>
        /// GetCorrespondancesRubriques
        /// </summary>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>Liste des Correspondances Rubriques</returns>
        System.Collections.Generic.List<Model.DeclarationDSN.LienCalculsDSN.DSNCorrespondanceRubrique> GetCorrespondancesRubriques(bool isAsyncCall);


        /// <summary>
        /// Begins the GetCorrespondancesRubriques
        /// </summary>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginGetCorrespondancesRubriques(System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the GetCorrespondancesRubriques
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndGetCorrespondancesRubriques(System.IAsyncResult ar);


        /// <summary>
        /// Lance l'e-control d'une DSN
        /// </summary>
        /// <param name="flux">header + message</param>
        /// <param name="version">Version de la norme Net Entreprises</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="numeroSerie">Numero de serie PSI</param>
        /// <param name="isProduction">Utilisation ecds ou vise</param>
        /// <param name="reel">Dsn reelle ou de test</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="tokenOauth">Facultatif - Dsn OAUTH ou non</param>
        /// <returns>AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exporter"/>
        AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync EControlerDSN(string flux, string version, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth);

        /// <summary>
        /// Lance l'e-control d'une DSN
        /// </summary>
        /// <param name="flux">header + message</param>
        /// <param name="version">Version de la norme Net Entreprises</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="numeroSerie">Numero de serie PSI</param>
        /// <param name="isProduction">Utilisation ecds ou vise</param>
        /// <param name="reel">Dsn reelle ou de test</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="tokenOauth">Facultatif - Dsn OAUTH ou non</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exporter"/>
        AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync EControlerDSN(string flux, string version, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth, bool isAsyncCall);


        /// <summary>
        /// Begins the Lance l'e-control d'une DSN
        /// </summary>
        /// <param name="flux">header + message</param>
        /// <param name="version">Version de la norme Net Entreprises</param>
        /// <param name="infosLogicielPaie">Information(logiciel)</param>
        /// <param name="numeroSerie">Numero de serie PSI</param>
        /// <param name="isProduction">Utilisation ecds ou vise</param>
        /// <param name="reel">Dsn reelle ou de test</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="tokenOauth">Facultatif - Dsn OAUTH ou non</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginEControlerDSN(string flux, string version, Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Lance l'e-control d'une DSN
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndEControlerDSN(System.IAsyncResult ar);


        /// <summary>
        /// GetCorrespondancesEntiteAffectationOP
        /// </summary>
        /// <returns>Liste des Correspondances Entite Affectation OP</returns>
        System.Collections.Generic.List<Model.DeclarationDSN.LienCalculsDSN.DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectationOP();

        /// <summary>
        /// GetCorrespondancesEntiteAffectationOP
        /// </summary>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>Liste des Correspondances Entite Affectation OP</returns>
        System.Collections.Generic.List<Model.DeclarationDSN.LienCalculsDSN.DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectationOP(bool isAsyncCall);


        /// <summary>
        /// Begins the GetCorrespondancesEntiteAffectationOP
        /// </summary>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginGetCorrespondancesEntiteAffectationOP(System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the GetCorrespondancesEntiteAffectationOP
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndGetCorrespondancesEntiteAffectationOP(System.IAsyncResult ar);


        /// <summary>
        /// GetParametresVersementsTypeCaisses
        /// </summary>
        /// <returns>Liste des Paramètres sur les versements par type de caisses rubrique</returns>
        System.Collections.Generic.List<Model.DeclarationDSN.LienCalculsDSN.DSNParametresVersementsCaisses> GetParametresVersementsTypeCaisses();

        /// <summary>
        /// GetParametresVersementsTypeCaisses
        /// </summary>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>Liste des Paramètres sur les versements par type de caisses rubrique</returns>
        System.Collections.Generic.List<Model.DeclarationDSN.LienCalculsDSN.DSNParametresVersementsCaisses> GetParametresVersementsTypeCaisses(bool isAsyncCall);


        /// <summary>
        /// Begins the GetParametresVersementsTypeCaisses
        /// </summary>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginGetParametresVersementsTypeCaisses(System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the GetParametresVersementsTypeCaisses
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndGetParametresVersementsTypeCaisses(System.IAsyncResult ar);
        // MdpLocalization start : Ubiquis
        /// <summary>
        /// Obtenir la cotisation établissement.
        /// </summary>
        /// <param name="code">Le code de la cotisation établissement.</param>
        /// <param name="montant">Le montant de la cotisation.</param>
        /// <param name="annee">L'année de la cotisation établissement.</param>
        /// <param name="mois">Le mois de la cotisation établissement.</param>
        /// <returns>Cotisation établissement.</returns>
        ICotisationEtablissement GetCotisationEtablissement(string code, decimal montant, int annee, int mois);

        // MdpLocalization end : Ubiquis

        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<ICotisationEtablissement> GetAllCotisationEtablissementsByDsn(System.Guid dsnId);
        // MdpLocalization end : Ubiquis


        /// <summary>
        /// Supprimer des SalarieActionsDSN
        /// </summary>
        /// <param name="idsSalarieActions">Liste des Guid à supprimer</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerSalarieActionsDSN(System.Collections.Generic.List<System.Guid> idsSalarieActions);


        /// <summary>
        /// Supprimer des Options de salarie en DSN
        /// </summary>
        /// <param name="IdSalarieOptions">Liste des Guid à supprimer</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerSalarieOptionsDSN(System.Collections.Generic.List<System.Guid> IdSalarieOptions);


        /// <summary>
        /// Supprimer des SalarieBonsSouscriptionDSN
        /// </summary>
        /// <param name="IdSalarieBonsSouscription">Liste des Guid à supprimer</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerSalarieBonsSouscriptionDSN(System.Collections.Generic.List<System.Guid> IdSalarieBonsSouscription);
        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<AlteTra.Model.Main.IPaieTransactable> GetAllContactDeclare();
        // MdpLocalization end : Ubiquis
        
        // MdpLocalization start : Ubiquis
        IAutreContactDeclareCRM GetLastAutreContactDeclareCRM();
        // MdpLocalization end : Ubiquis


        /// <summary>
        /// Supprimer les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="idsAmorcageDonnees">Identifiant des amorçages de données variables à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerAmorcagesDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcageDonnees, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Supprimer les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="idsAmorcageDonnees">Identifiant des amorçages de données variables à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Supprimer"/>
        Valdera.Kernel.Core.UbiErrorContainer SupprimerAmorcagesDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcageDonnees, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Supprimer les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="idsAmorcageDonnees">Identifiant des amorçages de données variables à supprimer.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginSupprimerAmorcagesDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcageDonnees, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Supprimer les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndSupprimerAmorcagesDonneesDSN(System.IAsyncResult ar);


        /// <summary>
        /// Exclure les amorçages de données variables d'une DSN
        /// </summary>
        /// <param name="idsAmorcageDonnees">Identifiant des amorçages de données variables à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureAmorcagesDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcageDonnees, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Exclure les amorçages de données variables d'une DSN
        /// </summary>
        /// <param name="idsAmorcageDonnees">Identifiant des amorçages de données variables à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Exclure"/>
        Valdera.Kernel.Core.UbiErrorContainer ExclureAmorcagesDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcageDonnees, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Exclure les amorçages de données variables d'une DSN
        /// </summary>
        /// <param name="idsAmorcageDonnees">Identifiant des amorçages de données variables à exclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginExclureAmorcagesDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcageDonnees, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Exclure les amorçages de données variables d'une DSN
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndExclureAmorcagesDonneesDSN(System.IAsyncResult ar);


        /// <summary>
        /// Inclure les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="idsAmorcage">Identifiant des amorcages de données variables à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureAmorcageDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcage, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Inclure les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="idsAmorcage">Identifiant des amorcages de données variables à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Inclure"/>
        Valdera.Kernel.Core.UbiErrorContainer InclureAmorcageDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcage, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Inclure les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="idsAmorcage">Identifiant des amorcages de données variables à inclure.</param>
        /// <param name="idClient">Identifiant dossier</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginInclureAmorcageDonneesDSN(System.Collections.Generic.List<System.Guid> idsAmorcage, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Inclure les amorçages de données variables d'une dsn
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndInclureAmorcageDonneesDSN(System.IAsyncResult ar);


        /// <summary>
        /// Obtenir l'identité bancaire spécifique à l'indemnité maladie d'un salarié.
        /// </summary>
        /// <param name="etablissementSalarie">Etablissement du salarié.</param>
        /// <returns>Identité bancaire à l'indemnité maladie du salarié.</returns>
        Model.Main.IPaieTransactable GetIdentiteBancaireSpecifiqueIM(Model.Dossier.IEtablissement etablissementSalarie);
        // MdpLocalization start : Ubiquis
        /// <summary>
        /// Obtenir l'identité bancaire spécifique en fonction du Type de paiement d'un salarié.
        /// </summary>
        /// <param name="typePaiement">Type de paiement d'un salarié.</param>
        /// <param name="etablissementSalarie">Etablissement du salarié.</param>
        /// <returns>Identité bancaire du salarié en fonction de son type de paiement.</returns>
        Model.Main.IPaieTransactable GetIdentiteBancaireSpecifiqueByType(TypePaiementDSN typePaiement, Model.Dossier.IEtablissement etablissementSalarie);
        // MdpLocalization end : Ubiquis


        /// <summary>
        /// Archiver des DSNs
        /// </summary>
        /// <param name="idsDSN">Liste des Guid de DSNs à supprimer</param>
        /// <param name="idClient">Guid de l'identité du client</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Archiver"/>
        Valdera.Kernel.Core.UbiErrorContainer ArchiverDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, byte asyncProgress);

        /// <summary>
        /// Archiver des DSNs
        /// </summary>
        /// <param name="idsDSN">Liste des Guid de DSNs à supprimer</param>
        /// <param name="idClient">Guid de l'identité du client</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="isAsyncCall">Gets a value indicating whether this call is asynchronous</param>
        /// <returns>UbiErrorContainer</returns>
        /// <Autorisation Privilege="Role.Paie.DeclarationsSocialesAvancees.DSN : Archiver"/>
        Valdera.Kernel.Core.UbiErrorContainer ArchiverDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, byte asyncProgress, bool isAsyncCall);


        /// <summary>
        /// Begins the Archiver des DSNs
        /// </summary>
        /// <param name="idsDSN">Liste des Guid de DSNs à supprimer</param>
        /// <param name="idClient">Guid de l'identité du client</param>
        /// <param name="asyncProgress">Etat d'avancement</param>
        /// <param name="callback">The callback to call with the result</param>
        /// <param name="asyncState">The state to wrap in the <see cref="System.IAsyncResult"/> of the <paramref name="callback"/></param>
        /// <returns>The <see cref="System.IAsyncResult"/></returns>
        System.IAsyncResult BeginArchiverDSNs(System.Collections.Generic.List<System.Guid> idsDSN, System.Guid idClient, byte asyncProgress, System.AsyncCallback callback, object asyncState);


        /// <summary>
        /// Ends the Archiver des DSNs
        /// </summary>
        /// <param name="ar">The <see cref="System.IAsyncResult"/> which wraps the asynchronous method's state</param>
        void EndArchiverDSNs(System.IAsyncResult ar);
        // MdpLocalization start : sbf
        Model.DeclarationDSN.IDSNAncetre GetDSNAncetreByPK(System.Guid instanceId);

        /// <summary>
        /// Returns every stored declaration record with no filter, so the cost grows with the whole
        /// table. Callers that only need one declaration should use the by-instance lookup just
        /// above instead.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAncetre> GetAllDSNAncetres();

        /// <summary>
        /// This is the same read as the overload above, run inside the given query context. Pass
        /// the caller's context when the read must see the same data as other reads in one
        /// operation.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAncetre> GetAllDSNAncetres(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The three strings are a filter, a distinct clause and a sort clause for the underlying
        /// query. All three are passed through as text, so their syntax must match what the query
        /// layer expects.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAncetre> GetDSNAncetres(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This adds a query context to the filtered read. Keep the argument order the same as the
        /// context-free overload so that calls can move between the two without reordering.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAncetre> GetDSNAncetres(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one rubrique by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNRubrique GetDSNRubriqueByPK(System.Guid instanceId);

        /// <summary>
        /// The lookup key here is a parent group identifier plus a string number, not an instance
        /// identifier. Two rubriques may share a number as long as their parent groups differ.
        /// </summary>
        Model.DeclarationDSN.IDSNRubrique GetDSNRubriqueBySK(System.Guid idGroupeParent, string numero);

        /// <summary>
        /// Returns all rubriques with no filter. The result can be large because it is not limited
        /// to one declaration.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNRubrique> GetAllDSNRubriques();

        /// <summary>
        /// This is the unfiltered rubrique read run inside a caller-supplied query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNRubrique> GetAllDSNRubriques(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort strings are passed through to the query layer as text.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNRubrique> GetDSNRubriques(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered rubrique read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNRubrique> GetDSNRubriques(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The outcome comes back twice: the boolean reports whether the delete went through, and
        /// the error container collects the reasons. The container is passed by value, not by ref,
        /// so callers must supply an existing instance to read errors from.
        /// </summary>
        bool DeleteDSNRubrique(Model.DeclarationDSN.IDSNRubrique dSNRubrique, Valdera.Kernel.Core.UbiErrorContainer errorContainer);
        // MdpLocalization end : sbf

        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNRubrique> GetDSNRubriqueByIdxDSN(System.Nullable<System.Guid> idDSN);
        // MdpLocalization end : Ubiquis

        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNRubrique> GetDSNRubriqueByIdxDSN(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.Nullable<System.Guid> idDSN);
        // MdpLocalization end : Ubiquis
        // MdpLocalization start : sbf
        Model.DeclarationDSN.IDSNGroupe GetDSNGroupeByPK(System.Guid instanceId);

        /// <summary>
        /// Returns every group record with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupe> GetAllDSNGroupes();

        /// <summary>
        /// This is the unfiltered group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupe> GetAllDSNGroupes(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are given as raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupe> GetDSNGroupes(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupe> GetDSNGroupes(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The declaration identifier is nullable, so a caller can pass null. What a null
        /// identifier selects is decided by the implementation, not by this signature.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupe> GetDSNGroupeByIdxDSN(System.Nullable<System.Guid> idDSN);

        /// <summary>
        /// This is the same declaration-indexed group read, run inside a caller-supplied query
        /// context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupe> GetDSNGroupeByIdxDSN(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.Nullable<System.Guid> idDSN);

        /// <summary>
        /// Looks up a calculation by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ICalculDSN GetCalculDSNByPK(System.Guid instanceId);

        /// <summary>
        /// Looks up a calculation by a single string code, so codes are expected to identify one
        /// calculation each.
        /// </summary>
        Model.DeclarationDSN.ICalculDSN GetCalculDSNBySK(string code);

        /// <summary>
        /// Returns all calculations with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICalculDSN> GetAllCalculDSNs();

        /// <summary>
        /// This is the unfiltered calculation read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICalculDSN> GetAllCalculDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are passed through as strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICalculDSN> GetCalculDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered calculation read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICalculDSN> GetCalculDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Success is reported in the boolean and details go into the error container. The
        /// container is not passed by ref, so it must already exist when the call is made.
        /// </summary>
        bool DeleteCalculDSN(Model.DeclarationDSN.ICalculDSN calculDSN, Valdera.Kernel.Core.UbiErrorContainer errorContainer);

        /// <summary>
        /// Looks up one group ancestor record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeAncetre GetDSNGroupeAncetreByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all group ancestor records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAncetre> GetAllDSNGroupeAncetres();

        /// <summary>
        /// This is the unfiltered group ancestor read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAncetre> GetAllDSNGroupeAncetres(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAncetre> GetDSNGroupeAncetres(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered group ancestor read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAncetre> GetDSNGroupeAncetres(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one send group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeEnvoi GetDSNGroupeEnvoiByPK(System.Guid instanceId);

        /// <summary>
        /// The key is only a declaration identifier, so this lookup returns at most one send group
        /// per declaration.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeEnvoi GetDSNGroupeEnvoiBySK(System.Guid idDSN);

        /// <summary>
        /// Returns all send groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEnvoi> GetAllDSNGroupeEnvois();

        /// <summary>
        /// This is the unfiltered send group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEnvoi> GetAllDSNGroupeEnvois(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEnvoi> GetDSNGroupeEnvois(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered send group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEnvoi> GetDSNGroupeEnvois(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one establishment group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeEtablissement GetDSNGroupeEtablissementByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs a declaration with an establishment identifier, giving one establishment
        /// group per establishment within each declaration.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeEtablissement GetDSNGroupeEtablissementBySK(System.Guid idDSN, System.Guid idEtablissementDADSU);

        /// <summary>
        /// Returns all establishment groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEtablissement> GetAllDSNGroupeEtablissements();

        /// <summary>
        /// This is the unfiltered establishment group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEtablissement> GetAllDSNGroupeEtablissements(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEtablissement> GetDSNGroupeEtablissements(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered establishment group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeEtablissement> GetDSNGroupeEtablissements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one employee group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeSalarie GetDSNGroupeSalarieByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs a declaration with an employee identifier, giving one employee group per
        /// employee within each declaration.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeSalarie GetDSNGroupeSalarieBySK(System.Guid idDSN, System.Guid idSalarieDADSU);

        /// <summary>
        /// Returns all employee groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarie> GetAllDSNGroupeSalaries();

        /// <summary>
        /// This is the unfiltered employee group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarie> GetAllDSNGroupeSalaries(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarie> GetDSNGroupeSalaries(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered employee group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarie> GetDSNGroupeSalaries(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one declaration group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeDeclaration GetDSNGroupeDeclarationByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs the declaration identifier with the instance identifier, so the caller
        /// must already know both values.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeDeclaration GetDSNGroupeDeclarationBySK(System.Guid idDSN, System.Guid instanceId);

        /// <summary>
        /// Returns all declaration groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeDeclaration> GetAllDSNGroupeDeclarations();

        /// <summary>
        /// This is the unfiltered declaration group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeDeclaration> GetAllDSNGroupeDeclarations(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeDeclaration> GetDSNGroupeDeclarations(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered declaration group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeDeclaration> GetDSNGroupeDeclarations(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one monthly group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeMensuelle GetDSNGroupeMensuelleByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all monthly groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeMensuelle> GetAllDSNGroupeMensuelles();

        /// <summary>
        /// This is the unfiltered monthly group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeMensuelle> GetAllDSNGroupeMensuelles(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeMensuelle> GetDSNGroupeMensuelles(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered monthly group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeMensuelle> GetDSNGroupeMensuelles(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one work-stoppage group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeArretTravail GetDSNGroupeArretTravailByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all work-stoppage groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeArretTravail> GetAllDSNGroupeArretTravails();

        /// <summary>
        /// This is the unfiltered work-stoppage group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeArretTravail> GetAllDSNGroupeArretTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeArretTravail> GetDSNGroupeArretTravails(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered work-stoppage group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeArretTravail> GetDSNGroupeArretTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one contract-end group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeFinContrat GetDSNGroupeFinContratByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all contract-end groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeFinContrat> GetAllDSNGroupeFinContrats();

        /// <summary>
        /// This is the unfiltered contract-end group read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeFinContrat> GetAllDSNGroupeFinContrats(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeFinContrat> GetDSNGroupeFinContrats(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered contract-end group read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeFinContrat> GetDSNGroupeFinContrats(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one unemployment-without-break group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeChomageSansRupture GetDSNGroupeChomageSansRuptureByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all unemployment-without-break groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeChomageSansRupture> GetAllDSNGroupeChomageSansRuptures();

        /// <summary>
        /// This is the unfiltered read of those groups inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeChomageSansRupture> GetAllDSNGroupeChomageSansRuptures(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeChomageSansRupture> GetDSNGroupeChomageSansRuptures(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read of those groups with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeChomageSansRupture> GetDSNGroupeChomageSansRuptures(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one employee event record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieEvenementDSN GetSalarieEvenementDSNByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all employee event records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieEvenementDSN> GetAllSalarieEvenementDSNs();

        /// <summary>
        /// This is the unfiltered employee event read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieEvenementDSN> GetAllSalarieEvenementDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieEvenementDSN> GetSalarieEvenementDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered employee event read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieEvenementDSN> GetSalarieEvenementDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one employee work-stoppage record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieArretTravailDSN GetSalarieArretTravailDSNByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs an employee identifier with the instance identifier, so it only matches a
        /// stoppage that belongs to that employee.
        /// </summary>
        Model.DeclarationDSN.ISalarieArretTravailDSN GetSalarieArretTravailDSNBySK(System.Guid idSalarieDadsu, System.Guid instanceId);

        /// <summary>
        /// Returns all employee work-stoppage records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieArretTravailDSN> GetAllSalarieArretTravailDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieArretTravailDSN> GetAllSalarieArretTravailDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieArretTravailDSN> GetSalarieArretTravailDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieArretTravailDSN> GetSalarieArretTravailDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one employee contract record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieContratTravailDSN GetSalarieContratTravailDSNByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs an employee identifier with the instance identifier, so it only matches a
        /// contract that belongs to that employee.
        /// </summary>
        Model.DeclarationDSN.ISalarieContratTravailDSN GetSalarieContratTravailDSNBySK(System.Guid idSalarieDADSU, System.Guid instanceId);

        /// <summary>
        /// Returns all employee contract records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSN> GetAllSalarieContratTravailDSNs();

        /// <summary>
        /// This is the unfiltered contract read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSN> GetAllSalarieContratTravailDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSN> GetSalarieContratTravailDSNs(string suchThat, string distinctOn = null, string sortedBy = null);

        /// <summary>
        /// This is the filtered contract read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSN> GetSalarieContratTravailDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one contract-within-employee-group record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeSalarieContratTravail GetDSNGroupeSalarieContratTravailByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs the owning employee group with the instance identifier, so it only matches
        /// a record under that group.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeSalarieContratTravail GetDSNGroupeSalarieContratTravailBySK(System.Guid idDSNGroupeSalarie, System.Guid instanceId);

        /// <summary>
        /// Returns all such records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieContratTravail> GetAllDSNGroupeSalarieContratTravails();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieContratTravail> GetAllDSNGroupeSalarieContratTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieContratTravail> GetDSNGroupeSalarieContratTravails(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieContratTravail> GetDSNGroupeSalarieContratTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one employee contract-end record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieFinContratDSN GetSalarieFinContratDSNByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all employee contract-end records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieFinContratDSN> GetAllSalarieFinContratDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieFinContratDSN> GetAllSalarieFinContratDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieFinContratDSN> GetSalarieFinContratDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieFinContratDSN> GetSalarieFinContratDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one monthly declaration by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNMensuelle GetDSNMensuelleByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all monthly declarations with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNMensuelle> GetAllDSNMensuelles();

        /// <summary>
        /// This is the unfiltered monthly declaration read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNMensuelle> GetAllDSNMensuelles(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNMensuelle> GetDSNMensuelles(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered monthly declaration read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNMensuelle> GetDSNMensuelles(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The key has eight parts: nature, date, declaration type, declaration scope, order
        /// number, fraction number, fraction count and establishment. Two monthly declarations
        /// differ if any one of these differs, so every part must be supplied to find a match. For
        /// example, fraction 1 of 2 and fraction 2 of 2 for the same establishment and date are
        /// separate records.
        /// </summary>
        Model.DeclarationDSN.IDSNMensuelle GetDSNMensuelleBySK(NatureDSN nature, Valdera.Kernel.DateTime.UbiDate date, TypeDeclarationDSN typeDeclaration, ChampDeclarationDSN champDeclaration, long numeroOrdre, int numeroFraction, int nombreFractions, System.Guid idEtablissement);

        /// <summary>
        /// Looks up one work-stoppage declaration by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNArretTravail GetDSNArretTravailByPK(System.Guid instanceId);

        /// <summary>
        /// The key is nature, date, declaration type, order number and the employee event. Unlike
        /// the monthly key, it has no fraction parts and no establishment.
        /// </summary>
        Model.DeclarationDSN.IDSNArretTravail GetDSNArretTravailBySK(NatureDSN nature, Valdera.Kernel.DateTime.UbiDate date, TypeDeclarationDSN typeDeclaration, long numeroOrdre, System.Guid idSalarieEvenementDSN);

        /// <summary>
        /// Returns all work-stoppage declarations with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNArretTravail> GetAllDSNArretTravails();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNArretTravail> GetAllDSNArretTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNArretTravail> GetDSNArretTravails(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNArretTravail> GetDSNArretTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one contract-end declaration by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNFinContrat GetDSNFinContratByPK(System.Guid instanceId);

        /// <summary>
        /// The key has the same five parts as the work-stoppage declaration key and is tied to one
        /// employee event.
        /// </summary>
        Model.DeclarationDSN.IDSNFinContrat GetDSNFinContratBySK(NatureDSN nature, Valdera.Kernel.DateTime.UbiDate date, TypeDeclarationDSN typeDeclaration, long numeroOrdre, System.Guid idSalarieEvenementDSN);

        /// <summary>
        /// Returns all contract-end declarations with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNFinContrat> GetAllDSNFinContrats();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNFinContrat> GetAllDSNFinContrats(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNFinContrat> GetDSNFinContrats(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNFinContrat> GetDSNFinContrats(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one unemployment-without-break declaration by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNChomageSansRupture GetDSNChomageSansRuptureByPK(System.Guid instanceId);

        /// <summary>
        /// The key has the same five parts as the other event declarations and is tied to one
        /// employee event.
        /// </summary>
        Model.DeclarationDSN.IDSNChomageSansRupture GetDSNChomageSansRuptureBySK(NatureDSN nature, Valdera.Kernel.DateTime.UbiDate date, TypeDeclarationDSN typeDeclaration, long numeroOrdre, System.Guid idSalarieEvenementDSN);

        /// <summary>
        /// Returns all such declarations with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNChomageSansRupture> GetAllDSNChomageSansRuptures();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNChomageSansRupture> GetAllDSNChomageSansRuptures(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNChomageSansRupture> GetDSNChomageSansRuptures(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNChomageSansRupture> GetDSNChomageSansRuptures(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one employee unemployment-without-break record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieChomageSansRuptureDSN GetSalarieChomageSansRuptureDSNByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs an employee identifier with the instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieChomageSansRuptureDSN GetSalarieChomageSansRuptureDSNBySK(System.Guid idSalarieDadsu, System.Guid instanceId);

        /// <summary>
        /// Returns all such employee records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieChomageSansRuptureDSN> GetAllSalarieChomageSansRuptureDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieChomageSansRuptureDSN> GetAllSalarieChomageSansRuptureDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieChomageSansRuptureDSN> GetSalarieChomageSansRuptureDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieChomageSansRuptureDSN> GetSalarieChomageSansRuptureDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Looks up one absence record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeSalarieAbsence GetDSNGroupeSalarieAbsenceByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all absence records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieAbsence> GetAllDSNGroupeSalarieAbsences();

        /// <summary>
        /// This is the unfiltered absence read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieAbsence> GetAllDSNGroupeSalarieAbsences(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieAbsence> GetDSNGroupeSalarieAbsences(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered absence read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeSalarieAbsence> GetDSNGroupeSalarieAbsences(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The key pairs the owning contract-within-employee-group record with the instance
        /// identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeSalarieAbsence GetDSNGroupeSalarieAbsenceBySK(System.Guid idDSNGroupeSalarieContratTravail, System.Guid instanceId);

        /// <summary>
        /// This setting is exposed as a single get-only property rather than as a list, so callers
        /// read one issuer setting.
        /// </summary>
        Model.DeclarationDSN.IParametrageDSNEmetteur ParametrageDSNEmetteur { get; }

        /// <summary>
        /// This is a get-only single bank identity setting.
        /// </summary>
        Model.DeclarationDSN.IParametrageDSNIdentiteBancaire ParametrageDSNIdentiteBancaire { get; }

        /// <summary>
        /// This is a get-only single record for the other sickness-benefit bank.
        /// </summary>
        Model.DeclarationDSN.IAutreBanqueIndemniteMaladie AutreBanqueIndemniteMaladie { get; }

        /// <summary>
        /// This is a get-only single declared-contact setting.
        /// </summary>
        Model.DeclarationDSN.IParametrageDSNContactDeclare ParametrageDSNContactDeclare { get; }

        /// <summary>
        /// Although the name starts with Get, this is a property, not a method, and it exposes a
        /// single instance.
        /// </summary>
        Model.DeclarationDSN.IAutreContactDeclare GetAutreContactDeclareSingleton { get; }

        /// <summary>
        /// Returns all contract history records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNHistorique> GetAllSalarieContratTravailDSNHistoriques();

        /// <summary>
        /// This is the unfiltered history read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNHistorique> GetAllSalarieContratTravailDSNHistoriques(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one contract history record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieContratTravailDSNHistorique GetSalarieContratTravailDSNHistoriqueByPK(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNHistorique> GetSalarieContratTravailDSNHistoriques(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered history read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNHistorique> GetSalarieContratTravailDSNHistoriques(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all send identifiers with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IIdentifiantEnvoi> GetAllIdentifiantEnvois();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IIdentifiantEnvoi> GetAllIdentifiantEnvois(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one send identifier by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IIdentifiantEnvoi GetIdentifiantEnvoi(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IIdentifiantEnvoi> GetIdentifiantEnvois(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IIdentifiantEnvoi> GetIdentifiantEnvois(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns a list, so one declaration can have several send identifiers. Unlike the other
        /// indexed reads in this interface, the identifier here is not nullable.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IIdentifiantEnvoi> GetIdentifiantEnvoiByIdxInstanceIdDSNAncetre(System.Guid instanceIdDSN);

        /// <summary>
        /// This is the same declaration-indexed read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IIdentifiantEnvoi> GetIdentifiantEnvoiByIdxInstanceIdDSNAncetre(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.Guid instanceIdDSN);

        /// <summary>
        /// Returns all contract hardship records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite> GetAllSalarieContratTravailDSNPenibilites();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite> GetAllSalarieContratTravailDSNPenibilites(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one hardship record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite GetSalarieContratTravailDSNPenibiliteByPK(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite> GetSalarieContratTravailDSNPenibilites(string suchThat, string distinctOn = null, string sortedBy = null);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite> GetSalarieContratTravailDSNPenibilites(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The key is a contract, a year given as a date, and a hardship factor string. This allows
        /// one record per factor per year for each contract.
        /// </summary>
        Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite GetSalarieContratTravailDSNPenibiliteBySK(System.Guid iDContratDSN, Valdera.Kernel.DateTime.UbiDate annee, string facteurPenibilite);

        /// <summary>
        /// Looks up one payment setting by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IParametrageVersement GetParametrageVersementByPK(System.Guid instanceId);

        /// <summary>
        /// Returns all payment settings with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageVersement> GetAllParametrageVersements();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageVersement> GetAllParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageVersement> GetParametrageVersements(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageVersement> GetParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The boolean reports the result and the error container receives the details. The
        /// container must already exist, because it is not passed by ref.
        /// </summary>
        bool DeleteParametrageVersement(Model.DeclarationDSN.IParametrageVersement parametrageVersement, Valdera.Kernel.Core.UbiErrorContainer errorContainer);

        /// <summary>
        /// Looks up one external fund payment setting by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ICaisseExterneParametrageVersement GetCaisseExterneParametrageVersementByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs an external fund with a population code, allowing one setting per
        /// population for each fund.
        /// </summary>
        Model.DeclarationDSN.ICaisseExterneParametrageVersement GetCaisseExterneParametrageVersementBySK(System.Guid idCaisseExterne, string codePopulation);

        /// <summary>
        /// Returns all external fund payment settings with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICaisseExterneParametrageVersement> GetAllCaisseExterneParametrageVersements();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICaisseExterneParametrageVersement> GetAllCaisseExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICaisseExterneParametrageVersement> GetCaisseExterneParametrageVersements(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICaisseExterneParametrageVersement> GetCaisseExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The result comes back as a boolean, with details in the caller-supplied error container.
        /// </summary>
        bool DeleteCaisseExterneParametrageVersement(Model.DeclarationDSN.ICaisseExterneParametrageVersement caisseExterneParametrageVersement, Valdera.Kernel.Core.UbiErrorContainer errorContainer);

        /// <summary>
        /// Looks up one external contract payment setting by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IContratExterneParametrageVersement GetContratExterneParametrageVersementByPK(System.Guid instanceId);

        /// <summary>
        /// The key pairs an external contract with a population code, allowing one setting per
        /// population for each contract.
        /// </summary>
        Model.DeclarationDSN.IContratExterneParametrageVersement GetContratExterneParametrageVersementBySK(System.Guid idContratExterne, string codePopulation);

        /// <summary>
        /// Returns all external contract payment settings with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IContratExterneParametrageVersement> GetAllContratExterneParametrageVersements();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IContratExterneParametrageVersement> GetAllContratExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IContratExterneParametrageVersement> GetContratExterneParametrageVersements(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IContratExterneParametrageVersement> GetContratExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The result comes back as a boolean, with details in the caller-supplied error container.
        /// </summary>
        bool DeleteContratExterneParametrageVersement(Model.DeclarationDSN.IContratExterneParametrageVersement contratExterneParametrageVersement, Valdera.Kernel.Core.UbiErrorContainer errorContainer);

        /// <summary>
        /// Returns all payment records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IVersementOpsDSN> GetAllVersementOpsDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IVersementOpsDSN> GetAllVersementOpsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one payment record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IVersementOpsDSN GetVersementOpsDSN(System.Guid instanceId);
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IVersementOpsDSN> GetVersementOpsDSNByDSNMensuelleId(Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, bool dsnPASRAU, string predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, string typeVersement);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IVersementOpsDSN> GetVersementOpsDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IVersementOpsDSN> GetVersementOpsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all establishment contribution declaration records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissementDSN> GetAllCotisationEtablissementDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissementDSN> GetAllCotisationEtablissementDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ICotisationEtablissementDSN GetCotisationEtablissementDSN(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissementDSN> GetCotisationEtablissementDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissementDSN> GetCotisationEtablissementDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is a get-only single setting.
        /// </summary>
        Model.DeclarationDSN.IParametrageDSNCVAE ParametrageDSNCVAE { get; }

        /// <summary>
        /// Returns all control reports with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IRapportControleDsn> GetAllRapportControleDsns();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IRapportControleDsn> GetAllRapportControleDsns(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one control report by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IRapportControleDsn GetRapportControleDsn(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IRapportControleDsn> GetRapportControleDsns(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IRapportControleDsn> GetRapportControleDsns(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        // MdpLocalization start : Ubiquis
        Model.DeclarationDSN.IRapportControleDsn GetRapportControleByDsn(System.Nullable<System.Guid> idDsn);
        // MdpLocalization end : Ubiquis

        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissement> GetAllCotisationEtablissements();

        /// <summary>
        /// This is the unfiltered establishment contribution read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissement> GetAllCotisationEtablissements(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// This overload takes an instance identifier. The other GetCotisationEtablissement
        /// overload takes a code, an amount, a year and a month, so the argument types decide which
        /// one is called.
        /// </summary>
        Model.DeclarationDSN.ICotisationEtablissement GetCotisationEtablissement(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissement> GetCotisationEtablissements(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ICotisationEtablissement> GetCotisationEtablissements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The result comes back as a boolean, with details in the caller-supplied error container.
        /// </summary>
        bool DeleteCotisationEtablissement(Model.DeclarationDSN.ICotisationEtablissement cotisationEtablissement, Valdera.Kernel.Core.UbiErrorContainer errorContainer);

        /// <summary>
        /// Returns all employee share records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieActionsDSN> GetAllSalarieActionsDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieActionsDSN> GetAllSalarieActionsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieActionsDSN GetSalarieActionsDSN(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieActionsDSN> GetSalarieActionsDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieActionsDSN> GetSalarieActionsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all employee option records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieOptionsDSN> GetAllSalarieOptionsDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieOptionsDSN> GetAllSalarieOptionsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieOptionsDSN GetSalarieOptionsDSN(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieOptionsDSN> GetSalarieOptionsDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieOptionsDSN> GetSalarieOptionsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all employee subscription warrant records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieBonsSouscriptionDSN> GetAllSalarieBonsSouscriptionDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieBonsSouscriptionDSN> GetAllSalarieBonsSouscriptionDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieBonsSouscriptionDSN GetSalarieBonsSouscriptionDSN(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieBonsSouscriptionDSN> GetSalarieBonsSouscriptionDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieBonsSouscriptionDSN> GetSalarieBonsSouscriptionDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all contract workplace records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail> GetAllSalarieContratTravailDSNLieuTravails();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail> GetAllSalarieContratTravailDSNLieuTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail GetSalarieContratTravailDSNLieuTravail(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail> GetSalarieContratTravailDSNLieuTravails(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail> GetSalarieContratTravailDSNLieuTravails(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all beneficiary groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeBeneficiaire> GetAllDSNGroupeBeneficiaires();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeBeneficiaire> GetAllDSNGroupeBeneficiaires(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one beneficiary group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeBeneficiaire GetDSNGroupeBeneficiaireByPK(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeBeneficiaire> GetDSNGroupeBeneficiaires(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeBeneficiaire> GetDSNGroupeBeneficiaires(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The lookup uses a declaration, a beneficiary and a nullable year value, so the year can
        /// be left as null.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeBeneficiaire GetDSNGroupeBeneficiaire(System.Guid idDSN, System.Guid idBeneficiaireDADSU, System.Nullable<int> millesime);

        /// <summary>
        /// Returns all fee selections with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNSelectionHonoraire> GetAllDSNSelectionHonoraires();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNSelectionHonoraire> GetAllDSNSelectionHonoraires(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one fee selection by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNSelectionHonoraire GetDSNSelectionHonoraireByPK(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNSelectionHonoraire> GetDSNSelectionHonoraires(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNSelectionHonoraire> GetDSNSelectionHonoraires(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The key pairs the owning beneficiary group with the instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNSelectionHonoraire GetDSNSelectionHonoraireBySK(System.Guid idDSNGroupeBeneficiaire, System.Guid instanceId);
        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreContactDeclareCRM> GetAllAutreContactDeclareCRMs();
        // MdpLocalization end : Ubiquis

        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreContactDeclareCRM> GetAllAutreContactDeclareCRMs(Valdera.Kernel.Meta.SbfQueryContext queryContext);
        // MdpLocalization end : Ubiquis
        
        // MdpLocalization start : Ubiquis
        Model.DeclarationDSN.IAutreContactDeclareCRM GetAutreContactDeclareCRM(System.Guid instanceId);
        // MdpLocalization end : Ubiquis
        
        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreContactDeclareCRM> GetAutreContactDeclareCRMs(string suchThat, string distinctOn, string sortedBy);
        // MdpLocalization end : Ubiquis

        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreContactDeclareCRM> GetAutreContactDeclareCRMs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        // MdpLocalization end : Ubiquis

        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreContactDeclareCRM> GetAutreContactDeclareCRMByIdxParametrageDSNContactDeclare(System.Guid idParametrageDSNContactDeclare);
        // MdpLocalization end : Ubiquis

        // MdpLocalization start : Ubiquis
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreContactDeclareCRM> GetAutreContactDeclareCRMByIdxParametrageDSNContactDeclare(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.Guid idParametrageDSNContactDeclare);
        // MdpLocalization end : Ubiquis

        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN> GetAllSalarieAmorcageDonneesVariablesDSNs();

        /// <summary>
        /// This is the unfiltered variable-data seeding read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN> GetAllSalarieAmorcageDonneesVariablesDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one employee seeding record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN GetSalarieAmorcageDonneesVariablesDSN(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN> GetSalarieAmorcageDonneesVariablesDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN> GetSalarieAmorcageDonneesVariablesDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all declaration seeding records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAmorcageDonneesVariables> GetAllDSNAmorcageDonneesVariables();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAmorcageDonneesVariables> GetAllDSNAmorcageDonneesVariables(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one declaration seeding record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNAmorcageDonneesVariables GetDSNAmorcageDonneesVariablesByPK(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAmorcageDonneesVariables> GetDSNAmorcageDonneesVariables(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNAmorcageDonneesVariables> GetDSNAmorcageDonneesVariables(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all seeding groups with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAmorcageDonnees> GetAllDSNGroupeAmorcageDonnees();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAmorcageDonnees> GetAllDSNGroupeAmorcageDonnees(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one seeding group by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupeAmorcageDonnees GetDSNGroupeAmorcageDonnees(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAmorcageDonnees> GetDSNGroupeAmorcageDonnees(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IDSNGroupeAmorcageDonnees> GetDSNGroupeAmorcageDonnees(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all specific bank identity settings with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique> GetAllParametrageDSNIdentiteBancaireSpecifiques();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique> GetAllParametrageDSNIdentiteBancaireSpecifiques(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one specific bank identity setting by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique GetParametrageDSNIdentiteBancaireSpecifique(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique> GetParametrageDSNIdentiteBancaireSpecifiques(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique> GetParametrageDSNIdentiteBancaireSpecifiques(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all other-bank records with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreBanqueDSN> GetAllAutreBanqueDSNs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreBanqueDSN> GetAllAutreBanqueDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one other-bank record by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IAutreBanqueDSN GetAutreBanqueDSN(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreBanqueDSN> GetAutreBanqueDSNs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IAutreBanqueDSN> GetAutreBanqueDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// Returns all OETH complements with no filter.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IComplementOETH> GetAllComplementOETHs();

        /// <summary>
        /// This is the unfiltered read inside a query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IComplementOETH> GetAllComplementOETHs(Valdera.Kernel.Meta.SbfQueryContext queryContext);

        /// <summary>
        /// Looks up one OETH complement by its instance identifier.
        /// </summary>
        Model.DeclarationDSN.IComplementOETH GetComplementOETHByPK(System.Guid instanceId);

        /// <summary>
        /// The filter, distinct and sort clauses are raw strings.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IComplementOETH> GetComplementOETHs(string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// This is the filtered read with an explicit query context.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<Model.DeclarationDSN.IComplementOETH> GetComplementOETHs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        /// <summary>
        /// The key is an establishment, an agreement type, an agreement code and the instance
        /// identifier. All four must match for the lookup to return a record.
        /// </summary>
        Model.DeclarationDSN.IComplementOETH GetComplementOETHBySK(System.Guid idEtablissement, string typeAccord, string codeAccord, System.Guid instanceId);
        // MdpLocalization end : sbf

        #region Create methods signatures

        Model.DeclarationDSN.IDSNRubrique CreateDSNRubrique();

        /// <summary>
        /// Creates a new group object. This interface exposes no save method for it, so how it is
        /// persisted is up to the implementation.
        /// </summary>
        Model.DeclarationDSN.IDSNGroupe CreateDSNGroupe();

        Model.DeclarationDSN.ICalculDSN CreateCalculDSN();

        Model.DeclarationDSN.IDSNGroupeEnvoi CreateDSNGroupeEnvoi();

        Model.DeclarationDSN.IDSNGroupeEtablissement CreateDSNGroupeEtablissement();

        Model.DeclarationDSN.IDSNGroupeSalarie CreateDSNGroupeSalarie();

        Model.DeclarationDSN.IDSNGroupeMensuelle CreateDSNGroupeMensuelle();

        Model.DeclarationDSN.IDSNGroupeArretTravail CreateDSNGroupeArretTravail();

        Model.DeclarationDSN.IDSNGroupeFinContrat CreateDSNGroupeFinContrat();

        Model.DeclarationDSN.IDSNGroupeChomageSansRupture CreateDSNGroupeChomageSansRupture();

        /// <summary>
        /// Creates the association record that links a declaration group to an employee group.
        /// </summary>
        Model.DeclarationDSN.IAssociationDSNGroupeDeclarationDSNGroupeSalarie CreateAssociationDSNGroupeDeclarationDSNGroupeSalarie();

        Model.DeclarationDSN.ISalarieArretTravailDSN CreateSalarieArretTravailDSN();

        Model.DeclarationDSN.ISalarieContratTravailDSN CreateSalarieContratTravailDSN();

        Model.DeclarationDSN.IDSNGroupeSalarieContratTravail CreateDSNGroupeSalarieContratTravail();

        Model.DeclarationDSN.ISalarieFinContratDSN CreateSalarieFinContratDSN();

        Model.DeclarationDSN.IDSNMensuelle CreateDSNMensuelle();

        Model.DeclarationDSN.IDSNArretTravail CreateDSNArretTravail();

        Model.DeclarationDSN.IDSNFinContrat CreateDSNFinContrat();

        Model.DeclarationDSN.IDSNChomageSansRupture CreateDSNChomageSansRupture();

        Model.DeclarationDSN.ISalarieChomageSansRuptureDSN CreateSalarieChomageSansRuptureDSN();

        Model.DeclarationDSN.IDSNGroupeSalarieAbsence CreateDSNGroupeSalarieAbsence();

        Model.DeclarationDSN.IParametrageDSNEmetteur CreateParametrageDSNEmetteur();

        Model.DeclarationDSN.IParametrageDSNIdentiteBancaire CreateParametrageDSNIdentiteBancaire();

        Model.DeclarationDSN.IAutreBanqueIndemniteMaladie CreateAutreBanqueIndemniteMaladie();

        Model.DeclarationDSN.IParametrageDSNContactDeclare CreateParametrageDSNContactDeclare();

        Model.DeclarationDSN.IAutreContactDeclare CreateAutreContactDeclare();

        Model.DeclarationDSN.ISalarieContratTravailDSNHistorique CreateSalarieContratTravailDSNHistorique();

        Model.DeclarationDSN.IIdentifiantEnvoi CreateIdentifiantEnvoi();

        Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite CreateSalarieContratTravailDSNPenibilite();

        Model.DeclarationDSN.ICaisseExterneParametrageVersement CreateCaisseExterneParametrageVersement();

        Model.DeclarationDSN.IContratExterneParametrageVersement CreateContratExterneParametrageVersement();

        Model.DeclarationDSN.IVersementOpsDSN CreateVersementOpsDSN();

        /// <summary>
        /// Creates the association record that links a payment record to a declaration ancestor.
        /// </summary>
        Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre CreateAssociationVersementOpsDSNToDSNAncetre();

        Model.DeclarationDSN.ICotisationEtablissementDSN CreateCotisationEtablissementDSN();

        Model.DeclarationDSN.IParametrageDSNCVAE CreateParametrageDSNCVAE();

        Model.DeclarationDSN.IRapportControleDsn CreateRapportControleDsn();

        Model.DeclarationDSN.ICotisationEtablissement CreateCotisationEtablissement();

        Model.DeclarationDSN.ISalarieActionsDSN CreateSalarieActionsDSN();

        Model.DeclarationDSN.ISalarieOptionsDSN CreateSalarieOptionsDSN();

        Model.DeclarationDSN.ISalarieBonsSouscriptionDSN CreateSalarieBonsSouscriptionDSN();

        Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail CreateSalarieContratTravailDSNLieuTravail();

        Model.DeclarationDSN.IDSNGroupeBeneficiaire CreateDSNGroupeBeneficiaire();

        Model.DeclarationDSN.IDSNSelectionHonoraire CreateDSNSelectionHonoraire();

        Model.DeclarationDSN.IAutreContactDeclareCRM CreateAutreContactDeclareCRM();

        /// <summary>
        /// Creates the association record that links a CRM declared contact to an establishment.
        /// </summary>
        Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement CreateAssociationAutreContactDeclareCRMEtablissement();

        Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN CreateSalarieAmorcageDonneesVariablesDSN();

        Model.DeclarationDSN.IDSNAmorcageDonneesVariables CreateDSNAmorcageDonneesVariables();

        Model.DeclarationDSN.IDSNGroupeAmorcageDonnees CreateDSNGroupeAmorcageDonnees();

        Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique CreateParametrageDSNIdentiteBancaireSpecifique();

        Model.DeclarationDSN.IAutreBanqueDSN CreateAutreBanqueDSN();

        Model.DeclarationDSN.IComplementOETH CreateComplementOETH();

        #endregion
    }
}
