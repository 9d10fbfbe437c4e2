using System.Collections.Generic;
using AutoMapper;

namespace AssistantTax.F_DBContext.F_CnfTax
{
    /// <summary>
    /// Reads stored tax settings as CnfTaxDto. The serial is returned as decimal to match the type
    /// of CnfTax.TaxeSerial.
    /// </summary>
    public class CnfTaxService
    {


        readonly IMapper _mapper;

        public CnfTaxService(DBContext context, AutoMapper.IMapper mapper)
        {

        }

        /// <summary>
        /// دریافت اطلاعات
        /// </summary>
        public List<CnfTaxDto> GetListCnfTaxDto()
        {
            return null;

        }



        /// <summary>
        /// حداکثر سریال صور تحساب ارسال شده
        /// </summary>
        public decimal GetMaxTaxeSerial()
        {
           return default;

        }

    }
}
