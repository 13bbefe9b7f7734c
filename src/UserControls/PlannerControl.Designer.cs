namespace C4Importer.UserControls
{
    partial class PlannerControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.projectPathLabel = new System.Windows.Forms.Label();
            this.projectPathTextBox = new System.Windows.Forms.TextBox();
            this.projectBrowseButton = new System.Windows.Forms.Button();
            this.installationPathLabel = new System.Windows.Forms.Label();
            this.installationPathTextBox = new System.Windows.Forms.TextBox();
            this.installationBrowseButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // projectPathLabel
            // 
            this.projectPathLabel.AutoSize = true;
            this.projectPathLabel.Location = new System.Drawing.Point(20, 20);
            this.projectPathLabel.Size = new System.Drawing.Size(300, 13);
            this.projectPathLabel.Text = "Planner project folder:";
            this.projectPathLabel.Name = "projectPathLabel";
            this.projectPathLabel.TabIndex = 0;
            // 
            // projectPathTextBox
            // 
            this.projectPathTextBox.Location = new System.Drawing.Point(20, 40);
            this.projectPathTextBox.Size = new System.Drawing.Size(440, 20);
            this.projectPathTextBox.Name = "projectPathTextBox";
            this.projectPathTextBox.TabIndex = 1;
            // 
            // projectBrowseButton
            // 
            this.projectBrowseButton.Location = new System.Drawing.Point(470, 36);
            this.projectBrowseButton.Size = new System.Drawing.Size(90, 28);
            this.projectBrowseButton.Text = "Browse...";
            this.projectBrowseButton.Name = "projectBrowseButton";
            this.projectBrowseButton.TabIndex = 2;
            this.projectBrowseButton.Click += new System.EventHandler(this.projectBrowseButton_Click);
            // 
            // installationPathLabel
            // 
            this.installationPathLabel.AutoSize = true;
            this.installationPathLabel.Location = new System.Drawing.Point(20, 80);
            this.installationPathLabel.Size = new System.Drawing.Size(300, 13);
            this.installationPathLabel.Text = "Planner installation folder:";
            this.installationPathLabel.Name = "installationPathLabel";
            this.installationPathLabel.TabIndex = 3;
            // 
            // installationPathTextBox
            // 
            this.installationPathTextBox.Location = new System.Drawing.Point(20, 100);
            this.installationPathTextBox.Size = new System.Drawing.Size(440, 20);
            this.installationPathTextBox.Name = "installationPathTextBox";
            this.installationPathTextBox.TabIndex = 4;
            // 
            // installationBrowseButton
            // 
            this.installationBrowseButton.Location = new System.Drawing.Point(470, 96);
            this.installationBrowseButton.Size = new System.Drawing.Size(90, 28);
            this.installationBrowseButton.Text = "Browse...";
            this.installationBrowseButton.Name = "installationBrowseButton";
            this.installationBrowseButton.TabIndex = 5;
            this.installationBrowseButton.Click += new System.EventHandler(this.installationBrowseButton_Click);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(390, 370);
            this.backButton.Size = new System.Drawing.Size(90, 28);
            this.backButton.Text = "Back";
            this.backButton.Name = "backButton";
            this.backButton.TabIndex = 6;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(490, 370);
            this.nextButton.Size = new System.Drawing.Size(90, 28);
            this.nextButton.Text = "Next";
            this.nextButton.Name = "nextButton";
            this.nextButton.TabIndex = 7;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // PlannerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.projectPathLabel);
            this.Controls.Add(this.projectPathTextBox);
            this.Controls.Add(this.projectBrowseButton);
            this.Controls.Add(this.installationPathLabel);
            this.Controls.Add(this.installationPathTextBox);
            this.Controls.Add(this.installationBrowseButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.nextButton);
            this.Name = "PlannerControl";
            this.Size = new System.Drawing.Size(600, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label projectPathLabel;
        private System.Windows.Forms.TextBox projectPathTextBox;
        private System.Windows.Forms.Button projectBrowseButton;
        private System.Windows.Forms.Label installationPathLabel;
        private System.Windows.Forms.TextBox installationPathTextBox;
        private System.Windows.Forms.Button installationBrowseButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
    }
}
