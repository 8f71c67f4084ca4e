/*
 * Holds one set of yes/no flags keyed by AndroidDevicesPermisionId and tied to a VasetehId. The
 * flags cover create, edit and delete for invoices, pre-invoices and GetFromCustomer, plus several
 * single switches. Every flag is an independent bool that starts false, so a new object grants
 * nothing until each property is set. The class has no logic: it neither derives one flag from
 * another nor checks that they agree.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidDevicesPermisionDATA
    {
        #region Ctor
        public AndroidDevicesPermisionDATA()
        {
        }
        #endregion

        #region Properties
        private int _AndroidDevicesPermisionId;
        public int AndroidDevicesPermisionId
        {
            get { return _AndroidDevicesPermisionId; }
            set { _AndroidDevicesPermisionId = value; }
        }

        /// <summary>
        /// VasetehId is a plain int with no link enforced here. An object that was never assigned
        /// one carries 0.
        /// </summary>
        private int _VasetehId;
        public int VasetehId
        {
            get { return _VasetehId; }
            set { _VasetehId = value; }
        }

        /// <summary>
        /// NewInvoice, EditInvoice, DeleteInvoice and their Y-suffixed counterparts below are six
        /// separate fields. Setting NewInvoice does not touch NewInvoiceY, or the reverse.
        /// </summary>
        private bool _NewInvoice;
        public bool NewInvoice
        {
            get { return _NewInvoice; }
            set { _NewInvoice = value; }
        }

        private bool _EditInvoice;
        public bool EditInvoice
        {
            get { return _EditInvoice; }
            set { _EditInvoice = value; }
        }

        private bool _DeleteInvoice;
        public bool DeleteInvoice
        {
            get { return _DeleteInvoice; }
            set { _DeleteInvoice = value; }
        }

        private bool _NewInvoiceY;
        public bool NewInvoiceY
        {
            get { return _NewInvoiceY; }
            set { _NewInvoiceY = value; }
        }

        private bool _EditInvoiceY;
        public bool EditInvoiceY
        {
            get { return _EditInvoiceY; }
            set { _EditInvoiceY = value; }
        }

        private bool _DeleteInvoiceY;
        public bool DeleteInvoiceY
        {
            get { return _DeleteInvoiceY; }
            set { _DeleteInvoiceY = value; }
        }

        /// <summary>
        /// The pre-invoice trio has the same shape as the invoice trio but its own fields, so a
        /// value set for one kind never carries over to the other.
        /// </summary>
        private bool _NewPreInvoice;
        public bool NewPreInvoice
        {
            get { return _NewPreInvoice; }
            set { _NewPreInvoice = value; }
        }

        private bool _EditPreInvoice;
        public bool EditPreInvoice
        {
            get { return _EditPreInvoice; }
            set { _EditPreInvoice = value; }
        }

        private bool _DeletePreInvoice;
        public bool DeletePreInvoice
        {
            get { return _DeletePreInvoice; }
            set { _DeletePreInvoice = value; }
        }

        /// <summary>
        /// Create, edit and delete for GetFromCustomer are also separate. For example,
        /// EditGetFromCustomer can be true while NewGetFromCustomer is false, and nothing rejects
        /// such combinations.
        /// </summary>
        private bool _NewGetFromCustomer;
        public bool NewGetFromCustomer
        {
            get { return _NewGetFromCustomer; }
            set { _NewGetFromCustomer = value; }
        }

        private bool _EditGetFromCustomer;
        public bool EditGetFromCustomer
        {
            get { return _EditGetFromCustomer; }
            set { _EditGetFromCustomer = value; }
        }

        private bool _DeleteGetFromCustomer;
        public bool DeleteGetFromCustomer
        {
            get { return _DeleteGetFromCustomer; }
            set { _DeleteGetFromCustomer = value; }
        }

        /// <summary>
        /// ChangeSalePrice and every flag after it are single switches without create, edit or
        /// delete variants.
        /// </summary>
        private bool _ChangeSalePrice;
        public bool ChangeSalePrice
        {
            get { return _ChangeSalePrice; }
            set { _ChangeSalePrice = value; }
        }

        private bool _MoavvaghCustomer;
        public bool MoavvaghCustomer
        {
            get { return _MoavvaghCustomer; }
            set { _MoavvaghCustomer = value; }
        }

        private bool _MojodiAnbar;
        public bool MojodiAnbar
        {
            get { return _MojodiAnbar; }
            set { _MojodiAnbar = value; }
        }

        private bool _PrintMandehOnPrint;

        public bool PrintMandehOnPrint
        {
            get { return _PrintMandehOnPrint; }
            set { _PrintMandehOnPrint = value; }
        }

        private bool _HavalehAnbar;

        public bool HavalehAnbar
        {
            get { return _HavalehAnbar; }
            set { _HavalehAnbar = value; }
        }

        private bool _ManualEshantion;

        public bool ManualEshantion
        {
            get { return _ManualEshantion; }
            set { _ManualEshantion = value; }
        }

        #endregion
    }
}
