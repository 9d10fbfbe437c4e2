/*
 * Starts a Windows Forms app from the last command-line argument. That argument is decrypted and
 * parsed as JSON into database settings, and the main form opens only when those settings hold a
 * positive user ID. Uncaught exceptions from either handler show their root cause in a message
 * box. ConfigureServices separately registers a mapper and three services for dependency
 * injection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Microsoft.Extensions.DependencyInjection;
using System.Threading;
using AssistantTax;
using AssistantTax.Dto;
using AssistantTax.Domain;
using AssistantTax.Domain.F_factor;
using AssistantTax.F_DBContext.F_CnfTax;
using AssistantTax.F_DBContext.F_Invoice;
using AutoMapper;
using TaxCollectData.Library.Dto.Content.Contract.Body;

namespace Startup
{
    internal static class Bootstrap
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Registered first, so that failures in decryption, parsing or the form reach
            // ShowError.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            Application.ThreadException += OnThreadException;

            AssistantTaxDataBaseDto databaseDto = new AssistantTaxDataBaseDto();

            string encryptedData = "";

            if (args != null && args.Length > 0)
            {
                // Only the last argument is used; with no arguments, an empty string is passed to
                // Decrypt.
                encryptedData = args.Last();
            }

            encryptedData = StringCipher.Decrypt(encryptedData);
            if (string.IsNullOrEmpty(encryptedData) == false)
            {
                databaseDto = JsonConvert.DeserializeObject<AssistantTaxDataBaseDto>(encryptedData);
            }
            else
            {
                MessageBox.Show(Initializer.xASSkaoxRU((0 - 1804699576) ^ -1804706320));
            }

            // A null deserialization result or a user ID of zero or less ends Main without opening
            // a window.
            if (databaseDto != null && databaseDto.UserID > 0)
            {
                ApplicationConfiguration.Initialize();
                Application.Run(new AssistantTax.FrmMain(databaseDto));
            }
        }

        public static IServiceCollection ConfigureServices(IServiceCollection services)
        {
            var mapper = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<CnfTax, CnfTaxDto>();
                // UnitID feeds the destination's mu; other members map by matching names.
                cfg.CreateMap<InvoiceDtoService.clsViewInvoiceBody, InvoiceBodyDto>().ForMember(d => d.mu, o => o.MapFrom(s => s.UnitID));
                cfg.CreateMap<FactorHeaderGovTax, clsViewReportTax>();
            }).CreateMapper();
            // One mapper instance serves every resolution, while each service is created anew per
            // request.
            services.AddSingleton(mapper);
            services.AddTransient<CnfTaxService>();
            services.AddTransient<InvoiceService>();
            services.AddTransient<InvoiceDtoService>();
            return services;
        }

        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowError(e.ExceptionObject as Exception);
        }

        public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowError(e.Exception);
        }

        /// <summary>
        /// نمایش خطا به کاربر، با علت اصلی آن
        /// </summary>
        static void ShowError(Exception exception)
        {
            // GetBaseException reports the innermost cause; a non-Exception object becomes null
            // and shows a null message.
            MessageBox.Show(exception?.GetBaseException().Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
