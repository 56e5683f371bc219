using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls.ZalreTra
{
    /// <summary>
    /// The rules panel of the registry tab: a mode panel with the Default rules / Custom rules
    /// choice above the tree of registry rules. The owner wires their events and decides what
    /// each mode does.
    /// </summary>
    public class CCRegistryGroupControl : XtraUserControl
    {
        private readonly PanelControl pnlRulesMode;
        private readonly CheckEdit rbDefaultRules;
        private readonly CheckEdit rbCustomRules;
        private readonly CCRulesTreeView tvRules;

        #region Properties

        /// <summary>
        /// The tree of registry rules.
        /// </summary>
        public CCRulesTreeView RegRulesTreeView
        {
            get { return tvRules; }
        }

        /// <summary>
        /// The "Default rules" choice; neither choice is checked until the owner checks one.
        /// </summary>
        public CheckEdit RegDefaultRulesRb
        {
            get { return rbDefaultRules; }
        }

        /// <summary>
        /// The "Custom rules" choice.
        /// </summary>
        public CheckEdit RegCustomRulesRb
        {
            get { return rbCustomRules; }
        }

        /// <summary>
        /// The panel holding the two choices; hidden until the owner shows it.
        /// </summary>
        public PanelControl RegRulesModePanel
        {
            get { return pnlRulesMode; }
        }

        #endregion

        #region Constructor

        public CCRegistryGroupControl()
        {
            tvRules = new CCRulesTreeView(CCRulesTreeView.TreeType.Registry);
            tvRules.Appearance.BackColor = Color.White;
            tvRules.Dock = DockStyle.Fill;
            tvRules.Padding = new Padding(5, 3, 0, 0);
            tvRules.TreeViewBorderStyle = BorderStyles.NoBorder;
            tvRules.Name = "tvRegRules";
            tvRules.TabIndex = 1;

            rbDefaultRules = new CheckEdit();
            rbDefaultRules.Location = new Point(5, 5);
            rbDefaultRules.Name = "rbRegDefaultRules";
            rbDefaultRules.Properties.AutoWidth = true;
            rbDefaultRules.Properties.Caption = "Default rules";
            rbDefaultRules.Properties.CheckStyle = CheckStyles.Radio;
            rbDefaultRules.Properties.RadioGroupIndex = 1;
            rbDefaultRules.TabStop = false;

            rbCustomRules = new CheckEdit();
            rbCustomRules.Location = new Point(5, 30);
            rbCustomRules.Name = "rbRegCustomRules";
            rbCustomRules.Properties.AutoWidth = true;
            rbCustomRules.Properties.Caption = "Custom rules";
            rbCustomRules.Properties.CheckStyle = CheckStyles.Radio;
            rbCustomRules.Properties.RadioGroupIndex = 1;
            rbCustomRules.TabStop = false;

            pnlRulesMode = new PanelControl();
            pnlRulesMode.BorderStyle = BorderStyles.NoBorder;
            pnlRulesMode.Controls.Add(rbDefaultRules);
            pnlRulesMode.Controls.Add(rbCustomRules);
            pnlRulesMode.Dock = DockStyle.Top;
            pnlRulesMode.Name = "pnlRegRulesMode";
            pnlRulesMode.Size = new Size(229, 59);
            pnlRulesMode.TabIndex = 0;
            pnlRulesMode.Visible = false;

            // The tree is added first so that it fills what the mode panel leaves.
            Controls.Add(tvRules);
            Controls.Add(pnlRulesMode);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the texts and follows later culture changes. Calling it again subscribes once.
        /// </summary>
        public void Initialize()
        {
            CultureManager.CultureChanged -= new EventHandler(CultureManager_CultureChanged);
            CultureManager.CultureChanged += new EventHandler(CultureManager_CultureChanged);
            SetStrings();
        }

        #endregion

        #region Private Methods

        private void SetStrings()
        {
            rbDefaultRules.Properties.Caption = CultureManager.Strings[TRS.CCRULESTREECTRL_DefaultRules];
            rbCustomRules.Properties.Caption = CultureManager.Strings[TRS.CCRULESTREECTRL_CustomRules];
        }

        private void CultureManager_CultureChanged(object sender, EventArgs e)
        {
            ControlsHelper.InvokeIfRequired(this, SetStrings);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CultureManager.CultureChanged -= new EventHandler(CultureManager_CultureChanged);
            }
            base.Dispose(disposing);
        }
    }
}
