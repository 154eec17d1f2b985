// Stand-in for the directDéclaration client's declaration adaptor (Eai.Services.Declarations.Adaptor):
// it builds the declaration, period and declarant objects, and takes the posted declarations into its
// outbox, answering with the id given to each, or with the reason it refuses one.
using System;
using System.Collections.Generic;
using System.Globalization;
using Eai.Services.Declarations.Protocol;
using Eai.Shell.Adaptor;

namespace Eai.Services.Declarations.Adaptor
{
    public class DeclarationAdaptor
    {
        private static readonly List<PostedDeclaration> _outbox = new List<PostedDeclaration>();
        private readonly EaiAdaptorManager _manager;

        public DeclarationAdaptor(EaiAdaptorManager manager)
        {
            _manager = manager;
        }

        public Guid Id
        {
            get { return new Guid("{F0147BBD-9CF3-4567-A680-5BCE03DE88A8}"); }
        }

        /// <summary>
        /// Declarations taken by the client, oldest first.
        /// </summary>
        public static IList<PostedDeclaration> Outbox
        {
            get { lock (_outbox) return _outbox.ToArray(); }
        }

        public DeclarationInfo CreateDeclarationInfo()
        {
            return new DeclarationInfo();
        }

        public TaxDebtorInfo CreateTaxDebtorInfo()
        {
            return new TaxDebtorInfo();
        }

        /// <summary>
        /// Dates come as yyyy-MM-dd text.
        /// </summary>
        public Period CreatePeriod(string start, string end)
        {
            return new Period
            {
                Start = DateTime.ParseExact(start, "yyyy-MM-dd", CultureInfo.InvariantCulture),
                End = DateTime.ParseExact(end, "yyyy-MM-dd", CultureInfo.InvariantCulture)
            };
        }

        public string PostDeclarationV2(DeclarationTypeEnum type, DeclarationInfo info, TaxDebtorInfo taxDebtor, string data)
        {
            return _post(type, info, taxDebtor, data);
        }

        public string PostDeclarationV3(DeclarationTypeEnum type, DeclarationInfo info, TaxDebtorInfo taxDebtor, string data)
        {
            return _post(type, info, taxDebtor, data);
        }

        private string _post(DeclarationTypeEnum type, DeclarationInfo info, TaxDebtorInfo taxDebtor, string data)
        {
            if (type == DeclarationTypeEnum.Unknown)
                return "Type de déclaration non géré.";
            if (info == null || info.OpCoCode == OpCoCodeEnum.Unknown)
                return "Portail de dépôt inconnu.";
            if (info.Period == null || info.Period.End < info.Period.Start)
                return "Période de déclaration invalide.";
            if (taxDebtor == null || string.IsNullOrEmpty(taxDebtor.TaxDebtorId))
                return "Le SIRET du déclarant est obligatoire.";
            if (string.IsNullOrEmpty(data))
                return "La déclaration est vide.";

            var posted = new PostedDeclaration(Guid.NewGuid(), type, info, taxDebtor, _manager.ApplicationInfo.Name, _manager.PortalInfo.Login, data);
            lock (_outbox) _outbox.Add(posted);
            return posted.Id.ToString();
        }
    }

    /// <summary>
    /// A declaration as the client took it.
    /// </summary>
    public class PostedDeclaration
    {
        public PostedDeclaration(Guid id, DeclarationTypeEnum type, DeclarationInfo info, TaxDebtorInfo taxDebtor, string application, string login, string data)
        {
            Id = id;
            Type = type;
            Info = info;
            TaxDebtor = taxDebtor;
            Application = application;
            Login = login;
            Data = data;
        }

        public Guid Id { get; private set; }
        public DeclarationTypeEnum Type { get; private set; }
        public DeclarationInfo Info { get; private set; }
        public TaxDebtorInfo TaxDebtor { get; private set; }
        public string Application { get; private set; }
        public string Login { get; private set; }
        public string Data { get; private set; }
    }
}
