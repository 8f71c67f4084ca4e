/*
 * Describes one invoice line for display. It holds the invoice and Anbar ids, the product id, code
 * and name, quantity, unit name, unit price and line total. It only stores values.
 */
namespace SoldeNia.MODEL.DTO
{
    public class MororeHesabhaRizInvoiceItemsDTO
    {
        private int _InvoiceId;
        public int InvoiceId
        {
            get => _InvoiceId;
            set => _InvoiceId = value;
        }
        private int _InvoiceNumber;
        public int InvoiceNumber
        {
            get => _InvoiceNumber;
            set => _InvoiceNumber = value;
        }
        /// <summary>
        /// AnbarId and ProductId are int keys that read 0 until set.
        /// </summary>
        private int _AnbarId;
        public int AnbarId
        {
            get => _AnbarId;
            set => _AnbarId = value;
        }
        private int _ProductId;
        public int ProductId
        {
            get => _ProductId;
            set => _ProductId = value;
        }
        /// <summary>
        /// ProductCode is a string, so leading zeros survive.
        /// </summary>
        private string _ProductCode;
        public string ProductCode
        {
            get => _ProductCode;
            set => _ProductCode = value;
        }
        private string _ProductName;
        public string ProductName
        {
            get => _ProductName;
            set => _ProductName = value;
        }
        /// <summary>
        /// Few is a decimal, so fractional quantities such as 2.5 fit.
        /// </summary>
        private decimal _Few;
        public decimal Few
        {
            get => _Few;
            set => _Few = value;
        }
        private string _UOMName;
        public string UOMName
        {
            get => _UOMName;
            set => _UOMName = value;
        }
        private decimal _Price;
        public decimal Price
        {
            get => _Price;
            set => _Price = value;
        }
        /// <summary>
        /// TotalPrice is not computed from Few and Price. With Few 2.5 and Price 40, it is not set
        /// to 100 here.
        /// </summary>
        private decimal _TotalPrice;
        public decimal TotalPrice
        {
            get => _TotalPrice;
            set => _TotalPrice = value;
        }
    }
}
