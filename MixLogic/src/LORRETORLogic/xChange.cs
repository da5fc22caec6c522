using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using MixLogic.Logger;
using static UserData.Manager;

namespace MixLogic.LORRETORLogic
{
    /// <summary>
    /// Stand-in for the job exchange with the LORRETOR job system, which is outside this program and
    /// not available: closed jobs are written as ROInformation XML to the export folders set on the
    /// LORRETOR settings page.
    /// </summary>
    public static class xChange
    {
        /// <summary>
        /// Importing jobs needs the LORRETOR job system itself, which is not part of this program:
        /// nothing is imported.
        /// </summary>
        public static void Import()
        {
            LogHelper.Info("LORRETOR job import: the LORRETOR job system is not available, no jobs imported.");
        }

        /// <summary>One line item per mix of the job, in RO&lt;number&gt;.xml of each export folder.</summary>
        public static void Export(UserData.Manager.Job job)
        {
            List<string> folders = new List<string>();
            if (!string.IsNullOrEmpty(Settings.Data.LORRETORLogic.ExportFolder)) folders.Add(Settings.Data.LORRETORLogic.ExportFolder);
            if (!string.IsNullOrEmpty(Settings.Data.LORRETORLogic.AdditionalFolder)) folders.Add(Settings.Data.LORRETORLogic.AdditionalFolder);
            if (folders.Count == 0) return;

            List<ROInformationLineItems> items = new List<ROInformationLineItems>();
            foreach (Mix mix in job.Mixs)
            {
                items.Add(new ROInformationLineItems
                {
                    ProductType = mix.IsPrimerClear ? "Primer/Clear" : "Color",
                    Brand = Settings.Data.LORRETORLogic.PaintCompany,
                    Description = mix.ColorDescription,
                    UnitOfMeasure = mix.UnitOfMeasure,
                    Cost = (double)mix.MixCost,
                    Price = (double)mix.MixPrice,
                    Quantity = (double)mix.MixAmount
                });
            }

            ROInformation ro = new ROInformation
            {
                RepairOrderNumber = job.RepairOrderNumber,
                VehicleIdentificationNumber = job.Vehicle == null ? string.Empty : job.Vehicle.VIN,
                LineItems = items.ToArray()
            };

            XmlSerializer serializer = new XmlSerializer(typeof(ROInformation));
            foreach (string folder in folders)
            {
                try
                {
                    Directory.CreateDirectory(folder);
                    using (StreamWriter sw = new StreamWriter(Path.Combine(folder, string.Format("RO{0}.xml", job.RepairOrderNumber))))
                        serializer.Serialize(sw, ro);
                }
                catch (IOException ee)
                {
                    LogHelper.Error(ee);
                }
            }
        }
    }
}
