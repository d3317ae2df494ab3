/*
 * Dialog that edits a FindParams: the search text, and whether to search by hex address or by
 * text, with or without case. Each control's change handler writes straight into the held params.
 * The Find button is enabled only when the text is non-empty and, in address mode, parses as a
 * 32-bit hex number. The caller reads the result through Params.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EDS
{
    public class frmFind : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private RadioButton optAddress;
        private RadioButton optTextual;
        private GroupBox grpSearchType;
        private TextBox txtSearchWhat;
        private Label label1;
        private CheckBox chkCaseSensitive;

        private FindParams _params;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.optAddress = new System.Windows.Forms.RadioButton();
            this.optTextual = new System.Windows.Forms.RadioButton();
            this.grpSearchType = new System.Windows.Forms.GroupBox();
            this.txtSearchWhat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.grpSearchType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(130, 131);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Find";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(202, 131);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // optAddress
            // 
            this.optAddress.AutoSize = true;
            this.optAddress.Location = new System.Drawing.Point(23, 19);
            this.optAddress.Name = "optAddress";
            this.optAddress.Size = new System.Drawing.Size(89, 17);
            this.optAddress.TabIndex = 0;
            this.optAddress.TabStop = true;
            this.optAddress.Text = "Address (hex)";
            this.optAddress.UseVisualStyleBackColor = true;
            this.optAddress.CheckedChanged += new System.EventHandler(this.optAddress_CheckedChanged);
            // 
            // optTextual
            // 
            this.optTextual.AutoSize = true;
            this.optTextual.Location = new System.Drawing.Point(23, 42);
            this.optTextual.Name = "optTextual";
            this.optTextual.Size = new System.Drawing.Size(60, 17);
            this.optTextual.TabIndex = 1;
            this.optTextual.TabStop = true;
            this.optTextual.Text = "Textual";
            this.optTextual.UseVisualStyleBackColor = true;
            this.optTextual.CheckedChanged += new System.EventHandler(this.optTextual_CheckedChanged);
            // 
            // grpSearchType
            // 
            this.grpSearchType.Controls.Add(this.chkCaseSensitive);
            this.grpSearchType.Controls.Add(this.optAddress);
            this.grpSearchType.Controls.Add(this.optTextual);
            this.grpSearchType.Location = new System.Drawing.Point(12, 43);
            this.grpSearchType.Name = "grpSearchType";
            this.grpSearchType.Size = new System.Drawing.Size(249, 67);
            this.grpSearchType.TabIndex = 1;
            this.grpSearchType.TabStop = false;
            this.grpSearchType.Text = "Search Type";
            // 
            // txtSearchWhat
            // 
            this.txtSearchWhat.Location = new System.Drawing.Point(75, 16);
            this.txtSearchWhat.Name = "txtSearchWhat";
            this.txtSearchWhat.Size = new System.Drawing.Size(186, 20);
            this.txtSearchWhat.TabIndex = 0;
            this.txtSearchWhat.TextChanged += new System.EventHandler(this.txtSearchWhat_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Search for";
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(118, 43);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(94, 17);
            this.chkCaseSensitive.TabIndex = 9;
            this.chkCaseSensitive.Text = "Case sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            this.chkCaseSensitive.CheckedChanged += new System.EventHandler(this.chkCaseSensitive_CheckedChanged);
            // 
            // frmFind
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(273, 158);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSearchWhat);
            this.Controls.Add(this.grpSearchType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFind";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.grpSearchType.ResumeLayout(false);
            this.grpSearchType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmFind(FindParams pParams)
        {
            // Stored before InitializeComponent and prvSetGUI, because setting the controls fires
            // the change handlers, which write into _params.
            _params = pParams;

            InitializeComponent();
            prvSetGUI();
            // Runs after prvSetGUI so the button reflects the initial text and mode.
            prvEnableOK();
        }

        public FindParams Params
        {
            get { return _params; }
        }

        private void optAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (optAddress.Checked)
            {
                _params.SearchType = enSearchType.eST_Address;
            }
            prvEnableOK();
        }

        private void optTextual_CheckedChanged(object sender, EventArgs e)
        {
            if (optTextual.Checked)
            {
                _params.SearchType = enSearchType.eST_TextualNoCase;
            }

            // The case option applies only to textual search; leaving textual mode clears it.
            chkCaseSensitive.Enabled = optTextual.Checked;

            if (!chkCaseSensitive.Enabled)
            {
                chkCaseSensitive.Checked = false;
            }
            prvEnableOK();
        }

        private void prvSetGUI()
        {
            // Radio buttons are set before the check box. In case-sensitive mode the check box
            // handler therefore runs last, restoring eST_TextualCaseSensitive after optTextual's
            // handler has set eST_TextualNoCase.
            switch (_params.SearchType)
            {
                case enSearchType.eST_Address:
                    optAddress.Checked = true;
                    chkCaseSensitive.Enabled = false;
                    chkCaseSensitive.Checked = false;
                    break;
                case enSearchType.eST_TextualNoCase:
                    optTextual.Checked = true;
                    chkCaseSensitive.Enabled = true;
                    chkCaseSensitive.Checked = false;
                    break;
                case enSearchType.eST_TextualCaseSensitive:
                    optTextual.Checked = true;
                    chkCaseSensitive.Enabled = true;
                    chkCaseSensitive.Checked = true;
                    break;
            }
            txtSearchWhat.Text = _params.FindWhat;
            // FindWhat must not be null here; non-empty text is fully selected so typing replaces
            // it.
            if (_params.FindWhat.Length > 0)
            {
                txtSearchWhat.SelectionLength = _params.FindWhat.Length;
            }
        }

        private void prvEnableOK()
        {
            bool bEnable = txtSearchWhat.Text.Length > 0;

            if (bEnable && optAddress.Checked)
            {
                try
                {
                    // Used only for validation: for example, "1A00" passes, while "1G" or a value
                    // above FFFFFFFF throws and disables Find. Textual searches accept any
                    // non-empty text.
                    Convert.ToUInt32(txtSearchWhat.Text, 16);
                }
                catch
                {
                    bEnable = false;
                }
            }

            btnOK.Enabled = bEnable;
        }

        private void txtSearchWhat_TextChanged(object sender, EventArgs e)
        {
            _params.FindWhat = txtSearchWhat.Text;
            prvEnableOK();
        }

        private void chkCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            if(chkCaseSensitive.Checked)
            {
                _params.SearchType = enSearchType.eST_TextualCaseSensitive;
            }
            else
            {
                _params.SearchType = enSearchType.eST_TextualNoCase;
            }
        }
    }
}
