namespace EDS
{
    partial class frmFilter
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilter));
            this.fraFilter = new System.Windows.Forms.GroupBox();
            this.grpObjType = new System.Windows.Forms.GroupBox();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.chkTPdoComm = new System.Windows.Forms.CheckBox();
            this.chkTPdoMap = new System.Windows.Forms.CheckBox();
            this.chkMuxPDO = new System.Windows.Forms.CheckBox();
            this.chkRPdoMap = new System.Windows.Forms.CheckBox();
            this.chkRPdoComm = new System.Windows.Forms.CheckBox();
            this.chkEdsStorage = new System.Windows.Forms.CheckBox();
            this.chkStandart = new System.Windows.Forms.CheckBox();
            this.chkSdoClient = new System.Windows.Forms.CheckBox();
            this.chkSdoServer = new System.Windows.Forms.CheckBox();
            this.chkEmergency = new System.Windows.Forms.CheckBox();
            this.chkOsCmdAndPrompt = new System.Windows.Forms.CheckBox();
            this.chkModular = new System.Windows.Forms.CheckBox();
            this.chkDevConfig = new System.Windows.Forms.CheckBox();
            this.grpFamily = new System.Windows.Forms.GroupBox();
            this.chkOptional = new System.Windows.Forms.CheckBox();
            this.chkManufacture = new System.Windows.Forms.CheckBox();
            this.chkMandatory = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.fraFilter.SuspendLayout();
            this.grpObjType.SuspendLayout();
            this.grpFamily.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraFilter
            // 
            this.fraFilter.Controls.Add(this.grpObjType);
            this.fraFilter.Controls.Add(this.grpFamily);
            this.fraFilter.Location = new System.Drawing.Point(9, 11);
            this.fraFilter.Name = "fraFilter";
            this.fraFilter.Size = new System.Drawing.Size(448, 307);
            this.fraFilter.TabIndex = 0;
            this.fraFilter.TabStop = false;
            this.fraFilter.Text = "View Filter";
            // 
            // grpObjType
            // 
            this.grpObjType.Controls.Add(this.btnClearAll);
            this.grpObjType.Controls.Add(this.btnCheckAll);
            this.grpObjType.Controls.Add(this.chkTPdoComm);
            this.grpObjType.Controls.Add(this.chkTPdoMap);
            this.grpObjType.Controls.Add(this.chkMuxPDO);
            this.grpObjType.Controls.Add(this.chkRPdoMap);
            this.grpObjType.Controls.Add(this.chkRPdoComm);
            this.grpObjType.Controls.Add(this.chkEdsStorage);
            this.grpObjType.Controls.Add(this.chkStandart);
            this.grpObjType.Controls.Add(this.chkSdoClient);
            this.grpObjType.Controls.Add(this.chkSdoServer);
            this.grpObjType.Controls.Add(this.chkEmergency);
            this.grpObjType.Controls.Add(this.chkOsCmdAndPrompt);
            this.grpObjType.Controls.Add(this.chkModular);
            this.grpObjType.Controls.Add(this.chkDevConfig);
            this.grpObjType.Location = new System.Drawing.Point(6, 80);
            this.grpObjType.Name = "grpObjType";
            this.grpObjType.Size = new System.Drawing.Size(436, 221);
            this.grpObjType.TabIndex = 12;
            this.grpObjType.TabStop = false;
            this.grpObjType.Text = "Device Types";
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(14, 189);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(71, 23);
            this.btnClearAll.TabIndex = 25;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(91, 189);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(71, 23);
            this.btnCheckAll.TabIndex = 24;
            this.btnCheckAll.Text = "Check All";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // chkTPdoComm
            // 
            this.chkTPdoComm.AutoSize = true;
            this.chkTPdoComm.Location = new System.Drawing.Point(211, 120);
            this.chkTPdoComm.Name = "chkTPdoComm";
            this.chkTPdoComm.Size = new System.Drawing.Size(180, 17);
            this.chkTPdoComm.TabIndex = 23;
            this.chkTPdoComm.Text = "TPDO communication parameter";
            this.chkTPdoComm.UseVisualStyleBackColor = true;
            // 
            // chkTPdoMap
            // 
            this.chkTPdoMap.AutoSize = true;
            this.chkTPdoMap.Location = new System.Drawing.Point(211, 143);
            this.chkTPdoMap.Name = "chkTPdoMap";
            this.chkTPdoMap.Size = new System.Drawing.Size(149, 17);
            this.chkTPdoMap.TabIndex = 22;
            this.chkTPdoMap.Text = "TPDO mapping parameter";
            this.chkTPdoMap.UseVisualStyleBackColor = true;
            // 
            // chkMuxPDO
            // 
            this.chkMuxPDO.AutoSize = true;
            this.chkMuxPDO.Location = new System.Drawing.Point(211, 166);
            this.chkMuxPDO.Name = "chkMuxPDO";
            this.chkMuxPDO.Size = new System.Drawing.Size(93, 17);
            this.chkMuxPDO.TabIndex = 21;
            this.chkMuxPDO.Text = "Multiplex PDO";
            this.chkMuxPDO.UseVisualStyleBackColor = true;
            // 
            // chkRPdoMap
            // 
            this.chkRPdoMap.AutoSize = true;
            this.chkRPdoMap.Location = new System.Drawing.Point(211, 97);
            this.chkRPdoMap.Name = "chkRPdoMap";
            this.chkRPdoMap.Size = new System.Drawing.Size(150, 17);
            this.chkRPdoMap.TabIndex = 20;
            this.chkRPdoMap.Text = "RPDO mapping parameter";
            this.chkRPdoMap.UseVisualStyleBackColor = true;
            // 
            // chkRPdoComm
            // 
            this.chkRPdoComm.AutoSize = true;
            this.chkRPdoComm.Location = new System.Drawing.Point(211, 74);
            this.chkRPdoComm.Name = "chkRPdoComm";
            this.chkRPdoComm.Size = new System.Drawing.Size(181, 17);
            this.chkRPdoComm.TabIndex = 19;
            this.chkRPdoComm.Text = "RPDO communication parameter";
            this.chkRPdoComm.UseVisualStyleBackColor = true;
            // 
            // chkEdsStorage
            // 
            this.chkEdsStorage.AutoSize = true;
            this.chkEdsStorage.Location = new System.Drawing.Point(16, 74);
            this.chkEdsStorage.Name = "chkEdsStorage";
            this.chkEdsStorage.Size = new System.Drawing.Size(88, 17);
            this.chkEdsStorage.TabIndex = 18;
            this.chkEdsStorage.Text = "EDS Storage";
            this.chkEdsStorage.UseVisualStyleBackColor = true;
            // 
            // chkStandart
            // 
            this.chkStandart.AutoSize = true;
            this.chkStandart.Location = new System.Drawing.Point(16, 28);
            this.chkStandart.Name = "chkStandart";
            this.chkStandart.Size = new System.Drawing.Size(69, 17);
            this.chkStandart.TabIndex = 17;
            this.chkStandart.Text = "Standard";
            this.chkStandart.UseVisualStyleBackColor = true;
            // 
            // chkSdoClient
            // 
            this.chkSdoClient.AutoSize = true;
            this.chkSdoClient.Location = new System.Drawing.Point(211, 51);
            this.chkSdoClient.Name = "chkSdoClient";
            this.chkSdoClient.Size = new System.Drawing.Size(128, 17);
            this.chkSdoClient.TabIndex = 16;
            this.chkSdoClient.Text = "Client SDO parameter";
            this.chkSdoClient.UseVisualStyleBackColor = true;
            // 
            // chkSdoServer
            // 
            this.chkSdoServer.AutoSize = true;
            this.chkSdoServer.Location = new System.Drawing.Point(211, 28);
            this.chkSdoServer.Name = "chkSdoServer";
            this.chkSdoServer.Size = new System.Drawing.Size(133, 17);
            this.chkSdoServer.TabIndex = 15;
            this.chkSdoServer.Text = "Server SDO parameter";
            this.chkSdoServer.UseVisualStyleBackColor = true;
            // 
            // chkEmergency
            // 
            this.chkEmergency.AutoSize = true;
            this.chkEmergency.Location = new System.Drawing.Point(16, 143);
            this.chkEmergency.Name = "chkEmergency";
            this.chkEmergency.Size = new System.Drawing.Size(168, 17);
            this.chkEmergency.TabIndex = 14;
            this.chkEmergency.Text = "Emergency and error behavior";
            this.chkEmergency.UseVisualStyleBackColor = true;
            // 
            // chkOsCmdAndPrompt
            // 
            this.chkOsCmdAndPrompt.AutoSize = true;
            this.chkOsCmdAndPrompt.Location = new System.Drawing.Point(16, 97);
            this.chkOsCmdAndPrompt.Name = "chkOsCmdAndPrompt";
            this.chkOsCmdAndPrompt.Size = new System.Drawing.Size(146, 17);
            this.chkOsCmdAndPrompt.TabIndex = 13;
            this.chkOsCmdAndPrompt.Text = "OS command and prompt";
            this.chkOsCmdAndPrompt.UseVisualStyleBackColor = true;
            // 
            // chkModular
            // 
            this.chkModular.AutoSize = true;
            this.chkModular.Location = new System.Drawing.Point(16, 120);
            this.chkModular.Name = "chkModular";
            this.chkModular.Size = new System.Drawing.Size(64, 17);
            this.chkModular.TabIndex = 12;
            this.chkModular.Text = "Modular";
            this.chkModular.UseVisualStyleBackColor = true;
            // 
            // chkDevConfig
            // 
            this.chkDevConfig.AutoSize = true;
            this.chkDevConfig.Location = new System.Drawing.Point(16, 51);
            this.chkDevConfig.Name = "chkDevConfig";
            this.chkDevConfig.Size = new System.Drawing.Size(125, 17);
            this.chkDevConfig.TabIndex = 11;
            this.chkDevConfig.Text = "Device Configuration";
            this.chkDevConfig.UseVisualStyleBackColor = true;
            // 
            // grpFamily
            // 
            this.grpFamily.Controls.Add(this.chkOptional);
            this.grpFamily.Controls.Add(this.chkManufacture);
            this.grpFamily.Controls.Add(this.chkMandatory);
            this.grpFamily.Location = new System.Drawing.Point(6, 19);
            this.grpFamily.Name = "grpFamily";
            this.grpFamily.Size = new System.Drawing.Size(436, 54);
            this.grpFamily.TabIndex = 11;
            this.grpFamily.TabStop = false;
            this.grpFamily.Text = "EDS Device Family";
            // 
            // chkOptional
            // 
            this.chkOptional.AutoSize = true;
            this.chkOptional.Location = new System.Drawing.Point(324, 24);
            this.chkOptional.Name = "chkOptional";
            this.chkOptional.Size = new System.Drawing.Size(104, 17);
            this.chkOptional.TabIndex = 9;
            this.chkOptional.Text = "Optional Objects";
            this.chkOptional.UseVisualStyleBackColor = true;
            // 
            // chkManufacture
            // 
            this.chkManufacture.AutoSize = true;
            this.chkManufacture.Location = new System.Drawing.Point(160, 24);
            this.chkManufacture.Name = "chkManufacture";
            this.chkManufacture.Size = new System.Drawing.Size(128, 17);
            this.chkManufacture.TabIndex = 4;
            this.chkManufacture.Text = "Manufacturer Objects";
            this.chkManufacture.UseVisualStyleBackColor = true;
            // 
            // chkMandatory
            // 
            this.chkMandatory.AutoSize = true;
            this.chkMandatory.Location = new System.Drawing.Point(16, 24);
            this.chkMandatory.Name = "chkMandatory";
            this.chkMandatory.Size = new System.Drawing.Size(115, 17);
            this.chkMandatory.TabIndex = 3;
            this.chkMandatory.Text = "Mandatory Objects";
            this.chkMandatory.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(389, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(312, 331);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmFilter
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(466, 361);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.fraFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Filter Definition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFilter_FormClosing);
            this.fraFilter.ResumeLayout(false);
            this.grpObjType.ResumeLayout(false);
            this.grpObjType.PerformLayout();
            this.grpFamily.ResumeLayout(false);
            this.grpFamily.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox fraFilter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpObjType;
        private System.Windows.Forms.GroupBox grpFamily;
        private System.Windows.Forms.CheckBox chkOptional;
        private System.Windows.Forms.CheckBox chkManufacture;
        private System.Windows.Forms.CheckBox chkMandatory;
        private System.Windows.Forms.CheckBox chkEdsStorage;
        private System.Windows.Forms.CheckBox chkStandart;
        private System.Windows.Forms.CheckBox chkSdoClient;
        private System.Windows.Forms.CheckBox chkSdoServer;
        private System.Windows.Forms.CheckBox chkEmergency;
        private System.Windows.Forms.CheckBox chkOsCmdAndPrompt;
        private System.Windows.Forms.CheckBox chkModular;
        private System.Windows.Forms.CheckBox chkDevConfig;
        private System.Windows.Forms.CheckBox chkRPdoMap;
        private System.Windows.Forms.CheckBox chkRPdoComm;
        private System.Windows.Forms.CheckBox chkTPdoMap;
        private System.Windows.Forms.CheckBox chkMuxPDO;
        private System.Windows.Forms.CheckBox chkTPdoComm;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnCheckAll;
    }
}
