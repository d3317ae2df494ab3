/*
 * Builds a fixed-size About dialog whose OK button both accepts and cancels. The constructor fills
 * the version label from the executing assembly and the name label from an open main window's
 * title.
 */
using System.Reflection;
using System.Windows.Forms;

namespace EDS
{
    /// <summary>
    /// Modal about box: the program's name, as the main window's title gives it, and the assembly
    /// version.
    /// </summary>
    public class AboutEdsViewer : Form
    {
        private Button btnOK;
        private Label lblName;
        private Label lblVersion;

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(180, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(13, 16);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(13, 44);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 2;
            // 
            // AboutEdsViewer
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(259, 115);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutEdsViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AboutEdsViewer()
        {
            InitializeComponent();
            string sVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The main window's title is the program's name followed by this version.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is frmMainGUI)
                {
                    // Replace removes every copy of the version and Trim removes the space before
                    // it. With no main window open the name stays empty; with several, the last
                    // one found wins.
                    lblName.Text = frm.Text.Replace(sVersion, "").Trim();
                }
            }
            lblVersion.Text = "Version " + sVersion;
        }
    }
}
