/*
 * Starts the desktop application: makes the database if it is absent, builds the service
 * container, then shows the login dialog and runs the main window only after a login that returns
 * OK. The tests call BuildServices and read ConnectionString too, so both decide what the tests
 * run against.
 */
using System.Configuration;
using Melvinor.Services;
using Melvinor.Services.Interfaces;
using MelvinorDB;
using Microsoft.Extensions.DependencyInjection;

namespace SmartInfraredSystem
{
    public static class Program
    {
        /// <summary>
        /// Read from the application configuration once, when the field is first used.
        /// </summary>
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["melvinordb"].ConnectionString;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The schema, with its positions and anomaly categories, is made on the first start.
            using (var dbContext = new melvinordbContext(ConnectionString))
            {
                // EnsureCreated makes the database only when none exists and leaves an existing
                // schema unchanged.
                dbContext.Database.EnsureCreated();
            }

            var serviceProvider = BuildServices();
            using (var loginForm = serviceProvider.GetRequiredService<LoginForm>())
            {
                if (loginForm.ShowDialog() != DialogResult.OK)
                    return;
            }

            Application.Run(serviceProvider.GetRequiredService<Form1>());
        }

        public static IServiceProvider BuildServices()
        {
            // Transient: every request builds a new object, so each form and control gets its own
            // melvinordbContext.
            return new ServiceCollection()
                .AddTransient(serviceProvider => new melvinordbContext(ConnectionString))
                .AddTransient<IReportService, ReportService>()
                .AddTransient<ResultsControl>()
                .AddTransient<SummaryControl>()
                .AddTransient<ApprovalListControl>()
                .AddTransient<ApprovalControl>()
                .AddTransient<RemarksForm>()
                .AddTransient<LoginForm>()
                .AddTransient<Form1>()
                .BuildServiceProvider();
        }
    }
}
