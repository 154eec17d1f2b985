/*
 * Builds the salary attestation of one stored DSIJ from payroll data, and later writes it back
 * into that declaration. Load creates a fresh attestation and an ordered list of helpers: header,
 * emitter with contact, then the employee with a copy of its bulletins. All of them share one new
 * parameter Hashtable and each is asked to load. Save runs the same helpers in the same order and
 * may then mark the declaration as sent. ChargerEmetteur swaps only the emitter helper, so the
 * other parts keep their entries. Load must run first: before it the helper list is empty, so Save
 * writes nothing and ChargerEmetteur finds no emitter helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.DeclarationDSIJ.Calculs.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDSIJ.Calculs
{
    /// <summary>
    /// Attestation de salaire d'une DSIJ stockée : la construit depuis la paie et la déclaration
    /// (Load), puis reporte les saisies dans la déclaration (Save).
    /// </summary>
    [Serializable]
    public class DSIJPaie
    {
        private readonly DSIJPaieManager _dsijPaieManager;
        private readonly List<DSIJHelper> _helpers = new List<DSIJHelper>();
        private Hashtable _parametres;

        public DSIJPaie(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee)
        {
            _dsijPaieManager = dsijPaieManager;
            DSIJStockee = dsijStockee;
        }

        public IDSIJ DSIJStockee { get; }

        public AttestationDeSalaire AttestationDeSalaire { get; private set; }

        public ISalarie Salarie => DSIJStockee.Salarie;

        public ISalariePoste SalariePoste => Salarie.SalariePoste;

        public TypeFormulaireDSIJ TypeFormulaire => DSIJStockee.TypeFormulaire;

        public TypeActionDSIJ TypeAction => DSIJStockee.Action;

        /// <summary>
        /// Read from the DSIJ manager on each access; nothing is cached.
        /// </summary>
        public IPaieTransactable Emetteur => MainManager.DeclarationDSIJManager.GetEmetteurPourSalarieDSIJ(Salarie);

        public IPaieTransactable Employeur => MainManager.DeclarationDSIJManager.GetEmployeurPourSalarieDSIJ(Salarie);

        private IPaieMainManager MainManager => DSIJStockee.MainManager;

        /// <summary>
        /// Construit l'attestation : en-tête, émetteur et interlocuteur, puis le salarié avec ses
        /// bulletins.
        /// </summary>
        public void Load()
        {
            AttestationDeSalaire.ListeTables = _dsijPaieManager.ListeTables;
            // Each Load replaces the whole attestation, so entries made since the previous Load
            // are dropped.
            AttestationDeSalaire = new AttestationDeSalaire();
            AttestationDeSalaire.Initiale = DSIJStockee.Initiale;

            // The post's bulletins are copied into a ListeBulletins, which is the form the
            // employee helper takes.
            ListeBulletins listeBulletins = new ListeBulletins();
            foreach (IBulletin bulletin in SalariePoste.Bulletins)
            {
                listeBulletins.Add(bulletin);
            }

            // One new table per Load is handed to every helper, so all helpers of a load work on
            // the same parameters and nothing carries over from an earlier load.
            _parametres = new Hashtable();
            // Cleared so that a second Load does not add a second set of helpers that Save would
            // run twice.
            _helpers.Clear();
            _helpers.Add(new DSIJEnteteHelper(_dsijPaieManager, DSIJStockee, AttestationDeSalaire, _parametres));
            _helpers.Add(_emetteurHelper());
            _helpers.Add(new DSIJSalarieHelper(_dsijPaieManager, DSIJStockee, AttestationDeSalaire.ContexteSalarie, Salarie, _parametres, listeBulletins));
            // Order is header, emitter, employee; Save walks the same list, so writes happen in
            // that order too.
            foreach (DSIJHelper helper in _helpers)
            {
                helper.Load();
            }
        }

        /// <summary>
        /// Uses the current attestation's Emetteur and Interlocuteur and the current parameter
        /// table, so it binds to whatever the last Load built.
        /// </summary>
        private DSIJEmetteurHelper _emetteurHelper()
        {
            return new DSIJEmetteurHelper(_dsijPaieManager, DSIJStockee, AttestationDeSalaire.Emetteur, AttestationDeSalaire.Interlocuteur,
                MainManager.DeclarationDSIJManager.GetEmetteurPourSalarieDSIJ(Salarie), _parametres);
        }

        /// <summary>
        /// Relit l'émetteur (son adresse, son contact) depuis la paie, après la modification de ses coordonnées ; le reste
        /// de l'attestation garde ses saisies.
        /// </summary>
        public void ChargerEmetteur()
        {
            // FindIndex returns -1 when no emitter helper exists, that is before any Load, and the
            // indexer below then throws ArgumentOutOfRangeException.
            int index = _helpers.FindIndex(helper => helper is DSIJEmetteurHelper);
            // Replaced in place, so the emitter keeps its position and Save still runs header,
            // emitter, employee.
            _helpers[index] = _emetteurHelper();
            _helpers[index].Load();
        }

        /// <summary>
        /// Reporte l'attestation dans la déclaration ; à l'envoi, la déclaration passe à l'état envoyé.
        /// </summary>
        public void Save(bool flagEnvoi)
        {
            // Every helper writes back, including one swapped in by ChargerEmetteur.
            foreach (DSIJHelper helper in _helpers)
            {
                helper.Save();
            }
            if (flagEnvoi)
            {
                // The status changes only after all helpers have saved, and only when sending; a
                // plain save leaves the status unchanged.
                DSIJStockee.Statut = StatutDSIJ.Envoyee;
            }
        }

        public void AjouterPJ(string nomFichier, byte[] fichier)
        {
            // The new attachment is linked to this declaration through its InstanceId, then filled
            // with the file name and bytes.
            IDSIJPieceJointe pieceJointe = MainManager.DeclarationDSIJManager.CreateDSIJPieceJointe();
            pieceJointe.IdDSIJ = DSIJStockee.InstanceId;
            pieceJointe.NomFichier = nomFichier;
            pieceJointe.Fichier = fichier;
        }

        public void SupprimePJ(IDSIJPieceJointe pieceJointe)
        {
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            MainManager.DeclarationDSIJManager.DeleteDSIJPieceJointe(pieceJointe, errorContainer);
        }
    }
}
