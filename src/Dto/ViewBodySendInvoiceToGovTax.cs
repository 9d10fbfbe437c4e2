/*
 * Holds one flat record of 24 decimal and 8 string values, each exposed as a public read/write
 * property over its own private backing field. No member computes, checks or links values. Each
 * getter returns its field and each setter stores the given value unchanged, so whoever fills the
 * object must keep the values consistent with one another. A new instance starts with every
 * decimal at 0 and every string null. The object has no state beyond these fields and needs no
 * order of property assignment.
 */
namespace AssistantTax.Dto
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so callers fill it with an object
    /// initializer or property by property; being a mutable reference type, every holder of the
    /// same instance sees each change made through any setter.
    /// </summary>
    public class ViewBodySendInvoiceToGovTax
    {
        
        /// <summary>
        /// Typed as decimal rather than string, so the value is held as a number: leading zeros are
        /// not kept, e.g. 007m is stored and read back as 7.
        /// </summary>
        public decimal Code_cala
        {
            get
            { return _codeCala; }
            set
            {
                _codeCala = value;
            }
        }
        /// <summary>
        /// Within this class, only the matching property's setter writes this field, and the same
        /// holds for every backing field below.
        /// </summary>
        private decimal _codeCala;

        /// <summary>
        /// The setter does no trimming, length or format check, so null, an empty string and
        /// surrounding spaces are all stored as given.
        /// </summary>
        public string Sstid
        {
            get
            { return _sstid; }
            set
            {
                _sstid = value;
            }
        }
        private string _sstid;

        public string Sstt
        {
            get
            { return _sstt; }
            set
            {
                _sstt = value;
            }
        }
        private string _sstt;

        public string Mu
        {
            get
            { return _mu; }
            set
            {
                _mu = value;
            }
        }
        private string _mu;

        /// <summary>
        /// Decimal keeps the scale it is given, so 10.50m reads back as 10.50 and 10.5m as 10.5;
        /// the two compare equal but ToString prints them differently.
        /// </summary>
        public decimal Am
        {
            get
            { return _am; }
            set
            {
                _am = value;
            }
        }
        private decimal _am;

        public decimal Fee
        {
            get
            { return _fee; }
            set
            {
                _fee = value;
            }
        }
        private decimal _fee;

        public decimal Cfee
        {
            get
            { return _cfee; }
            set
            {
                _cfee = value;
            }
        }
        private decimal _cfee;

        public string Cut
        {
            get
            { return _cut; }
            set
            {
                _cut = value;
            }
        }
        private string _cut;

        /// <summary>
        /// Stays 0 until set, and nothing in this class tells an unset value apart from a
        /// deliberately assigned zero; the same holds for every decimal property.
        /// </summary>
        public decimal Exr
        {
            get
            { return _exr; }
            set
            {
                _exr = value;
            }
        }
        private decimal _exr;

        public decimal Prdis
        {
            get
            { return _prdis; }
            set
            {
                _prdis = value;
            }
        }
        private decimal _prdis;

        public decimal Dis
        {
            get
            { return _dis; }
            set
            {
                _dis = value;
            }
        }
        private decimal _dis;

        public decimal Adis
        {
            get
            { return _adis; }
            set
            {
                _adis = value;
            }
        }
        private decimal _adis;

        public decimal Vra
        {
            get
            { return _vra; }
            set
            {
                _vra = value;
            }
        }
        private decimal _vra;

        public decimal Vam
        {
            get
            { return _vam; }
            set
            {
                _vam = value;
            }
        }
        private decimal _vam;

        /// <summary>
        /// A string property, so a new instance returns null here, not an empty string, until a
        /// value is assigned.
        /// </summary>
        public string Odt
        {
            get
            { return _odt; }
            set
            {
                _odt = value;
            }
        }
        private string _odt;

        public decimal Odr
        {
            get
            { return _odr; }
            set
            {
                _odr = value;
            }
        }
        private decimal _odr;

        public decimal Odam
        {
            get
            { return _odam; }
            set
            {
                _odam = value;
            }
        }
        private decimal _odam;

        public string Olt
        {
            get
            { return _olt; }
            set
            {
                _olt = value;
            }
        }
        private string _olt;

        public decimal Olr
        {
            get
            { return _olr; }
            set
            {
                _olr = value;
            }
        }
        private decimal _olr;

        public decimal Olam
        {
            get
            { return _olam; }
            set
            {
                _olam = value;
            }
        }
        private decimal _olam;

        public decimal Consfee
        {
            get
            { return _consfee; }
            set
            {
                _consfee = value;
            }
        }
        private decimal _consfee;

        public decimal Spro
        {
            get
            { return _spro; }
            set
            {
                _spro = value;
            }
        }
        private decimal _spro;

        public decimal Bros
        {
            get
            { return _bros; }
            set
            {
                _bros = value;
            }
        }
        private decimal _bros;

        public decimal Tcpbs
        {
            get
            { return _tcpbs; }
            set
            {
                _tcpbs = value;
            }
        }
        private decimal _tcpbs;

        public decimal Cop
        {
            get
            { return _cop; }
            set
            {
                _cop = value;
            }
        }
        private decimal _cop;

        public decimal Vop
        {
            get
            { return _vop; }
            set
            {
                _vop = value;
            }
        }
        private decimal _vop;

        /// <summary>
        /// Like the other string properties, any text is accepted unchanged, including null after a
        /// value was already set.
        /// </summary>
        public string Bsrn
        {
            get
            { return _bsrn; }
            set
            {
                _bsrn = value;
            }
        }
        private string _bsrn;

        public decimal Tsstam
        {
            get
            { return _tsstam; }
            set
            {
                _tsstam = value;
            }
        }
        private decimal _tsstam;

        public decimal Nw
        {
            get
            { return _nw; }
            set
            {
                _nw = value;
            }
        }
        private decimal _nw;

        public decimal Ssrv
        {
            get
            { return _ssrv; }
            set
            {
                _ssrv = value;
            }
        }
        private decimal _ssrv;

        /// <summary>
        /// No rounding happens on set, so a value with more decimal places than a caller expects,
        /// e.g. 1.23456m, is kept in full until something else rounds it.
        /// </summary>
        public decimal Sscv
        {
            get
            { return _sscv; }
            set
            {
                _sscv = value;
            }
        }
        private decimal _sscv;

        /// <summary>
        /// Reading this before any assignment returns null, so code that calls string methods on it
        /// must handle that case first.
        /// </summary>
        public string MyID
        {
            get
            { return _myId; }
            set
            {
                _myId = value;
            }
        }
        private string _myId;
    }
}
