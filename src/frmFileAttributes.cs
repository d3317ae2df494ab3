/*
 * Dialog that lists every field of an INI section as name and value rows, titled with the
 * section's display name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EDS
{
    public class frmFileAttributes : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private ListView lsvAttributes;
        private ColumnHeader colAttribute;
        private ColumnHeader colValue;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileAttributes));
            this.btnClose = new System.Windows.Forms.Button();
            this.lsvAttributes = new System.Windows.Forms.ListView();
            this.colAttribute = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(269, 248);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lsvAttributes
            // 
            this.lsvAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAttribute,
            this.colValue});
            this.lsvAttributes.Location = new System.Drawing.Point(7, 12);
            this.lsvAttributes.MultiSelect = false;
            this.lsvAttributes.Name = "lsvAttributes";
            this.lsvAttributes.Size = new System.Drawing.Size(333, 215);
            this.lsvAttributes.TabIndex = 3;
            this.lsvAttributes.UseCompatibleStateImageBehavior = false;
            this.lsvAttributes.View = System.Windows.Forms.View.Details;
            // 
            // colAttribute
            // 
            this.colAttribute.Text = "Attribute Name";
            this.colAttribute.Width = 95;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 148;
            // 
            // frmFileAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(347, 277);
            this.Controls.Add(this.lsvAttributes);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileAttributes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        public frmFileAttributes(clsIniSection pAttributes)
        {
            InitializeComponent();
            // For example, the device section, named "Device", gives the title "Device
            // Attributes".
            this.Text = pAttributes.Name + " Attributes";
            prvShowAttributesInList(pAttributes);
        }

        private void prvShowAttributesInList(clsIniSection pAttributes)
        {
            lsvAttributes.Items.Clear();
            // One two-string array is reused for every row; each ListViewItem builds its subitems
            // from it when created.
            string[] items = new string[2];
            foreach (Field attr in pAttributes.Fields)
            {
                // Two trailing spaces pad the name column.
                items[0] = attr.Name + "  ";
                items[1] = attr.Value;
                lsvAttributes.Items.Add(new ListViewItem(items));
            }

            foreach (ColumnHeader column in lsvAttributes.Columns)
            {
                // Widths follow the header text once the rows are added.
                column.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }
    }
}
