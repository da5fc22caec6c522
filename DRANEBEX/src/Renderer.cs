using System.Threading;
using System.Windows.Forms;
using MVC;

namespace DRANEBEX
{
    /// <summary>
    /// Shows the views of the controllers. RenderView returns only once the view is closed, so a
    /// controller reads its results right after; a view hidden while another view runs keeps it
    /// waiting. The main form takes no clicks while views shown over it run, as under a dialog.
    /// </summary>
    public static class Renderer
    {
        public static Form MainForm { get; set; }

        public static void RenderView(IView view)
        {
            Form form = (Form)view;
            Form owner = null;
            if (MainForm != null && MainForm != form && !MainForm.IsDisposed && MainForm.Visible)
            {
                form.Show(MainForm);
                if (MainForm.Enabled)
                {
                    owner = MainForm;
                    owner.Enabled = false;
                }
            }
            else
            {
                view.ShowView();
            }
            while (!form.IsDisposed)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            if (owner != null && !owner.IsDisposed)
            {
                owner.Enabled = true;
            }
        }
    }
}
