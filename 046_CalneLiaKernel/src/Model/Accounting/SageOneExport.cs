/*
 * Pushes a local chart of accounts to a remote ledger-account service through the injected
 * IDataService. ExportAccountingPlan first loads the remote ledger accounts page by page via
 * GetAllAccounts, then keys the local accounts by Code and the remote ones by NominalCode rendered
 * as a string. Each eligible local account, taken in ascending code order, either updates its
 * remote match with Put or is created with Post. For a created account, the type, classification
 * and visibility flags are chosen from the first digit of its code. The result pairs a flag with
 * the number of accounts sent.
 */
using System.Collections.Generic;
using System.Linq;
using System;
namespace CalneLia.Kernel.Model.Accounting
{
    public class SageOneExport
    {
        /// <summary>
        /// Set once by the constructor; every read and write of remote accounts in this class goes
        /// through it.
        /// </summary>
        private IDataService DataService;

        public SageOneExport(IDataService dataService)
        {
            DataService = dataService;
        }


        /// <summary>
        /// Returns an empty list when the first response is null. Otherwise it keeps requesting
        /// pages while the last response has a non-empty Next, and stops as soon as a response is
        /// null. Each item is cast to LedgerAccount, so an item of another type throws
        /// InvalidCastException.
        /// </summary>
        private List<LedgerAccount> GetAllAccounts()
        {               
            var listComptes = new List<LedgerAccount>();
            int pageIndex = 0;
            // The first request carries no page parameter; the "as" cast turns a result of any
            // other type into null.
            var response = DataService.Get(Endpoints.LedgerAccounts, "?attributes=all&items_per_page=200") as IAccountsResponse;
            if (response != null)
            {
                foreach (ILedgerAccount cpt in response.Items)
                {
                    listComptes.Add((LedgerAccount)cpt);
                }
                // Next is used only as a signal to continue; the page asked for comes from
                // pageIndex. For three pages the requests are: no page, then page=1, then page=2.
                while (response != null && !String.IsNullOrEmpty(response.Next))
                {
                    pageIndex++;
                    response = DataService.Get(Endpoints.LedgerAccounts, string.Format("?attributes=all&page={0}&items_per_page=200", pageIndex)) as IAccountsResponse;
                    if (response != null)
                    {
                        foreach (ILedgerAccount cpt in response.Items)
                        {
                            listComptes.Add((LedgerAccount)cpt);
                        }
                    }
                }
            }
            return listComptes;
        }

