/*
 * Drives the custom color editor. An entry point builds or receives a color model, and Init loads
 * paint systems and toners, lays out a fixed 20-slot formula and binds the model, applications,
 * comments and descriptions to the view before the view is rendered. The private fields hold that
 * shared state for the event handlers. Changing the paint system description reloads the toner
 * list and clears the ingredients. The Save action copies slot weights onto the toner selections,
 * stores the color and its related lists, then closes the view; Delete asks for confirmation
 * first.
 */
using DRANEBEX;
using MVC;
using MixLogic.CustomColor.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static UserData.Manager;
using static Translation.Essentials;

namespace MixLogic.CustomColor.Controllers
{
    class EditCustomColor : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Must run before rendering, because every handler reads the fields it fills. Ingredients
        /// are matched to toners by product number without regard to case.
        /// </summary>
        private void Init(Models.EditCustomColor CustomColor)
        {
            this.CustomColor = CustomColor;

            // Each paint system's description feeds both the autocomplete list and the translated
            // drop-down items, in the same order as lstPaintSystems.
            lstPaintSystems = Data.EditCustomColor.PaintSystems();
            List<string> PaintSystemNames = new List<string>();
            List<TranslationItemValue> items = new List<TranslationItemValue>(); 
            foreach (EditCustomColor_PaintSystems item in lstPaintSystems)
            {
                PaintSystemNames.Add(item.PaintSystemDescription);
                items.Add(new TranslationItemValue(item.PaintSystemDescription));
            }

            Views.EditCustomColor v = new Views.EditCustomColor();
            View = v;
            // For the industrial brand the button panel shows only for a color that is already
            // stored, that is, one whose DatabaseId is above zero.
            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Industrial) v.ShowHideButtonPanel(CustomColor.DatabaseId > 0);
            v.AutoCompletePaintSystemList = PaintSystemNames;
            v.PaintSystemDescriptionList = items.ToArray();
            View.OnAction += View_OnAction;

            // A color with no paint system defaults to the first one returned; if the list is
            // empty it stays blank.
            if (CustomColor.PaintSystemNumber.Length == 0 && lstPaintSystems.Count > 0)
            {
                CustomColor.PaintSystemNumber = lstPaintSystems[0].PaintSystemNumber;
                CustomColor.PaintSystemDescription = lstPaintSystems[0].PaintSystemDescription;
            }

            // Remembers which paint system the toner list was loaded for, so the property handler
            // can tell whether the system really changed.
            CurrentPaintSystemNumber = CustomColor.PaintSystemNumber;

            Model = CustomColor;
            Toners = new EditCustomColor_Toners();
            Toners.Items.AddRange(Data.EditCustomColor.GetToners(CustomColor.PaintSystemNumber));
            // Index 0 is a blank toner that stands for "nothing selected"; the slot padding below
            // and the reset in the property handler both rely on it being first.
            Toners.Items.Insert(0, new EditCustomColor_Toners() { ProductNumber = string.Empty, ProductDescription = string.Empty, CombinedDescription = string.Empty });
            Toners.BindingListItems.Refresh();

            // The formula has 20 weight slots, paired by index with the 20 toner selections handed
            // to the view.
            Formula = new EditCustomColor_Formula();
            int n = 0;
            List<EditCustomColor_Toners> lstInitialTonerSelection = new List<EditCustomColor_Toners>();
            if (CustomColor.Ingredients.Count > 0)
            {
                // Matched ingredients fill slots in list order, and an ingredient with no toner in
                // this paint system is skipped without using a slot. Example: for ingredients A, B
                // and C where B has no toner, A goes in slot 0, C in slot 1, and slots 2 to 19
                // stay blank.
                foreach (EditCustomColor_Ingredient i in CustomColor.Ingredients)
                {
                    foreach (EditCustomColor_Toners t in Toners.Items)
                    {
                        if (string.Compare(i.ProductNumber, t.ProductNumber, true) == 0)
                        {
                            Formula.SetWeight(n, i.Grams);
                            lstInitialTonerSelection.Add(t);
                            n++;
                            break;
                        }
                    }
                }
            }

            // Pads the remaining slots with the blank toner and zero grams, so the view gets a
            // selection for every one of the 20 slots.
            while (n < 20)
            {
                lstInitialTonerSelection.Add(Toners.Items[0]);
                Formula.SetWeight(n, decimal.Zero);
                n++;
            }

            ((Views.EditCustomColor)View).SetTonerList(Toners.Items, lstInitialTonerSelection);
            View.BindingSource1.DataSource = CustomColor;
            View.BindingSource2.DataSource = Formula;

