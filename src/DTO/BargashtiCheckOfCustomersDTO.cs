/*
 * Holds, for one customer, a count and a money total of Bargashti checks as plain get/set
 * properties with no logic.
 */
namespace SoldeNia.MODEL.DTO
{
    public class BargashtiCheckOfCustomersDTO
    {
        private int _CustomerId;
        public int CustomerId
        {
            get => _CustomerId;
            set => _CustomerId = value;
        }
        /// <summary>
        /// The count is an int and the total a decimal, so summed prices keep their exact decimal
        /// digits.
        /// </summary>
        private int _CountOfBargashtiCheck;
        public int CountOfBargashtiCheck
        {
            get => _CountOfBargashtiCheck;
            set => _CountOfBargashtiCheck = value;
        }
        private decimal _SumPriceOfBargashtiCheck;
        public decimal SumPriceOfBargashtiCheck
        {
            get => _SumPriceOfBargashtiCheck;
            set => _SumPriceOfBargashtiCheck = value;
        }
    }
}
