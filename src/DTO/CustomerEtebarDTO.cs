/*
 * Carries one customer's Etebar amount, a FactOutOfEtebar flag and the FirstBedBes and Mandeh
 * figures. Every property only stores and returns its backing field.
 */
namespace SoldeNia.MODEL.DTO
{
    public class CustomerEtebarDTO
    {
        private int _CustomerId;
        public int CustomerId
        {
            get => _CustomerId;
            set => _CustomerId = value;
        }
        private decimal _Etebar;
        public decimal Etebar
        {
            get => _Etebar;
            set => _Etebar = value;
        }
        /// <summary>
        /// This is false on a new instance until set.
        /// </summary>
        private bool _FactOutOfEtebar;
        public bool FactOutOfEtebar
        {
            get => _FactOutOfEtebar;
            set => _FactOutOfEtebar = value;
        }
        private decimal _FirstBedBes;
        public decimal FirstBedBes
        {
            get => _FirstBedBes;
            set => _FirstBedBes = value;
        }
        /// <summary>
        /// Mandeh is stored as given; the class does not compute it from FirstBedBes or Etebar.
        /// </summary>
        private decimal _Mandeh;
        public decimal Mandeh
        {
            get => _Mandeh;
            set => _Mandeh = value;
        }
    }
}
