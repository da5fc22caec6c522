/*
 * Drives a text-only scale terminal through a job menu and a guided weighing routine. Start opens
 * the scale on the configured COM port and lists jobs from QueueManager, with a "Refrsh" row at
 * index 0. The operator scrolls and picks a job, and ShowQueue then lets them pick one of its
 * formulas. Picking a formula starts a chain of nested calls: clear the pan, tare, place the cup,
 * then mix each ingredient. These calls share the static cmdLib, CurrentFormula and
 * FormulaRecalculated fields, so Start must create cmdLib first. An exit key at any step unwinds
 * the chain back to the menu, and a finished mix is written back with QueueManager.UpdateFormula.
 */
using ScaleBusiness;
using ScaleManager;
using System;
using System.IO;
using System.Threading;

namespace ScaleQueue
{
    internal class TextScaleQueueController
    {
        /// <summary>
        /// Defaults to true; Start clears it when the marker file exists, and ShowMessageReadKey
        /// checks it before treating a weight gain as Enter. Nothing here sets it back to true.
        /// </summary>
        private static bool AllowAutoStartTonerMix = true;
        /// <summary>
        /// The one scale connection used by every method here; it is null until Start assigns it,
        /// so the private methods only work when reached from Start.
        /// </summary>
        private static TextCommandLib cmdLib = null;

        #region private members

        /// <summary>
        /// Set by ShowQueue to the chosen formula; MixFormula, WeighIngredient and
        /// GetEmptyContainerWeight all act on this object.
        /// </summary>
        private static Formula CurrentFormula = null;
        /// <summary>
        /// Raised by WeighIngredient after an over-pour recalculation, then read and reset by
        /// MixFormula to restart its ingredient loop.
        /// </summary>
        private static bool FormulaRecalculated = false;

        #endregion private members

        #region Public Methods

