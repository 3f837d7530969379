/*
 * Promotion row with optional start date, end date and status; NULL columns leave these null.
 */
using System;

namespace WebApplication2.Models
{
    public class dbPromotion
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public Nullable<DateTime> DateBegin { get; set; }
        public Nullable<DateTime> DateEnd { get; set; }
        public Nullable<bool> Status { get; set; }
    }
}
