/*
 * Shows a fixed, read-only warning text, loaded from the form's resources, in a red multiline box.
 * A single button closes the form. The form keeps no state and returns no result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public class WarningForm : Form
    {
        private IContainer components = null;
        private TextBox txtWarning;
        private Button OKButton;

        public WarningForm()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WarningForm));
            this.txtWarning = new TextBox();
            this.OKButton = new Button();
            this.SuspendLayout();
            // 
            // txtWarning
            // 
            this.txtWarning.BackColor = Color.White;
            this.txtWarning.ForeColor = Color.FromArgb(192, 0, 0);
            this.txtWarning.Location = new Point(12, 12);
            this.txtWarning.Multiline = true;
            this.txtWarning.Name = "txtWarning";
            this.txtWarning.ReadOnly = true;
            this.txtWarning.Size = new Size(282, 201);
            this.txtWarning.TabIndex = 10;
            this.txtWarning.Text = resources.GetString("txtWarning.Text");
            // 
            // OKButton
            // 
            this.OKButton.Location = new Point(111, 219);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = StringDecoder.DecodeString("硬媛");
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // WarningForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaptionText;
            this.ClientSize = new Size(306, 246);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.txtWarning);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WarningForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringDecoder.DecodeString("昀鄈䲽䴌辭噛韊释姱垙姘蘯烼珙อ蓑攫捊ረ");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
