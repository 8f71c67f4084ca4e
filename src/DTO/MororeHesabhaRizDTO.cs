/*
 * One row with Sanad identifiers, a line comment, Bed, Bes and Mandeh amounts, a Tashkhis text and
 * three account codes. Every property only stores a value, and none is derived from another.
 */
using System;

namespace SoldeNia.MODEL.DTO
{
    public class MororeHesabhaRizDTO
    {
        private int _SanadId;
        public int SanadId
        {
            get => _SanadId;
            set => _SanadId = value;
        }
        private DateTime _SanadDate;
        public DateTime SanadDate
        {
            get => _SanadDate;
            set => _SanadDate = value;
        }
        /// <summary>
        /// SanadNumber1 and SanadNumber2 are ints, while SanadNumber is a separate string. The
        /// class does not build one from the others.
        /// </summary>
        private int _SanadNumber1;
        public int SanadNumber1
        {
            get => _SanadNumber1;
            set => _SanadNumber1 = value;
        }
        private int _SanadNumber2;
        public int SanadNumber2
        {
            get => _SanadNumber2;
            set => _SanadNumber2 = value;
        }
        private string _SanadNumber;
        public string SanadNumber
        {
            get => _SanadNumber;
            set => _SanadNumber = value;
        }
        private string _CommentLine;
        public string CommentLine
        {
            get => _CommentLine;
            set => _CommentLine = value;
        }
        /// <summary>
        /// Bed, Bes and Mandeh are set independently. With Bed 100 and Bes 40, Mandeh stays at
        /// whatever was assigned, 0 by default, rather than becoming 60.
        /// </summary>
        private decimal _Bed;
        public decimal Bed
        {
            get => _Bed;
            set => _Bed = value;
        }
        private decimal _Bes;
        public decimal Bes
        {
            get => _Bes;
            set => _Bes = value;
        }
        private decimal _Mandeh;
        public decimal Mandeh
        {
            get => _Mandeh;
            set => _Mandeh = value;
        }
        /// <summary>
        /// Tashkhis is free text, null on a new instance.
        /// </summary>
        private string _Tashkhis;
        public string Tashkhis
        {
            get => _Tashkhis;
            set => _Tashkhis = value;
        }
        /// <summary>
        /// Col_Code, Moien_Code and Tafzili_Code are strings, so formatting such as leading zeros
        /// is kept exactly.
        /// </summary>
        private string _Col_Code;
        public string Col_Code
        {
            get => _Col_Code;
            set => _Col_Code = value;
        }
        private string _Moien_Code;
        public string Moien_Code
        {
            get => _Moien_Code;
            set => _Moien_Code = value;
        }
        private string _Tafzili_Code;
        public string Tafzili_Code
        {
            get => _Tafzili_Code;
            set => _Tafzili_Code = value;
        }
    }
}
