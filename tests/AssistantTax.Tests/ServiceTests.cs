/*
 * Checks the invoice, report and tax-settings services against the sample database. The
 * constructor rebuilds the database before every test, so rows changed with SQL in one test do not
 * reach another. Each Service call builds a new provider, so a service never reuses state from an
 * earlier one.
 */
using AssistantTax.F_DBContext.F_CnfTax;
using AssistantTax.F_DBContext.F_Invoice;
using Microsoft.Extensions.DependencyInjection;

namespace AssistantTax.Tests
{
    public class ServiceTests
    {
        public ServiceTests() => SampleDatabase.Create();

        static T Service<T>() => SampleDatabase.Services().GetRequiredService<T>();

        [Fact]
        public void GetListInvoiceDto_BuildsTheRecordOfTheInvoiceByTheRules()
        {
            // The first argument comes back unchanged as the header's taxid.
            var invoice = Assert.Single(Service<InvoiceDtoService>().GetListInvoiceDto("A11T8Z0000000000000651", 101, 1, 1001));
            var h = invoice.header;
            Assert.Equal("A11T8Z0000000000000651", h.taxid);
            Assert.Equal(new[] { "2710000138624", "2710000211686", "2710000198512" }, invoice.body.Select(b => b.sstid));
            // prdis = am x fee; adis = prdis - dis; vam = adis x vra / 100; tsstam = adis + vam + odam
            Assert.Equal(new decimal?[] { 1500000, 2000000, 480000 }, invoice.body.Select(b => b.prdis));
            // Traced for the first line: prdis 1,500,000 minus a discount of 50,000 gives adis
            // 1,450,000, and vam 130,500 is 9 percent of that. The second line has no discount,
            // and the third line's rate is 10 percent.
            Assert.Equal(new decimal?[] { 1450000, 2000000, 470000 }, invoice.body.Select(b => b.adis));
            Assert.Equal(new decimal?[] { 130500, 180000, 47000 }, invoice.body.Select(b => b.vam));
            // Line one has tsstam 1,580,500, which equals adis plus vam, so its odam is 0. Line
            // two has 2,200,000, which is 2,180,000 plus an odam of 20,000.
            Assert.Equal(new decimal?[] { 1580500, 2200000, 517000 }, invoice.body.Select(b => b.tsstam));
            // Header fields are sums over the lines: tprdis is 1,500,000 plus 2,000,000 plus
            // 480,000, tdis is 50,000 plus 10,000, and tvam is 130,500 plus 180,000 plus 47,000.
            Assert.Equal(new decimal?[] { 3980000, 60000, 357500 }, new[] { h.tprdis, h.tdis, h.tvam });
            // tbill is tadis plus tvam plus todam: 3,920,000 plus 357,500 plus 20,000 gives
            // 4,297,500.
            Assert.Equal(new[] { 3920000m, 20000m, 4297500m }, new[] { h.tadis, h.todam, h.tbill });
            // indatim: 1403/09/01 at 10:30, the invoice's date and time
            Assert.Equal(new DateTimeOffset(new DateTime(2024, 11, 21, 10, 30, 0)).ToUnixTimeMilliseconds(), h.indatim);
            Assert.Equal(new[] { "14003778990", "14007654321", "10320987654" }, new[] { h.tins, h.tinb, h.Bid });
        }

        [Theory]
        [InlineData(0, 2)]
        [InlineData(1, 1)]
        public void GetListInvoiceDto_LeavesOutLinesWithoutPriceOrTaxStuffOnlyWhenSetTo(int doNotSend, int lines)
        {
            // The setting is changed on every CnfTax row before the service is built.
            SampleDatabase.Execute($"UPDATE \"CnfTax\" SET \"DoNotSendRowsWithoutPriceAndID\" = {doNotSend}");
            var service = Service<InvoiceDtoService>();
            // 1002: a line with no tax stuff id; 1003: a line with no price
            Assert.Equal(lines, service.GetListInvoiceDto("x", 1, 1, 1002)[0].body.Count);
            Assert.Equal(lines, service.GetListInvoiceDto("x", 1, 1, 1003)[0].body.Count);
        }

        [Fact]
        public void GetListInvoiceDto_TurnsTheFeeOfACurrencyInvoiceIntoRials()
        {
            // Only invoices with kh_for 2 become currency invoices, at an exchange rate of 2.
            SampleDatabase.Execute("UPDATE \"FactorHeader\" SET \"CurrencyUnitsID\" = 1, \"ExchangeRate\" = 2 WHERE kh_for = 2");
            var line = Assert.Single(Service<InvoiceDtoService>().GetListInvoiceDto("x", 1, 2, 1)[0].body);
            // A fee of 1,500,000 and a prdis of 15,000,000 imply an amount of 10, and exr carries
            // the stored rate of 2.
            Assert.Equal(new decimal?[] { 1500000, 15000000, 2 }, new[] { line.fee, line.prdis, line.exr });
            Assert.Equal("840", line.cut);
        }

        [Fact]
        public void ViewReportTaxToList_ListsEveryInvoiceWithBuyerAndOperation()
        {
            var list = Service<InvoiceService>().ViewReportTaxToList();
            // Each row is written as kh_for/factor/buyer/operation. The expected sequence is
            // fixed, so the list must come back ordered by kh_for and then factor.
            Assert.Equal(new[] { "1/1001/فروشگاه زنجیره‌ای نمونه/فروش", "1/1002/علی رضایی/فروش", "1/1003/علی رضایی/فروش", "2/1/فروشگاه زنجیره‌ای نمونه/فروش عمده" },
                list.Select(p => $"{p.kh_for}/{p.factor}/{p.OnvanCode_kf}/{p.NameTitle}"));
            Assert.All(list, p => Assert.Equal("ارسال نشده", p.StrStatus));
        }

        [Fact]
        public void GetMaxTaxeSerial_IsTheStoredSerialAndZeroWithNoSettings()
        {
            // The value 100 is the serial stored in the sample settings row.
            Assert.Equal(100, Service<CnfTaxService>().GetMaxTaxeSerial());
            Assert.Equal("A11T8Z", Assert.Single(Service<CnfTaxService>().GetListCnfTaxDto()).clientId);
            SampleDatabase.Execute("DELETE FROM \"CnfTax\"");
            // Once the row is deleted, 0 comes back instead of an error.
            Assert.Equal(0, Service<CnfTaxService>().GetMaxTaxeSerial());
        }
    }
}
