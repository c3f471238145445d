/*
 * Lets the user view and edit the API endpoint, AppKey and AppSecret. On load, the text boxes are
 * filled from SyncHelper. The OK handler refuses to save if any box is empty. Otherwise it writes
 * each value to appSettings through AppConfigEditor.SetAppSetting, then copies the same values
 * into SyncHelper, so the running program and the config file agree. Cancel only closes the form
 * and leaves both unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public class SettingsForm : Form
    {
        private IContainer components = null;
        private Label lbl_Url;
        private TextBox txt_Url;
        private GroupBox grp_Api;
        private TextBox txt_AppSecret;
        private TextBox txt_AppKey;
        private Label lbl_AppKey;
        private Label lbl_AppSecret;
        private Label lbl_Tip;
        private Button btn_OK;
        private Button But_Cancel;

        public SettingsForm()
        {
            InitializeComponent();
        }

        private void But_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存设置.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            //判断是否为空.
            if (txt_Url.Text == "" || txt_AppKey.Text == "" || txt_AppSecret.Text == "")
            {
                // Nothing is written while any field is empty, and the form stays open.
                SyncHelper.ShowMessage(StringDecoder.DecodeString("诽躚卭墋慲宒鋾䣢桭\uF600"), SyncHelper.MessageKind.Warning);
            }
            else
            {
                // Each call opens, saves and refreshes the configuration on its own, so three
                // saves happen. If a later call throws, the earlier keys stay written and
                // SyncHelper keeps its old values.
                AppConfigEditor.SetAppSetting("ApiEndpoint", txt_Url.Text);
                AppConfigEditor.SetAppSetting("AppKey", txt_AppKey.Text);
                AppConfigEditor.SetAppSetting("AppSecret", txt_AppSecret.Text);

                SyncHelper.ApiEndpoint = txt_Url.Text;
                SyncHelper.AppKey = txt_AppKey.Text;
                SyncHelper.AppSecret = txt_AppSecret.Text;

                SyncHelper.ShowMessage(StringDecoder.DecodeString("俘婜怓冝ﬀ"), SyncHelper.MessageKind.Success);
            }
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            txt_Url.Text = SyncHelper.ApiEndpoint;
            txt_AppKey.Text = SyncHelper.AppKey;
            txt_AppSecret.Text = SyncHelper.AppSecret;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
            this.lbl_Url = new Label();
            this.txt_Url = new TextBox();
            this.grp_Api = new GroupBox();
            this.txt_AppSecret = new TextBox();
            this.txt_AppKey = new TextBox();
            this.lbl_AppKey = new Label();
            this.lbl_AppSecret = new Label();
            this.lbl_Tip = new Label();
            this.btn_OK = new Button();
            this.But_Cancel = new Button();
            this.grp_Api.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Url
            // 
            this.lbl_Url.AutoSize = true;
            this.lbl_Url.Location = new Point(20, 35);
            this.lbl_Url.Name = "lbl_Url";
            this.lbl_Url.Size = new Size(65, 12);
            this.lbl_Url.TabIndex = 19;
            this.lbl_Url.Text = "API地址：";
            // 
            // txt_Url
            // 
            this.txt_Url.Location = new Point(82, 30);
            this.txt_Url.Name = "txt_Url";
            this.txt_Url.Size = new Size(249, 21);
            this.txt_Url.TabIndex = 1;
            // 
            // grp_Api
            // 
            this.grp_Api.Controls.Add(this.txt_AppSecret);
            this.grp_Api.Controls.Add(this.txt_AppKey);
            this.grp_Api.Controls.Add(this.lbl_AppKey);
            this.grp_Api.Controls.Add(this.txt_Url);
            this.grp_Api.Controls.Add(this.lbl_AppSecret);
            this.grp_Api.Controls.Add(this.lbl_Url);
            this.grp_Api.Location = new Point(12, 12);
            this.grp_Api.Name = "grp_Api";
            this.grp_Api.Size = new Size(348, 152);
            this.grp_Api.TabIndex = 21;
            this.grp_Api.TabStop = false;
            this.grp_Api.Text = StringDecoder.DecodeString("亪伙憡僠込穯");
            // 
            // txt_AppSecret
            // 
            this.txt_AppSecret.Location = new Point(82, 112);
            this.txt_AppSecret.Name = "txt_AppSecret";
            this.txt_AppSecret.Size = new Size(249, 21);
            this.txt_AppSecret.TabIndex = 10;
            // 
            // txt_AppKey
            // 
            this.txt_AppKey.Location = new Point(82, 70);
            this.txt_AppKey.Name = "txt_AppKey";
            this.txt_AppKey.Size = new Size(249, 21);
            this.txt_AppKey.TabIndex = 5;
            // 
            // lbl_AppKey
            // 
            this.lbl_AppKey.AutoSize = true;
            this.lbl_AppKey.Location = new Point(8, 74);
            this.lbl_AppKey.Name = "lbl_AppKey";
            this.lbl_AppKey.Size = new Size(77, 12);
            this.lbl_AppKey.TabIndex = 19;
            this.lbl_AppKey.Text = "AppKey：";
            // 
            // lbl_AppSecret
            // 
            this.lbl_AppSecret.AutoSize = true;
            this.lbl_AppSecret.Location = new Point(20, 116);
            this.lbl_AppSecret.Name = "lbl_AppSecret";
            this.lbl_AppSecret.Size = new Size(65, 12);
            this.lbl_AppSecret.TabIndex = 19;
            this.lbl_AppSecret.Text = "AppSecret：";
            // 
            // lbl_Tip
            // 
            this.lbl_Tip.AutoSize = true;
            this.lbl_Tip.ForeColor = Color.Red;
            this.lbl_Tip.Location = new Point(43, 201);
            this.lbl_Tip.Name = "lbl_Tip";
            this.lbl_Tip.Size = new Size(317, 12);
            this.lbl_Tip.TabIndex = 22;
            this.lbl_Tip.Text = "注意：保存后配置立即生效。";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(204, 170);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 23);
            this.btn_OK.TabIndex = 23;
            this.btn_OK.Text = StringDecoder.DecodeString("俟婙");
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // But_Cancel
            // 
            this.But_Cancel.Location = new Point(285, 170);
            this.But_Cancel.Name = "But_Cancel";
            this.But_Cancel.Size = new Size(75, 23);
            this.But_Cancel.TabIndex = 23;
            this.But_Cancel.Text = StringDecoder.DecodeString("共铬");
            this.But_Cancel.UseVisualStyleBackColor = true;
            this.But_Cancel.Click += new EventHandler(this.But_Cancel_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaptionText;
            this.ClientSize = new Size(374, 226);
            this.Controls.Add(this.But_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Tip);
            this.Controls.Add(this.grp_Api);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringDecoder.DecodeString("库闹覼籯");
            this.Load += new EventHandler(this.SettingsForm_Load);
            this.grp_Api.ResumeLayout(false);
            this.grp_Api.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
