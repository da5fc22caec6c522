/*
 * Decides how a mix gets weighed: on a configured scale or as a manual mix. Run loads the scales
 * set up for this workstation, but none for trial subscriptions. With no scales it goes straight
 * to a manual mix; otherwise it shows the scale list, and the rest happens in the view's event
 * handlers. Those handlers record the chosen scale, ask for a password when required, run
 * MixFormula or the manual-mix controller, then merge the result into the mix and commit it.
 * Whatever path Run takes, a mix tied to a job has its actual mix amount updated before Run exits.
 */
using ApplicationIntegration.UserInformation;
using ConfigurationSettings;
using Equin.ApplicationFramework;
using Internationalization;
using MVC;
using System;
using System.Collections.Generic;
using System.Linq;
using Translation;

namespace MixLogic.PCMix.Controllers
{
    /// <summary>
    /// The Mix and SelectedScale properties carry state from Run into the view's event handlers.
    /// </summary>
    class SelectScale : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// mix must not be null, because the finally block reads Mix.Job on every exit.
        /// </summary>
        public ControllerStatus Run(WorkFlow WorkFlow, UserData.Manager.Mix mix)
        {
            try
            {
                this.WorkFlow = WorkFlow;
                Mix = mix;

                // An empty Scale serves as a container: its Items list collects this workstation's
                // scales and later becomes the view's model.
                UserData.Manager.Scale Scale = new UserData.Manager.Scale();

                // Trial versions load no scales, so they always take the manual-mix path below.
                if (!SoftwareSubscription.SubscriptionInformation.IsTrialVersion)
                {
                    Scale.Items.AddRange(UserData.Manager.Scale.Select(
                        new UserData.Manager.Scale.SelectParams() { Workstation = ProgramEnvironment.WorkStationName }));
                }
                if (Scale.Items.Count == 0)
                {
                    // A password is asked only when the user has a non-empty password and either
                    // the user always requires one or the workstation setting is AtMixAndLogin or
                    // AtMix. With no user-information delegate, no password is asked. Both action
                    // cases below repeat this rule.
                    bool PasswordRequired = false;
                    bool AlwaysRequirePassword = false;
                    if (ApplicationIntegration.UserInformation.Requests.GetUserInformation != null)
                    {
                        ApplicationIntegration.UserInformation.UserInformation UserInfo = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke();
                        if (UserInfo.UserPassword.Length > 0)
                        {
                            PasswordRequired = true;
                            AlwaysRequirePassword = UserInfo.AlwaysRequirePassword;
                        }
                    }
                    if (PasswordRequired && (AlwaysRequirePassword || UserWorkStationSettings.PasswordRequirements == UserWorkStationSettings.ePasswordRequirements.AtMixAndLogin || UserWorkStationSettings.PasswordRequirements == UserWorkStationSettings.ePasswordRequirements.AtMix))
                    {
                        // Any result from the password screen other than ActionComplete, Back
                        // included, is returned unchanged and no mixing happens.
                        Status = new EnterPassword.Controllers.Password().Run(WorkFlow);
                        if (Status.WorkFlowStatus != ControllerStatus.eStatus.ActionComplete)
                        {
                            return Status;
                        }
                    }

                    // The manual-mix controller edits a copy built by CreateManualMix_Mix;
                    // UpdateEditJobMix merges the completed result back into Mix.
                    Status = new ManualMix.Controllers.Mix().Run(WorkFlow, CrossOver.Data.CreateManualMix_Mix(mix));
                    if (Status.WorkFlowStatus == ControllerStatus.eStatus.ActionComplete)
                    {
                        CrossOver.Data.UpdateEditJobMix(Mix, Status.Result as ManualMix.Models.Mix);
                        // On this path the commit happens only for mixes with a non-zero JobId.
                        if (Mix.JobId != 0)
                        {
                            Mix.Commit();
                        }
                    }
                    if (ProcessStandardStatus()) return Status;
                }
                else
                {
                    // Model is set so View_OnSelectionChanged can tell a selection of the whole
                    // list apart from a selection of one row.
                    Model = Scale;
                    View = new PCMix.Views.SelectScale();
                    View.OnSelectionChanged += View_OnSelectionChanged;
                    View.OnAction += View_OnAction;

                    // The grid binds to the BindingListItems member of the Scale container, so its
                    // rows arrive as ObjectView<Scale> wrappers.
                    View.BindingSource1.DataSource = Scale;
                    View.BindingSource1.DataMember = "BindingListItems";

                    DRANEBEX.Renderer.RenderView(View);

                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // Runs on every exit from the try block, returns and exceptions included, but only
                // for mixes attached to a job.
                if (Mix.Job != null)
                {
                    CrossOver.Data.UpdateActualMixAmount(Mix.Job);
                }
            }

            return Status;
        }

        /// <summary>
        /// Stays null until a row is selected; ScaleSelected does nothing while it is null.
        /// </summary>
        private UserData.Manager.Scale SelectedScale { get; set; }
        private UserData.Manager.Mix Mix { get; set; }

        /// <summary>
        /// HandleStandardAction gets the first chance at each id; the ids left over come from
        /// Actions.SelectScale.
        /// </summary>
        private void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case Actions.SelectScale.ScaleSelected:
                    if (SelectedScale != null)
                    {
                        bool PasswordRequired = false;
                        bool AlwaysRequirePassword = false;
                        if (ApplicationIntegration.UserInformation.Requests.GetUserInformation != null)
                        {
                            ApplicationIntegration.UserInformation.UserInformation UserInfo = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke();
                            if (UserInfo.UserPassword.Length > 0)
                            {
                                PasswordRequired = true;
                                AlwaysRequirePassword = UserInfo.AlwaysRequirePassword;
                            }
                        }
                        if (PasswordRequired && (AlwaysRequirePassword || UserWorkStationSettings.PasswordRequirements == UserWorkStationSettings.ePasswordRequirements.AtMixAndLogin || UserWorkStationSettings.PasswordRequirements == UserWorkStationSettings.ePasswordRequirements.AtMix))
                        {
                            Status = new EnterPassword.Controllers.Password().Run(WorkFlow);
                            if (Status.WorkFlowStatus != ControllerStatus.eStatus.ActionComplete)
                            {
                                // Back from the password screen shows this list again so another
                                // choice can be made. Any other status that ProcessStandardStatus
                                // does not accept throws.
                                if (Status.WorkFlowStatus == ControllerStatus.eStatus.Back)
                                {
                                    View.ShowView();
                                }
                                else if (!ProcessStandardStatus())
                                {
                                    throw new Exception(string.Format("Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
                                }
                                break;
                            }
                        }

                        // ActionComplete here means the scale program returned 0, and Result holds
                        // the new manual mix.
                        Status = new MixFormula().Run(WorkFlow, SelectedScale, Mix);
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.ActionComplete)
                        {
                            CrossOver.Data.UpdateEditJobMix(Mix, Status.Result as ManualMix.Models.Mix);
                            Mix.Commit();
                        }
                        // After weighing, a status that ProcessStandardStatus does not handle ends
                        // in an exception.
                        if (!ProcessStandardStatus())
                        {
                            throw new Exception(string.Format("Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
                        }
                    }
                    break;
                // Same password rule and flow as ScaleSelected, with no scale needed. A password
                // result other than Back goes through ProcessStandardStatus without throwing.
                case Actions.SelectScale.ManualMix:
                    {
                        bool PasswordRequired = false;
                        bool AlwaysRequirePassword = false;
                        if (ApplicationIntegration.UserInformation.Requests.GetUserInformation != null)
                        {
                            ApplicationIntegration.UserInformation.UserInformation UserInfo = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke();
                            if (UserInfo.UserPassword.Length > 0)
                            {
                                PasswordRequired = true;
                                AlwaysRequirePassword = UserInfo.AlwaysRequirePassword;
                            }
                        }
                        if (PasswordRequired && (AlwaysRequirePassword || UserWorkStationSettings.PasswordRequirements == UserWorkStationSettings.ePasswordRequirements.AtMixAndLogin || UserWorkStationSettings.PasswordRequirements == UserWorkStationSettings.ePasswordRequirements.AtMix))
                        {
                            Status = new EnterPassword.Controllers.Password().Run(WorkFlow);
                            if (Status.WorkFlowStatus != ControllerStatus.eStatus.ActionComplete)
                            {
                                if (Status.WorkFlowStatus == ControllerStatus.eStatus.Back)
                                {
                                    View.ShowView();
                                }
                                else
                                {
                                    ProcessStandardStatus();
                                }
                                break;
                            }
                        }

                        Status = new ManualMix.Controllers.Mix().Run(WorkFlow, CrossOver.Data.CreateManualMix_Mix(Mix));
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.ActionComplete)
                        {
                            CrossOver.Data.UpdateEditJobMix(Mix, Status.Result as ManualMix.Models.Mix);
                            Mix.Commit();
                        }
                        if (!ProcessStandardStatus())
                        {
                            throw new Exception(string.Format("Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
                        }
                    }
                    break;
                // Cancel (-1) and any other id not handled above close the screen.
                default:
                    View.CloseView();
                    break;
            }
        }

        /// <summary>
        /// Ignores a selection of the list itself; otherwise it unwraps the row's ObjectView to get
        /// the Scale.
        /// </summary>
        private void View_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            if (Model == SelectedItem) return;
            SelectedScale = ((ObjectView<UserData.Manager.Scale>)SelectedItem).Object;
        }
    }
}