        /// <summary>
        /// Returns (false, 0) when comptes is null or empty; otherwise returns (true, n), where n
        /// counts the accounts sent by Put or Post.
        /// </summary>
        public Tuple<bool,int> ExportAccountingPlan(List<Compte> comptes)
        {
            
            int nbComptesExportes = 0;
            bool ret = true;
            
            ILedgerAccount  sou = null;
            string libelle = "";
            if (comptes != null && comptes.Count>0)
            {
                Dictionary<string, Compte> dicComptes = new Dictionary<string, Compte>();
                // If two accounts share a code, the last one wins. A null Code throws
                // ArgumentNullException from the dictionary indexer.
                comptes.ForEach(a => dicComptes[a.Code] = a);
                List<LedgerAccount> comptesSageOne = GetAllAccounts();
                Dictionary<string, ILedgerAccount> dicComptesSageOne = new Dictionary<string, ILedgerAccount>();
                // Matching is by exact string, so a local code only matches a remote account whose
                // nominal code prints the same way.
                comptesSageOne.ForEach(a => dicComptesSageOne[a.NominalCode.ToString()] = a);

                // Keys are sorted as strings, so "10" comes before "2".
                foreach (KeyValuePair<string,Compte> cpt in dicComptes.OrderBy(comptetGE => comptetGE.Key))
                {
                    Compte c = cpt.Value;
                    int i;
                    // Codes that are not numeric, or that fall outside the Int32 range, are
                    // skipped silently and not counted.
                    if (int.TryParse(c.Code, out i))
                    {
                        // Auxiliary accounts whose code starts with "4" are skipped; auxiliary
                        // accounts with any other first digit are still exported.
                        if (!(c.EstAuxiliaire() && c.Code.Substring(0,1)=="4"))
                        {
                            // The label is expected to be the code, two separator characters, the
                            // name and six trailing characters. For code "512" and label "512:
                            // Banque123456", Substring(5) gives "Banque123456", dropping the last
                            // six gives "Banque", and the result is "EC-Banque". A label shorter
                            // than the code length plus eight throws ArgumentOutOfRangeException.
                            libelle = c.Label.Substring(c.Code.Length + 2);
                            libelle = "EC-" + libelle.Substring(0, libelle.Length - 6);

                            // Existing remote account: only the chart flag and the names are
                            // changed before the Put.
                            if (dicComptesSageOne.ContainsKey(cpt.Key))
                            {
                                sou = dicComptesSageOne[cpt.Key];
                                sou.IncludedInChart = true;
                                sou.DisplayName = libelle;
                                sou.Name = sou.DisplayName;
                                ((IObjectGet)sou).DisplayedAs = sou.DisplayName;

                                // The Id fields are filled from the nested type and classification
                                // objects loaded by GetAllAccounts, so the Put carries them. If
                                // either nested object is null, this throws
                                // NullReferenceException.
                                sou.LedgerAccountTypeId = sou.LedgerAccountType.ID;
                                sou.LedgerAccountClassificationId = sou.LedgerAccountClassification.ID;
                                DataService.Put(Endpoints.LedgerAccount, sou);
                            }
                            else
                            {
                                // New account: CreatedAt is local time formatted with the current
                                // culture.
                                sou = new LedgerAccount();
                                sou.CreatedAt = DateTime.Now.ToString();
                                // Codes starting with "0" or "9" match no case. Such an account is
                                // posted with only its name, nominal code and chart flag set.
                                switch (c.Code.Substring(0, 1))
                                {
                                    case "1":
                                        //Compte de bilan
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.Equity);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.Capital);
                                        sou.VisibleInOtherPayments = true;
                                        sou.VisibleInOtherReceipts = true;
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;
                                        break;
                                    case "2":
                                        //Compte de bilan
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.FixedAssets);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.FixedAssets);
                                        sou.VisibleInOtherPayments = true;
                                        sou.VisibleInOtherReceipts = true;
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;

                                        break;
                                    case "3":
                                        //Compte de bilan
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.Inventory);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.CurrentAssets);
                                        sou.VisibleInOtherPayments = true;
                                        sou.VisibleInOtherReceipts = true;
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;
                                        break;
                                    // Only non-auxiliary class 4 accounts reach this case, because
                                    // the check above filters out auxiliary ones.
                                    case "4":
                                        //Compte de bilan
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.OtherDebtors);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.CurrentLiabilities);
                                        sou.VisibleInOtherPayments = true;
                                        sou.VisibleInOtherReceipts = true;
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;
                                        break;
                                    case "5":
                                        //Compte de bilan
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.CashAccounts);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.Cash);
                                        // Cash accounts are made visible in banking, not in other
                                        // payments or receipts like classes 1 to 4.
                                        sou.VisibleInBanking = true;
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;
                                        break;
                                    case "6":
                                        //Compte d'exploitation
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.CostOfSales);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.CostofSales);
                                        sou.VisibleInExpenses = true;
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;
                                        break;
                                    case "7":
                                        //Compte d'exploitation
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.Sales);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.DirectIncome);
                                        sou.VisibleInSales = true;
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;
                                        break;
                                    case "8":
                                        sou.LedgerAccountTypeId = LedgerAccountType.GetType(AccountTypes.Suspense);
                                        sou.LedgerAccountClassificationId = LedgerAccountClassification.GetType(AccountClassifications.IncomeAndExpenses);
                                        sou.VisibleInReporting = true;
                                        sou.VisibleInJournals = true;
                                        break;


                                }
                                sou.IncludedInChart = true;
                                sou.DisplayName = libelle;
                                sou.Name = sou.DisplayName;
                                ((IObjectGet)sou).DisplayedAs = sou.DisplayName;
                                // This conversion cannot fail, because the same string already
                                // passed int.TryParse.
                                sou.NominalCode = Convert.ToInt32(c.Code);
                                DataService.Post(Endpoints.LedgerAccount, sou);
                            }

                            // Counts updates and creations alike; the results of Put and Post are
                            // not checked, so this counts requests sent.
                            nbComptesExportes++;
                        }
                    }
                }
                // ret is still true on this path, so a non-empty input always reports true.
                return new Tuple<bool, int> (ret,nbComptesExportes);
            }
            return new Tuple<bool, int>(false, 0);


        }
    }
}
