/*
 * Reads tax configuration rows through the injected EF Core context, returning them as ordered
 * DTOs or as the largest stored serial.
 */
using System.Collections.Generic;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace AssistantTax.F_DBContext.F_CnfTax
{
    public class CnfTaxService
    {

        readonly DBContext _context;
        readonly IMapper _mapper;

        public CnfTaxService(DBContext context, AutoMapper.IMapper mapper)
        {
            _context = context;
            _mapper = mapper;
        }

        /// <summary>
        /// دریافت اطلاعات
        /// </summary>
        public List<CnfTaxDto> GetListCnfTaxDto()
        {
            // Rows are read untracked and sorted by ID, so repeated calls give a stable order.
            return _mapper.Map<List<CnfTaxDto>>(_context.CnfTax.AsNoTracking().OrderBy(p => p.ID).ToList());

        }



        /// <summary>
        /// حداکثر سریال صور تحساب ارسال شده
        /// </summary>
        public decimal GetMaxTaxeSerial()
        {
           // The decimal? cast makes Max yield null on an empty table instead of throwing, so zero
           // is returned.
           return _context.CnfTax.Max(p => (decimal?)p.TaxeSerial) ?? 0;

        }

    }
}
