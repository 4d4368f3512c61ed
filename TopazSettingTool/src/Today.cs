/*
 * Builds the Today screen: a scrollable, DPI-scaled 480 by 588 form holding only a centered
 * white-on-gray header docked to its top.
 */
using System.Windows.Forms;

namespace Topaz_Setting_Tool
{
    /// <summary>
    /// The "Today" screen: only its header, since no registry value is named for it.
    /// </summary>
    public class Today : Form
    {
        private Label label1;

        public Today()
        {
            InitializeComponent();
        }

        #region Designer
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DimGray;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(480, 40);
            this.label1.Text = "Today";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Today
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 588);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 52);
            this.Name = "Today";
            this.Text = "Setting";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
