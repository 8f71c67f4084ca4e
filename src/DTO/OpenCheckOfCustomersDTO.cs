/*
 * Holds, for one customer, the number of open checks and their summed price; plain properties
 * only.
 */
namespace SoldeNia.MODEL.DTO
{
    public class OpenCheckOfCustomersDTO
    {
        private int _CustomerId;
        public int CustomerId
        {
            get => _CustomerId;
            set => _CustomerId = value;
        }
        /// <summary>
        /// The count is an int and the sum a decimal, so money values stay exact.
        /// </summary>
        private int _CountOfOpenCheck;
        public int CountOfOpenCheck
        {
            get => _CountOfOpenCheck;
            set => _CountOfOpenCheck = value;
        }
        private decimal _SumPriceOfOpenCheck;
        public decimal SumPriceOfOpenCheck
        {
            get => _SumPriceOfOpenCheck;
            set => _SumPriceOfOpenCheck = value;
        }
    }
}
