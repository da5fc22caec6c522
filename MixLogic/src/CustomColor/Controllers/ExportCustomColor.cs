/*
 * Exports the custom formulas to an .xlsx file the user picks. Cancelling the dialog sets Failed.
 * A successful export sets Successful and shows a confirmation through the notification
 * controller. A failed export leaves the status as it was.
 */
using System.Windows.Forms;
using DRANEBEX;
using MixLogic.CustomColor.UData;
using MVC;

namespace MixLogic.CustomColor.Controllers
{
    class ExportCustomColor : MVC.Controller
    {
        public ControllerStatus Run(WorkFlow wf)
        {
            using (var loFile = new SaveFileDialog())
            {
                loFile.Filter = (string)(trx)"Excel Files" + " (.xlsx)|*.xlsx";
                loFile.FilterIndex = 0;
                loFile.DefaultExt = "xlsx";
                // OverwritePrompt makes the dialog ask before an existing file is accepted as the
                // target.
                loFile.OverwritePrompt = true;

                if (loFile.ShowDialog() == DialogResult.OK)
                {
                    var lbSuccess = UData.ExportCustomColor.ExportExcelCustomColors(loFile.FileName);
                    // A false result shows no message and does not set Failed.
                    if (lbSuccess)
                    {
                        base.Status.WorkFlowStatus = ControllerStatus.eStatus.Successful;
                        new MixLogic.Notification.Controllers.Message().Run
                        (
                            wf,
                            new MixLogic.Notification.Models.Message()
                            {
                                MessageText = (string)(trx)"The custom formulas have been exported."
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
