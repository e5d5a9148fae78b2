using System;
using System.Windows.Forms;

namespace pcstitky
{
    /// <summary>
    /// Komponenta poskytující funk. vyvoláné z jiného formu - viz úvodní formSm
    /// </summary>
    internal sealed class ReadmeHost : DocumentSource
    {
        private ReadmeForm readmeForm;
        private AppSession session;
        public AppSession GetSession()
        {
            return this.session;
        }
        public void SetSession(AppSession value)
        {
            this.session = value;
        }
        private ControlHost options;
        public ControlHost GetOptions()
        {
            return this.options;
        }
        public void SetOptions(ControlHost value)
        {
            this.options = value;
        }

        /// <summary>
        /// Pou¾ije se kdy¾ pokládám hotov˝ readmeForm (z toho formu) do jiného formu-parenta
        /// </summary>
        public bool ShowInControl(Control holder)
        {
            // An empty Guid stands for "no action id".
            return ShowInParent(holder, default(Guid));
        }

        public bool ShowInParent(Control holder, Guid akceId)
        {
            bool result = false;

            // Every call builds a new form; the one shown before is closed and disposed first.
            CloseReadme();
            readmeForm = new ReadmeForm();
            readmeForm.SetHost(this);
            readmeForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // A Form must have TopLevel set to false before it can be placed inside another
            // control.
            readmeForm.TopLevel = false;
            readmeForm.Parent = holder;
            readmeForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // Starts undocked. ReadmeForm switches to Fill on the first size change of the holder.
            readmeForm.Dock = DockStyle.None;

            readmeForm.ShowReadme();
            readmeForm.Show();

            result = true;
            return result;
        }

        /// <summary>
        /// Can be called when no form is shown, and always returns true.
        /// </summary>
        public bool CloseReadme()
        {
            bool result = false;
            if (readmeForm != null)
            {
                readmeForm.Close();
                readmeForm.Dispose();
                readmeForm = null;
            }

            result = true;
            return result;
        }
    }
}
