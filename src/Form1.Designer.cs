namespace FMHTool
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.clubsTabPage = new System.Windows.Forms.TabPage();
			this.clubListBox = new System.Windows.Forms.ListBox();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.shortNameLabel = new System.Windows.Forms.Label();
			this.shortNameTextBox = new System.Windows.Forms.TextBox();
			this.nationLabel = new System.Windows.Forms.Label();
			this.clubNationComboBox = new System.Windows.Forms.ComboBox();
			this.foreground1Button = new System.Windows.Forms.Button();
			this.background1Button = new System.Windows.Forms.Button();
			this.foreground2Button = new System.Windows.Forms.Button();
			this.background2Button = new System.Windows.Forms.Button();
			this.clubInfoLabel = new System.Windows.Forms.Label();
			this.peopleTabPage = new System.Windows.Forms.TabPage();
			this.peopleListBox = new System.Windows.Forms.ListBox();
			this.personInfoLabel = new System.Windows.Forms.Label();
			this.nationalityLabel = new System.Windows.Forms.Label();
			this.nationalityComboBox = new System.Windows.Forms.ComboBox();
			this.staffGridView = new System.Windows.Forms.DataGridView();
			this.ratingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.menuStrip.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.clubsTabPage.SuspendLayout();
			this.peopleTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.staffGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(640, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripMenuItem,
			this.saveToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Text = "&Open...";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Enabled = false;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.clubsTabPage);
			this.tabControl.Controls.Add(this.peopleTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Enabled = false;
			this.tabControl.Location = new System.Drawing.Point(0, 24);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(640, 456);
			this.tabControl.TabIndex = 1;
			// 
			// clubsTabPage
			// 
			this.clubsTabPage.Controls.Add(this.clubListBox);
			this.clubsTabPage.Controls.Add(this.nameLabel);
			this.clubsTabPage.Controls.Add(this.nameTextBox);
			this.clubsTabPage.Controls.Add(this.shortNameLabel);
			this.clubsTabPage.Controls.Add(this.shortNameTextBox);
			this.clubsTabPage.Controls.Add(this.nationLabel);
			this.clubsTabPage.Controls.Add(this.clubNationComboBox);
			this.clubsTabPage.Controls.Add(this.foreground1Button);
			this.clubsTabPage.Controls.Add(this.background1Button);
			this.clubsTabPage.Controls.Add(this.foreground2Button);
			this.clubsTabPage.Controls.Add(this.background2Button);
			this.clubsTabPage.Controls.Add(this.clubInfoLabel);
			this.clubsTabPage.Location = new System.Drawing.Point(4, 22);
			this.clubsTabPage.Name = "clubsTabPage";
			this.clubsTabPage.Size = new System.Drawing.Size(632, 430);
			this.clubsTabPage.TabIndex = 0;
			this.clubsTabPage.Text = "Clubs";
			// 
			// clubListBox
			// 
			this.clubListBox.Location = new System.Drawing.Point(6, 6);
			this.clubListBox.Name = "clubListBox";
			this.clubListBox.Size = new System.Drawing.Size(200, 420);
			this.clubListBox.TabIndex = 0;
			this.clubListBox.SelectedIndexChanged += new System.EventHandler(this.clubListBox_SelectedIndexChanged);
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(220, 9);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.TabIndex = 1;
			this.nameLabel.Text = "Name";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(320, 6);
			this.nameTextBox.MaxLength = TextLength.Standard;
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(290, 20);
			this.nameTextBox.TabIndex = 2;
			this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
			// 
			// shortNameLabel
			// 
			this.shortNameLabel.AutoSize = true;
			this.shortNameLabel.Location = new System.Drawing.Point(220, 35);
			this.shortNameLabel.Name = "shortNameLabel";
			this.shortNameLabel.TabIndex = 3;
			this.shortNameLabel.Text = "Short name";
			// 
			// shortNameTextBox
			// 
			this.shortNameTextBox.Location = new System.Drawing.Point(320, 32);
			this.shortNameTextBox.MaxLength = TextLength.Short;
			this.shortNameTextBox.Name = "shortNameTextBox";
			this.shortNameTextBox.Size = new System.Drawing.Size(290, 20);
			this.shortNameTextBox.TabIndex = 4;
			this.shortNameTextBox.TextChanged += new System.EventHandler(this.shortNameTextBox_TextChanged);
			// 
			// nationLabel
			// 
			this.nationLabel.AutoSize = true;
			this.nationLabel.Location = new System.Drawing.Point(220, 61);
			this.nationLabel.Name = "nationLabel";
			this.nationLabel.TabIndex = 5;
			this.nationLabel.Text = "Nation";
			// 
			// clubNationComboBox
			// 
			this.clubNationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.clubNationComboBox.Location = new System.Drawing.Point(320, 58);
			this.clubNationComboBox.Name = "clubNationComboBox";
			this.clubNationComboBox.Size = new System.Drawing.Size(290, 21);
			this.clubNationComboBox.TabIndex = 6;
			this.clubNationComboBox.SelectedIndexChanged += new System.EventHandler(this.clubNationComboBox_SelectedIndexChanged);
			// 
			// foreground1Button
			// 
			this.foreground1Button.Location = new System.Drawing.Point(220, 90);
			this.foreground1Button.Name = "foreground1Button";
			this.foreground1Button.Size = new System.Drawing.Size(190, 25);
			this.foreground1Button.TabIndex = 7;
			this.foreground1Button.Text = "Home foreground";
			this.foreground1Button.Click += new System.EventHandler(this.foreground1Button_Click);
			// 
			// background1Button
			// 
			this.background1Button.Location = new System.Drawing.Point(420, 90);
			this.background1Button.Name = "background1Button";
			this.background1Button.Size = new System.Drawing.Size(190, 25);
			this.background1Button.TabIndex = 8;
			this.background1Button.Text = "Home background";
			this.background1Button.Click += new System.EventHandler(this.background1Button_Click);
			// 
			// foreground2Button
			// 
			this.foreground2Button.Location = new System.Drawing.Point(220, 120);
			this.foreground2Button.Name = "foreground2Button";
			this.foreground2Button.Size = new System.Drawing.Size(190, 25);
			this.foreground2Button.TabIndex = 9;
			this.foreground2Button.Text = "Away foreground";
			this.foreground2Button.Click += new System.EventHandler(this.foreground2Button_Click);
			// 
			// background2Button
			// 
			this.background2Button.Location = new System.Drawing.Point(420, 120);
			this.background2Button.Name = "background2Button";
			this.background2Button.Size = new System.Drawing.Size(190, 25);
			this.background2Button.TabIndex = 10;
			this.background2Button.Text = "Away background";
			this.background2Button.Click += new System.EventHandler(this.background2Button_Click);
			// 
			// clubInfoLabel
			// 
			this.clubInfoLabel.AutoSize = true;
			this.clubInfoLabel.Location = new System.Drawing.Point(220, 160);
			this.clubInfoLabel.Name = "clubInfoLabel";
			this.clubInfoLabel.TabIndex = 11;
			// 
			// peopleTabPage
			// 
			this.peopleTabPage.Controls.Add(this.peopleListBox);
			this.peopleTabPage.Controls.Add(this.personInfoLabel);
			this.peopleTabPage.Controls.Add(this.nationalityLabel);
			this.peopleTabPage.Controls.Add(this.nationalityComboBox);
			this.peopleTabPage.Controls.Add(this.staffGridView);
			this.peopleTabPage.Location = new System.Drawing.Point(4, 22);
			this.peopleTabPage.Name = "peopleTabPage";
			this.peopleTabPage.Size = new System.Drawing.Size(632, 430);
			this.peopleTabPage.TabIndex = 1;
			this.peopleTabPage.Text = "People";
			// 
			// peopleListBox
			// 
			this.peopleListBox.Location = new System.Drawing.Point(6, 6);
			this.peopleListBox.Name = "peopleListBox";
			this.peopleListBox.Size = new System.Drawing.Size(200, 420);
			this.peopleListBox.TabIndex = 0;
			this.peopleListBox.SelectedIndexChanged += new System.EventHandler(this.peopleListBox_SelectedIndexChanged);
			// 
			// personInfoLabel
			// 
			this.personInfoLabel.AutoSize = true;
			this.personInfoLabel.Location = new System.Drawing.Point(220, 6);
			this.personInfoLabel.Name = "personInfoLabel";
			this.personInfoLabel.TabIndex = 1;
			// 
			// nationalityLabel
			// 
			this.nationalityLabel.AutoSize = true;
			this.nationalityLabel.Location = new System.Drawing.Point(220, 173);
			this.nationalityLabel.Name = "nationalityLabel";
			this.nationalityLabel.TabIndex = 2;
			this.nationalityLabel.Text = "Nationality";
			// 
			// nationalityComboBox
			// 
			this.nationalityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nationalityComboBox.Location = new System.Drawing.Point(320, 170);
			this.nationalityComboBox.Name = "nationalityComboBox";
			this.nationalityComboBox.Size = new System.Drawing.Size(290, 21);
			this.nationalityComboBox.TabIndex = 3;
			this.nationalityComboBox.SelectedIndexChanged += new System.EventHandler(this.nationalityComboBox_SelectedIndexChanged);
			// 
			// staffGridView
			// 
			this.staffGridView.AllowUserToAddRows = false;
			this.staffGridView.AllowUserToDeleteRows = false;
			this.staffGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ratingColumn,
			this.valueColumn});
			this.staffGridView.Location = new System.Drawing.Point(220, 200);
			this.staffGridView.Name = "staffGridView";
			this.staffGridView.RowHeadersVisible = false;
			this.staffGridView.Size = new System.Drawing.Size(390, 224);
			this.staffGridView.TabIndex = 4;
			this.staffGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.staffGridView_CellValueChanged);
			// 
			// ratingColumn
			// 
			this.ratingColumn.HeaderText = "Rating";
			this.ratingColumn.Name = "ratingColumn";
			this.ratingColumn.ReadOnly = true;
			this.ratingColumn.Width = 200;
			// 
			// valueColumn
			// 
			this.valueColumn.HeaderText = "Value";
			this.valueColumn.Name = "valueColumn";
			this.valueColumn.Width = 150;
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "club.dat";
			this.openFileDialog.Filter = "club.dat|club.dat";
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "Form1";
			this.Text = "FMHTool";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.clubsTabPage.ResumeLayout(false);
			this.clubsTabPage.PerformLayout();
			this.peopleTabPage.ResumeLayout(false);
			this.peopleTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.staffGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage clubsTabPage;
		private System.Windows.Forms.ListBox clubListBox;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label shortNameLabel;
		private System.Windows.Forms.TextBox shortNameTextBox;
		private System.Windows.Forms.Label nationLabel;
		private System.Windows.Forms.ComboBox clubNationComboBox;
		private System.Windows.Forms.Button foreground1Button;
		private System.Windows.Forms.Button background1Button;
		private System.Windows.Forms.Button foreground2Button;
		private System.Windows.Forms.Button background2Button;
		private System.Windows.Forms.Label clubInfoLabel;
		private System.Windows.Forms.TabPage peopleTabPage;
		private System.Windows.Forms.ListBox peopleListBox;
		private System.Windows.Forms.Label personInfoLabel;
		private System.Windows.Forms.Label nationalityLabel;
		private System.Windows.Forms.ComboBox nationalityComboBox;
		private System.Windows.Forms.DataGridView staffGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn ratingColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ColorDialog colorDialog;
	}
}
