/*
 * Holds one invoice header for a customer, with its lines in TheLastInvoiceKharidItemsOfCustomer.
 * TotalPrice and the FNesieh, FNaghd, Fcart and FCheck amounts are stored as given. Nothing
 * recomputes them from the lines or checks that they add up. Its shape matches
 * OpenInvoiceOfCustomersDTO.
 */
using System;
using System.Collections.Generic;

namespace SoldeNia.MODEL.DTO
{
    public class LastInvoiceKharidOfCustomerDTO
    {
        private int _InvoiceId;
        public int InvoiceId
        {
            get => _InvoiceId;
            set => _InvoiceId = value;
        }
        private int _CustomerId;
        public int CustomerId
        {
            get => _CustomerId;
            set => _CustomerId = value;
        }
        private int _InvoiceNumber;
        public int InvoiceNumber
        {
            get => _InvoiceNumber;
            set => _InvoiceNumber = value;
        }
        /// <summary>
        /// On a new instance InvoiceDate is DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _InvoiceDate;
        public DateTime InvoiceDate
        {
            get => _InvoiceDate;
            set => _InvoiceDate = value;
        }
        private decimal _TotalPrice;
        public decimal TotalPrice
        {
            get => _TotalPrice;
            set => _TotalPrice = value;
        }
        private decimal _FNesieh;
        public decimal FNesieh
        {
            get => _FNesieh;
            set => _FNesieh = value;
        }
        private decimal _FNaghd;
        public decimal FNaghd
        {
            get => _FNaghd;
            set => _FNaghd = value;
        }
        private decimal _Fcart;
        public decimal Fcart
        {
            get => _Fcart;
            set => _Fcart = value;
        }
        private decimal _FCheck;
        public decimal FCheck
        {
            get => _FCheck;
            set => _FCheck = value;
        }
        /// <summary>
        /// TotalDiscount, SumMaliat and SumAvarez are independent of the lines' DiscountValue,
        /// Maliat and Avarez. Adding or removing lines leaves them unchanged.
        /// </summary>
        private decimal _TotalDiscount;
        public decimal TotalDiscount
        {
            get => _TotalDiscount;
            set => _TotalDiscount = value;
        }
        private decimal _SumMaliat;
        public decimal SumMaliat
        {
            get => _SumMaliat;
            set => _SumMaliat = value;
        }
        private decimal _SumAvarez;
        public decimal SumAvarez
        {
            get => _SumAvarez;
            set => _SumAvarez = value;
        }
        /// <summary>
        /// TasviehShodeh defaults to false.
        /// </summary>
        private bool _TasviehShodeh;
        public bool TasviehShodeh
        {
            get => _TasviehShodeh;
            set => _TasviehShodeh = value;
        }
        /// <summary>
        /// This field is null until the property is first read, or after null is assigned through
        /// the setter.
        /// </summary>
        private List<LastInvoiceKharidItemsOfCustomerDTO> _theLastInvoiceKharidItemsOfCustomer;
        public List<LastInvoiceKharidItemsOfCustomerDTO> TheLastInvoiceKharidItemsOfCustomer
        {
            // The getter creates an empty list when the field is null, so it never returns null.
            // After the property is set to null, the next read returns a fresh empty list, and
            // items added to that list stay attached.
            get
            {
                if (_theLastInvoiceKharidItemsOfCustomer == null)
                    _theLastInvoiceKharidItemsOfCustomer = new List<LastInvoiceKharidItemsOfCustomerDTO>();
                return _theLastInvoiceKharidItemsOfCustomer;

            }
            // The setter keeps the caller's list object itself, not a copy, so later changes to
            // that list show through the property.
            set => _theLastInvoiceKharidItemsOfCustomer = value;
        }
    }
}
