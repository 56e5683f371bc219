using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Windows.Helpers;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// Shows the cleaner's rule groups and their rules with check boxes. Checking a group checks
    /// all its rules; a group shows checked when all its rules are. The context menu of a group
    /// starts an analysis (a scan for registry rules) or a clean of that group alone.
    /// </summary>
    public class CCRulesTreeView : XtraUserControl
    {
        /// <summary>
        /// Which rules the tree shows: cleaner rules, or registry rules (whose analysis is a scan).
        /// </summary>
        public enum TreeType
        {
            Cleaner,
            Registry
        }

        private const string BlankImageKey = "blank";

        private readonly TreeType treeType;
        private readonly TreeView tvRules;
        private readonly ImageList ilIcons;
        private readonly Bitmap blankImage = new Bitmap(16, 16);
        private readonly ContextMenuStrip cmGroup;
        private readonly ToolStripMenuItem miAnalyze;
        private readonly ToolStripMenuItem miClean;

        private List<CCIcon> iconList;
        private BorderStyles treeViewBorderStyle = BorderStyles.Default;
        // Set while the code itself changes check boxes, so those changes raise no events.
        private bool updatingChecks;
        // The group node the context menu was opened on.
        private TreeNode menuGroupNode;

        #region Events

        /// <summary>
        /// Raised when the user or SetAll / SetDefaults changed which rules are checked.
        /// </summary>
        public event EventHandler RulesCheckChanged;

        /// <summary>
        /// Raised when the user asks to analyse or clean one rule group from its context menu.
        /// </summary>
        public event EventHandler<RuleGroupEventArgs> RuleAction;

        /// <summary>
        /// Raised before RuleAction for a clean, so that the licence can be checked first.
        /// </summary>
        public event EventHandler TrialCheckCleanClicked;

        #endregion

        #region Properties

        /// <summary>
        /// When true the Analyze (Scan) item of the context menu is disabled.
        /// </summary>
        public bool DisableAnalysis { get; set; }

        /// <summary>
        /// When true the Clean item of the context menu is disabled.
        /// </summary>
        public bool DisableClean { get; set; }

        /// <summary>
        /// When false the context menu has no Clean item.
        /// </summary>
        public bool ShowClean { get; set; }

        /// <summary>
        /// The border of the inner tree; NoBorder shows none.
        /// </summary>
        public BorderStyles TreeViewBorderStyle
        {
            get { return treeViewBorderStyle; }
            set
            {
                treeViewBorderStyle = value;
                tvRules.BorderStyle = value == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
            }
        }

        /// <summary>
        /// The icons of the rule groups (CCRuleGroup.IconId is a CCIcon.Id). They are read again at
        /// each SetRules, because the list is filled after it is handed over.
        /// </summary>
        public List<CCIcon> IconList
        {
            get { return iconList; }
            set
            {
                iconList = value;
                LoadIcons();
            }
        }

        /// <summary>
        /// True when at least one rule is checked.
        /// </summary>
        public bool IsAnyChecked
        {
            get { return HasRuleChecked(true); }
        }

        /// <summary>
        /// True when at least one rule is unchecked.
        /// </summary>
        public bool IsAnyUnchecked
        {
            get { return HasRuleChecked(false); }
        }

        #endregion

        #region Constructor

        public CCRulesTreeView(TreeType type)
        {
            treeType = type;
            ShowClean = true;

            ilIcons = new ImageList();
            ilIcons.ColorDepth = ColorDepth.Depth32Bit;
            ilIcons.ImageSize = new Size(16, 16);
            LoadIcons();

            tvRules = new TreeView();
            tvRules.Dock = DockStyle.Fill;
            tvRules.CheckBoxes = true;
            tvRules.HideSelection = false;
            tvRules.ImageList = ilIcons;
            tvRules.ImageKey = BlankImageKey;
            tvRules.SelectedImageKey = BlankImageKey;
            tvRules.BorderStyle = BorderStyle.Fixed3D;
            tvRules.BeforeCheck += new TreeViewCancelEventHandler(tvRules_BeforeCheck);
            tvRules.AfterCheck += new TreeViewEventHandler(tvRules_AfterCheck);
            tvRules.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvRules_NodeMouseClick);

            miAnalyze = new ToolStripMenuItem();
            miAnalyze.Click += new EventHandler(miAnalyze_Click);
            miClean = new ToolStripMenuItem();
            miClean.Click += new EventHandler(miClean_Click);
            cmGroup = new ContextMenuStrip();
            cmGroup.Items.AddRange(new ToolStripItem[] { miAnalyze, miClean });

            Controls.Add(tvRules);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Empties the tree, ready for SetRules.
        /// </summary>
        public void Initialize()
        {
            tvRules.Nodes.Clear();
            menuGroupNode = null;
        }

        /// <summary>
        /// Empties the tree and drops the icons.
        /// </summary>
        public void Cleanup()
        {
            tvRules.Nodes.Clear();
            menuGroupNode = null;
            iconList = null;
            LoadIcons();
        }

        /// <summary>
        /// Shows the given groups and rules; a rule is checked when it is Selected. Groups that
        /// the user had collapsed stay collapsed. Raises no RulesCheckChanged.
        /// </summary>
        public void SetRules(List<CCRuleGroup> groups)
        {
            var collapsed = new HashSet<int>();
            foreach (TreeNode groupNode in tvRules.Nodes)
            {
                if (!groupNode.IsExpanded)
                {
                    collapsed.Add(((CCRuleGroup)groupNode.Tag).Id);
                }
            }

            LoadIcons();
            updatingChecks = true;
            tvRules.BeginUpdate();
            try
            {
                tvRules.Nodes.Clear();
                menuGroupNode = null;
                if (groups == null) { return; }

                foreach (CCRuleGroup group in groups)
                {
                    if (group == null) { continue; }

                    TreeNode groupNode = new TreeNode(group.Name);
                    groupNode.Tag = group;
                    string key = group.IconId.ToString();
                    groupNode.ImageKey = ilIcons.Images.ContainsKey(key) ? key : BlankImageKey;
                    groupNode.SelectedImageKey = groupNode.ImageKey;

                    if (group.Rules != null)
                    {
                        foreach (CCRule rule in group.Rules)
                        {
                            if (rule == null) { continue; }

                            TreeNode ruleNode = new TreeNode(rule.Name);
                            ruleNode.Tag = rule;
                            ruleNode.ImageKey = BlankImageKey;
                            ruleNode.SelectedImageKey = BlankImageKey;
                            ruleNode.Checked = rule.Selected;
                            groupNode.Nodes.Add(ruleNode);
                        }
                    }
                    groupNode.Checked = AreAllRulesChecked(groupNode);
                    tvRules.Nodes.Add(groupNode);

                    if (!collapsed.Contains(group.Id))
                    {
                        groupNode.Expand();
                    }
                }
            }
            finally
            {
                tvRules.EndUpdate();
                updatingChecks = false;
            }
        }

        /// <summary>
        /// Returns new copies of the shown groups and rules, each rule Selected as it is checked.
        /// The caller may change them freely.
        /// </summary>
        public List<CCRuleGroup> GetRules()
        {
            var result = new List<CCRuleGroup>();
            foreach (TreeNode groupNode in tvRules.Nodes)
            {
                result.Add(GetRuleGroup(groupNode));
            }
            return result;
        }

        /// <summary>
        /// Checks the rules that are selected by default and unchecks the others.
        /// </summary>
        public void SetDefaults()
        {
            SetChecks(rule => rule.DefaultSelected);
        }

        /// <summary>
        /// Checks (true) or unchecks (false) every rule.
        /// </summary>
        public void SetAll(bool check)
        {
            SetChecks(rule => check);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the image list: a blank image for nodes without an icon, then each CCIcon that
        /// has an image, keyed by its id.
        /// </summary>
        private void LoadIcons()
        {
            ilIcons.Images.Clear();
            ilIcons.Images.Add(BlankImageKey, blankImage);
            if (iconList == null) { return; }

            foreach (CCIcon icon in iconList.ToArray())
            {
                if (icon == null || icon.Icon == null) { continue; }
                string key = icon.Id.ToString();
                if (!ilIcons.Images.ContainsKey(key))
                {
                    ilIcons.Images.Add(key, icon.Icon);
                }
            }
        }

        private void SetChecks(Func<CCRule, bool> isChecked)
        {
            updatingChecks = true;
            try
            {
                foreach (TreeNode groupNode in tvRules.Nodes)
                {
                    foreach (TreeNode ruleNode in groupNode.Nodes)
                    {
                        ruleNode.Checked = isChecked((CCRule)ruleNode.Tag);
                    }
                    groupNode.Checked = AreAllRulesChecked(groupNode);
                }
            }
            finally
            {
                updatingChecks = false;
            }
            FireRulesCheckChanged();
        }

        private bool HasRuleChecked(bool isChecked)
        {
            foreach (TreeNode groupNode in tvRules.Nodes)
            {
                foreach (TreeNode ruleNode in groupNode.Nodes)
                {
                    if (ruleNode.Checked == isChecked) { return true; }
                }
            }
            return false;
        }

        /// <summary>
        /// False for a group without rules, so that an empty group never shows checked.
        /// </summary>
        private static bool AreAllRulesChecked(TreeNode groupNode)
        {
            if (groupNode.Nodes.Count == 0) { return false; }
            foreach (TreeNode ruleNode in groupNode.Nodes)
            {
                if (!ruleNode.Checked) { return false; }
            }
            return true;
        }

        private static CCRuleGroup GetRuleGroup(TreeNode groupNode)
        {
            CCRuleGroup group = (CCRuleGroup)groupNode.Tag;
            var copy = new CCRuleGroup()
            {
                Id = group.Id,
                Name = group.Name,
                IconId = group.IconId,
                Rules = new List<CCRule>()
            };
            foreach (TreeNode ruleNode in groupNode.Nodes)
            {
                CCRule rule = (CCRule)ruleNode.Tag;
                copy.Rules.Add(new CCRule()
                {
                    Id = rule.Id,
                    Name = rule.Name,
                    Selected = ruleNode.Checked,
                    DefaultSelected = rule.DefaultSelected,
                    WarningText = rule.WarningText,
                    WarningTextId = rule.WarningTextId
                });
            }
            return copy;
        }

        private void FireRulesCheckChanged()
        {
            if (RulesCheckChanged != null)
            {
                RulesCheckChanged(this, EventArgs.Empty);
            }
        }

        private void FireRuleAction(RuleGroupEventArgs.ActionType action)
        {
            if (menuGroupNode == null || menuGroupNode.TreeView != tvRules) { return; }
            if (RuleAction != null)
            {
                RuleAction(this, new RuleGroupEventArgs(GetRuleGroup(menuGroupNode), action));
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// A rule with a warning text is checked by the user only after confirming the warning.
        /// </summary>
        private void tvRules_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (updatingChecks || e.Node.Parent == null || e.Node.Checked) { return; }

            CCRule rule = (CCRule)e.Node.Tag;
            if (String.IsNullOrEmpty(rule.WarningText)) { return; }

            string text = rule.WarningText + Environment.NewLine + Environment.NewLine +
                          CultureManager.Strings[TRS.CCRULESTREECTRL_RuleCheckWarningText];
            if (ControlsHelper.MessageBox(text, Program.Title, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, this) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A user's check of a group applies to all its rules; a user's check of a rule updates
        /// its group.
        /// </summary>
        private void tvRules_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (updatingChecks) { return; }

            updatingChecks = true;
            try
            {
                if (e.Node.Parent == null)
                {
                    foreach (TreeNode ruleNode in e.Node.Nodes)
                    {
                        ruleNode.Checked = e.Node.Checked;
                    }
                }
                else
                {
                    e.Node.Parent.Checked = AreAllRulesChecked(e.Node.Parent);
                }
            }
            finally
            {
                updatingChecks = false;
            }
            FireRulesCheckChanged();
        }

        /// <summary>
        /// A right click on a group or one of its rules opens the group's menu.
        /// </summary>
        private void tvRules_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.Node == null) { return; }

            tvRules.SelectedNode = e.Node;
            menuGroupNode = e.Node.Parent ?? e.Node;

            miAnalyze.Text = CultureManager.Strings[treeType == TreeType.Registry
                ? TRS.CCRULESTREECTRL_Menu_Scan : TRS.CCRULESTREECTRL_Menu_Analyze];
            miAnalyze.Enabled = !DisableAnalysis;
            miClean.Text = CultureManager.Strings[TRS.CCRULESTREECTRL_Menu_Clean];
            miClean.Visible = ShowClean;
            miClean.Enabled = !DisableClean;
            cmGroup.Show(tvRules, e.Location);
        }

        private void miAnalyze_Click(object sender, EventArgs e)
        {
            FireRuleAction(RuleGroupEventArgs.ActionType.Analyze);
        }

        /// <summary>
        /// The trial check event is raised before the clean itself, as for every clean action.
        /// </summary>
        private void miClean_Click(object sender, EventArgs e)
        {
            if (TrialCheckCleanClicked != null)
            {
                TrialCheckCleanClicked(this, EventArgs.Empty);
            }
            FireRuleAction(RuleGroupEventArgs.ActionType.Clean);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                cmGroup.Dispose();
                ilIcons.Dispose();
                blankImage.Dispose();
            }
        }
    }
}
