/*
 * Covers three pieces of DRANEBEX: translating text through trx and Translator from a
 * Translations.ini in the current folder, Renderer.RenderView waiting for its view to close, and a
 * LabelText pushing typed text to its bound model. The view tests build a real BaseScreen and
 * drive it with button clicks on the UI thread.
 */
using System;
using System.IO;
using DRANEBEX;
using MVC;
using Translation;
using Xunit;

namespace BackEnd.Tests
{
    public class DranebexTests
    {
        [Fact]
        public void TrxLooksUpTheCurrentLanguageInTranslationsIni()
        {
            // Tab-separated rows; as the asserts show, the language is the third field, the source
            // text the fifth and the translation the sixth.
            File.WriteAllLines("Translations.ini", new[]
            {
                "1\tA\tDeutsch\tB\tSave\tSpeichern",
                "2\tA\tDeutsch\tB\tsave\tSichern",
                "3\tA\tDeutsch\tB\tBack\t ",
                "4\tA\tFrançais\tB\tSave\tEnregistrer",
                "5\tA\tDeutsch\tSave\tNein",
            });
            try
            {
                // With no language set, the text comes back unchanged.
                Assert.Equal("Save", (string)(trx)"Save");
                Translator.CurrentLanguage = "Deutsch";
                // Lookup trims and ignores case, and row 1's translation is chosen over row 2's.
                Assert.Equal("Speichern", (string)(trx)" SAVE ");
                // A blank translation falls back to the source text, as does text with no row at
                // all.
                Assert.Equal("Back", (string)(trx)"Back");
                Assert.Equal("Home", (string)(trx)"Home");
                Translator.CurrentLanguage = "français";
                // The language name matches ignoring case.
                Assert.Equal("Enregistrer", (string)(trx)"Save");
            }
            finally
            {
                // The language is static, so it is reset to empty for later tests.
                Translator.CurrentLanguage = string.Empty;
                File.Delete("Translations.ini");
            }
        }

        [Fact]
        public void RenderViewWaitsThroughAHideAndReturnsOnceTheViewIsClosed()
        {
            Controller controller = new Controller();
            BaseScreen view = new BaseScreen();
            controller.View = view;
            // Actions raised by the view, such as the home button, go to the controller's standard
            // handling.
            view.OnAction += (v, id) => controller.HandleStandardAction(id);
            System.Windows.Forms.Button home = (System.Windows.Forms.Button)view.Controls["TheHomeButton"];
            bool hidden = false;
            view.OnViewShown += v =>
            {
                // ShowView raises OnViewShown again; the flag makes the hide-and-reshow happen
                // only once.
                if (hidden) return;
                // Queued so the hide happens after the shown event has returned.
                view.BeginInvoke(new Action(() =>
                {
                    hidden = true;
                    view.HideView();
                    // A Windows Forms timer ticks on the UI thread while RenderView waits, then
                    // shows the view again and clicks home.
                    System.Windows.Forms.Timer later = new System.Windows.Forms.Timer { Interval = 300 };
                    later.Tick += (s, e) =>
                    {
                        later.Stop();
                        view.ShowView();
                        home.PerformClick();
                    };
                    later.Start();
                }));
            };

            // RenderView must not return when the view is hidden, only once the home action closes
            // it.
            Renderer.RenderView(view);

            Assert.True(hidden);
            Assert.True(view.IsDisposed);
            // The home action ends the workflow as cancelled.
            Assert.Equal(ControllerStatus.eStatus.CancelledWorkFlow, controller.Status.WorkFlowStatus);
        }

        public class RepairOrder
        {
            public string Number { get; set; }
        }

        [Fact]
        public void TextTypedInALabelTextReachesItsBoundModelWhenTheAcceptButtonIsPressed()
        {
            RepairOrder model = new RepairOrder { Number = "" };
            string numberOnClick = null;
            using (BaseScreen view = new BaseScreen())
            {
                LabelText number = new LabelText();
                // Binds the label's TextValue to the model's Number, with formatting enabled.
                number.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", model, "Number", true));
                view.Controls["WorkPanel"].Controls.Add(number);
                view.Show();
                // The OK state sets up the accept button the next line hooks; the model value is
                // read at the moment of the click.
                view.SaveSelectButton = BaseScreen.SaveSelectButtonState.OK;
                ((System.Windows.Forms.Button)view.AcceptButton).Click += (s, e) => numberOnClick = model.Number;
                // The label's inner control takes the typing; the text must reach the model by the
                // time the accept click runs, not only when focus leaves.
                System.Windows.Forms.Control box = number.Controls[0];
                box.Focus();
                box.Text = "RO-1234";
                view.AcceptButton.PerformClick();
            }
            Assert.Equal("RO-1234", numberOnClick);
        }
    }
}
