/*
 * Carries one customer record between layers as a plain mutable object. Each private field is
 * exposed through a public property whose getter returns it and whose setter overwrites it. There
 * is no validation, trimming or change tracking. Nothing is computed from one field into another,
 * so FullName is not rebuilt when FirstName or LastName change, and whatever sets them must keep
 * them in step. A new instance holds the language defaults until it is filled: null strings, zero
 * numbers, false flags and DateTime.MinValue for ContactDate.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class CustomerDATA
    {
        /// <summary>
        /// Integer key of the customer. It stays 0 until assigned, so from this class alone a 0
        /// cannot be told apart from an unset record.
        /// </summary>
        int _CustomerId;
        /// <summary>
        /// CustomerCode is a string kept separately from the integer CustomerId, and the class does
        /// not tie the two together.
        /// </summary>
        string _CustomerCode;
        string _FirstName;
        string _LastName;
        string _FullName;
        /// <summary>
        /// The three Bed codes here and the three Bes codes below form two parallel sets of string
        /// codes (Col, Moien, Tafzili). Each of the six is set on its own and none is checked
        /// against the others.
        /// </summary>
        string _Col_Code_Bed;
        string _Moien_Code_Bed;
        string _Tafzili_Code_Bed;
        string _Col_Code_Bes;
        string _Moien_Code_Bes;
        string _Tafzili_Code_Bes;
        string _Address;
        string _OfficeTel;
        string _OfficeMobile;
        string _Description;
        string _AliasName;
        string _EconomicCode;
        /// <summary>
        /// ContactDate is a value type, so it is never null. An unset date reads as
        /// DateTime.MinValue rather than as a missing value.
        /// </summary>
        DateTime _ContactDate;

        string _NationCode;
        string _FaxNo;
        string _Email;
        string _WebSite;
        string _ConnectCustName;
        string _ConnectCustTel;
        string _ConnectCustMobile;

        /// <summary>
        /// The decimal and int settings below start at 0 and accept any value, including negatives.
        /// No range such as 0 to 100 is enforced on TakhfifPersent or Porsant.
        /// </summary>
        decimal _TakhfifPersent;
        int _MohlatTasviyeh;
        decimal _Etebar;
        bool _FactOutOfEtebar;
        decimal _FirstBedBes;
        /// <summary>
        /// IsActive defaults to false, so a newly constructed customer reads as inactive until the
        /// flag is set.
        /// </summary>
        bool _IsActive;

        /// <summary>
        /// Kharid, Foroosh, Personel and Vaseteh are independent flags, and any combination of them
        /// can be true at once, including all or none.
        /// </summary>
        bool _Kharid;
        bool _Foroosh;
        bool _Personel;
        bool _Vaseteh;
        decimal _Porsant;

        bool _InBlackList;
        /// <summary>
        /// SellTypeId holds the same key as SellTypeDATA.SellTypeId, and MasirId is another plain
        /// int reference. Both read 0 when unset, and nothing here checks that a matching record
        /// exists.
        /// </summary>
        int _SellTypeId;
        string _CodePosti;
        string _Job;

        int _MasirId;
        decimal _Mandeh;

        /// <summary>
        /// Latitude and Longitude are stored as decimal rather than double, so they keep the exact
        /// digits they are given. No bounds such as plus or minus 90 or 180 are checked.
        /// </summary>
        decimal _Latitude;
        decimal _Longitude;

        #region Properties
        /// <summary>
        /// Each property below passes straight through to the field of the same name with a leading
        /// underscore. Setting one has no side effect on any other property.
        /// </summary>
        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }

        public string CustomerCode
        {
            get { return _CustomerCode; }
            set { _CustomerCode = value; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }

        public string Col_Code_Bed
        {
            get { return _Col_Code_Bed; }
            set { _Col_Code_Bed = value; }
        }

        public string Moien_Code_Bed
        {
            get { return _Moien_Code_Bed; }
            set { _Moien_Code_Bed = value; }
        }

        public string Tafzili_Code_Bed
        {
            get { return _Tafzili_Code_Bed; }
            set { _Tafzili_Code_Bed = value; }
        }

        public string Col_Code_Bes
        {
            get { return _Col_Code_Bes; }
            set { _Col_Code_Bes = value; }
        }

        public string Moien_Code_Bes
        {
            get { return _Moien_Code_Bes; }
            set { _Moien_Code_Bes = value; }
        }

        public string Tafzili_Code_Bes
        {
            get { return _Tafzili_Code_Bes; }
            set { _Tafzili_Code_Bes = value; }
        }

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string OfficeTel
        {
            get { return _OfficeTel; }
            set { _OfficeTel = value; }
        }

        public string OfficeMobile
        {
            get { return _OfficeMobile; }
            set { _OfficeMobile = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string AliasName
        {
            get { return _AliasName; }
            set { _AliasName = value; }
        }

        public string EconomicCode
        {
            get { return _EconomicCode; }
            set { _EconomicCode = value; }
        }

        public DateTime ContactDate
        {
            get { return _ContactDate; }
            set { _ContactDate = value; }
        }

        public string NationCode
        {
            get { return _NationCode; }
            set { _NationCode = value; }
        }

        public string FaxNo
        {
            get { return _FaxNo; }
            set { _FaxNo = value; }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public string WebSite
        {
            get { return _WebSite; }
            set { _WebSite = value; }
        }

        public string ConnectCustName
        {
            get { return _ConnectCustName; }
            set { _ConnectCustName = value; }
        }

        public string ConnectCustTel
        {
            get { return _ConnectCustTel; }
            set { _ConnectCustTel = value; }
        }

        public string ConnectCustMobile
        {
            get { return _ConnectCustMobile; }
            set { _ConnectCustMobile = value; }
        }

        public decimal TakhfifPersent
        {
            get { return _TakhfifPersent; }
            set { _TakhfifPersent = value; }
        }

        public int MohlatTasviyeh
        {
            get { return _MohlatTasviyeh; }
            set { _MohlatTasviyeh = value; }
        }

        public decimal Etebar
        {
            get { return _Etebar; }
            set { _Etebar = value; }
        }

        public bool FactOutOfEtebar
        {
            get { return _FactOutOfEtebar; }
            set { _FactOutOfEtebar = value; }
        }

        public decimal FirstBedBes
        {
            get { return _FirstBedBes; }
            set { _FirstBedBes = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        public bool Kharid
        {
            get { return _Kharid; }
            set { _Kharid = value; }
        }

        public bool Foroosh
        {
            get { return _Foroosh; }
            set { _Foroosh = value; }
        }

        public bool Personel
        {
            get { return _Personel; }
            set { _Personel = value; }
        }

        public bool Vaseteh
        {
            get { return _Vaseteh; }
            set { _Vaseteh = value; }
        }

        public decimal Porsant
        {
            get { return _Porsant; }
            set { _Porsant = value; }
        }

        public bool InBlackList
        {
            get { return _InBlackList; }
            set { _InBlackList = value; }
        }

        public int SellTypeId
        {
            get { return _SellTypeId; }
            set { _SellTypeId = value; }
        }

        public string CodePosti
        {
            get { return _CodePosti; }
            set { _CodePosti = value; }
        }

        public string Job
        {
            get { return _Job; }
            set { _Job = value; }
        }

        public int MasirId
        {
            get { return _MasirId; }
            set { _MasirId = value; }
        }

        public decimal Mandeh
        {
            get { return _Mandeh; }
            set { _Mandeh = value; }
        }

        public decimal Latitude
        {
            get { return _Latitude; }
            set { _Latitude = value; }
        }

        public decimal Longitude
        {
            get { return _Longitude; }
            set { _Longitude = value; }
        }
        #endregion
    }
}
