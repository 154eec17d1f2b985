namespace AlteTra.Orchestra.Velnefen.Administration
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Data.SqlServerCe;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Orchestra.Model.Administration;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    using AlteTra.Velnefen;

    /// <summary>
    /// Classe contenant les méthodes du transfert de données.
    /// </summary>
    internal static partial class TransfertDonnees
    {
        /// <summary>
        /// Transfert d'un GrilleTranche.
        /// </summary>
        private partial class TransfertGrilleTranche : TransfertObjet<IGrilleTranche>
        {
            /// <inheritdoc />
            protected override IEnumerable<IGrilleTranche> GetListeObjets(IPaieMainManager mainManager)
            {
                // The bands of every version of every grid are flattened into one list, ordered by
                // grid and then by version.
                List<IGrilleTranche> list = new List<IGrilleTranche>();

                foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
                {
                    foreach (IGrilleVersion version in grille.Versions)
                    {
                        // Bands are added in version order, so index 0 and index 1 stay the first
                        // two bands that LibelleObjet relies on.
                        list.AddRange(version.GrilleTranches);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Transfert d'une ligne de GrilleTranche.
        /// </summary>
        private class TransfertGrilleTrancheLigne : TransfertObjet<IGrilleTrancheLigne>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                // This is the model that drives the generic copy and the conversion of foreign
                // keys for band lines.
                get { return PaieModel.Instance.PlanPaieModel.GrilleTrancheLigneModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "Ligne pour une tranche"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IGrilleTrancheLigne objet)
            {
                // The first band of the version is labelled as the horizontal band and the second
                // as the vertical one. The Count checks guard the index, so a version with zero or
                // one band never throws here.
                if (objet.GrilleTranche.GrilleVersion.GrilleTranches.Count > 0 && objet.GrilleTranche.GrilleVersion.GrilleTranches[0] == objet.GrilleTranche)
                {
                    return objet.GrilleTranche.GrilleVersion.Grille.Code + " - Tranche horizontale - " + objet.Numero;
                }

                // This test only runs when the line is not in the first band, so a band listed at
                // both index 0 and 1 is always labelled horizontal.
                if (objet.GrilleTranche.GrilleVersion.GrilleTranches.Count > 1 && objet.GrilleTranche.GrilleVersion.GrilleTranches[1] == objet.GrilleTranche)
                {
                    return objet.GrilleTranche.GrilleVersion.Grille.Code + " - Tranche verticale - " + objet.Numero;
                }

                // A line whose band is neither of the first two bands of its version is labelled
                // by the grid code alone, with no band or line number.
                return objet.GrilleTranche.GrilleVersion.Grille.Code;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void Copie(IGrilleTrancheLigne source, IGrilleTrancheLigne destination)
            {
                // Numero is part of the business key used by RechercheBySK, so changing it on an
                // update moves the line to another key.
                destination.Numero = source.Numero;
                destination.Valeur = source.Valeur;
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IGrilleTrancheLigne source, IGrilleTrancheLigne destination)
            {
                // Only the band reference is copied as the key part here. The line number, the
                // other key part, is copied by Copie.
                destination.IdGrilleTranche = source.IdGrilleTranche;
            }

            /// <summary>
            /// Convertit une FK de la source en une FK de la destination.
            /// </summary>
            /// <param name="source">Objet source.</param>
            /// <param name="propertyName">Property name.</param>
            /// <returns>Nouvelle FK.</returns>
            protected override string ConvertFK(IGrilleTrancheLigne source, string propertyName)
            {
                // Conversion de la GrilleTranche
                if (PaieModel.Instance.PlanPaieModel.GrilleTrancheLigneModel.IdGrilleTrancheProperty.Name == propertyName)
                {
                    // The parent band is matched in the destination by its label. Two bands with
                    // the same label in the destination would make this lookup ambiguous.
                    return source.GrilleTranche.Libelle;
                }

                // Any other foreign key falls back to the default conversion of the base class.
                return base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Recherche un objet dans la destination par son InstanceId.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IGrilleTrancheLigne RechercheById(IGrilleTrancheLigne source)
            {
                // The lookup uses the source InstanceId, so it only finds a line that was copied
                // earlier with the same identifier.
                return DestinationMainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche un objet dans la destination par sa PK.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IGrilleTrancheLigne RechercheBySK(IGrilleTrancheLigne source)
            {
                // A line is identified by its band and its number. The band identifier is the
                // value already converted by ConvertFK.
                return DestinationMainManager.PlanPaieManager.GetGrilleTrancheLigneBySK(source.IdGrilleTranche, source.Numero);
            }

            /// <summary>
            /// Renomme l'objet pour éviter une erreur de doublon.
            /// </summary>
            /// <param name="doublon">Doublon.</param>
            /// <param name="sage">Vrai si l'information vient de Sage.</param>
            protected override void RenameSK(IGrilleTrancheLigne doublon, bool sage)
            {
                // Aucune chose à mettre à jour...
            }

            /// <summary>
            /// Cree l'objet.
            /// </summary>
            /// <param name="source">La source.</param>
            /// <returns>L'objet cree.</returns>
            protected override IGrilleTrancheLigne Cree(IGrilleTrancheLigne source)
            {
                // This delegates to the base class to create the new object from the source.
                IGrilleTrancheLigne newObject = this.New(source);
                return newObject;
            }

            /// <summary>
            /// Gets the action transfert.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                // Lines are only inserted and never updated. An existing line found by identifier
                // or key keeps its value.
                get { return TypeActionTransfert.Insert; }
            }

            /// <summary>
            /// Gets the action doublon.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                // A destination line that clashes on the business key is deleted rather than
                // renamed. That is why RenameSK below has nothing to do.
                get { return TypeActionDoublon.Delete; }
            }

            /// <inheritdoc />
            protected override IEnumerable<IGrilleTrancheLigne> GetListeObjets(IPaieMainManager mainManager)
            {
                // The lines are gathered grid by grid, version by version and band by band. An
                // empty grid or version adds nothing.
                List<IGrilleTrancheLigne> list = new List<IGrilleTrancheLigne>();

                foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
                {
                    foreach (IGrilleVersion version in grille.Versions)
                    {
                        foreach (IGrilleTranche tranche in version.GrilleTranches)
                        {
                            list.AddRange(tranche.GrilleTrancheLignes);
                        }
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Transfert d'une valeur de grille.
        /// </summary>
        private class TransfertGrilleResultat : TransfertObjet<IGrilleResultat>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                // This is the model whose property names ConvertFK compares against to pick the
                // right conversion.
                get { return PaieModel.Instance.PlanPaieModel.GrilleResultatModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "Valeur pour une grille"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IGrilleResultat objet)
            {
                // The value is labelled by the grid code and the two raw line identifiers, because
                // no readable key is held for the crossing lines.
                return objet.GrilleVersion.Grille.Code + " - " + objet.IdGrilleTrancheLigneHorizontale + " - " + objet.IdGrilleTrancheLigneVerticale;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void Copie(IGrilleResultat source, IGrilleResultat destination)
            {
                destination.Valeur = source.Valeur;
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IGrilleResultat source, IGrilleResultat destination)
            {
                // All three references make up the key. They must be copied together, or the key
                // would point at a different cell.
                destination.IdGrilleVersion = source.IdGrilleVersion;
                destination.IdGrilleTrancheLigneHorizontale = source.IdGrilleTrancheLigneHorizontale;
                destination.IdGrilleTrancheLigneVerticale = source.IdGrilleTrancheLigneVerticale;
            }

            /// <summary>
            /// Convertit une FK de la source en une FK de la destination.
            /// </summary>
            /// <param name="source">Objet source.</param>
            /// <param name="propertyName">Property name.</param>
            /// <returns>Nouvelle FK.</returns>
            protected override string ConvertFK(IGrilleResultat source, string propertyName)
            {
                // Conversion de la grille
                if (PaieModel.Instance.PlanPaieModel.GrilleResultatModel.IdGrilleVersionProperty.Name == propertyName)
                {
                    // The grid version is matched in the destination by the grid code and the
                    // label of its pay plan update, joined by "/". For example, grid "G01" in
                    // update "U2" gives "G01/U2". Both parts must be unique together for the match
                    // to be unambiguous.
                    return source.GrilleVersion.Grille.Code + "/" + source.GrilleVersion.MiseAJourPlanPaie.Libelle;
                }

                // Conversion de la GrilleTranche
                if (PaieModel.Instance.PlanPaieModel.GrilleResultatModel.IdGrilleTrancheLigneHorizontaleProperty.Name == propertyName)
                {
                    // The horizontal band line is passed on as its raw identifier turned into
                    // text, not as a business key. This works only if the source and the
                    // destination identify that line by the same value.
                    return source.IdGrilleTrancheLigneHorizontale.ToString();
                }

                // Conversion de la GrilleTranche
                if (PaieModel.Instance.PlanPaieModel.GrilleResultatModel.IdGrilleTrancheLigneVerticaleProperty.Name == propertyName)
                {
                    // The vertical band line is handled like the horizontal one: its raw
                    // identifier is turned into text.
                    return source.IdGrilleTrancheLigneVerticale.ToString();
                }

                // Any foreign key other than the three handled above uses the default conversion.
                return base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Recherche un objet dans la destination par son InstanceId.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IGrilleResultat RechercheById(IGrilleResultat source)
            {
                return DestinationMainManager.PlanPaieManager.GetGrilleResultatByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche un objet dans la destination par sa PK.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IGrilleResultat RechercheBySK(IGrilleResultat source)
            {
                // A value is keyed by its version and by the horizontal and vertical lines that
                // cross. There is at most one value per cell of a grid version.
                return DestinationMainManager.PlanPaieManager.GetGrilleResultatBySK(source.IdGrilleVersion, source.IdGrilleTrancheLigneHorizontale, source.IdGrilleTrancheLigneVerticale);
            }

            /// <summary>
            /// Renomme l'objet pour éviter une erreur de doublon.
            /// </summary>
            /// <param name="doublon">Doublon.</param>
            /// <param name="sage">Vrai si l'information vient de Sage.</param>
            protected override void RenameSK(IGrilleResultat doublon, bool sage)
            {
                // Aucune chose à mettre à jour...
            }

            /// <summary>
            /// Cree l'objet.
            /// </summary>
            /// <param name="source">La source.</param>
            /// <returns>L'objet cree.</returns>
            protected override IGrilleResultat Cree(IGrilleResultat source)
            {
                IGrilleResultat newObject = this.New(source);
                return newObject;
            }

            /// <summary>
            /// Gets the action transfert.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                // Values are only inserted. An existing value in the destination keeps its amount
                // even if the source differs.
                get { return TypeActionTransfert.Insert; }
            }

            /// <summary>
            /// Gets the action doublon.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                // A destination value that clashes on the key is kept as it is and the source
                // value is skipped. The empty RenameSK is therefore never needed.
                get { return TypeActionDoublon.Ignore; }
            }

            /// <inheritdoc />
            protected override IEnumerable<IGrilleResultat> GetListeObjets(IPaieMainManager mainManager)
            {
                // All values of every version are gathered, even the versions that have no bands.
                List<IGrilleResultat> list = new List<IGrilleResultat>();

                foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
                {
                    foreach (IGrilleVersion version in grille.Versions)
                    {
                        list.AddRange(version.GrilleResultats);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Transfert d'un Pays.
        /// </summary>
        private class TransfertPays : TransfertObjet<IPays>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.PaysModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "Pays"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IPays objet)
            {
                // The code is used as the label because it is the business key.
                return objet.Code;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void Copie(IPays source, IPays destination)
            {
                // The code is not copied here, because it is the key set by CopieSK. This method
                // only copies the descriptive fields.
                destination.CodeISO2 = source.CodeISO2;
                destination.Libelle = source.Libelle;
                destination.Nationalite = source.Nationalite;
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IPays source, IPays destination)
            {
                // The code is the business key used by RechercheBySK and is the value that gets
                // prefixed on a duplicate.
                destination.Code = source.Code;
            }

            /// <summary>
            /// Recherche un objet dans la destination par son InstanceId.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IPays RechercheById(IPays source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetPaysByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche un objet dans la destination par sa PK.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IPays RechercheBySK(IPays source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetPaysBySK(source.Code);
            }

            /// <summary>
            /// Renomme l'objet pour éviter une erreur de doublon.
            /// </summary>
            /// <param name="doublon">Doublon.</param>
            /// <param name="sage">Vrai si l'information vient de Sage.</param>
            protected override void RenameSK(IPays doublon, bool sage)
            {
                // Only the code, the business key, is prefixed. The prefix depends on whether the
                // duplicate comes from Sage.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// Cree l'objet.
            /// </summary>
            /// <param name="source">La source.</param>
            /// <returns>L'objet cree.</returns>
            protected override IPays Cree(IPays source)
            {
                IPays newObject = this.New(source);
                return newObject;
            }

            /// <summary>
            /// Gets the action transfert.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                // Countries are both inserted and updated. With Rename as the duplicate action, a
                // clashing destination country keeps its data under a prefixed code.
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            /// <summary>
            /// Gets the action doublon.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            /// <inheritdoc />
            protected override IEnumerable<IPays> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.InfosGlobalesManager.GetAllPays();
            }
        }

        /// <summary>
        /// Transfert d'une organisme.
        /// </summary>
        private class TransfertOrganisme : TransfertObjet<IOrganisme>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.DossierModel.OrganismeModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "Organisme"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IOrganisme objet)
            {
                // The code is used as the label because it is the key that is matched and renamed.
                return objet.Code;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void Copie(IOrganisme source, IOrganisme destination)
            {
                destination.RaisonSociale = source.RaisonSociale;
                destination.TypeOrganisme = source.TypeOrganisme;
                destination.CodeDUE = source.CodeDUE;
                // The group is copied as the source identifier. The group transfer must have run
                // first, or the destination must share the same identifiers, so that this
                // reference resolves.
                destination.IdGroupeOrganisme = source.IdGroupeOrganisme;
                destination.CodeInstitutionDUCS = source.CodeInstitutionDUCS;
                destination.CodeQualifiantLigneCotisationDUCS = source.CodeQualifiantLigneCotisationDUCS;

                // The address and the Siret are copied only when the source has an address. With a
                // null source address the destination keeps its own address and Siret. The
                // destination address must already exist, since its fields are set directly.
                if (source.Adresse != null)
                {
                    destination.Adresse.NumeroVoie = source.Adresse.NumeroVoie;
                    destination.Adresse.BureauDistributeur = source.Adresse.BureauDistributeur;
                    destination.Adresse.CodeHexacle = source.Adresse.CodeHexacle;
                    destination.Adresse.CodeInseeCommune = source.Adresse.CodeInseeCommune;
                    destination.Adresse.CodePostal = source.Adresse.CodePostal;
                    destination.Adresse.Complement = source.Adresse.Complement;
                    destination.Adresse.Email = source.Adresse.Email;
                    destination.Adresse.Fax = source.Adresse.Fax;
                    // The country is copied as the source identifier, so it depends on the country
                    // transfer in the same way as the group reference.
                    destination.Adresse.IdPays = source.Adresse.IdPays;
                    destination.Adresse.SiteInternet = source.Adresse.SiteInternet;
                    destination.Adresse.Telephone1 = source.Adresse.Telephone1;
                    destination.Adresse.Telephone2 = source.Adresse.Telephone2;
                    destination.Adresse.Ville = source.Adresse.Ville;
                    // The Siret is set inside the address branch, so it follows the same null rule
                    // as the address fields.
                    destination.Siret = source.Siret;
                }
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IOrganisme source, IOrganisme destination)
            {
                destination.Code = source.Code;
            }

            /// <summary>
            /// Recherche un objet dans la destination par son InstanceId.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IOrganisme RechercheById(IOrganisme source)
            {
                return DestinationMainManager.DossierManager.GetOrganismeByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche un objet dans la destination par sa PK.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IOrganisme RechercheBySK(IOrganisme source)
            {
                return DestinationMainManager.DossierManager.GetOrganismeBySK(source.Code);
            }

            /// <summary>
            /// Renomme l'objet pour éviter une erreur de doublon.
            /// </summary>
            /// <param name="doublon">Doublon.</param>
            /// <param name="sage">Vrai si l'information vient de Sage.</param>
            protected override void RenameSK(IOrganisme doublon, bool sage)
            {
                // The code is prefixed so that the incoming organisation can take the original
                // code without a duplicate key error.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// Cree l'objet.
            /// </summary>
            /// <param name="source">La source.</param>
            /// <returns>L'objet cree.</returns>
            protected override IOrganisme Cree(IOrganisme source)
            {
                IOrganisme newObject = this.New(source);
                return newObject;
            }

            /// <summary>
            /// Gets the action transfert.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                // Organisations are inserted and updated. An update overwrites the name, the type
                // and the DUCS codes, and the address only when the source has one.
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            /// <summary>
            /// Gets the action doublon.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                // A clashing destination organisation is renamed and is not deleted, so data that
                // refers to it stays valid.
                get { return TypeActionDoublon.Rename; }
            }

            /// <inheritdoc />
            protected override IEnumerable<IOrganisme> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.DossierManager.GetAllOrganismes();
            }
        }

        /// <summary>
        /// Transfert d'un groupe Organismes DUCS.
        /// </summary>
        [SuppressMessage("SrLint", "SR2101:UseDeclaredConstants", Justification = "Not shown to user, line too long otherwise.", Scope = "class")]
        private class TransfertGroupeOrganismesDUCS : TransfertObjet<IGroupeOrganismesDUCS>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                // This is the model that drives the generic copy of the DUCS groups.
                get { return PaieModel.Instance.DeclarationDUCSModel.GroupeOrganismesDUCSModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "GroupeOrganismeDUCS"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IGroupeOrganismesDUCS objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            [SuppressMessage("SrLint", "SR2101:UseDeclaredConstants", Justification = "Not shown to user, line too long otherwise.", Scope = "member")]
            protected override void Copie(IGroupeOrganismesDUCS source, IGroupeOrganismesDUCS destination)
            {
                // These are the descriptive fields overwritten on an update. The code is not among
                // them.
                destination.RaisonSociale = source.RaisonSociale;
                destination.CodeInstitutionDUCS = source.CodeInstitutionDUCS;
                destination.ModePaiement = source.ModePaiement;
                destination.Periodicite = source.Periodicite;
                destination.Siren = source.Siren;
                destination.Siret = source.Siret;
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IGroupeOrganismesDUCS source, IGroupeOrganismesDUCS destination)
            {
                destination.Code = source.Code;
            }

            /// <summary>
            /// Recherche un objet dans la destination par son InstanceId.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IGroupeOrganismesDUCS RechercheById(IGroupeOrganismesDUCS source)
            {
                return DestinationMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche un objet dans la destination par sa PK.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IGroupeOrganismesDUCS RechercheBySK(IGroupeOrganismesDUCS source)
            {
                return DestinationMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSBySK(source.Code);
            }

            /// <summary>
            /// Renomme l'objet pour éviter une erreur de doublon.
            /// </summary>
            /// <param name="doublon">Doublon.</param>
            /// <param name="sage">Vrai si l'information vient de Sage.</param>
            protected override void RenameSK(IGroupeOrganismesDUCS doublon, bool sage)
            {
                // The code is prefixed here for the same reason as for organisations.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// Cree l'objet.
            /// </summary>
            /// <param name="source">La source.</param>
            /// <returns>L'objet cree.</returns>
            protected override IGroupeOrganismesDUCS Cree(IGroupeOrganismesDUCS source)
            {
                IGroupeOrganismesDUCS newObject = this.New(source);
                return newObject;
            }

            /// <summary>
            /// Gets the action transfert.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                // Groups are inserted and updated. The group must exist before the organisations
                // that refer to it are copied.
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            /// <summary>
            /// Gets the action doublon.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                // A clashing group is renamed so that the organisations that point to it keep
                // their reference.
                get { return TypeActionDoublon.Rename; }
            }

            /// <inheritdoc />
            protected override IEnumerable<IGroupeOrganismesDUCS> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.DeclarationDUCSManager.GetAllGroupeOrganismesDUCSs();
            }
        }

        /// <summary>
        /// Transfert d'une APE.
        /// </summary>
        [SuppressMessage("SrLint", "SR2101:UseDeclaredConstants", Justification = "Not shown to user.", Scope = "class")]
        private class TransfertAPE : TransfertObjet<IApe>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.ApeModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "APE"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IApe objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void Copie(IApe source, IApe destination)
            {
                destination.Libelle = source.Libelle;
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IApe source, IApe destination)
            {
                destination.Code = source.Code;
            }

            /// <summary>
            /// Recherche un objet dans la destination par son InstanceId.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IApe RechercheById(IApe source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetApeByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche un objet dans la destination par sa PK.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IApe RechercheBySK(IApe source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetApeBySK(source.Code);
            }

            /// <summary>
            /// Renomme l'objet pour éviter une erreur de doublon.
            /// </summary>
            /// <param name="doublon">Doublon.</param>
            /// <param name="sage">Vrai si l'information vient de Sage.</param>
            protected override void RenameSK(IApe doublon, bool sage)
            {
                // The code is prefixed here, but it is only used if the duplicate action is
                // Rename, which is not the case for this class.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// Cree l'objet.
            /// </summary>
            /// <param name="source">La source.</param>
            /// <returns>L'objet cree.</returns>
            protected override IApe Cree(IApe source)
            {
                IApe newObject = this.New(source);
                return newObject;
            }

            /// <summary>
            /// Gets the action transfert.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            /// <summary>
            /// Gets the action doublon.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                // A duplicate activity code in the destination is deleted instead of being
                // renamed, even though RenameSK is written.
                get { return TypeActionDoublon.Delete; }
            }

            /// <inheritdoc />
            protected override IEnumerable<IApe> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.InfosGlobalesManager.GetAllApes();
            }
        }

        /// <summary>
        /// Transfert d'un contrat.
        /// </summary>
        private class TransfertContrat : TransfertObjet<IContrat>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.ContratModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "Contrat"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IContrat objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void Copie(IContrat source, IContrat destination)
            {
                destination.Libelle = source.Libelle;
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IContrat source, IContrat destination)
            {
                destination.Code = source.Code;
            }

            /// <summary>
            /// Recherche un objet dans la destination par son InstanceId.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IContrat RechercheById(IContrat source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetContratByPK(source.InstanceId);
            }

            /// <summary>
            /// Recherche un objet dans la destination par sa PK.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <returns>L'objet recherché ou null s'il n'existe pas.</returns>
            protected override IContrat RechercheBySK(IContrat source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetContratBySK(source.Code);
            }

            /// <summary>
            /// Renomme l'objet pour éviter une erreur de doublon.
            /// </summary>
            /// <param name="doublon">Doublon.</param>
            /// <param name="sage">Vrai si l'information vient de Sage.</param>
            protected override void RenameSK(IContrat doublon, bool sage)
            {
                // The contract type code is prefixed here for the same reason as for
                // organisations.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// Cree l'objet.
            /// </summary>
            /// <param name="source">La source.</param>
            /// <returns>L'objet cree.</returns>
            protected override IContrat Cree(IContrat source)
            {
                IContrat newObject = this.New(source);
                return newObject;
            }

            /// <summary>
            /// Gets the action transfert.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                // Contract types are inserted and updated. Only the label is overwritten on an
                // update.
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            /// <summary>
            /// Gets the action doublon.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                // A clashing contract type is renamed and is not deleted.
                get { return TypeActionDoublon.Rename; }
            }

            /// <inheritdoc />
            protected override IEnumerable<IContrat> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.InfosGlobalesManager.GetAllContrats();
            }
        }

        /// <summary>
        /// Transfert d'un motif de rupture de contrat.
        /// </summary>
        private partial class TransfertMotifRuptureContrat : TransfertObjet<IMotifRuptureContrat>
        {
            /// <summary>
            /// Modèle utilisé lors de la copie.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.MotifRuptureContratModel; }
            }

            /// <summary>
            /// Libellé de la classe.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "Motif de rupture de contrat"; }
            }

            /// <summary>
            /// Libélle de l'objet.
            /// </summary>
            /// <param name="objet">Objet.</param>
            /// <returns>Libellé.</returns>
            protected override string LibelleObjet(IMotifRuptureContrat objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copie un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void Copie(IMotifRuptureContrat source, IMotifRuptureContrat destination)
            {
                // Only the label is copied. The code is the key and is handled by CopieSK.
                destination.Libelle = source.Libelle;
            }

            /// <summary>
            /// Copie la Pk d'un objet dans un autre.
            /// </summary>
            /// <param name="source">Source.</param>
            /// <param name="destination">Destination.</param>
            protected override void CopieSK(IMotifRuptureContrat source, IMotifRuptureContrat destination)
            {
                destination.Code = source.Code;
            }
        }
    }
}
