/*
 * Imports custom formulas from an .xlsx file the user picks, with the same flow as the export
 * controller. Cancelling sets Failed. A successful import sets Successful and shows a confirmation
 * through the notification controller. A failed import sets no status and shows nothing.
 */
using MixLogic.CustomColor.Models;
using System.Windows.Forms;
using MVC;
using ConfigurationSettings;

using DRANEBEX;
using MixLogic.CustomColor.UData;

namespace MixLogic.CustomColor.Controllers
{
    class ImportCustomColor : MVC.Controller
    {
        public ControllerStatus Run(WorkFlow wf)
        {
            using (var loFile = new OpenFileDialog())
            {
                loFile.Filter = (string)(trx)"Excel Files" + " (.xlsx)|*.xlsx";
                loFile.FilterIndex = 0;
                loFile.DefaultExt = "xlsx";
                // CheckFileExists keeps the dialog from returning OK for a path that does not
                // exist, so the import routine receives an existing file.
                loFile.CheckFileExists = true;

                if (loFile.ShowDialog() == DialogResult.OK)
                {
                    var lbSuccess = UData.ImportCustomColor.ImportExcelCustomColors(loFile.FileName);
                    // Failure shows only as the missing message; the status is not set to Failed.
                    if (lbSuccess)
                    {
                        base.Status.WorkFlowStatus = ControllerStatus.eStatus.Successful;
                        new MixLogic.Notification.Controllers.Message().Run
                        (
                            wf,
                            new MixLogic.Notification.Models.Message()
                            {
                                MessageText = (string)(trx)"The custom formulas have been imported."
                            }
                        );
                    }
                }
                else
                {
                    base.Status.WorkFlowStatus = ControllerStatus.eStatus.Failed;
                }
            }

            return base.Status;
        }
    }
}
