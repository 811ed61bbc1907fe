namespace AT1000Configurator.Configuration
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base panel with no behaviour of its own; derived panels override SetDataBindings,
    /// ClearControlls and CollectData.
    /// </summary>
    public class ConfigurationPanelUserControl : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected Jalterex.ModuleConfiguration.AT1000.ProfileSet _profile;

        public ConfigurationPanelUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Inicializuoja šio lango duomenis
        /// </summary>
        public Jalterex.ModuleConfiguration.AT1000.ProfileSet Profile
        {
            get { return this._profile; }
            set
            {
                // The field is stored before binding, so the overrides already see the new
                // profile.
                this._profile = value;
                if (this._profile != null)
                {
                    this.AddDataBindings();
                }
                else
                {
                    // Assigning null only clears the controls; no bindings are set.
                    this.ClearControlls();
                }
            }
        }

        /// <summary>
        /// Empty here; derived panels copy control values back into the supplied profile.
        /// </summary>
        public virtual void CollectData(Jalterex.ModuleConfiguration.AT1000.ProfileSet profile)
        {

        }

        public virtual void ClearControlls()
        {

        }

        /// <summary>
        /// Susikuria ryšius tarp šio lango kontrolių ir duomenų
        /// </summary>
        protected void AddDataBindings()
        {
            // Setting Profile from a worker thread marshals both steps onto the UI thread. Invoke
            // blocks until each step has run.
            if (this.InvokeRequired)
            {
                // Clearing runs before binding so that values and bindings from the previous
                // profile don't survive into the new one.
                this.Invoke(new MethodInvoker(this.ClearControlls));
                this.Invoke(new MethodInvoker(this.SetDataBindings));
            }
            else
            {
                this.ClearControlls();
                this.SetDataBindings();
            }
        }

        /// <summary>
        /// Susikuria ryšius tarp šio lango kontrolių ir duomenų
        /// </summary>
        protected virtual void SetDataBindings()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
