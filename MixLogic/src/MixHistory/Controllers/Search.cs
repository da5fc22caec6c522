/*
 * Shows the mix history search form and passes its criteria to the results controller. Run fills
 * the user and mix-type choices and binds either the given criteria or new ones starting one month
 * back. Clear resets every field, and Search turns the chosen mix type into the IsPrimerClear flag
 * before running the results list with the same criteria object.
 */
using System;
using System.Collections.Generic;
using MVC;
using MixLogic.MixHistory.Actions;

namespace MixLogic.MixHistory.Controllers
{
    class Search : Controller
    {
        public WorkFlow WorkFlow { get; set; }
        public MixLogic.MixHistory.Models.Search SearchCriteria { get; set;  }
        public ControllerStatus Run(WorkFlow WorkFlow,Models.Search SearchCriteria)
        {
            this.WorkFlow = WorkFlow;

            Views.Search _view = new Views.Search();
            // GetAllUsers is checked against null before it is invoked, so the user list stays
            // unset when nothing provides it.
            if (ApplicationIntegration.UserInformation.Requests.GetAllUsers != null)
            {
                _view.Users = ApplicationIntegration.UserInformation.Requests.GetAllUsers();
            }
            List<DRANEBEX.TranslationItemValue> _mixTypes = new List<DRANEBEX.TranslationItemValue>();
            _mixTypes.Add(new DRANEBEX.TranslationItemValue("Color"));
            _mixTypes.Add(new DRANEBEX.TranslationItemValue("Primer / Clear"));
            _view.MixTypes = _mixTypes;

            View = _view;
            View.OnAction += new ActionEventHandler(View_OnAction);

            // With no criteria passed in, the search starts one month before now.
            if (SearchCriteria == null)
            {
                SearchCriteria = new Models.Search();
                SearchCriteria.StartDate = System.DateTime.Now.AddMonths(-1);
            }

            Model = SearchCriteria;
            View.BindingSource1.DataSource = Model;

            DRANEBEX.Renderer.RenderView(_view);
            return Status;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;

            Models.Search _search = Model as Models.Search;

            switch (ActionId)
            {
                case Actions.Search.Clear:
                    // The end date is midnight at the start of tomorrow, so every mix from today
                    // falls inside the range; the start keeps the current time of day.
                    _search.EndDate =   new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day).AddDays(1);
                    _search.StartDate = System.DateTime.Now.AddMonths(-1);
                    _search.MixDescription = string.Empty;
                    _search.MixedBy = string.Empty;
                    _search.MixNumber = string.Empty;
                    _search.MixStatus = string.Empty;
                    _search.MixType = string.Empty;
                    _search.PaintSystem = string.Empty;
                    _search.RepairOrderNumber = string.Empty;
                    View.RefreshBindingSource1();
                    break;
                case Actions.Search.SearchAction:
                    // An empty mix type leaves IsPrimerClear unchanged; "Color" in any letter case
                    // sets false, and any other text, such as "Primer / Clear", sets true.
                    if (!string.IsNullOrEmpty(_search.MixType))
                    {
                        if (string.Compare(_search.MixType, "Color", true) == 0)
                        {
                            _search.IsPrimerClear = false;
                        }
                        else
                        {
                            _search.IsPrimerClear = true;
                        }
                    }
                    // The same criteria object goes to the results controller, which keeps it to
                    // re-query after each action.
                    Status = new Results().Run(this.WorkFlow, _search);
                    ProcessStandardStatus();
                    break;
                default:
                    UnknownActionId(ActionId);
                    break;
            }

        }

    }
}
