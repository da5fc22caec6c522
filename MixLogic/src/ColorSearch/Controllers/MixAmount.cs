/*
 * Shows and edits the mixing amount for one paint Mix before it is mixed, in one of two modes.
 * Run_BeforeJob covers a mix that has no job yet and starts from the workstation's default amount.
 * Run_AfterJob covers a mix already tied to a job, optionally as one layer of a multilayer mix.
 * Both modes build the view, load a Models.MixAmount with one row per Mix ingredient, bind it and
 * render it; user actions then arrive in View_BeforeJobOnAction or View_AfterJobOnAction. In those
 * handlers, UpdateIngredientAmounts rescales the rows, ApplyChanges writes the model back into
 * Mix, and UpdateHeaderInformation rebuilds the header text. The Mix, Model, ViewState,
 * IsForMultiLayer and EditJob fields are shared across these calls, so a Run_ method must set Mix
 * and Model before any handler runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Equin.ApplicationFramework;
using ConfigurationSettings;
using MixLogic.ColorSearch.Models;
using t = Translation.Translate;

namespace MixLogic.ColorSearch.Controllers
{
    /// <summary>
    /// One instance serves one screen, because each Run_ method replaces View, Model, Mix and
    /// WorkFlow on this object.
    /// </summary>
    class MixAmount:
        MVC.Controller
    {
        /// <summary>
        /// Set by the Run_ methods and passed on to every sub-controller that the action handlers
        /// start.
        /// </summary>
        public WorkFlow WorkFlow { get; set; }
        /// <summary>
        /// The mix being edited. The action handlers change it through ApplyChanges, and
        /// CreateNewJob reads it.
        /// </summary>
        UserData.Manager.Mix Mix { get; set; }

        /// <summary>
        /// Builds an open job that holds Mix, with every user field set to the current user name.
        /// It reads Mix.Job.RepairOrderNumber, so Mix.Job must not be null. It adds Mix to the
        /// job's Mixs but leaves Mix.Job unchanged; callers that want the link assign it
        /// themselves.
        /// </summary>
        UserData.Manager.Job CreateNewJob()
        {
            // GetUserInformation is a delegate that may be unset. In that case the job's user
            // fields become empty strings instead of failing.
            string userName = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;

            UserData.Manager.Job newJob = new UserData.Manager.Job()
            {
                JobStatus = UserData.Manager.Job.eJobStatus.Open,
                RepairOrderNumber = String.IsNullOrEmpty(Mix.Job.RepairOrderNumber) ? CrossOver.Data.NextRepairOrderNumber() : Mix.Job.RepairOrderNumber,
                CreatedBy = userName,
                LastModifiedBy = userName,
                AssignedTo = userName,
                CreateDate = DateTime.Now
            };
            // Only the job side of the link is made here. Mix.Job still points at whatever job it
            // had before.
            newJob.Mixs.Add(Mix);
            newJob.JobStatus = UserData.Manager.Job.eJobStatus.Open;
            newJob.Vehicle.Make = Mix.Make;
            newJob.Vehicle.Model = Mix.Model;
            newJob.Vehicle.ColorDescription = Mix.ColorDescription;
            // The OEM code and formula code are joined with a slash, for example "A1B / 12345".
            newJob.Vehicle.ColorCode = String.Format("{0} / {1}", Mix.OEMCode, Mix.FormulaCode);
            // Only a four-character Years value is kept. For example, "2015" is copied, while
            // "2014-2016" or an empty value gives an empty Year.
            newJob.Vehicle.Year = Mix.Years.Length == 4 ? Mix.Years : string.Empty;
            return (newJob);
        }

        /// <summary>
        /// Chooses the ingredient's display text according to the HowToDisplayProductName setting,
        /// from the product number, the product description or both.
        /// </summary>
        static string BuildProductDescription(UserData.Manager.MixIngredient ing)
        {
            switch (ApplicationIntegration.MixLogix.Settings.HowToDisplayProductName)
            {
                case ApplicationIntegration.MixLogix.Settings.WhenShowingProduct.UseProductNumberAndProductDescription:
                    return((ing.Product.ProductNumber + " " + ing.Product.ProductDescription));
                case ApplicationIntegration.MixLogix.Settings.WhenShowingProduct.UseProductDescription:
                    return((ing.Product.ProductDescription));
                case ApplicationIntegration.MixLogix.Settings.WhenShowingProduct.UseProductNumber:
                    return((ing.Product.ProductNumber));
                // Keeps only the part of the product number before the first dot. For example,
                // number "123.45" with description "Red" gives "123 Red", and a number without a
                // dot is used whole.
                case ApplicationIntegration.MixLogix.Settings.WhenShowingProduct.UseProductNumberAndProductDescriptionWith2Dots:
                    if (ing.Product.ProductNumber.Contains("."))
                    {
                        string[] sub = ing.Product.ProductNumber.Split(new char[] {'.'});
                        return(sub[0] + " " + ing.Product.ProductDescription);
                    }
                    else
                    {
                        return ing.Product.ProductNumber + " " + ing.Product.ProductDescription;
                    }
                // When the setting matches none of the known values, the number is prefixed only
                // when the description does not already contain it. For example, "R12" with "R12
                // Red" gives "R12 Red", but "R12" with "Red" gives "R12 Red" by adding the prefix.
                default:
                    // This case shouldn't be used. Defaulting this way to prevent regressions on this change
                    if (ing.Product.ProductDescription.IndexOf(ing.Product.ProductNumber) < 0)
                    {
                        return (ing.Product.ProductNumber + " " + ing.Product.ProductDescription);
                    }
                    else
                    {
                        return (ing.Product.ProductDescription);
                    }
            }
        }

        /// <summary>
        /// Opens the screen for a mix that already belongs to a job. The amount and unit come from
        /// the mix's stored values, not from workstation defaults, and the repair order number is
        /// the one passed in. No rescale runs here, so each row starts with the mix's own
        /// TargetGrams.
        /// </summary>
        public MVC.ControllerStatus Run_AfterJob(WorkFlow WorkFlow, UserData.Manager.Mix mix, string RepairOrderNumber, bool IsForMultiLayer)
        {
            if (IsForMultiLayer)
            {
                // This field starts false and is set only here. View_AfterJobOnAction uses it to
                // choose its set of actions.
                this.IsForMultiLayer = true;
                // In multilayer mode the mask is replaced with only the round-to-whole-units flag,
                // so none of the save buttons are turned on.
                ViewState=
                    (ulong)ViewStateValues.EnableRoundToWholeUnits;
            }   
            else
            {         
                // Clears the flags left by any earlier run, so that only the flags set below
                // apply.
                ViewState = 0;

                // Can only create custom colors and export crossover file if you are 'not' in a trial period
                if (!SoftwareSubscription.SubscriptionInformation.IsTrialVersion)
                {   
                    ViewState |= (
                        (ulong)ViewStateValues.SaveMixAsCustomColorButtonVisible |
                        (ulong)ViewStateValues.SaveMixAsCustomColorButtonEnabled);

                    ViewState |= (
                        (ulong)ViewStateValues.SaveMixForLaterButtonVisible |
                        (ulong)ViewStateValues.SaveMixForLaterButtonEnabled);
                }

                if (mix.IsPrimerClear)
                {
                    // ANDing with the complement clears just the audit-sheet visibility bit and
                    // leaves every other flag as it was.
                    ViewState &= ~((ulong)ViewStateValues.PrintFormulaSheetForAuditButtonVisible);
                }   
            }
            this.WorkFlow = WorkFlow;
            this.Mix = mix;

            Views.MixAmount view = new Views.MixAmount();
            view.OEMCode = mix.OEMCode;

            // Lists the configured measures whose singular name the workstation has selected,
            // sorted by name, for the unit-of-measure choice.
            List<string> MeasureList = new List<string>();
            using (var sc = new Internationalization.SoftwareCulture())
            {
                foreach (SettingsClasses.Measure measure in MixLogic.Properties.Settings.Default.Measures)
                {
                    if (UserWorkStationSettings.SelectedMeasures.Contains(measure.Singular))
                        MeasureList.Add(measure.Singular);
                }
            }
            MeasureList.Sort();
            List<DRANEBEX.TranslationItemValue> Measures = new List<DRANEBEX.TranslationItemValue>();
            foreach (string measure in MeasureList)
            {
                Measures.Add(new DRANEBEX.TranslationItemValue(measure));
            }
            view.Measures = Measures;

            // GetAllUsers is an optional delegate. When it is unset, view.Users is left untouched.
            if (ApplicationIntegration.UserInformation.Requests.GetAllUsers != null)
            {
                view.Users = ApplicationIntegration.UserInformation.Requests.GetAllUsers();
            }

            // View must be assigned before the handler is attached and before
            // UpdateHeaderInformation and UpdateIngredientAmounts run, because they reach the view
            // through View and Model.
            View = view;
            View.OnAction += new MVC.ActionEventHandler(View_AfterJobOnAction);

            MixLogic.ColorSearch.Models.MixAmount model = new Models.MixAmount();
            Model = model;

            // Update the model
            model.MixingAmount.Units = mix.MixAmount;
            model.MixingAmount.UnitOfMeasure = mix.UnitOfMeasure;
            model.MixingAmount.AssignedTo = mix.AssignedTo;

            model.MixingAmount.RepairOrderNumber = RepairOrderNumber;

            // Runs before any ingredient row is added. ApplyChanges inside it therefore walks an
            // empty row list, and the header is computed from the mix's own target grams together
            // with the amount and unit just set.
            UpdateHeaderInformation();

            // CumulativeGrams on each row is a running total. For example, target grams of 100 and
            // 50 give cumulative values of 100 and 150.
            Decimal CumulativeAmount = 0;
            foreach (UserData.Manager.MixIngredient ing in mix.MixIngredients)
            {
                CumulativeAmount += ing.TargetGrams;
                String productDesc = BuildProductDescription(ing);

                // Grams divided by Density times 1000 gives a volume, and 1.05669 is the
                // litres-to-US-quarts ratio. For example, 500 g at density 1.25 gives 500 / 1250 =
                // 0.4, times 1.05669, or about 0.423.
                decimal poundVolume = ing.TargetGrams / (ing.Ingredient.Density * 1000) * 1.05669m;

                model.MixIngredients.Items.Add(
                    new Models.MixAmount.Ingredient
                    {
                        Poured = ing.ActualGrams,
                        CumulativeGrams = CumulativeAmount,
                        Grams = ing.TargetGrams,
                        ReferenceGramWeight = ing.ReferenceGramWeight,
                        Density = ing.Ingredient.Density,
                        Product = productDesc,
                        OriginalIngredient = ing,
                        Volume = poundVolume
                    });
            }

            // View -> Model
            view.BindingSource2.DataSource = model.MixIngredients;
            // Points the grid's binding at the BindingListItems member of model.MixIngredients
            // rather than at the model itself.
            view.BindingSource2.DataMember = "BindingListItems";
            view.BindingSource1.DataSource = model.MixingAmount;

            // Allow any BindingListView object to notify the view of the changes in its list. 
            view.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            // The view is cast to ISynchronizeInvoke, so Views.MixAmount must implement that
            // interface or this line throws InvalidCastException.
            model.MixIngredients.BindingListItems.SynchronizingObject = (ISynchronizeInvoke)View;

            // Status is returned once RenderView returns; the action handlers set its
            // WorkFlowStatus and Result while the screen is in use.
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }


        /// <summary>
        /// Opens the screen for a mix that has no job yet. This mode shows the repair-order and
        /// caller-id controls, starts from the workstation's default amount and unit, and takes a
        /// new repair order number from CrossOver.Data. Actions are handled by
        /// View_BeforeJobOnAction.
        /// </summary>
        public MVC.ControllerStatus Run_BeforeJob(WorkFlow WorkFlow, UserData.Manager.Mix mix)
        {
            ViewState =
                (ulong)ViewStateValues.RepairOrderNumberButtonVisible |
                (ulong)ViewStateValues.RepairOrderNumberButtonEnabled;

            // Can only create custom colors and export crossover file if you are 'not' in a trial period
            if (!SoftwareSubscription.SubscriptionInformation.IsTrialVersion)
            {
                ViewState |= (
                    (ulong)ViewStateValues.SaveMixAsCustomColorButtonVisible |
                    (ulong)ViewStateValues.SaveMixAsCustomColorButtonEnabled);

                ViewState |= (
                    (ulong)ViewStateValues.SaveMixForLaterButtonVisible |
                    (ulong)ViewStateValues.SaveMixForLaterButtonEnabled);
            }

            // Unlike Run_AfterJob, the caller-id control is always turned on here, and the save
            // buttons depend only on the trial check.
            ViewState |= (
                (ulong)ViewStateValues.CallersIdVisible |
                (ulong)ViewStateValues.CallersIdEnabled);

            if (mix.IsPrimerClear)
            {
                ViewState &= ~((ulong)ViewStateValues.PrintFormulaSheetForAuditButtonVisible);
            }

            this.WorkFlow = WorkFlow;
            this.Mix = mix;

            Views.MixAmount view = new Views.MixAmount();
            view.OEMCode = mix.OEMCode;

            List<string> MeasureList = new List<string>();
            using (var sc = new Internationalization.SoftwareCulture())
            {
                foreach (SettingsClasses.Measure measure in MixLogic.Properties.Settings.Default.Measures)
                {
                    if (UserWorkStationSettings.SelectedMeasures.Contains(measure.Singular))
                        MeasureList.Add(measure.Singular);
                }
            }
            MeasureList.Sort();
            List<DRANEBEX.TranslationItemValue> Measures = new List<DRANEBEX.TranslationItemValue>();
            foreach (string measure in MeasureList)
            {
                Measures.Add(new DRANEBEX.TranslationItemValue(measure));
            }
            view.Measures = Measures;
         
            if (ApplicationIntegration.UserInformation.Requests.GetAllUsers != null)
            {
                view.Users = ApplicationIntegration.UserInformation.Requests.GetAllUsers();
            }

            View = view;
            View.OnAction += new MVC.ActionEventHandler(View_BeforeJobOnAction);

            MixLogic.ColorSearch.Models.MixAmount model = new Models.MixAmount();
            Model = model;

            // Update the model
            model.MixingAmount.Units = UserWorkStationSettings.DefaultMixUnits;
            model.MixingAmount.UnitOfMeasure = UserWorkStationSettings.DefaultMixMeasure;
            // Rescaling runs here while the ingredient grid is still empty, so it changes no
            // grams. The rows added below are rescaled once they are bound.
            UpdateIngredientAmounts();
            model.MixingAmount.AssignedTo = mix.AssignedTo;
            // Takes the next repair order number at this point.
            // CrossOver.Data.IncrementRepairOrderNumber is called only later, in AMOUNT_MIXNOW and
            // AMOUNT_PRINTAUDIT.
            model.MixingAmount.RepairOrderNumber = CrossOver.Data.NextRepairOrderNumber();
            // The translated label is prefixed to the mix notes, for example "Formula Comments:
            // two coats".
            model.MixingAmount.FormulaComments = string.Format("{0}: {1}", t._("Formula Comments"), Mix.Notes);

            // The row list is still empty here, so the header's TargetGrams come from the mix,
            // while its amount and unit are the workstation defaults set above.
            UpdateHeaderInformation();

            Decimal CumulativeAmount = 0;
            // Rows are added with the mix's stored target grams and cumulative totals. They
            // reflect the default amount only after UpdateIngredientAmounts runs again.
            foreach (UserData.Manager.MixIngredient ing in mix.MixIngredients)
            {
                CumulativeAmount += ing.TargetGrams;
                String productDesc = BuildProductDescription(ing);

                // Uses the same grams-to-volume conversion as Run_AfterJob and ApplyChanges.
                decimal poundVolume = ing.TargetGrams / (ing.Ingredient.Density * 1000) * 1.05669m;

                model.MixIngredients.Items.Add(
                    new MixLogic.ColorSearch.Models.MixAmount.Ingredient
                    {
                        Poured = ing.ActualGrams,
                        CumulativeGrams = CumulativeAmount,
                        Grams = ing.TargetGrams,
                        ReferenceGramWeight = ing.ReferenceGramWeight,
                        Density = ing.Ingredient.Density,
                        Product = productDesc,
                        OriginalIngredient = ing,
                        Volume = poundVolume
                    });
            }

            // View -> Model
            view.BindingSource2.DataSource = model.MixIngredients;
            view.BindingSource2.DataMember = "BindingListItems";
            view.BindingSource1.DataSource = model.MixingAmount;

            // Allow any BindingListView object to notify the view of the changes in its list. 
            view.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            model.MixIngredients.BindingListItems.SynchronizingObject = (ISynchronizeInvoke)View;

            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        /// <summary>
        /// The view calls this to read the current flag mask through the out parameter, so changes
        /// to the ViewState field take effect the next time the view asks.
        /// </summary>
        void view_OnUpdateViewState(MVC.IView ViewSource, out ulong ViewState)
        {
            ViewState = this.ViewState;
        }

        /// <summary>
        /// Rebuilds the multi-line header text in the model. It runs ApplyChanges on the object
        /// returned by ObjectCopier.Clone(Mix) rather than on Mix, so the VOC, cost and price
        /// reflect the amount and grams currently on screen. The layout depends on the brand
        /// configuration and on the price and VOC settings.
        /// </summary>
        private void UpdateHeaderInformation()
        {
            UserData.Manager.Mix TempMix = ObjectCopier.Clone(Mix);

            ApplyChanges(TempMix);
            var model = Model as Models.MixAmount;

            string vocDescription = string.Empty;

            // When ShowVOC is off, vocDescription stays empty and the header keeps an empty line
            // in its place.
            if(ApplicationIntegration.MixLogix.Settings.ShowVOC)
            {
                var voc = RegionalSettings.VOCUom;

                switch(voc)
                {
                    case RegionalSettings.VOCDisplayUOM.GramsPerLiter:                    
                        // N0 shows no decimals, so a rate of 420.6 appears as "421 g/l".
                        vocDescription = string.Format("{0} g/l", TempMix.VOC_TotalMixedRate(true, RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.grams_Liter, false).ToString("N0"));
                        break;

                    // PoundsPerGallon and any unrecognised setting both take this branch.
                    case RegionalSettings.VOCDisplayUOM.PoundsPerGallon:
                    default:
                        var materialVoc = TempMix.VOC_GetMaterialVOCForCompleteMix(false);

                        // Converts lbs/gal to g/l by multiplying by kilograms per pound and
                        // dividing by cubic metres per gallon, a factor of about 119.84. For
                        // example, 3.5 lbs/gal gives about 419.4, which is shown as "419".
                        var materialVocKg = materialVoc * 0.45359237m/.003785m;

                        var regVocPounds = TempMix.VOC_TotalMixedRate(true, RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.lbs_Gal, false);
                        var regVocGrams = TempMix.VOC_TotalMixedRate(true, RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.grams_Liter, false);

                        // Shows the regulatory rate in both units: pounds with one decimal, for
                        // example "3.5", and grams with none, for example "420".
                        vocDescription = string.Format(t._("Regulatory VOC: {0} lbs/gal, {1} g/l"), regVocPounds.ToString("N1"), regVocGrams.ToString("N0"));

                        if (ApplicationIntegration.MixLogix.Settings.DisplayMaterialVOC)
                        {
                            vocDescription += "\r\n";
                            vocDescription += string.Format(t._("Material VOC: {0} lbs/gal, {1} g/l"), materialVoc.ToString("N1"), materialVocKg.ToString("N0"));
                        }
                        break;
                }
            }

            var showPrice = UISettings.CanViewMixPrice;

            var s2 = String.Format("{0}  {1}  {2}: {3}", TempMix.RatioDescription, TempMix.Solids, t._("Layer"), TempMix.Layer).Trim();

            // The PeldeRio layout builds its own five lines: paint system, reference id or formula
            // code with the ratio line, vehicle text, VOC, and cost. It ignores CanViewMixPrice
            // and shows the price even when it is 0.
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.PeldeRio)
            {
                // Do not show header info but display it on special fields
                int RefColorId = Data.Variants.ParseRefColorId(TempMix.HeaderInformation);

                // A parsed reference colour id of 0 or less falls back to the formula code.
                string strRefColorId = RefColorId > 0 ? RefColorId.ToString() : TempMix.FormulaCode;
                // C2 formats the value as currency with two decimals in the current culture.
                string Cost = TempMix.MixPrice.ToString("C2");
                // With this feature on, the line reads cost then price, for example "$12.00 /
                // $18.50".
                if (Features.ShowMixCostAndMixPrice)
                    Cost = TempMix.MixCost.ToString("C2") + " / " + Cost;

                model.MixingAmount.HeaderInformation = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}\r\n{4}",
                                TempMix.PaintSystemDescription, strRefColorId + (s2 == "" ? "" : " - " + s2),
                                TempMix.Make + (string.IsNullOrEmpty(TempMix.OEMCode) ? "" : " " + TempMix.OEMCode) +(string.IsNullOrEmpty(TempMix.ColorDescription) ? "" : " " + TempMix.ColorDescription) + (string.IsNullOrEmpty(TempMix.Years) ? "" : " " + TempMix.Years),
                                vocDescription, Cost);

                // The price suffix is added to the end of the last line, after the cost.
                model.MixingAmount.HeaderInformation += string.IsNullOrEmpty(TempMix.PriceSuffix) ? "" : " " + TempMix.PriceSuffix.Trim();
            }
            else
            {
                // The price line appears only when the price is non-zero and the user may view
                // prices; otherwise the line carries just the suffix.
                if (TempMix.MixPrice != 0 && showPrice == true)
                {
                    if (Features.ShowMixCostAndMixPrice)
                    {
                        // Trim removes only leading and trailing blanks and line breaks, so an
                        // empty VOC line in the middle stays as a blank line.
                        model.MixingAmount.HeaderInformation = string.Format("{0}\r\n{1}\r\n{2} {3}\r\n{4}",
                            TempMix.HeaderInformation.Trim(), vocDescription, TempMix.MixCost.ToString("C2") + " / " +  TempMix.MixPrice.ToString("C2"),
                            TempMix.PriceSuffix, s2).Trim();
                    }
                    else
                    {
                        model.MixingAmount.HeaderInformation = string.Format("{0}\r\n{1}\r\n{2} {3}\r\n{4}",
                            TempMix.HeaderInformation.Trim(), vocDescription, TempMix.MixPrice.ToString("C2"),
                            TempMix.PriceSuffix, s2).Trim();
                    }
                        
                }
                else
                {
                    // Same layout as above, but without any cost or price, so the third line is
                    // the price suffix alone.
                    model.MixingAmount.HeaderInformation = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}",
                        TempMix.HeaderInformation.Trim(), vocDescription,
                        TempMix.PriceSuffix, s2).Trim();
                }
            }
        }

        /// <summary>
        /// Rescales every row so the formula totals the chosen amount. It finds the measure whose
        /// singular name matches UnitOfMeasure, ignoring case, then sums the reference weights, or
        /// the reference volumes for non-mass measures. The factor is Units × ConversionToBase
        /// divided by that total, and each row's Grams becomes ReferenceGramWeight × factor. If no
        /// measure matches, no row changes.
        /// </summary>
        private void UpdateIngredientAmounts()
        {
            Decimal TotalReferenceMass = (Model as Models.MixAmount).MixingAmount.Units;
            // Remains 1 when the reference total is 0, so each row's Grams is simply set to its
            // ReferenceGramWeight.
            Decimal CalculatedMixAmount = 1.0m;

            using (var sc = new Internationalization.SoftwareCulture())
            {
                foreach (SettingsClasses.Measure measure in MixLogic.Properties.Settings.Default.Measures)
                {
                    if (string.Compare(measure.Singular, (Model as Models.MixAmount).MixingAmount.UnitOfMeasure, true) == 0)
                    {
                        // Mass example: Units 0.5 with ConversionToBase 1000 and reference weights
                        // 60 and 40 gives a factor of 500 / 100 = 5. The grams become 300 and 200,
                        // with cumulative values of 300 and 500.
                        if (string.Compare(measure.TypeOfMeasure, "mass", true) == 0)
                        {
                            // Calculate total reference formula mass
                            Decimal TotalReferenceFormulaMass = 0;
                            foreach (Models.MixAmount.Ingredient ing in (Model as Models.MixAmount).MixIngredients.Items)
                            {
                                TotalReferenceFormulaMass += ing.ReferenceGramWeight;
                            }
                            if (TotalReferenceFormulaMass > 0)
                            {
                                CalculatedMixAmount = (TotalReferenceMass *
                                    measure.ConversionToBase) / TotalReferenceFormulaMass;
                            }
                        }
                        else
                        {
                            // Calculate total reference formula volume
                            Decimal TotalReferenceFormulaVolume = 0;
                            // Volume example: 120 g at density 1.2 gives 0.1 and 50 g at density
                            // 1.0 gives 0.05, for a total of 0.15. With Units 1 and
                            // ConversionToBase 0.3 the factor is 2, so the grams become 240 and
                            // 100.
                            foreach (Models.MixAmount.Ingredient ing in (Model as Models.MixAmount).MixIngredients.Items)
                            {
                                // A row with Density 0 makes this decimal division throw
                                // DivideByZeroException.
                                TotalReferenceFormulaVolume += ((ing.ReferenceGramWeight) / (ing.Density * 1000));
                            }
                            if (TotalReferenceFormulaVolume > 0)
                            {
                                CalculatedMixAmount = (TotalReferenceMass * measure.ConversionToBase) / TotalReferenceFormulaVolume;
                            }
                        }

                        Decimal CumulativeAmount = 0;
                        foreach (Models.MixAmount.Ingredient ing in (Model as Models.MixAmount).MixIngredients.Items)
                        {
                            // Overwrites the grams on each row, including any values the Run_
                            // method loaded from the mix, and rebuilds the running totals from the
                            // first row.
                            ing.Grams = ((ing.ReferenceGramWeight) * (CalculatedMixAmount));
                            CumulativeAmount += ing.Grams;
                            ing.CumulativeGrams = CumulativeAmount;
                        }

                        (Model as Models.MixAmount).MixIngredients.BindingListItems.Refresh();
                        // Refreshes the grid so the new grams are shown. The method depends on
                        // View being set.
                        View.RefreshBindingSource2();
                        // Only the first measure with a matching name is used.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the screen's amount, unit, assignee and repair order number into the given mix
        /// and its Job, so Job must not be null. Each row's Grams is then written by position into
        /// MixIngredients, which relies on the rows having been added in the same order as the
        /// mix's ingredients, as the Run_ methods do. Row volumes are refreshed, and cost and price
        /// are recalculated from the new grams.
        /// </summary>
        void ApplyChanges(UserData.Manager.Mix Mix)
        {
            Mix.MixAmount = (Model as Models.MixAmount).MixingAmount.Units;
            Mix.UnitOfMeasure = (Model as Models.MixAmount).MixingAmount.UnitOfMeasure;
            Mix.AssignedTo = (Model as Models.MixAmount).MixingAmount.AssignedTo;
            Mix.Job.RepairOrderNumber = (Model as Models.MixAmount).MixingAmount.RepairOrderNumber;
      
            int n = 0;
            foreach (Models.MixAmount.Ingredient ing in (Model as Models.MixAmount).MixIngredients.Items)
            {
                Mix.MixIngredients[n++].TargetGrams = ing.Grams;

                decimal poundVolume = ing.Grams / (ing.Density * 1000) * 1.05669m;
                ing.Volume = poundVolume;
            }
            Mix.ReCalculateCostAndPrice(false);
        }

        /// <summary>
        /// Writes grams and volumes like ApplyChanges, but stops at the first row below
        /// MinimumMixGrams and asks the user. Yes sets Status to Cancel; No returns and leaves
        /// Status as it was. In both cases the later rows are neither checked nor written.
        /// </summary>
        private void CheckMinimumGrams(UserData.Manager.Mix CheckMix)
        {
            int n = 0;
            foreach (Models.MixAmount.Ingredient ing in (Model as Models.MixAmount).MixIngredients.Items)
            {
                CheckMix.MixIngredients[n++].TargetGrams = ing.Grams;

                decimal poundVolume = ing.Grams / (ing.Density * 1000) * 1.05669m;
                ing.Volume = poundVolume;

                if (ing.Grams < ConfigurationSettings.Configuration.MinimumMixGrams)
                {
                    String Message = t._("Warning! Volume may be too small to mix accurately. Override minimum batch quantity?");
                    String InstructionalMessage = t._("Click Yes to Adjust Volume, or No to Continue Mixing");
                    String Caption = t._("Minimum Ingredient Quantity");

                    DRANEBEX.BaseScreen bs = new DRANEBEX.BaseScreen();
                    DialogResult result = bs.ShowMessageBox(Caption, Message, InstructionalMessage, DialogResult.Yes, DialogResult.No, DialogResult.None);
                    if (result == DialogResult.Yes)
                    {
                        // AMOUNT_MIXNOW reads this Cancel status and skips creating the job and
                        // going to the scale.
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Cancel;
                        return;
                    }
                    if (result == DialogResult.No)
                        return;
                }
            }
        }

        /// <summary>
        /// Returns true when any job already uses the repair order number, whatever the user
        /// answers. When there is a match, Status is set to Next on Yes, or to Cancel on any other
        /// answer. When there is no match, Status is not touched and the method returns false.
        /// </summary>
        private bool CheckDuplicatedRepairOrder(string ron)
        {
            bool result = false;

            List<UserData.Manager.Job> jobs = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams()
            {
                RepairOrderNumber = ron
            });

            result = (jobs != null && jobs.Count > 0);

            if (result)
            {
                string Message = string.Format(t._("The Repair Order Number {0} is duplicated. Do you want to assign to an existing Repair Order?"), ron);
                string InstructionalMessage = t._("Click Yes to assign, or No to cancel");
                String Caption = t._("Mix Now");

                DRANEBEX.BaseScreen bs = new DRANEBEX.BaseScreen();
                DialogResult buttonResult = bs.ShowMessageBox(Caption, Message, InstructionalMessage, DialogResult.Yes, DialogResult.No, DialogResult.None);

                if (buttonResult == DialogResult.Yes)
                    Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                else
                    Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Cancel;
            }

            return result;
        }

        /// <summary>
        /// Handles actions for a mix without a job. Cases that return leave Status untouched and
        /// keep the screen open. Cases that break end at ProcessStandardStatus, which must accept
        /// the resulting status or the method throws.
        /// </summary>
        void View_BeforeJobOnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                // Returns straight after the standard handling, without passing through
                // ProcessStandardStatus.
                case Views.MixAmount.AMOUNT_CALLERSID_CHANGED:
                    Status.ActionCode = Views.MixAmount.AMOUNT_CALLERSID_CHANGED;
                    View.ActionData = 0;
                    HandleStandardAction(-2);
                    return;

                // Grams are rescaled before the header is rebuilt, so the header's cloned mix
                // picks up the new grams.
                case Views.MixAmount.AMOUNT_UPDATEINGREDIENTS:
                    UpdateIngredientAmounts();
                    UpdateHeaderInformation();
                    return;

                // Mixes now. The steps are: get a repair order number if one is required and
                // missing; if that number is already used, optionally add the mix to an existing
                // job; otherwise check the minimum grams, create a new job, and go to the scale.
                case Views.MixAmount.AMOUNT_MIXNOW:
                    if (CrossOver.Data.RepairOrderSettings.PromptForRepairOrderNumber)
                    {
                        if (string.IsNullOrEmpty((Model as Models.MixAmount).MixingAmount.RepairOrderNumber.Trim()))
                        {
                            string ron;
                            // Status is replaced by the sub-controller's status. Every check below
                            // reads this new object.
                            Status = new MessageBox.Controllers.RepairOrderNumberRequired().Run(WorkFlow, out ron);
                            if (Status.WorkFlowStatus != MVC.ControllerStatus.eStatus.Next && ProcessStandardStatus())
                                return;

                            // Without a repair order number, go back
                            if ((Status.WorkFlowStatus != MVC.ControllerStatus.eStatus.Next) ||
                                (string.IsNullOrEmpty(ron)))
                            {
                                // With no number, the flow goes back a step through
                                // ProcessStandardStatus at the end of the method.
                                Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Previous;
                                break;
                            }
                            else
                            {
                                (Model as Models.MixAmount).MixingAmount.RepairOrderNumber = ron;
                                View.RefreshBindingSource1();
                            }
                        }
                    }

                    if (CheckDuplicatedRepairOrder((Model as Models.MixAmount).MixingAmount.RepairOrderNumber))
                    {
                        // This status was set by CheckDuplicatedRepairOrder: Next means the user
                        // chose to attach the mix to an existing job.
                        if (Status.WorkFlowStatus == MVC.ControllerStatus.eStatus.Next)
                        {
                            // Runs while Mix.Job is still the old job, so the screen's repair
                            // order number is written into that job. Mix.Job is reassigned only
                            // once the scale returns Next.
                            ApplyChanges(Mix);
                            Status = new Job.Controllers.SelectJob().Run(WorkFlow.JustSelectJob);
                            if (Status.WorkFlowStatus == MVC.ControllerStatus.eStatus.Next)
                            {
                                UserData.Manager.Job tempJob = Status.Result as UserData.Manager.Job;

                                Status = new PCMix.Controllers.SelectScale().Run(WorkFlow, Mix);
                                if (Status.WorkFlowStatus == MVC.ControllerStatus.eStatus.Next)
                                {
                                    Mix.Job = tempJob;
                                    tempJob.Mixs.Add(Mix);
                                    Job.Data.EditJob.SetJobCost(tempJob);
                                    tempJob.Commit();
                                    // EditJob is recorded only after the selected job has been
                                    // committed with the mix added.
                                    EditJob = tempJob;
                                    if (Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Mixed || Mix.MixStatus == UserData.Manager.Mix.eMixStatus.UploadedToPCMix)
                                    {
                                        Job.Controllers.EditJob.SaveJob(Mix.Job);
                                        Reports.LabelPrinter.PrintMixLabel(Mix, true, UISettings.CanViewMixPrice);
                                    }
                                    
                                }
                            }
                            break;
                        }
                        else
                        {
                            Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Cancel;
                        }
                    }
                    else
                    {
                        // Any Cancel set here stops the new job. Other status values, such as Next
                        // from the repair-order prompt, let the flow continue.
                        CheckMinimumGrams(Mix);
                        if (Status.WorkFlowStatus != MVC.ControllerStatus.eStatus.Cancel)
                        {
                            // CreateNewJob reads the repair order number from the mix's previous
                            // job, or takes the next number if that one is empty. ApplyChanges on
                            // the next line then overwrites it with the number on screen.
                            Mix.Job = CreateNewJob();
                            ApplyChanges(Mix);

                            // save the current mix anyway
                            EditJob = Mix.Job;

                            Status = new PCMix.Controllers.SelectScale().Run(WorkFlow, Mix);
                            if (Status.WorkFlowStatus == MVC.ControllerStatus.eStatus.Next)
                            {
                                // The job is saved as soon as the scale returns Next. It is saved
                                // again below only when the mix ended up mixed or uploaded, after
                                // it has been closed and costed.
                                Job.Controllers.EditJob.SaveJob(Mix.Job);
                                if (Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Mixed || Mix.MixStatus == UserData.Manager.Mix.eMixStatus.UploadedToPCMix)
                                {
                                    Status.Result = EditJob;
                                    Mix.Job.JobStatus = UserData.Manager.Job.eJobStatus.Closed;
                                    Mix.Job.CloseDate = DateTime.Now;

                                    Job.Data.EditJob.SetJobCost(Mix.Job);
                                    Job.Controllers.EditJob.SaveJob(Mix.Job);                                   
                                    // The repair order counter advances only for a mix that was
                                    // actually mixed or uploaded.
                                    CrossOver.Data.IncrementRepairOrderNumber(EditJob.RepairOrderNumber);
                                    Reports.LabelPrinter.PrintMixLabel(Mix, true, UISettings.CanViewMixPrice);
                                }
                            }
                        }
                    }
                    break;

                case Views.MixAmount.AMOUNT_PRINTSHEET:
                    ApplyChanges(Mix);
                    // Prints using a job built just for the sheet. Mix.Job is not reassigned, and
                    // the screen stays open.
                    Reports.LabelPrinter.PrintMixSheet(CreateNewJob(), Mix, UISettings.CanViewMixPrice);
                    View.ShowView();
                    return;

                // Attaches the mix to a job the user selects, commits it, and advances the repair
                // order counter. It then returns a Print status whose callback opens that job in
                // the editor.
                case Views.MixAmount.AMOUNT_PRINTAUDIT:
                    ApplyChanges(Mix);
                    Status = new Job.Controllers.SelectJob().Run(WorkFlow.JustSelectJob);
                    if (Status.WorkFlowStatus == MVC.ControllerStatus.eStatus.Next)
                    {
                        UserData.Manager.Job tempJob = Status.Result as UserData.Manager.Job;
                        Mix.Job = tempJob;
                        tempJob.Mixs.Add(Mix);
                        Job.Data.EditJob.SetJobCost(tempJob);
                        tempJob.Commit();
                        CrossOver.Data.IncrementRepairOrderNumber(tempJob.RepairOrderNumber);


                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Print;
                        // The callback reads the EditJob field when it runs, not when it is
                        // registered, so it sees the tempJob assigned on the next line.
                        Status.Callback += new MVC.ControllerStatus.CallbackFunction(StartEditExistingJob);
                        EditJob = tempJob;
                    }
                    break;

                case Views.MixAmount.AMOUNT_SAVETHISASHIDDENMESSAGE:
                    ApplyChanges(Mix);
                    Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                    break;

                case Views.MixAmount.AMOUNT_CANCELSAVETHISASHIDDENMESSAGE:
                    Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Cancel;
                    break;

                case Views.MixAmount.AMOUNT_CREATECUSTOMCOLOR:
                    ApplyChanges(Mix);
                    Status = new CustomColor.Controllers.EditCustomColor().Run(WorkFlow.SaveMixAsCustomcolor, Mix);
                    break;

                case Views.MixAmount.AMOUNT_SAVEASFAVORITE:
                    ApplyChanges(Mix);
                    // Hands a new job that contains this mix to the job editor in create mode.
                    // Status then becomes whatever that editor returns.
                    Status = new Job.Controllers.EditJob().Run_CreateJob(WorkFlow.CreateJob, CreateNewJob());
                    break;

                case Views.MixAmount.AMOUNT_PRINTLABEL:
                    ApplyChanges(Mix);
                    Reports.LabelPrinter.PrintMixLabel(Mix, false, UISettings.CanViewMixPrice);
                    View.ShowView();
                    return;

                default:
                    // Any action id not listed here is treated as an error rather than ignored.
                    throw new Exception(string.Format(t._("Unhandled ActionId {0} in Mix Amount"), ActionId));
            }

            // ProcessStandardStatus returning false means the status was not one it could act on,
            // which is reported as an exception.
            if (!ProcessStandardStatus())
                throw new Exception(string.Format(t._("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
        }

        /// <summary>
        /// Handles actions for a mix already in a job. In multilayer mode most actions apply the
        /// screen to Mix and return Next, leaving the rest of the work to the calling flow.
        /// Otherwise only rescaling, saving and cancelling are accepted, and any other action
        /// throws.
        /// </summary>
        void View_AfterJobOnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;

            if (IsForMultiLayer)
            {
                switch (ActionId)
                {
                    case Views.MixAmount.AMOUNT_CALLERSID_CHANGED:
                        ApplyChanges(Mix);
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                        // The marker is removed before being added, so it appears once even if an
                        // earlier action left it, and Add does not fail on an existing key.
                        if (Status.ExtraStatusInformation.ContainsKey("CHANGERTS"))
                        {
                            Status.ExtraStatusInformation.Remove("CHANGERTS");
                        }
                        // CHANGERTS tells the calling flow which action produced this Next.
                        Status.ExtraStatusInformation.Add("CHANGERTS", "CHANGERTS");
                        break;

                    case Views.MixAmount.AMOUNT_MIXNOW:
                        ApplyChanges(Mix);
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                        if (Status.ExtraStatusInformation.ContainsKey("MIXNOW"))
                        {
                            Status.ExtraStatusInformation.Remove("MIXNOW");
                        }
                        // MIXNOW likewise marks a mix-now request for the calling flow, which
                        // performs the actual mixing.
                        Status.ExtraStatusInformation.Add("MIXNOW", "MIXNOW");
                        break;

                    case Views.MixAmount.AMOUNT_PRINTSHEET:
                        ApplyChanges(Mix);
                        // Unlike the before-job mode, this prints with the mix's existing job.
                        Reports.LabelPrinter.PrintMixSheet(Mix.Job, Mix, UISettings.CanViewMixPrice);
                        View.ShowView();
                        return;

                    // Only applies the changes and returns Next. Unlike the before-job mode, it
                    // selects no job here.
                    case Views.MixAmount.AMOUNT_PRINTAUDIT:
                        ApplyChanges(Mix);
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                        break;

                    case Views.MixAmount.AMOUNT_SAVETHISASHIDDENMESSAGE:
                        ApplyChanges(Mix);
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                        break;

                    case Views.MixAmount.AMOUNT_CANCELSAVETHISASHIDDENMESSAGE:
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Cancel;
                        break;

                    case Views.MixAmount.AMOUNT_CREATECUSTOMCOLOR:
                        ApplyChanges(Mix);
                        Status = new CustomColor.Controllers.EditCustomColor().Run(WorkFlow.SaveMixAsCustomcolor, Mix);
                        // The screen is shown again. Then the editor's status goes through
                        // ProcessStandardStatus at the end of the method.
                        View.ShowView();
                        break;

                    case Views.MixAmount.AMOUNT_SAVEASFAVORITE:
                        ApplyChanges(Mix);
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                        break;

                    case Views.MixAmount.AMOUNT_PRINTLABEL:
                        ApplyChanges(Mix);
                        Reports.LabelPrinter.PrintMixLabel(Mix, false, UISettings.CanViewMixPrice);
                        View.ShowView();
                        return;

                    case Views.MixAmount.AMOUNT_UPDATEINGREDIENTS:
                        UpdateIngredientAmounts();
                        UpdateHeaderInformation();
                        return;

                    default:
                        throw new Exception(string.Format(t._("Unhandled ActionId {0} in Mix Amount"), ActionId));
                }
            }
            else
            {
                switch (ActionId)
                {
                    case Views.MixAmount.AMOUNT_UPDATEINGREDIENTS:
                        UpdateIngredientAmounts();
                        UpdateHeaderInformation();
                        return;

                    case Views.MixAmount.AMOUNT_CANCELSAVETHISASHIDDENMESSAGE:
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Cancel;
                        // Cancelling here also asks the flow to go back one screen.
                        Status.NavigateBackCount = 1;
                        break;

                    case Views.MixAmount.AMOUNT_SAVETHISASHIDDENMESSAGE:
                        ApplyChanges(Mix);
                        Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Next;
                        break;

                    default:
                        throw new Exception(string.Format(t._("Unhandled ActionId {0} in Mix Amount"), ActionId));
                }
            }

            // Same rule as in the before-job handler: a status that ProcessStandardStatus cannot
            // handle becomes an exception.
            if (!ProcessStandardStatus())
                throw new Exception(string.Format(t._("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
        }


        /// <summary>
        /// A bit mask of ViewStateValues flags that controls which buttons are shown and enabled.
        /// It is set by the Run_ methods and read by the view through view_OnUpdateViewState.
        /// </summary>
        ulong ViewState = 0;
        bool IsForMultiLayer = false;

        /// <summary>
        /// The job created or selected by the last mix-now or audit action. StartEditExistingJob
        /// opens it in the editor.
        /// </summary>
        UserData.Manager.Job EditJob = null;
        /// <summary>
        /// Registered as a Status callback after the audit sheet is printed; it opens EditJob in
        /// the job editor.
        /// </summary>
        void StartEditExistingJob()
        {
            new Job.Controllers.EditJob().RunEditJob(WorkFlow.EditJob, EditJob);
        }
    }
}
