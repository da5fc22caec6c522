/*
 * Runs a weighing screen that guides the user through pouring a list of ingredients on a scale,
 * one grid row at a time, until no row is short of its low tolerance. A background thread owns the
 * scale. It creates the scale object for the configured model, reads weight continuously and
 * pushes changes to the UI through Invoke. It also carries out requests that the UI thread raises
 * by setting shared bool flags. The UI thread sets a flag in WaitOnBool and pumps messages until
 * the scale thread clears it, so every scale command (tare with target, hide or show display, show
 * a message, shut down) is issued from the scale thread. Next records the poured amount, resolves
 * an overpour or underpour through dialogs or scale key responses, and moves on; Recalculate
 * raises all targets after an overpour.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Scale;
using Internationalization;
using DRANEBEX;
using Equin.ApplicationFramework;
using ThreadState = System.Threading.ThreadState;

namespace ScaleMixing
{
    /// <summary>
    /// Results are left in Ingredients (Actual and Status per item), Program.MixStatus and
    /// DialogResult; Environment.ExitCode is set negative on early exits.
    /// </summary>
    public class ScaleMix : BaseScreen
    {
        #region Variables, Properties
        /// <summary>
        /// Upper limit for a single remaining target; StartWeighing warns and closes the form when
        /// an ingredient still needs more than this.
        /// </summary>
        public static decimal MaximumGramWeight { get; set; } = 7500M;
        /// <summary>
        /// Read in upper case by OnShown and ScaleThread: "PMA", "PANDA" and "GIBERTINI" pick the
        /// scale class, and any other value leaves sc null so the scale counts as not responding.
        /// </summary>
        public static string ScaleModel = String.Empty;
        public static string COMPort = String.Empty;
        /// <summary>
        /// Compared case-insensitively with "Network"; OnShown closes the form for that value, and
        /// ScaleThread skips creating the PMA scale for it.
        /// </summary>
        public static string ScaleCommunications = String.Empty;

        /// <summary>
        /// Prompt lines sent one after another to the scale display by ShowMessagesOnScale for the
        /// PANDA model; the overpour and underpour sets repeat until a key response arrives.
        /// </summary>
        private readonly string[] MSG_TARE = {"PUT CAN",
                                              "ON SCALE AND", 
                                              "PRESS TARE"};

        private readonly string[] MSG_OVERPOUR = { "Overpour",
                                                   "FACT-CANCEL",
                                                   "ESC-CONTINUE",
                                                   "ENTER-RECALC"};

        private readonly string[] MSG_UNDERPOUR = { "Underpour",
                                                    "FACT-CANCEL",
                                                    "ESC-CONTINUE",
                                                    "ENTER-CORRECT"};

        private readonly string[] MSG_UNDERPOUR_FIRST_INGREDIENT = { "Underpour",
                                                                            "FACT-CANCEL",
                                                                           "ENTER-CORRECT" };

        private readonly string[] MSG_UNABLE_SET_TARGET_WEIGHT = { "UNABLE TO SET"   ,
                                                                   "SCALE TARGET WEIGHT",
                                                                   "CHECK STABILITY"};

        /// <summary>
        /// Width of the weigh bar window in grams; UpdateWeight derives the bar's display range,
        /// tolerance band and end values from it.
        /// </summary>
        public decimal WeighBarLastNGrams = 50M;
        /// <summary>
        /// Created by the scale thread; UI code also touches it for the PANDA key prompts,
        /// RequiresRemoveCanFromScale and the final Dispose.
        /// </summary>
        IScale sc = null;
        Bitmap bmp = new Bitmap(16, 16);
        /// <summary>
        /// Supplies the grid rows; every row lookup here assumes grid row i matches Items[i].
        /// </summary>
        public Ingredient Ingredients = null;
        /// <summary>
        /// Weight read once when the scale loop starts, before any tare.
        /// </summary>
        private decimal CanWeight = 0;
        private Thread thScaleThread = null;
        /// <summary>
        /// Text the scale thread passes to ShowMessage and to SetTargetWeight; the UI thread sets
        /// it before raising ShowScaleMessage or DoTareWeight.
        /// </summary>
        private string ScaleMessage = String.Empty;
        /// <summary>
        /// Last reading text that parsed, so UpdateWeight skips redrawing an unchanged reading.
        /// </summary>
        private string LastWeightDisplayed = String.Empty;
        /// <summary>
        /// The request flags here are set true by the UI thread in WaitOnBool and set false by the
        /// scale thread once it has done the action, which ends the wait.
        /// </summary>
        private bool ShowScaleMessage = false;
        /// <summary>
        /// Start handshake: OnShown sets it after starting the thread, the thread waits for true,
        /// then clears it once the scale has connected or failed, which releases OnShown.
        /// </summary>
        private bool ScaleStartNotProcessed = false;
        private bool DoTareWeight = false;
        private bool ShutdownScale = false;
        /// <summary>
        /// Starts true and is false only while the scale loop runs; every exit path of ScaleThread
        /// sets it back to true.
        /// </summary>
        private bool ScaleIsShutdown = true;
        private bool HideDisplay = false;
        private bool ShowDisplay = false;
        /// <summary>
        /// Set by the scale thread for the PANDA model; prompts then go to the scale display and
        /// answers come from its key responses instead of dialogs.
        /// </summary>
        private bool isMettlerToledoBBA224{ get; set; } = false;
        /// <summary>
        /// True when the ingredient being poured is the first row; together with IsSWApps it
        /// changes the underpour prompt and turns a continue into a correction.
        /// </summary>
        private bool isFirstIngredient { get; set; } = false;
        /// <summary>
        /// Amount still needed for the current ingredient, Target minus Actual; sent to the scale
        /// at tare and used for the weigh bar.
        /// </summary>
        private decimal TargetWeight { get; set; }
        /// <summary>
        /// Latest reading as text, written by the scale thread and read by UpdateWeight under the
        /// form lock.
        /// </summary>
        private string LastWeight { get; set; }
        /// <summary>
        /// Message of the exception that ended the scale thread; stays empty otherwise.
        /// </summary>
        public string ScaleExceptionMsg { get; set; } = String.Empty;
        #endregion

        public ScaleMix()
        {
            InitializeComponent();

            // BrandedIcon, when set, replaces the icon loaded by InitializeComponent.
            if (BrandedIcon != null)
                this.Icon = BrandedIcon;
        }

        #region Overrides
        protected override void OnLoad(EventArgs e)
        {
            // The grid binds to Ingredients.BindingListItems, so Ingredients has to be assigned
            // before the form loads.
            ModelBindingSource2.DataSource = Ingredients;
            ModelBindingSource2.DataMember = "BindingListItems";
            base.OnLoad(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Shutdown order: blank the scale display, ask for the can to be removed if the scale
            // needs it, then request shutdown until the loop reports it, and only then dispose the
            // scale.
            if (!ScaleIsShutdown && thScaleThread != null && (thScaleThread.ThreadState == ThreadState.Running || thScaleThread.ThreadState == ThreadState.WaitSleepJoin))
            {
                WaitOnBool(ref HideDisplay);

                if (sc.RequiresRemoveCanFromScale)
                {
                    RemoveCanFromScale f = new RemoveCanFromScale();
                    f.ShowDialog(this);
                }
            }


            // Each pass raises ShutdownScale and waits; the loop closes the scale, sets
            // ScaleIsShutdown and clears the flag.
            while (!ScaleIsShutdown && thScaleThread != null && (thScaleThread.ThreadState == ThreadState.Running || thScaleThread.ThreadState == ThreadState.WaitSleepJoin))
            {
                WaitOnBool(ref ShutdownScale);
            }

            // Abort is only a fallback here, for a loop still running 5 s on. A loop that has shut down
            // the scale is let end, since an abort on its way out is reported as a scale error. A
            // ThreadAbortException inside the loop still runs DoClose.
            if (thScaleThread != null && !thScaleThread.Join(5000))
                thScaleThread.Abort();

            // sc stays null when the model is unknown or the thread never created it.
            if (sc != null)
                sc.Dispose();

            base.OnClosing(e);
        }

        /// <summary>
        /// Used with Invoke and BeginInvoke to run UpdateWeight and the Next click on the UI
        /// thread.
        /// </summary>
        private delegate void delNoParams();

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            // Network communications end the form at once with exit code -1 after a notice.
            if (ScaleCommunications.Equals("Network", StringComparison.CurrentCultureIgnoreCase))
            {
                ShowMessage_OK_Warning("New Scale", "This is the new scale.");
                Environment.ExitCode = -1;
                Close();
                return;
            }

            DialogResult result = DialogResult.Cancel;

            // The PANDA model skips the place-container dialog and prompts for the tare on the
            // scale display instead.
            if (ScaleModel.ToUpper().Equals("PANDA"))
            {
                result = DialogResult.OK;
            }
            else
            {
                PlaceContainerOnScale f = new PlaceContainerOnScale();
                result = f.ShowDialog(this);
            }

            if (result == DialogResult.OK)
            {
                // The thread is started before ScaleStartNotProcessed is set, but it spins until
                // the flag turns true, so it cannot clear the flag before this thread has raised
                // it.
                this.thScaleThread = new Thread(new ThreadStart(ScaleThread));
                this.thScaleThread.Name = "Scale Loop";
                this.thScaleThread.Start();
                System.Windows.Forms.Application.DoEvents();


                ScaleStartNotProcessed = true;
                // Pumps messages until the scale thread clears the flag after connecting or
                // failing to connect.
                while (ScaleStartNotProcessed)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // ScaleIsShutdown is still true here when the scale was not created or not
                // connected.
                if (!ScaleIsShutdown)
                {
                    if(this.isMettlerToledoBBA224)
                    {
                        IScale scale = sc;
                        Mettler m = (Mettler)scale;
                        m.IsHandlingFunctionKeys = true;

                        // Cycles the tare prompt, 300 ms per line, until the scale response starts
                        // with "K C 7"; any other response is ignored and the prompt repeats.
                        while (true)
                        {
                            ShowMessagesOnScale(MSG_TARE, 300);
                            if (string.IsNullOrEmpty(m.ScaleResponse))
                            {
                                continue;
                            }
                            else if (m.ScaleResponse.IndexOf("K C 7") == 0)
                            {
                                m.IsHandlingFunctionKeys = false;
                                m.ScaleResponse = string.Empty;
                                break;
                            }
                        }

                        // Sends an empty message in place of the last prompt line.
                        ScaleMessage = String.Empty;
                        WaitOnBool(ref ShowScaleMessage);
                    }
                    StartWeighing();
                }
                else
                {
                    ShowMessage_OK_Warning("Scale Not Responding", "The scale is not responding.");
                }

                return;
            }


            // Cancelling the place-container dialog closes the form with exit code -1.
            Environment.ExitCode = -1;
            Close();
        }

        private void WaitOnBool(ref bool b)
        {
            // After a 500 ms pause, if the loop is alive, sets the flag and pumps UI messages
            // until the loop clears it or the loop has stopped or shut down, in which case the
            // flag is cleared here. When the loop is not alive, sets exit code -2, warns and
            // closes the form. Because messages are pumped, button clicks and Invoke calls can run
            // during the wait.
            Thread.Sleep(500);
            ThreadState state = thScaleThread.ThreadState;
            if (!ScaleIsShutdown && thScaleThread != null &&(state == ThreadState.Running || state == ThreadState.WaitSleepJoin || state == ThreadState.Unstarted || state == ThreadState.Suspended))
            {
                b = true;
                while (b)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (ScaleIsShutdown || thScaleThread == null || (thScaleThread != null && thScaleThread.ThreadState == ThreadState.Stopped))
                    {
                        b = false;
                        break;
                    }     
                }
            }
            else
            {
                Environment.ExitCode = - 2;
                ShowMessage_OK_Warning("Scale Not Responding", "The scale is not responding.");
                this.Close();
            }
        }

        private void StartWeighing()
        {
            // Selects the first row whose Actual is below its LowTolerance and starts pouring it:
            // blanks the scale display, sets the remaining target, tares through the scale thread
            // and requests the display back. Example: Target 250 and Actual 100 give TargetWeight
            // 150. With no short row, or a remaining amount above MaximumGramWeight, the form
            // closes; an empty grid does nothing.
            this.isFirstIngredient = false;
            WaitOnBool(ref HideDisplay);

            if (dgView.Rows.Count > 0)
            {
                bool found = false;
                for (int i = 0; i < Ingredients.Items.Count; i++)
                {
                    if (Ingredients.Items[i].Actual < Ingredients.Items[i].LowTolerance)
                    {
                        if (i == 0)
                            this.isFirstIngredient = true;

                        dgView.ClearSelection();
                        dgView.Rows[i].Selected = true;
                        dgView.FirstDisplayedScrollingRowIndex = i;

                        TargetWeight = Ingredients.Items[i].Target - Ingredients.Items[i].Actual;
                        lblCurrentToner.Text = Ingredients.Items[i].FullDescription;
                        this.ScaleMessage = Ingredients.Items[i].ProductNumber;

                        // Example: Target 9000 and Actual 0 exceed the default 7500, so the
                        // warning shows and the loop exits with found false, which closes the
                        // form.
                        if (TargetWeight > MaximumGramWeight)
                        {
                            found = false;
                            string s = "Invalid target weight: " + TargetWeight.ToString("F1");
                            ShowMessage_OK_Warning("Scale", s);
                            break;
                        }

                        // The tare request carries TargetWeight and, in ScaleMessage, the product
                        // number; the scale thread passes both to SetTargetWeight.
                        WaitOnBool(ref DoTareWeight);
                        // The scale loop shows the display again after the tare. It is not waited for:
                        // this runs inside OnShown, where a Next that closes the form during a wait
                        // leaves Application.Run running.
                        ShowDisplay = true;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    Close();
                    return;
                }
            }
        }
        
        private void UpdateWeight()
        {
            // Runs on the UI thread through Invoke from the scale loop and redraws only when the
            // reading text changed. Example with WeighBarLastNGrams 50 and TargetWeight 300: band
            // 49 to 51, TopEnd 250, and a reading of -20 puts the bar at 30.
            lock (this)
            {
                if (LastWeight != null && String.Compare(LastWeight, LastWeightDisplayed) != 0)
                {
                    decimal lw = 0;
                    // On a parse failure lw stays 0 and LastWeightDisplayed is not updated, so the
                    // same text is tried again on the next call.
                    if(ParseDecimalUsingStandardCulture(LastWeight, out lw))
                        LastWeightDisplayed = LastWeight;
             
                    using (new SoftwareCulture())
                        lblWeight.Text = lw.ToString("F1");

                    WeighBar.DisplayRange = WeighBarLastNGrams;
                    WeighBar.LowRange = WeighBarLastNGrams * .98M;
                    WeighBar.HighRange = WeighBarLastNGrams * 1.02M;
                    // Targets under twice the window (100 g by default) use the window itself as
                    // the top end.
                    if (TargetWeight < 2.0M * WeighBarLastNGrams)
                    {
                        WeighBar.TopEnd = WeighBarLastNGrams;
                    }
                    else
                    {
                        WeighBar.TopEnd = TargetWeight - WeighBarLastNGrams;
                    }
                    decimal dVal = 0;
                    if (ParseDecimalUsingStandardCulture(LastWeight, out dVal))
                    {
                        WeighBar.CurrentValue = WeighBarLastNGrams + dVal;
                        WeighBar.UpdateValues();
                    }
                }
            }
        }

        private void ScaleThread()
        {
            try
            {
                using (new SoftwareCulture())
                {
                    // Waits for OnShown to raise the start flag, so this thread never clears it
                    // before it is set.
                    while (!ScaleStartNotProcessed)
                    {
                        Thread.Sleep(100);
                    }

                    switch (ScaleModel.ToUpper())
                    {
                        case "PMA":
                            if (!ScaleCommunications.Equals("Network", StringComparison.CurrentCultureIgnoreCase))//for  network scale not need to create object
                                this.sc = new PMA7500(COMPort);
                            break;
                        case "PANDA":
                            this.sc = new Mettler(COMPort);
                            isMettlerToledoBBA224 = true;
                            break;
                        case "GIBERTINI":
                            this.sc = new Gibertini(COMPort);
                            break;
                    }

                    // Not created or not connected: report shut down and release OnShown, which
                    // then shows "Scale Not Responding".
                    if (sc == null || !sc.IsConnected())
                    {
                        ScaleIsShutdown = true;
                        ScaleStartNotProcessed = false;
                        return;
                    }

                    ScaleIsShutdown = false;
                    ScaleStartNotProcessed = false;

                    Stopwatch overallStopWatch = new Stopwatch();
                    try
                    {
                        // Busy wait of about 250 ms, yielding with Sleep(0), before the first
                        // read.
                        overallStopWatch.Reset();
                        overallStopWatch.Start();
                        do
                        {
                            Thread.Sleep(0);
                        } while (overallStopWatch.ElapsedMilliseconds < 250L); /* dummy loop */
                        overallStopWatch.Stop();

                        // If the first read fails the loop is skipped and the finally blocks mark
                        // the scale shut down.
                        if (sc.ReadWeight())
                        {
                            this.CanWeight = sc.LastWeightRead;

                            // Shutdown requests are checked first on each pass; the other requests
                            // are served only on passes where ReadWeight succeeds.
                            while (true)
                            {
                                if (ShutdownScale)
                                {
                                    sc.DoClose();
                                    ScaleIsShutdown = true;
                                    ShutdownScale = false;
                                    break;
                                }

                                if (sc.ReadWeight())
                                {
                                    // Compares the new reading's text case-insensitively with the
                                    // last one, and only a change is sent to the UI.
                                    if (LastWeight == null || String.Compare(LastWeight, sc.LastWeightRead.ToString(), true) != 0)
                                    {
                                        LastWeight = sc.LastWeightRead.ToString();
                                        // Invoke blocks until UpdateWeight finishes on the UI
                                        // thread; without a window handle the loop closes the
                                        // scale and stops.
                                        if (IsHandleCreated)
                                        {
                                            Invoke(new delNoParams(this.UpdateWeight));
                                        }
                                        else
                                        {
                                            sc.DoClose();
                                            ScaleIsShutdown = true;
                                            break;
                                        }
                                    }

                                    if (DoTareWeight)
                                    {
                                        // One retry after 500 ms; a second failure shows the three
                                        // warning lines on the scale and throws, which ends the
                                        // thread through the outer catch with the text kept in
                                        // ScaleExceptionMsg.
                                        if (!sc.SetTargetWeight(TargetWeight.ToString("F1"), ScaleMessage))
                                        {
                                            Thread.Sleep(500);
                                            if (!sc.SetTargetWeight(TargetWeight.ToString("F1"), ScaleMessage))
                                            {
                                                foreach (string s in MSG_UNABLE_SET_TARGET_WEIGHT)
                                                {
                                                    sc.ShowMessage(s);
                                                    Thread.Sleep(200);
                                                }
                                                throw new Exception("ERROR: UNABLE TO SET SCALE TARGET WEIGHT - CHECK STABILITY.");
                                            }
                                        }

                                        DoTareWeight = false;
                                    }

                                    // Requests are served in this order on each pass: tare, hide,
                                    // show display, message. Clearing each flag after its call
                                    // ends the matching WaitOnBool.
                                    if (HideDisplay)
                                    {
                                        sc.HideDisplay();
                                        HideDisplay = false;
                                    }

                                    if (ShowDisplay)
                                    {
                                        sc.ShowDisplay();
                                        ShowDisplay = false;
                                    }

                                    if (ShowScaleMessage)
                                    {
                                        sc.ShowMessage(ScaleMessage);
                                        ShowScaleMessage = false;
                                    }
                                }

                                if (sc.UserPressedNext)
                                {
                                    // BeginInvoke queues the Next click without blocking; the Next
                                    // handler then waits on flags that this loop has to clear.
                                    BeginInvoke(new delNoParams(btnNext.PerformClick));
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // An abort during the loop still closes the scale before the finally
                        // blocks run.
                        sc.DoClose();
                    }
                    finally
                    {
                        ScaleIsShutdown = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any other failure, including the target-weight error, ends the thread; the
                // message is kept and the scale is closed if it was created.
                ScaleExceptionMsg = e.Message;
                if (sc != null)
                    sc.DoClose();
            }
            finally
            {
                // Reached on every exit, which ends OnShown's start wait and any WaitOnBool in
                // progress.
                ScaleIsShutdown = true;
                ScaleStartNotProcessed = false;
            }
        }
        #endregion

        #region Workers
        private void UpdateTonerBeforeCancelOrPause(string ingredientstatus)
        {
            // Used by Cancel and Pause: blanks the scale display and, for the selected row,
            // records Actual as Target plus the displayed reading before setting the given status.
            // Example: Target 100, Actual 30 and a display of -4.0 give Actual 96. With no
            // selected row the items stay unchanged.
            WaitOnBool(ref HideDisplay);
            int i = -1;

            for (int x = 0; x < dgView.Rows.Count; x++)
            {
                if (dgView.Rows[x].Selected)
                {
                    i = x;
                    break;
                }
            }

            if (i != -1)
            {
                Ingredient ingredient = Ingredients.Items[i];

                decimal dVal = 0;
                // Parses the weight label, not LastWeight, so the value last shown on screen is
                // what gets recorded.
                ParseDecimalUsingStandardCulture(lblWeight.Text, out dVal);

                // Net effect is Actual = Target + reading.
                ingredient.Actual += ingredient.Target - ingredient.Actual + dVal;
                ingredient.Status = ingredientstatus;
            }
        }
        #endregion

        #region WinForm Button Clicks
        /////
        //  Next
        /////
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next, from the button or from the scale key through BeginInvoke, records the
            // selected row, resolves an over- or underpour and then selects the next short row
            // after it; an empty grid just closes the form.
            if (dgView.Rows.Count <= 0)
            {
                Close();
                return;
            }

            // A single space replaces the product number on the scale, then the display is hidden
            // before the pour is recorded.
            ScaleMessage = " ";//Display space in the scale
            WaitOnBool(ref ShowScaleMessage);
            WaitOnBool(ref HideDisplay);

            int i = -1;

            for (int x = 0; x < dgView.Rows.Count; x++)
            {
                if (dgView.Rows[x].Selected)
                {
                    i = x;
                    break;
                }
            }

            // Selection index 0 marks the first ingredient; with no selected row i stays -1.
            this.isFirstIngredient = (i == 0);

            if (i != -1)
            {
                Ingredient ingredient = Ingredients.Items[i];

                decimal dVal = 0;
                ParseDecimalUsingStandardCulture(lblWeight.Text, out dVal);

                // Actual becomes Target plus the reading; for example, Target 200 and a label of
                // 5.0 give 205.
                ingredient.Actual += ingredient.Target - ingredient.Actual + dVal;

                // Above HighTolerance the user picks cancel, continue or recalculate, either from
                // the Overpour dialog or, on the PANDA model, from the "K C 6", "K C 2" and "K C
                // 1" responses while MSG_OVERPOUR cycles.
                if (ingredient.Actual > ingredient.HighTolerance)
                {
                    Overpour.eStatus status = Overpour.eStatus.Unknown;
                    if (this.isMettlerToledoBBA224)
                    {
                        IScale scale = sc;
                        Mettler m = (Mettler)scale;
                        m.IsHandlingFunctionKeys = true;
                        while (true)
                        {
                            ShowMessagesOnScale(MSG_OVERPOUR, 1);
                            if (string.IsNullOrEmpty(m.ScaleResponse))
                            {
                                continue;
                            }
                            //recalculate
                            else if (m.ScaleResponse.IndexOf("K C 1") == 0)
                            {
                                status = Overpour.eStatus.Recalculate;
                                m.IsHandlingFunctionKeys = false;
                                m.ScaleResponse = string.Empty;
                                break;
                            }
                            //cancel
                            else if (m.ScaleResponse.IndexOf("K C 6") == 0)
                            {
                                status = Overpour.eStatus.CancelMix;
                                m.IsHandlingFunctionKeys = false;
                                m.ScaleResponse = string.Empty;
                                break;
                            }
                            //skip
                            else if (m.ScaleResponse.IndexOf("K C 2") == 0)
                            {
                                status = Overpour.eStatus.Continue;
                                m.IsHandlingFunctionKeys = false;
                                m.ScaleResponse = string.Empty;
                                break;
                            }
                        }
                        ScaleMessage = String.Empty;
                        WaitOnBool(ref ShowScaleMessage);
                    }
                    else
                    {
                        ScaleMessage = "Overpour";
                        WaitOnBool(ref ShowScaleMessage);
                        Overpour Owin = new Overpour();
                        Owin.ShowDialog(this);
                        status = Owin.Status;
                    }
                    

                    // An Unknown status leaves the ingredient status unchanged and moves on like
                    // Continue.
                    switch (status)
                    {
                        case Overpour.eStatus.CancelMix:
                            Program.MixStatus = "Cancel Mix";
                            ingredient.Status = "Cancelled";
                            Close();
                            return;
                        case Overpour.eStatus.Continue:
                            ingredient.Status = "Overpour";
                            break;
                        case Overpour.eStatus.Recalculate:
                            // Recalculate restarts pouring itself, so the rest of this handler is
                            // skipped.
                            Recalculate();
                            return;
                    }
                }
                else if (ingredient.Actual < ingredient.LowTolerance)
                {
                    // Below LowTolerance the user picks cancel, continue or correct, either from
                    // the Underpour dialog or from the same scale key responses.
                    Underpour.eStatus status = Underpour.eStatus.Unknown;

                    if (this.isMettlerToledoBBA224)
                    {
                        IScale scale = sc;
                        Mettler m = (Mettler)scale;
                        m.IsHandlingFunctionKeys = true;
                        while (true)
                        {
                            // With IsSWApps on the first row, the prompt drops the continue line,
                            // and a "K C 2" response is turned into Correct, so the first
                            // ingredient has to be topped up.
                            if (isFirstIngredient && IsSWApps())
                                ShowMessagesOnScale(MSG_UNDERPOUR_FIRST_INGREDIENT, 1);
                            else
                                ShowMessagesOnScale(MSG_UNDERPOUR, 1);

                            if (string.IsNullOrEmpty(m.ScaleResponse))
                            {
                                continue;
                            }
                            //correct
                            else if (m.ScaleResponse.IndexOf("K C 1") == 0)
                            {
                                status = Underpour.eStatus.Correct;
                                m.IsHandlingFunctionKeys = false;
                                m.ScaleResponse = string.Empty;
                                break;
                            }
                            //cancel
                            else if (m.ScaleResponse.IndexOf("K C 6") == 0)
                            {
                                status = Underpour.eStatus.CancelMix;
                                m.IsHandlingFunctionKeys = false;
                                m.ScaleResponse = string.Empty;
                                break;
                            }
                            //skip
                            else if (m.ScaleResponse.IndexOf("K C 2") == 0)
                            {
                                status = Underpour.eStatus.Continue;
                                m.IsHandlingFunctionKeys = false;
                                m.ScaleResponse = string.Empty;

                                //if first ingredient correct it
                                if (isFirstIngredient && IsSWApps())
                                    status = Underpour.eStatus.Correct;

                                break;
                            }
                        }
                        ScaleMessage = String.Empty;
                        WaitOnBool(ref ShowScaleMessage);
                    }
                    else
                    {
                        ScaleMessage = "Underpour";
                        WaitOnBool(ref ShowScaleMessage);
                        Underpour Owin = new Underpour();
                        Owin.ShowDialog(this);
                        status = Owin.Status;
                    }

                    switch (status)
                    {
                        case Underpour.eStatus.Continue:
                            ingredient.Status = "Underpour";
                            break;
                        case Underpour.eStatus.Correct:
                            ingredient.Status = "In Process";
                            // i-- cancels the i++ below, so the search starts on the same row and
                            // it is poured again for the remaining amount.
                            i--;
                            break;
                        case Underpour.eStatus.CancelMix:
                            Program.MixStatus = "Cancel Mix";
                            ingredient.Status = "Cancelled";
                            Close();
                            return;
                    }
                }

                // Rows within tolerance keep their status here and move on to the next row.
                i++;
            }

            dgView.ClearSelection();
            
            bool done = true;
            this.isFirstIngredient = false;
            // Searches only from the row after the recorded one (or from 0 with no selection), so
            // earlier rows left short by Continue are not revisited. Example: with 3 rows and row
            // 1 in tolerance, the search starts at row 2.
            for (i = Math.Max(i, 0); i < dgView.Rows.Count; i++)
            {
                if (Ingredients.Items[i].Actual < Ingredients.Items[i].LowTolerance)
                {
                    if (i == 0)
                        this.isFirstIngredient = true;

                    dgView.Rows[i].Selected = true;
                    lblCurrentToner.Text = Ingredients.Items[i].FullDescription;
                    done = false;

                    TargetWeight = Ingredients.Items[i].Target - Ingredients.Items[i].Actual;
                    this.ScaleMessage = Ingredients.Items[i].ProductNumber;

                    WaitOnBool(ref DoTareWeight);
                    // Here the show-display request is waited for; this runs from a click or a
                    // queued Next, not from inside OnShown.
                    WaitOnBool(ref ShowDisplay);
                    break;
                }
            }

            // No short row remains from the current one on: the mix ends with DialogResult OK.
            if (done)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Recalculate()
        {
            // Raises all targets by the largest Actual/Target ratio, never below 1, so the
            // overpoured ingredient keeps the recipe proportions, and tolerances keep their ratio
            // to the target. Example: targets 100 and 50 with actuals 120 and 0 give factor 1.2
            // and new targets 120 and 60; a low tolerance of 98 becomes 117.6.
            decimal factor = 1.0M;

            foreach (Ingredient item in Ingredients.Items)
            {
                // 1 + (Actual - Target) / Target equals Actual / Target.
                decimal itempercent = 1.0M + (item.Actual - item.Target) / item.Target;
                if (itempercent > factor)
                {
                    factor = itempercent;
                }
            }

            foreach (Ingredient item in Ingredients.Items)
            {
                decimal lower = item.LowTolerance / item.Target;
                decimal higher = item.HighTolerance / item.Target;
                item.Target = item.Target * factor;
                item.LowTolerance = item.Target * lower;
                item.HighTolerance = item.Target * higher;

                // After scaling, poured items below the new target become In Process, those within
                // the band Mixed, those above it Overpour; items with nothing poured become Not
                // Mixed.
                if (item.Actual > 0M)
                {
                    if (item.Actual < item.Target)
                    {
                        item.Status = "In Process";
                        continue;
                    }
                    if (item.Actual >= item.LowTolerance && item.Actual <= item.HighTolerance)
                    {
                        item.Status = "Mixed";
                        continue;
                    }
                    if (item.Actual > item.HighTolerance)
                    {
                        item.Status = "Overpour";
                        continue;
                    }
                }
                else
                {
                    item.Status = "Not Mixed";
                }
            }

            // Rebinds and refreshes so the grid shows the new targets before a row is selected.
            Ingredients.BindingListItems.Refresh();
            ModelBindingSource2.DataSource = Ingredients;
            ModelBindingSource2.DataMember = "BindingListItems";
            ModelBindingSource2.CurrencyManager.Refresh();

            dgView.ClearSelection();
            // Row 0 is selected first; StartWeighing then clears the selection and selects the
            // first short row.
            dgView.Rows[0].Selected = true;

            StartWeighing();
        }

        /////
        //  Cancel
        /////
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Records the current pour as Cancelled and reports "Cancel Mix" with DialogResult OK.
            UpdateTonerBeforeCancelOrPause("Cancelled");
            Program.MixStatus = "Cancel Mix";
            DialogResult = DialogResult.OK;
            Close();
        }

        /////
        //  Pause
        /////
        private void btnPause_Click(object sender, EventArgs e)
        {
            // Pause records the current pour but keeps the ingredient In Process.
            UpdateTonerBeforeCancelOrPause("In Process");
            Program.MixStatus = "Paused";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ShowMessagesOnScale(string[] arrMsg, int delayTime) {

            // Sends each line through the handshake and waits delayTime ms after it; the call
            // returns only after every line has been shown.
            foreach (string s in arrMsg)
            {
                ScaleMessage = s;
                WaitOnBool(ref ShowScaleMessage);
                Thread.Sleep(delayTime);
            }
        }
        #endregion

        #region Helper Functions
        private bool IsSWApps()
        {
            // True for two brand configurations; it gates the first-ingredient underpour rule in
            // Next.
            return (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.TalriMex ||
                    ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.LorveRex);
        }

        private bool ParseDecimalUsingStandardCulture(string str, out decimal val)
        {
            bool bret = false;
            // TryParse runs inside a SoftwareCulture scope, the same scope the scale thread and
            // UpdateWeight use when writing numbers, so their text reads back the same; on failure
            // val is 0.
            using (new SoftwareCulture())
            {
                bret = decimal.TryParse(str, out val);
            }
            return bret;
        }
        #endregion

        #region Designer Generated Code
        private System.Windows.Forms.Label lblCurrentToner;
        private System.Windows.Forms.Label lblWeight;
        private DRANEBEX.Button btnNext;
        private DRANEBEX.Button btnPause;
        private DRANEBEX.Button btnCancel;
        private DRANEBEX.Button btnFinish;
        private DRANEBEX.DataGridView dgView;
        /// <summary>
        /// Progress bar driven by UpdateWeight; its designer values apply only until the first
        /// reading arrives.
        /// </summary>
        private ucProgressBar WeighBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIngredient;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTarget;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActual;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the scale is disposed in OnClosing.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid binds to ModelBindingSource2 with Ingredient, Target and
        /// Actual columns in N1 format, and the Finish button is hidden with no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleMix));
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblCurrentToner = new System.Windows.Forms.Label();
            this.btnPause = new DRANEBEX.Button();
            this.btnNext = new DRANEBEX.Button();
            this.btnCancel = new DRANEBEX.Button();
            this.btnFinish = new DRANEBEX.Button();
            this.dgView = new DRANEBEX.DataGridView();
            this.WeighBar = new ucProgressBar();
            this.colIngredient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnFinish);
            this.ButtonPanel.Controls.Add(this.btnCancel);
            this.ButtonPanel.Controls.Add(this.btnNext);
            this.ButtonPanel.Controls.Add(this.btnPause);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 530);
            this.ButtonPanel.Size = new System.Drawing.Size(900, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnPause, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnNext, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnCancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnFinish, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.WeighBar);
            this.WorkPanel.Controls.Add(this.dgView);
            this.WorkPanel.Controls.Add(this.lblCurrentToner);
            this.WorkPanel.Controls.Add(this.lblWeight);
            this.WorkPanel.Size = new System.Drawing.Size(900, 450);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(520, 595);
            this.TheHomeButton.Visible = false;
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(270, 595);
            this.TheBackButton.Visible = false;
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(395, 595);
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWeight.BackColor = System.Drawing.Color.White;
            this.lblWeight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWeight.Font = new System.Drawing.Font("Segoe UI Semibold", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWeight.ForeColor = System.Drawing.Color.Black;
            this.lblWeight.Location = new System.Drawing.Point(672, 0);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(225, 59);
            this.lblWeight.TabIndex = 2;
            this.lblWeight.Text = "0.0";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrentToner
            // 
            this.lblCurrentToner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentToner.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentToner.Location = new System.Drawing.Point(-3, 0);
            this.lblCurrentToner.Name = "lblCurrentToner";
            this.lblCurrentToner.Size = new System.Drawing.Size(669, 59);
            this.lblCurrentToner.TabIndex = 6;
            this.lblCurrentToner.Text = "Toner";
            this.lblCurrentToner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPause.DoubleHeight = false;
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnPause.ForeColor = System.Drawing.Color.Black;
            this.btnPause.Location = new System.Drawing.Point(3, 15);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(87, 30);
            this.btnPause.TabIndex = 0;
            this.btnPause.Text = "Pause";
            this.btnPause.UseStandardStyle = false;
            this.btnPause.UseVisualStyleBackColor = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnNext.DoubleHeight = false;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Location = new System.Drawing.Point(717, 15);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(87, 30);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.UseStandardStyle = false;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCancel.DoubleHeight = false;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(96, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel Mix";
            this.btnCancel.UseStandardStyle = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnFinish.DoubleHeight = false;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnFinish.ForeColor = System.Drawing.Color.Black;
            this.btnFinish.Location = new System.Drawing.Point(810, 15);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(87, 30);
            this.btnFinish.TabIndex = 3;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseStandardStyle = false;
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Visible = false;
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgView.AutoGenerateColumns = false;
            this.dgView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIngredient,
            this.colTarget,
            this.colActual});
            this.dgView.CommitOnContentSingleClick = false;
            this.dgView.CommitOnDoubleClick = true;
            this.dgView.DataSource = this.ModelBindingSource2;
            this.dgView.IsEditGrid = false;
            this.dgView.Location = new System.Drawing.Point(6, 136);
            this.dgView.MultiSelect = false;
            this.dgView.Name = "dgView";
            this.dgView.RowHeadersVisible = false;
            this.dgView.RowTemplate.Height = 33;
            this.dgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgView.SingleColumnStyle = false;
            this.dgView.Size = new System.Drawing.Size(894, 308);
            this.dgView.StandardTab = true;
            this.dgView.TabIndex = 7;
            // 
            // WeighBar
            // 
            this.WeighBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WeighBar.BackColor = System.Drawing.Color.White;
            this.WeighBar.CurrentValue = new decimal(new int[] {
            85,
            0,
            0,
            0});
            this.WeighBar.DisplayRange = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.WeighBar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeighBar.HighRange = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.WeighBar.Location = new System.Drawing.Point(6, 64);
            this.WeighBar.LowRange = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.WeighBar.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.WeighBar.Name = "WeighBar";
            this.WeighBar.Size = new System.Drawing.Size(894, 64);
            this.WeighBar.TabIndex = 8;
            this.WeighBar.TopEnd = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // colIngredient
            // 
            this.colIngredient.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIngredient.DataPropertyName = "FullDescription";
            this.colIngredient.HeaderText = "Ingredient";
            this.colIngredient.Name = "colIngredient";
            this.colIngredient.ReadOnly = true;
            // 
            // colTarget
            // 
            this.colTarget.DataPropertyName = "Target";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N1";
            this.colTarget.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTarget.HeaderText = "Target";
            this.colTarget.Name = "colTarget";
            this.colTarget.ReadOnly = true;
            // 
            // colActual
            // 
            this.colActual.DataPropertyName = "Actual";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N1";
            this.colActual.DefaultCellStyle = dataGridViewCellStyle3;
            this.colActual.HeaderText = "Actual";
            this.colActual.Name = "colActual";
            this.colActual.ReadOnly = true;
            // 
            // ScaleMix
            // 
            this.AutoHideViews = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 630);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "ScaleMix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Designs by SelreVex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
