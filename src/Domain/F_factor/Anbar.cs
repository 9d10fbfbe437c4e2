/*
 * A plain mutable record that holds one row of values: each private field backs exactly one public
 * property whose getter returns the field and whose setter overwrites it. No property validates,
 * converts, rounds or derives anything, and no setter touches any other field. Values therefore
 * arrive and leave exactly as the caller supplied them, so any rule linking two members has to be
 * applied by the code that fills or reads the object. The class declares no constructor, so it has
 * a public parameterless one, and every field starts at its type's default until something assigns
 * it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace AssistantTax.Domain.F_factor
{
    /// <summary>
    /// Instances are fully mutable and carry no identity logic, so two objects with equal values
    /// are still different references. Nothing here overrides Equals or GetHashCode.
    /// </summary>
    public class Anbar
    {
        /// <summary>
        /// A long holds whole numbers only. A new instance keeps the default until a caller sets
        /// it, because nothing in this class generates or increments the value.
        /// </summary>
        private long _recIndex;
        
        /// <summary>
        /// Reference-type fields such as this string start as null, not empty. Each string setter
        /// also accepts null or empty text without complaint, so readers should handle both.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// The decimal fields store base-10 values exactly up to 28–29 significant digits. For
        /// example 0.1m + 0.2m equals 0.3m exactly, which double arithmetic does not guarantee.
        /// </summary>
        private decimal _tedad;
        
        private string _vahed;
        
        private int _decimal;
        
        private decimal _type_code;
        
        private decimal _code_cala;
        
        /// <summary>
        /// The four price_for fields are separate slots. Setting one leaves the other three
        /// untouched, and nothing copies or falls back between them.
        /// </summary>
        private decimal _price_for;
        
        private decimal _price_for2;
        
        private decimal _price_for3;
        
        private decimal _price_for4;
        
        private decimal _price_kh;
        
        /// <summary>
        /// Byte fields hold only 0 to 255. For an int source, (byte)256 gives 0 in an unchecked
        /// context and throws OverflowException in a checked one.
        /// </summary>
        private byte _TypeShow;
        
        private decimal _hes_codd;
        
        private decimal _hes_codd2;
        
        private decimal _in_baste;
        
        private string _fanni;
        
        private decimal _khdm;
        
        /// <summary>
        /// Nullable fields use null to mean no value, which is distinct from zero. Lifted operators
        /// propagate null, so a null dars_mal plus 5 yields null rather than 5.
        /// </summary>
        private System.Nullable<decimal> _dars_mal;
        
        private System.Nullable<decimal> _dars_ava;
        
        private string _BusyUser;
        
        private decimal _point;
        
        private System.Nullable<decimal> _chegali;
        
        /// <summary>
        /// Unlike the neighbouring decimal members this one is a double. Combining it with a
        /// decimal needs an explicit cast such as (decimal)porsant.Value, and that cast throws
        /// OverflowException for NaN, infinity or magnitudes beyond the decimal range.
        /// </summary>
        private System.Nullable<double> _porsant;
        
        private byte _porsantType;
        
        /// <summary>
        /// Event_ID and Event_Row are stored side by side with no check that they belong together.
        /// Setting one never resets or validates the other.
        /// </summary>
        private long _Event_ID;
        
        private int _Event_Row;
        
        private System.Nullable<decimal> _mozd;
        
        private System.Nullable<decimal> _Sarbar;
        
        private int _ModatTasvieh;
        
        private decimal _CodeTamin;
        
        private byte _typecalc;
        
        /// <summary>
        /// Guid is a value type, so this field can never be null. Nothing here creates a new Guid,
        /// so a fresh instance keeps the default until a caller assigns one.
        /// </summary>
        private System.Guid _RecordID;
        
        private decimal _ConsumerPrice;
        
        private string _Description;
        
        private byte _MojoudiType;
        
        private decimal _weight;
        
        private decimal _ConsumerPrice2;
        
        private decimal _ConsumerPrice3;
        
        private string _fanni2;
        
        private string _fanni3;
        
        private string _fanni4;
        
        private string _fanni5;
        
        private decimal _Guarantee;
        
        private decimal _sangFromKup1;
        
        private decimal _sangFromKup2;
        
        private decimal _sangFromKup3;
        
        private byte _sangKhdmMohit;
        
        private decimal _EstimateTolidWithKala;
        
        /// <summary>
        /// A nullable DateTime that stays null until assigned. The setter keeps the value and its
        /// Kind as given, without converting time zones.
        /// </summary>
        private System.Nullable<System.DateTime> _DTSendToWC;
        
        private decimal _checked;
        
        private System.Nullable<decimal> _TaxStuffID;
        
        /// <summary>
        /// The id and the goodsunit reference below are two independent fields. Assigning the
        /// object does not fill in this id, and assigning the id does not load or clear the object,
        /// so code that needs them to agree must set both.
        /// </summary>
        private System.Nullable<int> _GoodsUnit_ID;
        
        private GoodsUnit _goodsunit;
        
        
        /// <summary>
        /// Like every property in this class this is a straight pass-through, so any value a long
        /// can hold is accepted, including negatives and zero.
        /// </summary>
        public long recIndex
        {
            get
            {
                return this._recIndex;
            }
            set
            {
                this._recIndex = value;
            }
        }
        
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        
        public decimal tedad
        {
            get
            {
                return this._tedad;
            }
            set
            {
                this._tedad = value;
            }
        }
        
        public string vahed
        {
            get
            {
                return this._vahed;
            }
            set
            {
                this._vahed = value;
            }
        }
        
        /// <summary>
        /// The @ is not part of the property's name. Callers write obj.@decimal in C#, but
        /// reflection and name-based tools see it as decimal.
        /// </summary>
        public int @decimal
        {
            get
            {
                return this._decimal;
            }
            set
            {
                this._decimal = value;
            }
        }
        
        public decimal type_code
        {
            get
            {
                return this._type_code;
            }
            set
            {
                this._type_code = value;
            }
        }
        
        public decimal code_cala
        {
            get
            {
                return this._code_cala;
            }
            set
            {
                this._code_cala = value;
            }
        }
        
        public decimal price_for
        {
            get
            {
                return this._price_for;
            }
            set
            {
                this._price_for = value;
            }
        }
        
        public decimal price_for2
        {
            get
            {
                return this._price_for2;
            }
            set
            {
                this._price_for2 = value;
            }
        }
        
        public decimal price_for3
        {
            get
            {
                return this._price_for3;
            }
            set
            {
                this._price_for3 = value;
            }
        }
        
        public decimal price_for4
        {
            get
            {
                return this._price_for4;
            }
            set
            {
                this._price_for4 = value;
            }
        }
        
        public decimal price_kh
        {
            get
            {
                return this._price_kh;
            }
            set
            {
                this._price_kh = value;
            }
        }
        
        /// <summary>
        /// Since the setter takes a byte, a constant above 255 is rejected at compile time. A
        /// computed int has to be cast, with the wrap-or-throw behaviour noted at the byte fields.
        /// </summary>
        public byte TypeShow
        {
            get
            {
                return this._TypeShow;
            }
            set
            {
                this._TypeShow = value;
            }
        }
        
        public decimal hes_codd
        {
            get
            {
                return this._hes_codd;
            }
            set
            {
                this._hes_codd = value;
            }
        }
        
        public decimal hes_codd2
        {
            get
            {
                return this._hes_codd2;
            }
            set
            {
                this._hes_codd2 = value;
            }
        }
        
        public decimal in_baste
        {
            get
            {
                return this._in_baste;
            }
            set
            {
                this._in_baste = value;
            }
        }
        
        public string fanni
        {
            get
            {
                return this._fanni;
            }
            set
            {
                this._fanni = value;
            }
        }
        
        public decimal khdm
        {
            get
            {
                return this._khdm;
            }
            set
            {
                this._khdm = value;
            }
        }
        
        /// <summary>
        /// Reading .Value while this is null throws InvalidOperationException. GetValueOrDefault()
        /// returns 0 instead, so callers choose between failing and treating absence as zero.
        /// </summary>
        public System.Nullable<decimal> dars_mal
        {
            get
            {
                return this._dars_mal;
            }
            set
            {
                this._dars_mal = value;
            }
        }
        
        public System.Nullable<decimal> dars_ava
        {
            get
            {
                return this._dars_ava;
            }
            set
            {
                this._dars_ava = value;
            }
        }
        
        /// <summary>
        /// Any string, including null or empty, is stored as given. Nothing here sets or clears it
        /// automatically.
        /// </summary>
        public string BusyUser
        {
            get
            {
                return this._BusyUser;
            }
            set
            {
                this._BusyUser = value;
            }
        }
        
        public decimal point
        {
            get
            {
                return this._point;
            }
            set
            {
                this._point = value;
            }
        }
        
        public System.Nullable<decimal> chegali
        {
            get
            {
                return this._chegali;
            }
            set
            {
                this._chegali = value;
            }
        }
        
        /// <summary>
        /// Returns the stored double unchanged, including special values such as NaN or infinity if
        /// a caller assigned them. The decimal cast mentioned at the field will throw on those.
        /// </summary>
        public System.Nullable<double> porsant
        {
            get
            {
                return this._porsant;
            }
            set
            {
                this._porsant = value;
            }
        }
        
        /// <summary>
        /// This byte is stored independently of porsant. Changing it does not reinterpret or
        /// recompute the porsant value.
        /// </summary>
        public byte porsantType
        {
            get
            {
                return this._porsantType;
            }
            set
            {
                this._porsantType = value;
            }
        }
        
        public long Event_ID
        {
            get
            {
                return this._Event_ID;
            }
            set
            {
                this._Event_ID = value;
            }
        }
        
        public int Event_Row
        {
            get
            {
                return this._Event_Row;
            }
            set
            {
                this._Event_Row = value;
            }
        }
        
        public System.Nullable<decimal> mozd
        {
            get
            {
                return this._mozd;
            }
            set
            {
                this._mozd = value;
            }
        }
        
        public System.Nullable<decimal> Sarbar
        {
            get
            {
                return this._Sarbar;
            }
            set
            {
                this._Sarbar = value;
            }
        }
        
        /// <summary>
        /// An int, so fractional input must be truncated or rounded by the caller before
        /// assignment. An explicit cast like (int)2.9m yields 2.
        /// </summary>
        public int ModatTasvieh
        {
            get
            {
                return this._ModatTasvieh;
            }
            set
            {
                this._ModatTasvieh = value;
            }
        }
        
        public decimal CodeTamin
        {
            get
            {
                return this._CodeTamin;
            }
            set
            {
                this._CodeTamin = value;
            }
        }
        
        public byte typecalc
        {
            get
            {
                return this._typecalc;
            }
            set
            {
                this._typecalc = value;
            }
        }
        
        /// <summary>
        /// Because Guid is a struct, the getter hands back a copy. Changing the returned value
        /// cannot alter the stored one without calling the setter.
        /// </summary>
        public System.Guid RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                this._RecordID = value;
            }
        }
        
        /// <summary>
        /// ConsumerPrice, ConsumerPrice2 and ConsumerPrice3 are unrelated slots as far as this
        /// class goes. None is computed from the others or from the price_for fields.
        /// </summary>
        public decimal ConsumerPrice
        {
            get
            {
                return this._ConsumerPrice;
            }
            set
            {
                this._ConsumerPrice = value;
            }
        }
        
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }
        
        public byte MojoudiType
        {
            get
            {
                return this._MojoudiType;
            }
            set
            {
                this._MojoudiType = value;
            }
        }
        
        public decimal weight
        {
            get
            {
                return this._weight;
            }
            set
            {
                this._weight = value;
            }
        }
        
        public decimal ConsumerPrice2
        {
            get
            {
                return this._ConsumerPrice2;
            }
            set
            {
                this._ConsumerPrice2 = value;
            }
        }
        
        public decimal ConsumerPrice3
        {
            get
            {
                return this._ConsumerPrice3;
            }
            set
            {
                this._ConsumerPrice3 = value;
            }
        }
        
        /// <summary>
        /// fanni through fanni5 are independent strings that each default to null, and assigning
        /// one leaves the rest unchanged.
        /// </summary>
        public string fanni2
        {
            get
            {
                return this._fanni2;
            }
            set
            {
                this._fanni2 = value;
            }
        }
        
        public string fanni3
        {
            get
            {
                return this._fanni3;
            }
            set
            {
                this._fanni3 = value;
            }
        }
        
        public string fanni4
        {
            get
            {
                return this._fanni4;
            }
            set
            {
                this._fanni4 = value;
            }
        }
        
        public string fanni5
        {
            get
            {
                return this._fanni5;
            }
            set
            {
                this._fanni5 = value;
            }
        }
        
        public decimal Guarantee
        {
            get
            {
                return this._Guarantee;
            }
            set
            {
                this._Guarantee = value;
            }
        }
        
        /// <summary>
        /// The three sangFromKup values are stored separately, and no total or ordering among them
        /// is kept here.
        /// </summary>
        public decimal sangFromKup1
        {
            get
            {
                return this._sangFromKup1;
            }
            set
            {
                this._sangFromKup1 = value;
            }
        }
        
        public decimal sangFromKup2
        {
            get
            {
                return this._sangFromKup2;
            }
            set
            {
                this._sangFromKup2 = value;
            }
        }
        
        public decimal sangFromKup3
        {
            get
            {
                return this._sangFromKup3;
            }
            set
            {
                this._sangFromKup3 = value;
            }
        }
        
        public byte sangKhdmMohit
        {
            get
            {
                return this._sangKhdmMohit;
            }
            set
            {
                this._sangKhdmMohit = value;
            }
        }
        
        public decimal EstimateTolidWithKala
        {
            get
            {
                return this._EstimateTolidWithKala;
            }
            set
            {
                this._EstimateTolidWithKala = value;
            }
        }
        
        /// <summary>
        /// HasValue tells a reader whether a time was ever assigned. Reading .Value while unset
        /// throws InvalidOperationException.
        /// </summary>
        public System.Nullable<System.DateTime> DTSendToWC
        {
            get
            {
                return this._DTSendToWC;
            }
            set
            {
                this._DTSendToWC = value;
            }
        }
        
        public decimal @checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                this._checked = value;
            }
        }
        
        /// <summary>
        /// A nullable decimal, so absence is null and stays distinct from a stored zero.
        /// </summary>
        public System.Nullable<decimal> TaxStuffID
        {
            get
            {
                return this._TaxStuffID;
            }
            set
            {
                this._TaxStuffID = value;
            }
        }
        
        /// <summary>
        /// A null here means no id is recorded. It is not kept in sync with goodsunit.
        /// </summary>
        public System.Nullable<int> GoodsUnit_ID
        {
            get
            {
                return this._GoodsUnit_ID;
            }
            set
            {
                this._GoodsUnit_ID = value;
            }
        }
        
        /// <summary>
        /// Returns whatever object was last assigned, or null. The getter never looks it up from
        /// GoodsUnit_ID.
        /// </summary>
        public GoodsUnit goodsunit
        {
            get
            {
                return this._goodsunit;
            }
            set
            {
                this._goodsunit = value;
            }
        }
    }
}