            // Subscribed after the model is bound and the toner list is set, so the reload logic
            // in the handler applies to edits made afterwards.
            CustomColor.PropertyChanged += CustomColor_PropertyChanged;

            // The three related lists are loaded for this color, and each is bound through its
            // BindingListItems member.
            Applications = UData.EditCustomColor.LoadApplications(CustomColor);
            Comments = UData.EditCustomColor.LoadComments(CustomColor);
            ColorDescriptions = UData.EditCustomColor.LoadColorDescriptions(CustomColor);

            Applications.BindingListItems.DataSource = Applications.Items;
            Comments.BindingListItems.DataSource = Comments.Items;
            ColorDescriptions.BindingListItems.DataSource = ColorDescriptions.Items;

            ((Views.EditCustomColor)View).BindingSourceApplication.DataSource = Applications;
            ((Views.EditCustomColor)View).BindingSourceApplication.DataMember = "BindingListItems";

            ((Views.EditCustomColor)View).BindingSourceComments.DataSource = Comments;
            ((Views.EditCustomColor)View).BindingSourceComments.DataMember = "BindingListItems";

            ((Views.EditCustomColor)View).BindingSourceColorDescription.DataSource = ColorDescriptions;
            ((Views.EditCustomColor)View).BindingSourceColorDescription.DataMember = "BindingListItems";
        }

        public ControllerStatus Run(WorkFlow WorkFlow)
        {
            return Run(WorkFlow, (Models.EditCustomColor)null);
        }

        /// <summary>
        /// A null color becomes a new record dated today, with no time of day.
        /// </summary>
        public ControllerStatus Run(WorkFlow WorkFlow, Models.EditCustomColor CustomColor)
        {
            if (CustomColor == null)
            {
                CustomColor = new Models.EditCustomColor() { RevisionDate = DateTime.Now.Date };
            }

            Init(CustomColor);

            Renderer.RenderView(View);

            return Status;
        }

        /// <summary>
        /// Builds an unsaved color from a mix so it can be stored as a custom color. Prefix,
        /// suffix, layer description and sprayout card start blank.
        /// </summary>
        public ControllerStatus Run(WorkFlow WorkFlow, Mix mix)
        {
            Models.EditCustomColor CustomColor = new Models.EditCustomColor();
            CustomColor.FormulaNumber = mix.FormulaCode;
            CustomColor.FormulaPrefix = string.Empty;
            CustomColor.FormulaSuffix = string.Empty;
            CustomColor.Layer = mix.Layer;
            CustomColor.LayerDescription = string.Empty;
            CustomColor.Notes = mix.Notes;
            CustomColor.PaintSystemDescription = mix.PaintSystemDescription;
            CustomColor.PaintSystemNumber = mix.PaintSystemNumber;
            CustomColor.SprayoutCardNumber = string.Empty;
            CustomColor.RevisionDate = mix.RevisionDate;
            // A mix without a revision date gets today's date.
            if (!CustomColor.RevisionDate.HasValue) CustomColor.RevisionDate = DateTime.Today;

            // Sprayable components are left out and do not use up a sequence number. Example: for
            // components S (sprayable), X and Y, X gets sequence 0 and Y gets sequence 1.
            int n = 0;
            foreach (MixIngredient i in mix.MixIngredients)
            {
                if (i.IsSprayableComponent) continue;
                CustomColor.Ingredients.Add(new EditCustomColor_Ingredient() { Grams = i.TargetGrams, ProductNumber = i.Product.ProductNumber, Sequence = n++ });
            }


            Init(CustomColor);

            Renderer.RenderView(View);

            return Status;
        }

        /// <summary>
        /// Paint systems loaded in Init; the property handler looks up a system number by its
        /// description here.
        /// </summary>
        private List<EditCustomColor_PaintSystems> lstPaintSystems = null;
        /// <summary>
        /// Paint system number that the current toner list belongs to.
        /// </summary>
        private string CurrentPaintSystemNumber = string.Empty;
        private Models.EditCustomColor CustomColor = null;
        private EditCustomColor_Toners Toners = null;
        private EditCustomColor_Comment Comments = null;
        private EditCustomColor_Application Applications = null;
        private EditCustomColor_Description ColorDescriptions = null;
        /// <summary>
        /// Holds the 20 gram weights bound to the view's second binding source.
        /// </summary>
        private EditCustomColor_Formula Formula = null;

        /// <summary>
        /// Only a change of description matters here; the paint system number is derived from it
        /// rather than edited directly.
        /// </summary>
        private void CustomColor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (string.Compare(e.PropertyName, "PaintSystemDescription") == 0)
            {
                // The lookup ignores case. If several systems share the description the last one
                // wins, and if none matches the number is left as it was.
                foreach (Models.EditCustomColor_PaintSystems l in lstPaintSystems)
                {
                    if (string.Compare(l.PaintSystemDescription, CustomColor.PaintSystemDescription, true) == 0)
                    {
                        CustomColor.PaintSystemNumber = l.PaintSystemNumber;
                    }
                }

                // The toners reload only when the number actually changes, so picking the same
                // system again keeps the user's toner choices.
                if (CustomColor.PaintSystemNumber != CurrentPaintSystemNumber || Toners.Items.Count == 0)
                {
                    CurrentPaintSystemNumber = CustomColor.PaintSystemNumber;

                    // The old ingredients belong to the previous paint system's toners, so they
                    // are discarded and every slot is reset to the blank toner.
                    CustomColor.Ingredients.Clear();
                    View.RefreshBindingSource2();                    

                    Toners.Items.Clear();
                    Toners.Items.AddRange(Data.EditCustomColor.GetToners(CustomColor.PaintSystemNumber));
                    Toners.Items.Insert(0, new EditCustomColor_Toners() { ProductNumber = string.Empty, ProductDescription = string.Empty, CombinedDescription = string.Empty });
                    Toners.BindingListItems.Refresh();

                    List<EditCustomColor_Toners> init = new List<EditCustomColor_Toners>();
                    for (int i = 0; i < 20; i++)
                    {                        
                        init.Add(Toners.Items[0]);
                    }
                    ((Views.EditCustomColor)View).SetTonerList(Toners.Items, init);
                }
            }
        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            // Shared actions are handled by the base controller first.
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case Actions.EditCustomColor.Save:

                    // The view closes with Close status only when the operation succeeds; a
                    // declined delete leaves the editor open.
                    if (Save())
                    {
                        Status.WorkFlowStatus = ControllerStatus.eStatus.Close;
                        View.CloseView();
                    }
                    break;

                case Actions.EditCustomColor.Delete:

                    if (Delete())
                    {
                        Status.WorkFlowStatus = ControllerStatus.eStatus.Close;
                        View.CloseView();
                    }

                    break;

                // Cancel and any other id close the view without changing Status.
                default:

                    View.CloseView();
                    break;
            }
        }

        /// <summary>
        /// Asks the user first; success means MarkAsDelete returned a value above zero.
        /// </summary>
        private bool Delete()
        {
            BaseScreen s =  new BaseScreen();
            DialogResult d = s.ShowMessageBox(trx("Custom Color"), trx("Are you sure you want to delete this Custom Color?"), 
                                              trx("Click Yes to delete, or No to cancel"), DialogResult.Yes, DialogResult.No, DialogResult.None);
            
            if (d == DialogResult.Yes) return UserData.Manager.CustomColor.MarkAsDelete(CustomColor.DatabaseId) > 0;
            else return false;
        }

        private bool Save()
        {
            // The view returns the toner chosen in each of the 20 slots, and slot i takes its
            // weight from formula slot i.
            List<EditCustomColor_Toners> TonerSelection = ((Views.EditCustomColor)View).GetTonerList();

            for (int i = 0; i < 20; i++)
            {
                TonerSelection[i].GramWeight = Formula.GetWeight(i);
            }

            // Loops over a copy so that entries can be removed from the list. Blank toners and
            // weights of zero or less are dropped. Example: a toner at 12.5 g stays, while a toner
            // at 0 g and an empty slot are both removed.
            foreach (EditCustomColor_Toners t in TonerSelection.ToArray())
            {
                if (string.IsNullOrEmpty(t.ProductNumber) || t.GramWeight <= 0) 
                {
                    TonerSelection.Remove(t);
                }
            }

            UserData.Manager.CustomColor cc = global::MixLogic.CustomColor.UData.EditCustomColor.SaveCustomColor(CustomColor, TonerSelection);
            // The stored color is handed back to the caller through Status.Result.
            Status.Result = cc;

            // If no application is left undeleted, which includes an empty list, a placeholder
            // with customer Unknown is added so the color keeps at least one application.
            bool needUnknownApplication = true;
            foreach (var app in this.Applications.Items)
            {
                if (app.Delete == false)
                {
                    needUnknownApplication = false;
                    break;
                }
            }

            if (needUnknownApplication)
            {
               this.Applications.Items.Add(new EditCustomColor_Application { Customer = "Unknown" });
            }

           // The related lists are saved after the color itself.
           UData.EditCustomColor.SaveCustomColorApplication(CustomColor, Applications);
           UData.EditCustomColor.SaveCustomColorComment(CustomColor, Comments);
           UData.EditCustomColor.SaveCustomColorDescription(CustomColor, ColorDescriptions);           

            // Returns true once all the saves have run, so the Save action then closes the view.
            return true;
        }
    }
}
