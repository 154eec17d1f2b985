/*
 * Transfers the suffixes attached to DUCS format codes, inserting or updating them and deleting
 * duplicates. The suffixes of every format code are gathered into one list; each is keyed by its
 * format code id together with its own instance id. Copie moves the base, rate and amount
 * settings, while CopieSK copies the parent id and, for each of the four suffix slots on the
 * parent format code that points at this suffix, sets the same slot on the destination's parent.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Traiter pour transférer les objets SuffixeFormatCodeDUCS
    /// </summary>
    internal sealed class TransfertSuffixeFormatCodeDUCS : TransfertObjet<ISuffixeFormatCodeDUCS>
    {
        #region Constructeur

        internal TransfertSuffixeFormatCodeDUCS(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #endregion

        #region Propriétés

        /// <inheritdoc />
        protected override PaieTransactableModel Model => PaieModel.Instance.DeclarationDUCSModel.SuffixeFormatCodeDUCSModel;

        /// <inheritdoc />
        protected override string LibelleClasse => "Format Codes DUCS - Suffixe";

        /// <inheritdoc />
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc />
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        #endregion

        #region Valeurs

        /// <inheritdoc />
        protected override String LibelleObjet(ISuffixeFormatCodeDUCS objet)
        {
            // The label is the parent format code's code, so all suffixes of one format code share
            // the same label.
            return objet.FormatCodeDUCS.Code;
        }
        #endregion

        #region Copies

        /// <inheritdoc />
        protected override void Copie(ISuffixeFormatCodeDUCS source, ISuffixeFormatCodeDUCS destination)
        {
            destination.TauxAT = source.TauxAT;
            destination.Base = source.Base;
            destination.BasePlafonnee = source.BasePlafonnee;
            destination.BaseDeplafonnee = source.BaseDeplafonnee;
            destination.MontantSalarial = source.MontantSalarial;
            destination.MontantPatronal = source.MontantPatronal;
            destination.MtsSalarialPatronalPlafonnes = source.MtsSalarialPatronalPlafonnes;
            destination.MtsSalarialPatronalDeplafonnes = source.MtsSalarialPatronalDeplafonnes;
        }

        /// <inheritdoc />
        protected override void CopieSK(ISuffixeFormatCodeDUCS source, ISuffixeFormatCodeDUCS destination)
        {
            // The parent id is copied before the slot checks, which write through
            // destination.FormatCodeDUCS.
            destination.IdFormatCodeDUCS = source.IdFormatCodeDUCS;
            // Each slot is tested on its own: a suffix referenced by both IdSuffixeMontant and
            // IdSuffixeMontant2 sets both slots, and a suffix in no slot sets none.
            if (source.InstanceId == source.FormatCodeDUCS.IdSuffixeMontant)
            {
                // The value written equals source.InstanceId, since the test just proved them
                // equal; the destination's slot then points at the source suffix's id.
                destination.FormatCodeDUCS.IdSuffixeMontant = source.FormatCodeDUCS.IdSuffixeMontant;
            }
            if (source.InstanceId == source.FormatCodeDUCS.IdSuffixeMontant2)
            {
                destination.FormatCodeDUCS.IdSuffixeMontant2 = source.FormatCodeDUCS.IdSuffixeMontant2;
            }
            if (source.InstanceId == source.FormatCodeDUCS.IdSuffixePourcentageCotisation)
            {
                destination.FormatCodeDUCS.IdSuffixePourcentageCotisation = source.FormatCodeDUCS.IdSuffixePourcentageCotisation;
            }
            if (source.InstanceId == source.FormatCodeDUCS.IdSuffixeQuantite2)
            {
                destination.FormatCodeDUCS.IdSuffixeQuantite2 = source.FormatCodeDUCS.IdSuffixeQuantite2;
            }
        }
        #endregion

        #region Conversions
        /// <inheritdoc />
        protected override String ConvertFK(ISuffixeFormatCodeDUCS source, String propertyName)
        {
            if (PaieModel.Instance.DeclarationDUCSModel.SuffixeFormatCodeDUCSModel.IdFormatCodeDUCSProperty.Name == propertyName)
            {
                // The format code link is exported as the parent's code.
                return source.FormatCodeDUCS.Code;
            }
            return base.ConvertFK(source, propertyName);
        }

        #endregion

        #region Recherches

        /// <inheritdoc />
        protected override ISuffixeFormatCodeDUCS RechercheById(ISuffixeFormatCodeDUCS source)
        {
            return Context.TargetMainManager.DeclarationDUCSManager.GetSuffixeFormatCodeDUCSByPK(source.InstanceId);
        }

        /// <inheritdoc />
        protected override ISuffixeFormatCodeDUCS RechercheBySK(ISuffixeFormatCodeDUCS source)
        {
            // The key includes the instance id, so a suffix matches only a target suffix with the
            // same id under the same format code.
            return Context.TargetMainManager.DeclarationDUCSManager.GetSuffixeFormatCodeDUCSBySK(source.IdFormatCodeDUCS, source.InstanceId);
        }
        #endregion

        #region Renommages

        /// <inheritdoc />
        protected override void RenameSK(ISuffixeFormatCodeDUCS doublon, bool sage)
        {
        }
        #endregion

        #region Créations
        /// <inheritdoc />
        protected override ISuffixeFormatCodeDUCS Cree(ISuffixeFormatCodeDUCS source)
        {
            var suffixe = New(source);

            return suffixe;
        }

        #endregion

        #region Sélections

        /// <inheritdoc />
        protected override IEnumerable<ISuffixeFormatCodeDUCS> GetListeObjets(IPaieMainManager mainManager)
        {
            var resultat = new List<ISuffixeFormatCodeDUCS>();
            // Every format code is visited; one with an empty suffix collection adds nothing.
            foreach (var formatCodeDUCS in mainManager.DeclarationDUCSManager.GetAllFormatCodeDUCSs())
            {
                // Suffixes are appended in format-code order, so the list keeps each format code's
                // suffixes together.
                resultat.AddRange(formatCodeDUCS.SuffixesCodeDUCS);
            }

            return resultat;
        }
        #endregion
    }
}
