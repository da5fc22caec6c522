/*
 * Shows a read-only, single-row-select grid of mix records bound to ModelBindingSource1, with a
 * panel of action buttons below it. Each button click sends its own action number through
 * ActionNotify, then calls PerformUpdateState. UpdateViewState takes a bit mask and enables each
 * button whose bit is set.
 */
using System;
using System.Windows.Forms;
using DRANEBEX;

namespace MixLogic.MixHistory.Views
{
    public partial class Results : BaseScreen
    {
        public Results()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each button's Enabled flag tests its own bit of State; for example, State 5 (1 + 4)
        /// enables only Print Mix Sheet and Mix Now.
        /// </summary>
        protected override void UpdateViewState(ulong State)
        {
            base.UpdateViewState(State);

            // These two arrays are paired by index, so reordering one without the other gives a
            // button the wrong bit.
            Control[] ControlsArray = {btnAssignToRepairOrder, btnCopyMix, btnMakeRTS, btnMixNow, btnPrintLabel
                                        , btnPrintMixSheet, btnSaveAsCustom, btnViewDetails, btnOpenRepairOrder
            };

            ulong[] EnableMaskArray = {64, 16, 8, 4, 2
                                        , 1, 32, 128, 256
            };

            for (int i = 0; i < ControlsArray.Length; i++)
            {
                ControlsArray[i].Enabled = ((State & EnableMaskArray[i]) != 0);
            }
        }

        /// <summary>
        /// Each handler sends a distinct action number (1 to 9) before calling PerformUpdateState.
        /// </summary>
        private void btnPrintMixSheet_Click(object sender, EventArgs e)
        {
            ActionNotify(1);
            PerformUpdateState();
    
        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            ActionNotify(2);
            PerformUpdateState();
    
        }

        private void btnMixNow_Click(object sender, EventArgs e)
        {
            ActionNotify(3);
            PerformUpdateState();
    
        }

        private void btnMakeRTS_Click(object sender, EventArgs e)
        {
            ActionNotify(4);
            PerformUpdateState();
    
        }

        private void btnCopyMix_Click(object sender, EventArgs e)
        {
            ActionNotify(5);
            PerformUpdateState();
    
        }

        private void btnSaveAsCustom_Click(object sender, EventArgs e)
        {
            ActionNotify(6);
            PerformUpdateState();
    
        }

        private void btnAssignToRepairOrder_Click(object sender, EventArgs e)
        {
            ActionNotify(7);
            PerformUpdateState();
    
        }

        private void btnViewDetails_Click(object sender, EventArgs e)
        {
            ActionNotify(8);
            PerformUpdateState();
    
        }

        /// <summary>
        /// Action numbers are unrelated to enable bits: this button sends 9 but is enabled by bit
        /// 256.
        /// </summary>
        private void btnOpenRepairOrder_Click(object sender, EventArgs e)
        {
            ActionNotify(9);
            PerformUpdateState();

        }
    }
}
