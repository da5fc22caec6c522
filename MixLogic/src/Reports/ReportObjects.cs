/*
 * Provides two report helpers. GetAccount builds account settings from defaults and overlays
 * company details when a company-information request is available. ShowReport saves a PDF under a
 * time-stamped name in the reports folder and asks the shell to open it.
 */
using System;

namespace MixLogic.Reports
{
    using System.IO;
    using MixLogic.Reports.UniversalObject;

    class ReportObjects
    {
        /// <summary>
        /// Defaults are Letter paper, empty shop and address fields, VOC reporting less water and
        /// exempt solvents on, own pricing on and liters; only the six name and address fields can
        /// be replaced below.
        /// </summary>
        public static ao.Account GetAccount()
        {
            ao.AccountSettings accountSettings = new ao.AccountSettings(PaperSize: "Letter", ShopName: "", Address: "", City: "", State: "", PostalCode: "", PhoneNumber: "", includeRegulatoryVOCLessWaterAndExemptSolvents: true, UseOwnPricing: true, ReportUnitOfMeasure: Measure.GetMeasure("Liter", Measure.MeasureType.Volume));

            ao.Account account = new ao.Account(accountSettings);

            // GetCompanyInformation is a delegate that may be unset; when set, its result replaces
            // the blank fields, while paper size, pricing and units keep their defaults.
            if (ApplicationIntegration.UserInformation.Requests.GetCompanyInformation != null)
            {
                ApplicationIntegration.UserInformation.CompanyInformaton ci = ApplicationIntegration.UserInformation.Requests.GetCompanyInformation();

                account.Settings.Address = ci.Address;
                account.Settings.City = ci.City;
                account.Settings.PhoneNumber = ci.PhoneNumber;
                account.Settings.PostalCode = ci.PostalCode;
                account.Settings.ShopName = ci.CompanyName;
                account.Settings.State = ci.State;
            }

            return account;
        }

        public static void ShowReport(string name, PDF.PDFHeader pdf)
        {
            DirectoryInfo di = new DirectoryInfo(ConfigurationSettings.FilesAndFolders.ReportsFolder);
            // Creates the reports folder if needed, so Save below has a place to write.
            if (!di.Exists) { di.Create(); }

            DateTime dt = System.DateTime.Now;

            // Stamp is year, month, day, hour and minute, zero-padded to 4, 2, 2, 2 and 2 digits,
            // so two reports with the same name in the same minute get the same file name.
            string ds = dt.Year.ToString().PadLeft(4, '0') + dt.Month.ToString().PadLeft(2, '0') + dt.Day.ToString().PadLeft(2, '0') + dt.Hour.ToString().PadLeft(2, '0') + dt.Minute.ToString().PadLeft(2, '0');

            string fileName = di.FullName + '\\' + name + '_' + ds + ".pdf";

            pdf.Document.Save(fileName);

            // Opens the saved file through the shell, so a PDF viewer has to be registered for the
            // extension; where none is (Mono without xdg-open), the report stays in the folder.
            try { System.Diagnostics.Process.Start(fileName); } catch (System.ComponentModel.Win32Exception) { }
        }
    }
}
