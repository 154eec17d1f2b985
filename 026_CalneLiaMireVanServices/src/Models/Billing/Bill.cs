/*
 * Holds one bill's data: an id fixed at construction, plus a settable date, reference, amount,
 * state and PDF path.
 */
using System;

namespace CalneLia.MireVan.Services.Models.Billing
{
    public class Bill
    {
        public Bill(int id)
        {
            Id = id;
        }

        public int Id { get; }
        public DateTime Date { get; set; }
        public string Reference { get; set; }
        public decimal Amount { get; set; }
        public string State { get; set; }
        public string PdfPath { get; set; }
    }
}
