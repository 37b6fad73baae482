/*
 * Shows two monitoring rows, power voltage and system voltage, and greys out rows according to how
 * many sensors are present. Each row has a caption, a reading, a status badge and a range label.
 * Callers push strings and State values through the public properties, and the setters forward
 * them to the labels via UpdateString. State values go through ChangeState, which swaps the badge
 * image and text together. The constructor builds the labels first and then recolours them from
 * the theme, which is read only at that moment.
 */
namespace eSettings.View.MonitoringUserControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Framework.UIComponent;
    using Framework.Library.Enum;
    using Framework.Utility;
    using eSettings.View.Resources;
    using eSettings.Library;
    using System.ComponentModel;

    public class VoltageUserCtrl : Framework.UIComponent.UserControl
    {
        /// <summary>
        /// Returns this same object viewed as Control; no wrapper or copy is made.
        /// </summary>
        public Control Instance => this;

        /// <summary>
        /// Write-only: the range text goes straight to the limit label and cannot be read back
        /// through this class.
        /// </summary>
        public string PowerVoltageRange
        {
            set
            {
                powerVoltageLimitLabel.UpdateString(value);
            }
        }

        public string SystemVoltageRange
        {
            set
            {
                systemVoltageLimitLabel.UpdateString(value);
            }
        }

        /// <summary>
        /// The getter reads back the label's Text, so it returns whatever the label currently shows
        /// rather than a separately stored value.
        /// </summary>
        public String PowerVoltage
        {
            get
            {
                return powerVoltageValueLabel.Text;
            }

            set
            {
                powerVoltageValueLabel.UpdateString(value);
            }
        }

        public String SystemVoltage
        {
            get
            {
                return systemVoltageValueLabel.Text;
            }

            set
            {
                systemVoltageValueLabel.UpdateString(value);
            }
        }

        /// <summary>
        /// Backing field, so the getter returns the last State set rather than anything parsed from
        /// the badge text.
        /// </summary>
        private State powerVoltageState;
        public State PowerVoltageState
        {
            get
            {
                return powerVoltageState;
            }
            set
            {
                powerVoltageState = value;
                // The field is stored before the badge is redrawn; setting the same State again
                // still re-applies the image and text.
                ChangeState(ref this.powerVoltageStateValueLabel, value);
            }
        }

        private State systemVoltageState;
        public State SystemVoltageState
        {
            get
            {
                return systemVoltageState;
            }
            set
            {
                systemVoltageState = value;
                ChangeState(ref this.systemVoltageStateValueLabel, value);
            }
        }

        /// <summary>
        /// Holds the raw count as given, even when it is outside the values the setter's switch
        /// handles.
        /// </summary>
        private int availableVoltageSensorCount;
        public int AvailableVoltageSensorCount
        {
            get
            {
                return availableVoltageSensorCount;
            }
            set
            {
                availableVoltageSensorCount = value;
                // Only 0, 1 and 2 are handled: 0 greys both rows, 1 keeps the power row and greys
                // the system row, and 2 enables both. Any other value, such as 3 or -1, is still
                // stored but leaves every label's enabled state as it was. A count of 1 always
                // enables the power row, never the system row alone.
                switch (value)
                {
                    case 0:
                        powerVoltageLabel.UpdateEnabled(false);
                        powerVoltageValueLabel.UpdateEnabled(false);
                        powerVoltageStateValueLabel.UpdateEnabled(false);
                        powerVoltageLimitLabel.UpdateEnabled(false);

                        systemVoltageLabel.UpdateEnabled(false);
                        systemVoltageValueLabel.UpdateEnabled(false);
                        systemVoltageStateValueLabel.UpdateEnabled(false);
                        systemVoltageLimitLabel.UpdateEnabled(false);
                        break;

                    case 1:
                        powerVoltageLabel.UpdateEnabled(true);
                        powerVoltageValueLabel.UpdateEnabled(true);
                        powerVoltageStateValueLabel.UpdateEnabled(true);
                        powerVoltageLimitLabel.UpdateEnabled(true);

                        systemVoltageLabel.UpdateEnabled(false);
                        systemVoltageValueLabel.UpdateEnabled(false);
                        systemVoltageStateValueLabel.UpdateEnabled(false);
                        systemVoltageLimitLabel.UpdateEnabled(false);
                        break;

                    case 2:
                        powerVoltageLabel.UpdateEnabled(true);
                        powerVoltageValueLabel.UpdateEnabled(true);
                        powerVoltageStateValueLabel.UpdateEnabled(true);
                        powerVoltageLimitLabel.UpdateEnabled(true);

                        systemVoltageLabel.UpdateEnabled(true);
                        systemVoltageValueLabel.UpdateEnabled(true);
                        systemVoltageStateValueLabel.UpdateEnabled(true);
                        systemVoltageLimitLabel.UpdateEnabled(true);
                        break;
                }
            }
        }

        public VoltageUserCtrl()
        {
            // InitializeComponent must run before ApplySkin, because ApplySkin assigns ForeColor
            // on label fields that are created there; reversing the order would hit null
            // references.
            InitializeComponent();
            ApplySkin();
        }

        /// <summary>
        /// Overrides the designer ForeColor of all eight labels, including the reading and badge
        /// labels that start white. The Windows 7 theme gets the same dark blue the captions
        /// already use, and every other theme gets black. It runs only from the constructor, so a
        /// later theme change does not recolour an existing control.
        /// </summary>
        private void ApplySkin()
        {
            if (eAPHelper.GetCurrentUITheme() == UIStyle.WINDOWS_7)
                powerVoltageLimitLabel.ForeColor = powerVoltageLabel.ForeColor = powerVoltageStateValueLabel.ForeColor = powerVoltageValueLabel.ForeColor = systemVoltageLimitLabel.ForeColor = systemVoltageLabel.ForeColor = systemVoltageStateValueLabel.ForeColor = systemVoltageValueLabel.ForeColor = Color.FromArgb(02, 41, 68);
            else
                powerVoltageLimitLabel.ForeColor = powerVoltageLabel.ForeColor = powerVoltageStateValueLabel.ForeColor = powerVoltageValueLabel.ForeColor = systemVoltageLimitLabel.ForeColor = systemVoltageLabel.ForeColor = systemVoltageStateValueLabel.ForeColor = systemVoltageValueLabel.ForeColor = Color.Black;
        }

        /// <summary>
        /// Sets the badge image and localized text together so the two never disagree. A State
        /// other than NORMAL, ERROR or UNKNOWN matches no case and leaves the badge showing its
        /// previous status.
        /// </summary>
        private void ChangeState(ref ValueLabel lbl, State state)
        {
            switch (state)
            {
                case State.NORMAL:
                    lbl.Image = MonitoringViewResource.indicationG;
                    lbl.UpdateString(MonitoringStrings.Normal);
                    break;

                case State.ERROR:
                    lbl.Image = MonitoringViewResource.indicationR;
                    lbl.UpdateString(MonitoringStrings.Error);
                    break;

                case State.UNKNOWN:
                    lbl.Image = MonitoringViewResource.indicationY;
                    lbl.UpdateString(MonitoringStrings.Unknown);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call and when it exists; the
            // base call then releases the control itself and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates both panels and their labels, takes layout and text from the resource file by
        /// control name, and gives every control the same light background. Layout is suspended
        /// while children are added, then resumed without forcing an immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VoltageUserCtrl));
            this.powerVoltagePanel = new System.Windows.Forms.Panel();
            this.powerVoltageStateValueLabel = new Framework.UIComponent.ValueLabel();
            this.powerVoltageValueLabel = new Framework.UIComponent.ValueLabel();
            this.powerVoltageLimitLabel = new Framework.UIComponent.Label();
            this.powerVoltageLabel = new Framework.UIComponent.Label();
            this.systemVoltagePanel = new System.Windows.Forms.Panel();
            this.systemVoltageStateValueLabel = new Framework.UIComponent.ValueLabel();
            this.systemVoltageValueLabel = new Framework.UIComponent.ValueLabel();
            this.systemVoltageLimitLabel = new Framework.UIComponent.Label();
            this.systemVoltageLabel = new Framework.UIComponent.Label();
            this.powerVoltagePanel.SuspendLayout();
            this.systemVoltagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // powerVoltagePanel
            // 
            this.powerVoltagePanel.AccessibleDescription = null;
            this.powerVoltagePanel.AccessibleName = null;
            resources.ApplyResources(this.powerVoltagePanel, "powerVoltagePanel");
            this.powerVoltagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerVoltagePanel.BackgroundImage = null;
            this.powerVoltagePanel.Controls.Add(this.powerVoltageStateValueLabel);
            this.powerVoltagePanel.Controls.Add(this.powerVoltageValueLabel);
            this.powerVoltagePanel.Controls.Add(this.powerVoltageLimitLabel);
            this.powerVoltagePanel.Controls.Add(this.powerVoltageLabel);
            this.powerVoltagePanel.Font = null;
            this.powerVoltagePanel.Name = "powerVoltagePanel";
            // 
            // powerVoltageStateValueLabel
            // 
            this.powerVoltageStateValueLabel.AccessibleDescription = null;
            this.powerVoltageStateValueLabel.AccessibleName = null;
            resources.ApplyResources(this.powerVoltageStateValueLabel, "powerVoltageStateValueLabel");
            this.powerVoltageStateValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerVoltageStateValueLabel.ForeColor = System.Drawing.Color.White;
            this.powerVoltageStateValueLabel.LebelCornerRadius = 4;
            this.powerVoltageStateValueLabel.Name = "powerVoltageStateValueLabel";
            // 
            // powerVoltageValueLabel
            // 
            this.powerVoltageValueLabel.AccessibleDescription = null;
            this.powerVoltageValueLabel.AccessibleName = null;
            resources.ApplyResources(this.powerVoltageValueLabel, "powerVoltageValueLabel");
            this.powerVoltageValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerVoltageValueLabel.ForeColor = System.Drawing.Color.White;
            this.powerVoltageValueLabel.LebelCornerRadius = 4;
            this.powerVoltageValueLabel.Name = "powerVoltageValueLabel";
            // 
            // powerVoltageLimitLabel
            // 
            this.powerVoltageLimitLabel.AccessibleDescription = null;
            this.powerVoltageLimitLabel.AccessibleName = null;
            resources.ApplyResources(this.powerVoltageLimitLabel, "powerVoltageLimitLabel");
            this.powerVoltageLimitLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerVoltageLimitLabel.DrawLine = false;
            this.powerVoltageLimitLabel.EllipsisWord = false;
            this.powerVoltageLimitLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.powerVoltageLimitLabel.ForeColor = System.Drawing.Color.FromArgb(02, 41, 68);
            this.powerVoltageLimitLabel.Image = null;
            this.powerVoltageLimitLabel.ImageCount = -1;
            this.powerVoltageLimitLabel.Name = "powerVoltageLimitLabel";
            this.powerVoltageLimitLabel.SecondImage = null;
            this.powerVoltageLimitLabel.SetTransparency = false;
            this.powerVoltageLimitLabel.Sizable = false;
            this.powerVoltageLimitLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.NEAR;
            this.powerVoltageLimitLabel.ThirdImage = null;
            // 
            // powerVoltageLabel
            // 
            this.powerVoltageLabel.AccessibleDescription = null;
            this.powerVoltageLabel.AccessibleName = null;
            resources.ApplyResources(this.powerVoltageLabel, "powerVoltageLabel");
            this.powerVoltageLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerVoltageLabel.DrawLine = false;
            this.powerVoltageLabel.EllipsisWord = false;
            this.powerVoltageLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.powerVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(02, 41, 68);
            this.powerVoltageLabel.Image = null;
            this.powerVoltageLabel.ImageCount = -1;
            this.powerVoltageLabel.Name = "powerVoltageLabel";
            this.powerVoltageLabel.SecondImage = null;
            this.powerVoltageLabel.SetTransparency = false;
            this.powerVoltageLabel.Sizable = false;
            this.powerVoltageLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.NEAR;
            this.powerVoltageLabel.ThirdImage = null;
            // 
            // systemVoltagePanel
            // 
            this.systemVoltagePanel.AccessibleDescription = null;
            this.systemVoltagePanel.AccessibleName = null;
            resources.ApplyResources(this.systemVoltagePanel, "systemVoltagePanel");
            this.systemVoltagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.systemVoltagePanel.BackgroundImage = null;
            this.systemVoltagePanel.Controls.Add(this.systemVoltageStateValueLabel);
            this.systemVoltagePanel.Controls.Add(this.systemVoltageValueLabel);
            this.systemVoltagePanel.Controls.Add(this.systemVoltageLimitLabel);
            this.systemVoltagePanel.Controls.Add(this.systemVoltageLabel);
            this.systemVoltagePanel.Font = null;
            this.systemVoltagePanel.Name = "systemVoltagePanel";
            // 
            // systemVoltageStateValueLabel
            // 
            this.systemVoltageStateValueLabel.AccessibleDescription = null;
            this.systemVoltageStateValueLabel.AccessibleName = null;
            resources.ApplyResources(this.systemVoltageStateValueLabel, "systemVoltageStateValueLabel");
            this.systemVoltageStateValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.systemVoltageStateValueLabel.ForeColor = System.Drawing.Color.White;
            this.systemVoltageStateValueLabel.LebelCornerRadius = 4;
            this.systemVoltageStateValueLabel.Name = "systemVoltageStateValueLabel";
            // 
            // systemVoltageValueLabel
            // 
            this.systemVoltageValueLabel.AccessibleDescription = null;
            this.systemVoltageValueLabel.AccessibleName = null;
            resources.ApplyResources(this.systemVoltageValueLabel, "systemVoltageValueLabel");
            this.systemVoltageValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.systemVoltageValueLabel.ForeColor = System.Drawing.Color.White;
            this.systemVoltageValueLabel.LebelCornerRadius = 4;
            this.systemVoltageValueLabel.Name = "systemVoltageValueLabel";
            // 
            // systemVoltageLimitLabel
            // 
            this.systemVoltageLimitLabel.AccessibleDescription = null;
            this.systemVoltageLimitLabel.AccessibleName = null;
            resources.ApplyResources(this.systemVoltageLimitLabel, "systemVoltageLimitLabel");
            this.systemVoltageLimitLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.systemVoltageLimitLabel.DrawLine = false;
            this.systemVoltageLimitLabel.EllipsisWord = false;
            this.systemVoltageLimitLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.systemVoltageLimitLabel.ForeColor = System.Drawing.Color.FromArgb(02, 41, 68);
            this.systemVoltageLimitLabel.Image = null;
            this.systemVoltageLimitLabel.ImageCount = -1;
            this.systemVoltageLimitLabel.Name = "systemVoltageLimitLabel";
            this.systemVoltageLimitLabel.SecondImage = null;
            this.systemVoltageLimitLabel.SetTransparency = false;
            this.systemVoltageLimitLabel.Sizable = false;
            this.systemVoltageLimitLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.NEAR;
            this.systemVoltageLimitLabel.ThirdImage = null;
            // 
            // systemVoltageLabel
            // 
            this.systemVoltageLabel.AccessibleDescription = null;
            this.systemVoltageLabel.AccessibleName = null;
            resources.ApplyResources(this.systemVoltageLabel, "systemVoltageLabel");
            this.systemVoltageLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.systemVoltageLabel.DrawLine = false;
            this.systemVoltageLabel.EllipsisWord = false;
            this.systemVoltageLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.systemVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(02, 41, 68);
            this.systemVoltageLabel.Image = null;
            this.systemVoltageLabel.ImageCount = -1;
            this.systemVoltageLabel.Name = "systemVoltageLabel";
            this.systemVoltageLabel.SecondImage = null;
            this.systemVoltageLabel.SetTransparency = false;
            this.systemVoltageLabel.Sizable = false;
            this.systemVoltageLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.NEAR;
            this.systemVoltageLabel.ThirdImage = null;
            // 
            // VoltageUserCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.systemVoltagePanel);
            this.Controls.Add(this.powerVoltagePanel);
            this.Name = "VoltageUserCtrl";
            this.powerVoltagePanel.ResumeLayout(false);
            this.systemVoltagePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each row's four labels sit in their own panel; the enable switch and ApplySkin must both
        /// be kept in step with this set.
        /// </summary>
        private Framework.UIComponent.ValueLabel powerVoltageStateValueLabel;
        private Framework.UIComponent.ValueLabel powerVoltageValueLabel;
        private Framework.UIComponent.Label powerVoltageLimitLabel;
        private Framework.UIComponent.Label powerVoltageLabel;
        private Panel powerVoltagePanel;
        private Framework.UIComponent.ValueLabel systemVoltageStateValueLabel;
        private Framework.UIComponent.ValueLabel systemVoltageValueLabel;
        private Framework.UIComponent.Label systemVoltageLimitLabel;
        private Framework.UIComponent.Label systemVoltageLabel;
        private Panel systemVoltagePanel;
        private IContainer components;
        
    }
}