        /// <summary>
        /// Blocks until the operator exits, CloseScale is set, or an exception occurs. If the scale
        /// is not ready after Open, it returns without drawing anything or notifying the handler.
        /// </summary>
        public static void Start()
        {
            // look for the marker file
            // if this is the text version of the queue in TONER then
            // look for the flag file and set the Class variable
            // AllowAutoStartTonerMix.

            if (File.Exists("NoAutoStartTonerWeight.txt"))
            {
                // The marker path is relative, so it is looked up in the process's current working
                // directory; only its existence matters, not its contents.
                AllowAutoStartTonerMix = false;
            }

            cmdLib = new TextCommandLib();
            cmdLib.Open(ScaleQueueControllerInfo.comPort);
            // prevItem starts at -1 so the first pass always draws; item indexes messages, where 0
            // is the refresh row.
            int prevItem = -1;
            int item = 0;
            if (cmdLib.ScaleReady)
            {
                try
                {
                    cmdLib.ClearScreen();
                    cmdLib.DrawText(ScaleQueueControllerInfo.TitleText);
                    Thread.Sleep(3000);

                    // The result of this 100 ms read is discarded, so nothing read here affects
                    // the menu.
                    cmdLib.ReadKeyCode(100);

                    var messages = QueueManager.LoadJobs(ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory, ScaleQueueControllerInfo.ScaleModel);
                    // Index 0 is a row that triggers a reload, and real jobs start at 1. With no
                    // jobs the list holds only this row and item stays 0.
                    messages.Insert(0, new MixQueue { QueueName = "Refrsh" });

                    if (messages.Count > 1)
                    {
                        item = 1;
                    }

                    cmdLib.ClearScreen();

                    while (true)
                    {
                        if (ScaleQueueControllerInfo.CloseScale)
                        {
                            break;
                        }

                        // Redraws only when the selection changes; the inner loop runs once, so
                        // one line is drawn: the selected queue name, or a blank past the end.
                        if (prevItem != item)
                        {
                            prevItem = item;
                            var passer = item;
                            int lineCount = 0;
                            while (lineCount < 1)
                            {
                                string text = string.Empty;

                                if (passer < messages.Count)
                                {
                                    text = messages[passer].QueueName;
                                }
                                else
                                {
                                    text = "";
                                }

                                cmdLib.DrawText(text);

                                lineCount++;
                                passer++;
                            }
                        }

                        var key = 0;

                        // On the refresh row the prompt words cycle until a key arrives; on a job
                        // row a single 300 ms read is made. Any code not matched below leaves the
                        // selection unchanged and the loop repeats.
                        if (item == 0)
                        {
                            key = ShowMessageReadKey(new string[] { "Press", "Enter", "To", "Refrsh", "the", "list" });
                        }
                        else
                        {
                            key = cmdLib.ReadKeyCode(300);
                        }

                        // Menu, Exit, Logout and StartStop all end the session; the handler is
                        // told the user closed it, and the finally block then shuts the scale
                        // down.
                        if (key == (int)AppKeyCodes.Menu || key == (int)AppKeyCodes.Exit || key == (int)AppKeyCodes.Logout || key == (int)AppKeyCodes.StartStop)
                        {
                            ScaleQueueControllerInfo.scaleStatusHandler.ScaleClosedByUser(String.Empty);
                            break;
                        }
                        else if (key == (int)AppKeyCodes.YButton || key == (int)AppKeyCodes.APlus)
                        {
                            //DOWN BUTTON
                            item++;
                        }
                        else if (key == (int)AppKeyCodes.XButton || key == (int)AppKeyCodes.AMinus)
                        {
                            item--;
                        }

                        // The selection wraps around: with three jobs (Count 4), moving up from 0
                        // gives 3 and moving down from 3 gives 0.
                        if (item < 0)
                        {
                            item = messages.Count - 1;
                        }
                        else if (item >= messages.Count)
                        {
                            item = 0;
                        }

                        // Enter is tested after wrapping, so item is a valid index here.
                        if (key == (int)AppKeyCodes.BButton)
                        {
                            //ENTER BUTTON
                            if (item == 0)
                            {
                                // Resetting prevItem forces the list line to be redrawn after the
                                // reload.
                                prevItem = -1;
                                item = 0;
                                cmdLib.ClearScreen();

                                //FORMAT WILL BE "Wait" THEN "99 Jobs"

                                cmdLib.DrawText("Wait");
                                Thread.Sleep(2000);

                                messages = QueueManager.LoadJobs(ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory, ScaleQueueControllerInfo.ScaleModel);
                                messages.Insert(0, new MixQueue { QueueName = "Refrsh" });

                                cmdLib.ClearScreen();
                                // The count excludes the refresh row: five loaded jobs give Count
                                // 6 and the text "5 Jobs".
                                cmdLib.DrawText(string.Format("{0} Jobs", messages.Count - 1));
                                Thread.Sleep(2000);

                                cmdLib.ClearScreen();
                                // The selection moves to the first job when any exist; otherwise
                                // it stays on the refresh row.
                                if (messages.Count > 1)
                                {
                                    item = 1;
                                }
                            }
                            else if (item > 0)
                            {
                                prevItem = -1;
                                //REQUEST JOB FROM SERVER
                                int queueId = 0;
                                // A QueueId that does not parse leaves queueId at 0, and LoadJob
                                // is then called with 0.
                                int.TryParse(messages[item].QueueId, out queueId);
                                // ShowQueue runs the whole formula selection and mixing dialog
                                // before returning here.
                                ShowQueue(messages[item].QueueName, ScaleBusiness.QueueManager.LoadJob(queueId, ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory));
                                cmdLib.ReadKeyCode(100);

                                cmdLib.ClearScreen();
                                prevItem = -1;
                                // After a job the list is reloaded and the selection returns to
                                // the refresh row, not the first job.
                                item = 0;
                                messages = QueueManager.LoadJobs(ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory, ScaleQueueControllerInfo.ScaleModel);
                                messages.Insert(0, new MixQueue { QueueName = "Refrsh" });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the menu loop. It is reported only when a handler is set,
                    // and the finally block still runs.
                    if (ScaleQueueControllerInfo.scaleStatusHandler != null)
                    {
                        ScaleQueueControllerInfo.scaleStatusHandler.ScaleError(ex.Message);
                    }
                }
                finally
                {
                    // Shutdown runs only while the connection reports ready: clear busy, show the
                    // title for two seconds, then close.
                    if (cmdLib.ScaleReady)
                    {
                        CommandLib.ClearBusy();
                        cmdLib.ClearScreen();
                        cmdLib.DrawText(ScaleQueueControllerInfo.TitleText);
                        Thread.Sleep(2000);
                        cmdLib.ClearScreen();
                        cmdLib.Close();
                    }
                }
            }
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Shows the queue name and one formula description at a time, scrolling with the same keys
        /// as the job list. It leaves only on an exit key or on Enter over a real formula. With no
        /// formulas, "None" is shown, item stays 0 and Enter is ignored.
        /// </summary>
        private static void ShowQueue(string queueName, Queue q)
        {
            int prevItem = -1;
            int item = 0;
            var key = 0;

            do
            {
                // The queue name is drawn before each formula line whenever the selection changes.
                if (prevItem != item)
                {
                    prevItem = item;
                    var passer = item;
                    int lineCount = 0;
                    cmdLib.DrawText(queueName);
                    while (lineCount < 1)
                    {
                        string text = string.Empty;

                        if (passer < q.Formulas.Count)
                        {
                            text = q.Formulas[passer].Description;
                        }
                        else if (q.Formulas.Count == 0)
                        {
                            text = "None";
                        }
                        else
                        {
                            text = "";
                        }

                        cmdLib.DrawText(text);
                        lineCount++;
                        passer++;
                    }
                }

                key = cmdLib.ReadKeyCode(300);
                if (key == (int)AppKeyCodes.Menu || key == (int)AppKeyCodes.Exit || key == (int)AppKeyCodes.Logout || key == (int)AppKeyCodes.StartStop)
                {
                    return;
                }
                else if (key == (int)AppKeyCodes.YButton || key == (int)AppKeyCodes.APlus)
                {
                    //DOWN BUTTON
                    item++;
                }
                else if (key == (int)AppKeyCodes.XButton || key == (int)AppKeyCodes.AMinus)
                {
                    item--;
                }

                // Wraps as in Start; the Count check keeps item at 0 rather than -1 when the list
                // is empty.
                if (item < 0)
                {
                    if (q.Formulas.Count > 0)
                    {
                        item = q.Formulas.Count - 1;
                    }
                    else
                    {
                        item = 0;
                    }
                }
                else if (item >= q.Formulas.Count)
                {
                    item = 0;
                }
            } while (!(key == (int)AppKeyCodes.BButton && q.Formulas.Count > 0 && item < q.Formulas.Count && item >= 0));

            //ENTER BUTTON
            prevItem = -1;
            // The loop condition guarantees 0 <= item < Count here.
            CurrentFormula = q.Formulas[item];
            // Runs the whole mixing chain synchronously. When it returns, after completion or an
            // exit key at any step, the screen is cleared and control goes back to Start.
            StartMixing();
            prevItem = -1;
            item = 0;
            cmdLib.ClearScreen();
        }

        /// <summary>
        /// Each step in the chain StartMixing, ClearScale, TareScale, PlaceEmptyContainer,
        /// GetEmptyContainerWeight, MixFormula calls the next only after its own prompt gets Enter.
        /// An exit key returns up the chain without running later steps.
        /// </summary>
        private static void StartMixing()
        {
            cmdLib.ClearScreen();
            ClearScale();
        }

        // Operator dialog steps 4 and 5.
        private static void ClearScale()
        {

            int key;

            // dialog screens "Clear the Scale Pan  OK"
            do
            {
                key = ShowMessageReadKey(new string[] { "Clear", "THE", "Scale", "PAN", "Press", "Enter" });
                // Exit keys abandon mixing before taring; any other non-Enter key repeats the
                // prompt.
                if (key == (int)AppKeyCodes.Menu || key == (int)AppKeyCodes.Exit || key == (int)AppKeyCodes.Logout || key == (int)AppKeyCodes.StartStop)
                {
                    return;
                }
            }
            while (key != (int)AppKeyCodes.BButton);

            TareScale();
        }

        private static void TareScale()
        {
            cmdLib.ClearScreen();
            cmdLib.DrawText("Taring");
            // The tare happens only after the operator confirms the pan is clear.
            cmdLib.AbsoluteTare();
            PlaceEmptyContainer();
        }

        // Return the key code when a key is pressed.
        // Loops through an array of strings, drawing each until
        // a key is pressed. Draws in a loop
        // until a keypress. Do not read too fast. If the string
        // is more than 6 characters, pause at it for a bit longer.
        private static int ShowMessageReadKey(string[] Message)
        {
            return ShowMessageReadKey(Message, false);
        }

        // EnterOnWeightIncrease is here for TONER Batch Queue only
        private static int ShowMessageReadKey(string[] Message, bool EnterOnWeightIncrease)
        {
            // Baseline for the auto-start check, read once before the words start cycling; every
            // later reading in this call is compared to it.
            decimal initialWeight = cmdLib.ReadWeight();

            int key;
            int messageIndex = 0;

            // draw/delay and check for keypress
            cmdLib.ClearScreen();          

            while (true)
            {
                // An empty Message array makes this index throw; every caller here passes at least
                // four words.
                cmdLib.DrawText(Message[messageIndex]);

                key = 0;
                // Words longer than six characters stay up for 2000 ms and others for 750 ms:
                // "Clear" and "CUP ON" get 750 ms, a ten-letter word gets 2000 ms.
                if (Message[messageIndex].Length > 6)
                {
                    key = cmdLib.ReadKeyCode(2000);
                }
                else
                {
                    key = cmdLib.ReadKeyCode(750);
                }

                // checking for weight gain in TONER Batch Queue app
                if (EnterOnWeightIncrease && AllowAutoStartTonerMix && cmdLib.ReadWeight() > initialWeight + (decimal).5f)
                {
                    // Only when both the caller's flag and AllowAutoStartTonerMix are set does a
                    // gain of more than 0.5 count as Enter, overriding the key read in that pass.
                    // With a baseline of 10.0, a reading of 10.6 gives BButton and 10.4 does not.
                    key = (int)AppKeyCodes.BButton;  // same as pressing Enter to
                    // break out of do loop
                }

                // Zero means no key arrived within the wait, so the next word is shown.
                if (key > 0)  // a key was pressed
                {
                    cmdLib.ClearScreen();
                    return key;
                }

                // increment to next string, return to first element if last
                messageIndex++;
                // Wraps to the first word, so the prompt repeats until a key or a weight gain.
                if (messageIndex == Message.Length)
                {
                    messageIndex = 0;
                }
            }
        }

        private static void PlaceEmptyContainer()
        {
            // Same confirm loop as ClearScale: Enter moves on, and exit keys abandon mixing.
            string[] strs = { "Place", "Empty", "Mix", "CUP ON", "SCALE", "PRESS", "ENTER" };

            int key;
            // operator dialog step 6

            do
            {
                key = ShowMessageReadKey(strs, false);
                if (key == (int)AppKeyCodes.Menu || key == (int)AppKeyCodes.Exit || key == (int)AppKeyCodes.Logout || key == (int)AppKeyCodes.StartStop)
                {
                    return;
                }
            }
            while (key != (int)AppKeyCodes.BButton);

            GetEmptyContainerWeight();
        }

        private static void GetEmptyContainerWeight()
        {

            cmdLib.ClearScreen();
            cmdLib.DrawText("Wait");
            // read the weight
            cmdLib.ReadStableWeight();

            // operator dialog step 8
            if (MixFormula())
            {
                // The formula is written back only when MixFormula returns true; an exit key
                // during mixing skips the update.
                QueueManager.UpdateFormula(CurrentFormula, ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory);
            }
        }

        /// <summary>
        /// Walks CurrentFormula.Ingredients in order and returns false as soon as one step is
        /// abandoned. ShowIngredientInformation passes over ingredients already at or above target,
        /// which lets the loop restart after a recalculation without repeating finished ones.
        /// </summary>
        private static bool MixFormula()
        {
            int index = 0;

            cmdLib.ClearScreen();
            while (index < CurrentFormula.Ingredients.Count)
            {
                // operator dialog steps 10 through 11
                if (!ShowIngredientInformation(CurrentFormula.Ingredients[index]))
                {
                    cmdLib.ClearScreen();
                    return false;
                }
                index++;

                if (FormulaRecalculated)
                {
                    // After a recalculation the loop restarts from the first ingredient. The
                    // exception is an over-pour on ingredient 0 (index now 1), where the loop
                    // continues with the next one. An over-pour on ingredient 2 makes index 3 and
                    // then 0.
                    if (index != 1)
                    {
                        index = 0;
                    }
                    FormulaRecalculated = false;
                }
            }

            cmdLib.ClearScreen();

            // operator dialog step 12
            ShowMessageReadKey(new string[] { "Mix", "Done", "Press", "Enter" });

            // The Mix Done prompt accepts any key, including exit keys, so the result is true once
            // every ingredient has been handled.
            return true;
        }

        #endregion Private Methods

        #region Operator Dialog for TONER Batch Preset v3.2.10.0

        /// <summary>
        /// Returns true when the ingredient needs nothing or was weighed, and false when the
        /// operator left with an exit key. After prompting, the preset is reset to zero on both
        /// paths.
        /// </summary>
        private static bool ShowIngredientInformation(Ingredient ingredient)
        {
            int key;

            cmdLib.ClearScreen();

            // The remaining amount is Target minus Actual; zero or less means the target is
            // already met, so nothing is shown or preset.
            if (ingredient.Target - ingredient.Actual <= 0.0m)
            {
                return true;
            }

            cmdLib.ClearScreen();
            var currentWeight = cmdLib.TrueWeight();

            // Presets the scale to the current true weight plus the remaining amount: a true
            // weight of 12.0, Target 50.0 and Actual 20.0 give 42.0.
            cmdLib.PresetWeight(currentWeight + (ingredient.Target - ingredient.Actual));
            currentWeight = cmdLib.TrueWeight();

            decimal lb = 0.000m;
            string lbstr = string.Empty;

            // operator dialog steps 13 and 14
            string description = ingredient.Number.Length == 0 ? ingredient.Description : ingredient.Number.Replace("-", "");

            // The remaining amount is shown with one decimal, so 30 becomes "30.0". The label
            // above uses Number with hyphens removed ("12-34" shows "1234") and falls back to
            // Description only when Number is empty.
            lb = ingredient.Target - ingredient.Actual;
            lbstr = string.Format("{0}", lb.ToString("F1"));
            string msg1 = $"{description}";
            string msg2 = $"Press";
            string msg3 = $"Enter";
            string msg4 = $"To";
            string msg5 = $"Pour";
            string msg6 = $"{lbstr}";
            string msg7 = $"Grams";
            // Seven words cycled by ShowMessageReadKey; the label and the amount may exceed six
            // characters and then stay up for 2000 ms.
            string[] PourMessage = new string[7] { msg1, msg2, msg3, msg4, msg5, msg6, msg7 };

            bool retVal = false;
            do
            {
                // Passing true lets a weight gain stand in for Enter when AllowAutoStartTonerMix
                // is set.
                key = ShowMessageReadKey(PourMessage, true);   // allows auto start
                if (key == (int)AppKeyCodes.Menu || key == (int)AppKeyCodes.Exit || key == (int)AppKeyCodes.Logout || key == (int)AppKeyCodes.StartStop)
                {
                    retVal = false;
                    // Jumps past weighing so the preset reset below runs on this path too.
                    goto StopFormulaMixing;
                }
            }
            // unique because of flow after enter is pressed
            while (key != (int)AppKeyCodes.BButton);

            retVal = WeighIngredient(ingredient);

            // Both paths meet here, and the preset is set back to zero before returning so the
            // next screen starts without it.
            StopFormulaMixing:
                
                cmdLib.PresetWeight(decimal.Zero);
                cmdLib.ClearScreen();

            return retVal;
        }

        /// <summary>
        /// Waits for Enter and records the poured amount. On an over-pour it asks the operator to
        /// confirm a recalculation of the formula.
        /// </summary>
        private static bool WeighIngredient(Ingredient ingredient)
        {
            int key;

            if (ingredient.Target - ingredient.Actual <= 0.0m)
            {
                return true;
            }
            do
            {
                key = cmdLib.ReadKeyCode(300);
                if (key == (int)AppKeyCodes.Menu || key == (int)AppKeyCodes.Exit || key == (int)AppKeyCodes.Logout || key == (int)AppKeyCodes.StartStop)
                {
                    return false;
                }
            }
            while (key != (int)AppKeyCodes.BButton);

            // Actual is Target plus the current reading: Target 50.0 and a reading of 1.5 give
            // 51.5, which exceeds an UpperTolerance of 51.0 and triggers the over-pour prompt.
            ingredient.Actual = ingredient.Target + cmdLib.ReadWeight();

            if (ingredient.Actual > ingredient.UpperTolerance)
            {
                do
                {
                    key = ShowMessageReadKey(new string[] { "OVER", "POUR", "PRESS", "ENTER", "TO", "RECALC" });
                    // Exit, Logout and StartStop leave without recalculating and still return
                    // true, so mixing goes on. Menu is not in this list, so it only repeats the
                    // prompt.
                    if (key == (int)AppKeyCodes.Exit || key == (int)AppKeyCodes.Logout || key == (int)AppKeyCodes.StartStop)
                    {
                        return true;
                    }
                }
                while (key != (int)AppKeyCodes.BButton);

                // recalc the values
                FormulaRecalculated = true;
                // The flag is set before Recalculate so that MixFormula restarts its loop once
                // this ingredient returns.
                CurrentFormula.Recalculate();
            }

            // True on both the normal and over-pour paths; only an exit key while waiting for
            // Enter returns false.
            return true;
        }

        #endregion Operator Dialog for TONER Batch Preset v3.2.10.0
    }
}
