/*
 * Drives a menu on a serial scale display: a job list, the formulas of the chosen job, and a
 * guided weigh-out of each ingredient. Start opens the scale and loops over the job menu, and
 * ShowQueue does the same for formulas. Choosing a formula runs a chain in which each step calls
 * the next at its end: clear, tare, place container, read container, mix. A cancel key at any
 * prompt returns back up the whole chain. The steps share the static scale connection, the chosen
 * formula and the recalculation flag, and a completed mix is written back through QueueManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Threading;
using ScaleManager;

using ScaleBusiness;


namespace ScaleQueue
{
    public class ScaleQueueController
    {
        static ScaleQueueController()
        {
        }

        #region Variables
        /// <summary>
        /// Created in Start and used by every other method, so none of them may be called before
        /// Start has opened it.
        /// </summary>
        static CommandLib cmdLib;
        /// <summary>
        /// Set by ShowQueue just before StartMixing; the weigh-out chain reads and changes its
        /// ingredients.
        /// </summary>
        static Formula CurrentFormula;
        /// <summary>
        /// Set by WeighIngredient when the user accepts a recalculation after an overpour;
        /// MixFormula reads it after each ingredient and clears it.
        /// </summary>
        static bool FormulaRecalculated;
        #endregion Variables

        #region Entry Point
        /// <summary>
        /// Runs until a cancel key or CloseScale stops it. If the scale does not report ready after
        /// Open, it returns without drawing anything or notifying the handler.
        /// </summary>
        public static void Start()
        {
            cmdLib = new CommandLib();

            cmdLib.Open(ScaleQueueControllerInfo.comPort);   //grab the first scale available

            int queueIndex = -1;
            int queueSelectIndex = 0;

            if (cmdLib.ScaleReady)
            {
                try
                {
                    cmdLib.ClearScreen();
                    if (File.Exists(".\\Resources\\ScaleLogo.png"))
                    {
                        Bitmap logo = new Bitmap(".\\Resources\\ScaleLogo.png");
                        // 192 is the width passed to every full-line draw here, so this centres
                        // the logo: a 150-pixel logo starts at 21, and one wider than 192 is
                        // clamped to 0.
                        int startX = (192 - logo.Width) / 2;
                        if (startX < 0)
                            startX = 0;

                        cmdLib.DrawBitmap(startX, 0, logo);
                    }
                    else
                        cmdLib.DrawText(0, 0, ScaleQueueControllerInfo.TitleText, CommandLib.FontNumber.FontNumber18);

                    Thread.Sleep(3000);
                    // The key read after the splash is discarded, so a key waiting from that time
                    // is not acted on by the menu loop.
                    cmdLib.ReadKeyCode(100);

                    List<MixQueue> mq = QueueManager.LoadJobs(ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory, ScaleQueueControllerInfo.ScaleModel);

                    // Index 0 is a pseudo-entry that reloads the list, so real jobs are numbered
                    // from 1 and that number is also their list index.
                    mq.Insert(0, new MixQueue() { QueueName = "Refresh Job List" });

                    cmdLib.ClearScreen();

                    while (true)      // main program loop
                    {
                        if (ScaleQueueControllerInfo.CloseScale)
                            break;

                        // queueIndex holds the selection that was last drawn; setting it to -1
                        // elsewhere forces a full redraw on the next pass.
                        if (queueIndex != queueSelectIndex) //if not equal, force redraw
                        {
                            queueIndex = queueSelectIndex;
                            int startQueue = queueSelectIndex;
                            int lineNumber = 0;
                            cmdLib.DrawTextWithWidth(0, 0, 192, "Select a Job", CommandLib.FontNumber.FontNumber7);

                            // Draws four rows below the title, starting one font height down, with
                            // the selected entry always on the top row, inverted. With five
                            // entries (0 to 4) and selection 3, the rows are "3. …", "4. …", then
                            // two blanks that overwrite older text.
                            while (lineNumber < 4)
                            {
                                int yPosition = (lineNumber * cmdLib.GetFontHeight(CommandLib.FontNumber.FontNumber7)) + cmdLib.GetFontHeight(CommandLib.FontNumber.FontNumber7);
                                string lineToDraw = string.Empty;

                                if (startQueue < mq.Count)
                                {
                                    if (startQueue == 0)
                                        lineToDraw = mq[startQueue].QueueName;
                                    else
                                        lineToDraw = startQueue.ToString() + ". " + mq[startQueue].QueueName;
                                }
                                else
                                    lineToDraw = "";

                                if (lineNumber == 0)
                                    cmdLib.DrawTextWithWidthInverted(0, yPosition, 192, lineToDraw, CommandLib.FontNumber.FontNumber7);
                                else
                                    cmdLib.DrawTextWithWidth(0, yPosition, 192, lineToDraw, CommandLib.FontNumber.FontNumber7);

                                lineNumber++;
                                startQueue++;
                            }
                        }

                        // Polls with 300 as its argument so the loop keeps turning and can notice
                        // CloseScale between key presses.
                        int keyCode = cmdLib.ReadKeyCode(300);

                        //Cancel Button or key
                        if (keyCode == 130 || keyCode == 27 || keyCode == 120 || keyCode == 42)
                        {
                            // Reports the close before leaving the loop; the finally block below
                            // still shows the splash and closes the port.
                            ScaleQueueControllerInfo.scaleStatusHandler.ScaleClosedByUser(string.Empty);
                            break;
                        }

                        //Up Button or key
                        if (keyCode == 124 || keyCode == 168)
                            queueSelectIndex = queueSelectIndex + 1;
                        else if (keyCode == 123 || keyCode == 166)   //Down Button or key
                            queueSelectIndex = queueSelectIndex - 1;

                        // Wraps the selection at both ends: with five entries, -1 becomes 4 and 5
                        // becomes 0.
                        if (queueSelectIndex < 0)
                            queueSelectIndex = mq.Count - 1;
                        else if (queueSelectIndex >= mq.Count)
                            queueSelectIndex = 0;

                        if (keyCode == 119)     //Enter key
                        {
                            // Enter on the pseudo-entry reloads the list and resets the selection;
                            // the count shown leaves out the pseudo-entry.
                            if (queueSelectIndex == 0)
                            {
                                queueIndex = -1;
                                queueSelectIndex = 0;
                                cmdLib.ClearScreen();
                                cmdLib.DrawText(0, 0, "Refreshing the Job List...", CommandLib.FontNumber.FontNumber10);
                                System.Threading.Thread.Sleep(2000);
                                mq = QueueManager.LoadJobs(ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory, ScaleQueueControllerInfo.ScaleModel);
                                mq.Insert(0, new MixQueue() { QueueName = "Refresh Job List" });

                                cmdLib.ClearScreen();
                                cmdLib.DrawText(0, 0, string.Format("{0} Jobs Loaded", mq.Count - 1), CommandLib.FontNumber.FontNumber10);
                                System.Threading.Thread.Sleep(2000);
                                cmdLib.ClearScreen();

                            }
                            else
                            {
                                queueIndex = -1; //set queue index to force a re-draw when we come back here...
                                int queueId = 0;
                                // A QueueId that does not parse leaves queueId at 0, and that 0 is
                                // passed to LoadJob.
                                int.TryParse(mq[queueSelectIndex].QueueId, out queueId);

                                Queue q = QueueManager.LoadJob(queueId, ScaleQueueControllerInfo.ApplicationIntegrationEXE,
                                    ScaleQueueControllerInfo.WorkDirectory);

                                // Blocks until the user leaves the formula menu, which also
                                // happens after a mix finishes or is cancelled.
                                ShowQueue(mq[queueSelectIndex].QueueName, q);

                                // Discards one key read with 100 as its argument, so a key left
                                // over from the formula screens does not act on the job menu.
                                cmdLib.ReadKeyCode(100);
                                cmdLib.ClearScreen();

                                //Go back to the Select list without leaving the Scale Control.
                                queueIndex = -1;
                                queueSelectIndex = 0;
                                // The list is reloaded after each job visit so that it reflects
                                // any formula saved during the mix.
                                mq = QueueManager.LoadJobs(ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory, ScaleQueueControllerInfo.ScaleModel);
                                mq.Insert(0, new MixQueue() { QueueName = "Refresh Job List" });

                            }

                        }
                    } //Main Program Loop
                }
                catch (Exception ex)
                {
                    // Any exception ends the menu loop; it is reported only if a handler has been
                    // set.
                    if (ScaleQueueControllerInfo.scaleStatusHandler != null)
                    {
                        ScaleQueueControllerInfo.scaleStatusHandler.ScaleError(ex.Message);
                    }
                }
                finally
                {
                    // Clean-up runs only when the scale still reports ready, and the port is
                    // closed only in that case.
                    if (cmdLib.ScaleReady)
                    {
                        CommandLib.ClearBusy();
                        cmdLib.ClearScreen();
                        if (File.Exists(".\\Resources\\ScaleLogo.png"))
                        {
                            Bitmap logo = new Bitmap(".\\Resources\\ScaleLogo.png");
                            int startX = (192 - logo.Width) / 2;
                            if (startX < 0)
                                startX = 0;

                            cmdLib.DrawBitmap(startX, 0, logo);
                        }
                        else
                            cmdLib.DrawText(0, 0, ScaleQueueControllerInfo.TitleText, CommandLib.FontNumber.FontNumber18);

                        System.Threading.Thread.Sleep(2000);
                        cmdLib.ClearScreen();

                        // Hides the weight bar left by a weigh-out before the connection closes.
                        cmdLib.WeightBarShow(0, false);

                        cmdLib.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same drawing, scrolling and key rules as the job menu, except that every entry is a
        /// formula, numbered from 1. When the job has no formulas, the rows read "No Formulas" and
        /// Enter does nothing.
        /// </summary>
        private static void ShowQueue(string queueName, Queue q)
        {
            int queueIndex = -1;
            int formulaSelectIndex = 0;

            while (true)
            {
                if (queueIndex != formulaSelectIndex) //if not equal, force redraw
                {
                    queueIndex = formulaSelectIndex;
                    int startFormula = formulaSelectIndex;
                    int lineNumber = 0;
                    cmdLib.DrawTextWithWidth(0, 0, 192, queueName, CommandLib.FontNumber.FontNumber7);

                    while (lineNumber < 4)
                    {
                        int yPosition = (lineNumber * cmdLib.GetFontHeight(CommandLib.FontNumber.FontNumber7)) + cmdLib.GetFontHeight(CommandLib.FontNumber.FontNumber7);
                        string lineToDraw = string.Empty;

                        if (startFormula < q.Formulas.Count)
                            lineToDraw = (startFormula + 1).ToString() + ". " + q.Formulas[startFormula].Description;
                        else if (q.Formulas.Count == 0)
                            lineToDraw = "No Formulas";
                        else
                            lineToDraw = "";

                        if (lineNumber == 0)
                            cmdLib.DrawTextWithWidthInverted(0, yPosition, 192, lineToDraw, CommandLib.FontNumber.FontNumber7);
                        else
                            cmdLib.DrawTextWithWidth(0, yPosition, 192, lineToDraw, CommandLib.FontNumber.FontNumber7);

                        lineNumber++;
                        startFormula++;
                    }
                }

                int keyCode = cmdLib.ReadKeyCode(300);

                //Cancel Button or key or * Key
                if (keyCode == 130 || keyCode == 27 || keyCode == 120 || keyCode == 42)
                    break;

                //Up Button or key
                if (keyCode == 124 || keyCode == 168)
                    formulaSelectIndex = formulaSelectIndex + 1;
                else if (keyCode == 123 || keyCode == 166)   //Down Button or key
                    formulaSelectIndex = formulaSelectIndex - 1;

                // With no formulas, both wraps fall back to 0, so the index stays in range for the
                // Enter check below.
                if (formulaSelectIndex < 0)
                {
                    if (q.Formulas.Count > 0)
                        formulaSelectIndex = q.Formulas.Count - 1;
                    else
                        formulaSelectIndex = 0;
                }
                else if (formulaSelectIndex >= q.Formulas.Count)
                    formulaSelectIndex = 0;


                // The extra range checks mean Enter is ignored when the job has no formulas.
                if (keyCode == 119 && q.Formulas.Count > 0 && formulaSelectIndex < q.Formulas.Count && formulaSelectIndex >= 0) //Key Enter
                {
                    queueIndex = -1;

                    // Sets the shared formula before the chain starts, because every later step
                    // reads CurrentFormula instead of a parameter.
                    CurrentFormula = q.Formulas[formulaSelectIndex];
                    StartMixing();

                    queueIndex = -1;
                    formulaSelectIndex = 0;
                    cmdLib.ClearScreen();
                    // Returns to the job menu whether the mix was completed or cancelled.
                    break;

                }
            }
        }

        private static void StartMixing()
        {
            cmdLib.ClearScreen();

            ClearScale();
        }

        #endregion Entry Point

        #region Clear and Prep Scale
        /// <summary>
        /// Waits for Enter or a cancel key; cancel returns without taring, so the whole chain
        /// unwinds to ShowQueue.
        /// </summary>
        private static void ClearScale()
        {
            cmdLib.ClearScreen();
            cmdLib.DrawText(0, 0, "Clear scale of all items", CommandLib.FontNumber.FontNumber7);
            cmdLib.DrawText(0, 20, "Press Enter to continue.", CommandLib.FontNumber.FontNumber7);

            while (true)
            {
                int keyCode = cmdLib.ReadKeyCode(300);
                if (keyCode == 130 || keyCode == 27 || keyCode == 120 || keyCode == 42)
                    return;             //exit early

                if (keyCode == 119) //Enter
                    break;
            }
            TareScale();
        }

        private static void TareScale()
        {
            cmdLib.ClearScreen();
            cmdLib.DrawText(0, 0, "Taring Scale", CommandLib.FontNumber.FontNumber7);
            // Tares while the scale is empty, before the user is asked to place the container.
            cmdLib.AbsoluteTare();
            PlaceEmptyContainer();
        }

        private static void PlaceEmptyContainer()
        {
            cmdLib.ClearScreen();
            cmdLib.DrawText(0, 0, "Place an empty container on the scale.", CommandLib.FontNumber.FontNumber7);
            cmdLib.DrawText(0, 20, "Press Enter to continue.", CommandLib.FontNumber.FontNumber7);

            while (true)
            {
                int keyCode = cmdLib.ReadKeyCode(300);
                if (keyCode == 130 || keyCode == 27 || keyCode == 120 || keyCode == 42)
                    return;             //exit early

                if (keyCode == 119) //Enter
                    break;
            }
            GetEmptyContainerWeight();
        }

        private static void GetEmptyContainerWeight()
        {
            cmdLib.ClearScreen();
            cmdLib.DrawText(0, 0, "Reading can weight", CommandLib.FontNumber.FontNumber7);
            // Reads the container weight into a local that is not used later.
            decimal emptycontainerweight = cmdLib.ReadWeight();

            // The formula is saved only when every ingredient was weighed; a cancel anywhere in
            // MixFormula leaves the stored formula unchanged.
            if (MixFormula())
            {
                QueueManager.UpdateFormula(CurrentFormula, ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory);
            }
        }

        #endregion Clear and Prep Scale


        #region Weigh Out Process

        /// <summary>
        /// Weighs the ingredients in list order and returns false on the first cancel.
        /// </summary>
        private static bool MixFormula()
        {
            int ingredientIndex = 0;

            cmdLib.ClearScreen();
            while (ingredientIndex < CurrentFormula.Ingredients.Count)
            {
                if (!ShowIngredientInformation(CurrentFormula.Ingredients[ingredientIndex]))
                {
                    cmdLib.ClearScreen();
                    return false;
                }

                ingredientIndex++;
                // After an accepted recalculation the loop restarts from the first ingredient
                // unless the overpour was on the first one. An overpour on the third ingredient
                // leaves ingredientIndex at 3, which is reset to 0. An overpour on the first
                // leaves it at 1, so weighing continues with the second.
                if (FormulaRecalculated)
                {
                    if (ingredientIndex != 1)
                        ingredientIndex = 0;    //start over if user mixes another ingredient in the middle of weigh out process

                    FormulaRecalculated = false;
                }
            }

            cmdLib.ClearScreen();
            cmdLib.DrawText(0, 0, "Mix is Complete.", CommandLib.FontNumber.FontNumber5); ;

            // Waits for a key read called with no argument before returning true.
            cmdLib.ReadKeyCode();

            return true;
        }

        private static bool ShowIngredientInformation(Ingredient ingredient)
        {
            cmdLib.ClearScreen();
            // Target is shown with one decimal, so 12.25 appears as a rounded one-decimal value.
            cmdLib.DrawText(0, 0, string.Format(string.Format("Prepare to weigh {0} grams of ", ingredient.Target.ToString("N1"))), CommandLib.FontNumber.FontNumber7);
            cmdLib.DrawText(0, 20, string.Format("{0} {1}", ingredient.Number, ingredient.Description), CommandLib.FontNumber.FontNumber7);
            // The prompt advances on Enter or after five seconds, checked once per 300-argument
            // key poll.
            DateTime delayTime = DateTime.Now.AddSeconds(5);

            while (true)
            {
                int keyCode = cmdLib.ReadKeyCode(300);

                if (keyCode == 130 || keyCode == 27 || keyCode == 120 || keyCode == 42)
                {
                    return false;
                }

                if (keyCode == 119 || delayTime < DateTime.Now)
                    break;
            }

            // Discards one more key read so that the Enter that closed the prompt is not taken as
            // acceptance of the weight.
            cmdLib.ReadKeyCode(300);

            return WeighIngredient(ingredient);
        }

        /// <summary>
        /// Returns false on cancel and true once the weight is accepted, after any overpour prompt.
        /// </summary>
        private static bool WeighIngredient(Ingredient ingredient)
        {
            bool setUpWeightBars = true;

            while (true)
            {
                if (setUpWeightBars)
                    cmdLib.ClearScreen();

                if (setUpWeightBars)
                {
                    decimal currentweight = cmdLib.TrueWeight();
                    // Presets the scale to the current weight plus what is still missing. With a
                    // target of 60 after recalculation and 50 already poured, the preset is
                    // current weight plus 10.
                    cmdLib.PresetWeight(currentweight + (ingredient.Target - ingredient.Actual));
                    cmdLib.WeightBarShow(0, false);

                    decimal incrementValue = new decimal(0.1);
                    decimal targetBarValue = new Decimal(124);
                    // Bar positions count 0.1 steps from position 124 for the target. Target 50,
                    // lower tolerance 49.5 and upper tolerance 50.5 give a lower bar of 124 − 5 =
                    // 119 and an upper bar of 124 + 5 + 1 = 130.
                    decimal lowerBarValue = targetBarValue - ((ingredient.Target - ingredient.LowerTolerance) / incrementValue);
                    decimal upperBarValue = targetBarValue - ((ingredient.Target - ingredient.UpperTolerance) / incrementValue) + Decimal.One;
                    cmdLib.TonerBarShow(new Decimal(-12.52), incrementValue, 0, 40, 160, lowerBarValue, targetBarValue, upperBarValue, false);
                    setUpWeightBars = false;

                    cmdLib.DrawText(0, 55, string.Format("{0} {1}", ingredient.Number, ingredient.Description), CommandLib.FontNumber.FontNumber7);
                }

                // Reads the true weight on each pass and discards the result, then polls for a
                // key.
                cmdLib.TrueWeight();
                int keyCode = cmdLib.ReadKeyCode(300);

                if (keyCode == 130 || keyCode == 27 || keyCode == 120 || keyCode == 42)
                {
                    return false;
                }

                if (keyCode == 119 && !setUpWeightBars)
                    break;
            }

            // Actual is Target plus the value ReadWeight returns, not the previous Actual plus it.
            // A target of 50 and a reading of 0.3 give 50.3.
            ingredient.Actual = ingredient.Target + cmdLib.ReadWeight();

            // The tolerances are absolute weights compared with Actual, so 50.3 against an
            // UpperTolerance of 50.2 raises the overpour prompt.
            if (ingredient.Actual > ingredient.UpperTolerance)  //overpour!
            {
                cmdLib.ClearScreen();
                cmdLib.DrawText(0, 0, "Overpour detected. Recalculate Mix?", CommandLib.FontNumber.FontNumber7);

                int optionSelected = 0;

                while (true)
                {
                    if (optionSelected == 0)
                    {
                        cmdLib.DrawTextWithWidthInverted(0, 20, 192, "No", CommandLib.FontNumber.FontNumber7);
                        cmdLib.DrawTextWithWidth(0, 36, 192, "Yes", CommandLib.FontNumber.FontNumber7);
                    }
                    else
                    {
                        cmdLib.DrawTextWithWidth(0, 20, 192, "No", CommandLib.FontNumber.FontNumber7);
                        cmdLib.DrawTextWithWidthInverted(0, 36, 192, "Yes", CommandLib.FontNumber.FontNumber7);
                    }

                    int keyCode = cmdLib.ReadKeyCode(300);

                    if (keyCode == 130 || keyCode == 27 || keyCode == 120 || keyCode == 42)
                    {
                        return false;
                    }

                    // Either arrow key toggles between No (0) and Yes (1).
                    if (keyCode == 124 || keyCode == 168 || keyCode == 123 || keyCode == 166)
                        optionSelected = 1 - optionSelected; //switch between 0 and 1 (0=no, 1=yes)

                    if (keyCode == 119)     //enter key
                    {
                        // Yes sets the shared flag read by MixFormula, which then restarts the
                        // ingredient loop. No keeps the overpoured Actual and continues.
                        if (optionSelected == 1)
                        {
                            FormulaRecalculated = true;
                            CurrentFormula.Recalculate();
                        }
                        break;
                    }
                }
            }
            // Clears the preset so the next ingredient starts from a fresh setup.
            cmdLib.PresetWeight(new decimal(0));
            cmdLib.ClearScreen();

            return true;
        }
        #endregion Weigh Out Process        
    }
}
