/*
 * Top-level MDI window that opens the settings, main and warning child forms from its menu. Each
 * click handler asks IsFormOpen whether a child of that type already exists. If one does, that
 * child is focused and nothing new opens. Otherwise a new child is created with this form as
 * MdiParent and shown.
 */
namespace App
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class MainForm2 : Form
	{
		private IContainer components;

		private MenuStrip menuStrip;

		private ToolStripMenuItem settingsMenuItem;

		private ToolStripMenuItem mainMenuItem;

		private ToolStripMenuItem warningMenuItem;

		public MainForm2()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The argument is ignored; this behaves like the parameterless constructor.
		/// </summary>
		public MainForm2(string arg)
		{
			this.InitializeComponent();
		}

		private void settingsMenuItem_Click(object sender, EventArgs e)
		{
			if (this.IsFormOpen(StringDecoder.DecodeString("")))
			{
				return;
			}
			SettingsForm form = new SettingsForm();
			form.MdiParent = this;
			form.Show();
		}

		private void mainMenuItem_Click(object sender, EventArgs e)
		{
			if (this.IsFormOpen(StringDecoder.DecodeString("")))
			{
				return;
			}
			MainForm form = new MainForm();
			form.MdiParent = this;
			form.Show();
		}

		/// <summary>
		/// Type.GetType returns null for a name it cannot resolve, and then no child matches, so
		/// the caller opens a new form. When a child does match, only the first one found is
		/// focused.
		/// </summary>
		private bool IsFormOpen(string typeName)
		{
			Form[] children = base.MdiChildren;
			for (int i = 0; i < children.Length; i++)
			{
				Form form = children[i];
				if (form.GetType() == Type.GetType(typeName))
				{
					form.Focus();
					return true;
				}
			}
			return false;
		}

		private void warningMenuItem_Click(object sender, EventArgs e)
		{
			if (this.IsFormOpen(StringDecoder.DecodeString("")))
			{
				return;
			}
			WarningForm form = new WarningForm();
			form.MdiParent = this;
			form.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(MainForm2));
			this.menuStrip = new MenuStrip();
			this.settingsMenuItem = new ToolStripMenuItem();
			this.mainMenuItem = new ToolStripMenuItem();
			this.warningMenuItem = new ToolStripMenuItem();
			this.menuStrip.SuspendLayout();
			base.SuspendLayout();
			this.menuStrip.Items.AddRange(new ToolStripItem[] {
				this.settingsMenuItem,
				this.mainMenuItem,
				this.warningMenuItem
			});
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = StringDecoder.DecodeString("");
			this.menuStrip.Size = new Size(673, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = StringDecoder.DecodeString("");
			this.settingsMenuItem.Name = StringDecoder.DecodeString("");
			this.settingsMenuItem.Size = new Size(65, 20);
			this.settingsMenuItem.Text = StringDecoder.DecodeString("糿翜覼籯");
			this.settingsMenuItem.Click += this.settingsMenuItem_Click;
			this.mainMenuItem.Name = StringDecoder.DecodeString("");
			this.mainMenuItem.Size = new Size(65, 20);
			this.mainMenuItem.Text = StringDecoder.DecodeString("讦剖曏䱝");
			this.mainMenuItem.Click += this.mainMenuItem_Click;
			this.warningMenuItem.Name = StringDecoder.DecodeString("");
			this.warningMenuItem.Size = new Size(41, 20);
			this.warningMenuItem.Text = StringDecoder.DecodeString("共侏");
			this.warningMenuItem.Click += this.warningMenuItem_Click;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.AppWorkspace;
			base.ClientSize = new Size(673, 461);
			base.Controls.Add(this.menuStrip);
			this.Icon =  ((Icon) resourceManager.GetObject(StringDecoder.DecodeString("")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = StringDecoder.DecodeString("");
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringDecoder.DecodeString("");
			this.WindowState = FormWindowState.Maximized;
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
