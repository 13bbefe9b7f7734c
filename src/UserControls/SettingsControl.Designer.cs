namespace C4Importer.UserControls
{
    partial class SettingsControl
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
            this.mappingFileLabel = new System.Windows.Forms.Label();
            this.mappingFileTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.ipAddressLabel = new System.Windows.Forms.Label();
            this.ipAddressTextBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.fbConnectionStringLabel = new System.Windows.Forms.Label();
            this.fbConnectionStringTextBox = new System.Windows.Forms.TextBox();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mappingFileLabel
            // 
            this.mappingFileLabel.AutoSize = true;
            this.mappingFileLabel.Location = new System.Drawing.Point(20, 20);
            this.mappingFileLabel.Size = new System.Drawing.Size(300, 13);
            this.mappingFileLabel.Text = "Mapping file:";
            this.mappingFileLabel.Name = "mappingFileLabel";
            this.mappingFileLabel.TabIndex = 0;
            // 
            // mappingFileTextBox
            // 
            this.mappingFileTextBox.Location = new System.Drawing.Point(20, 40);
            this.mappingFileTextBox.Size = new System.Drawing.Size(440, 20);
            this.mappingFileTextBox.Name = "mappingFileTextBox";
            this.mappingFileTextBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(470, 36);
            this.browseButton.Size = new System.Drawing.Size(90, 28);
            this.browseButton.Text = "Browse...";
            this.browseButton.Name = "browseButton";
            this.browseButton.TabIndex = 2;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // ipAddressLabel
            // 
            this.ipAddressLabel.AutoSize = true;
            this.ipAddressLabel.Location = new System.Drawing.Point(20, 80);
            this.ipAddressLabel.Size = new System.Drawing.Size(300, 13);
            this.ipAddressLabel.Text = "Bus controller IP address:";
            this.ipAddressLabel.Name = "ipAddressLabel";
            this.ipAddressLabel.TabIndex = 3;
            // 
            // ipAddressTextBox
            // 
            this.ipAddressTextBox.Location = new System.Drawing.Point(20, 100);
            this.ipAddressTextBox.Size = new System.Drawing.Size(200, 20);
            this.ipAddressTextBox.Name = "ipAddressTextBox";
            this.ipAddressTextBox.TabIndex = 4;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(240, 80);
            this.portLabel.Size = new System.Drawing.Size(300, 13);
            this.portLabel.Text = "Port:";
            this.portLabel.Name = "portLabel";
            this.portLabel.TabIndex = 5;
            // 
            // portTextBox
            // 
            this.portTextBox.Location = new System.Drawing.Point(240, 100);
            this.portTextBox.Size = new System.Drawing.Size(100, 20);
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.TabIndex = 6;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(20, 140);
            this.passwordLabel.Size = new System.Drawing.Size(300, 13);
            this.passwordLabel.Text = "Gateway password:";
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.TabIndex = 7;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(20, 160);
            this.passwordTextBox.Size = new System.Drawing.Size(200, 20);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.TabIndex = 8;
            // 
            // fbConnectionStringLabel
            // 
            this.fbConnectionStringLabel.AutoSize = true;
            this.fbConnectionStringLabel.Location = new System.Drawing.Point(20, 200);
            this.fbConnectionStringLabel.Size = new System.Drawing.Size(300, 13);
            this.fbConnectionStringLabel.Text = "Firebird connection string (Maestro database):";
            this.fbConnectionStringLabel.Name = "fbConnectionStringLabel";
            this.fbConnectionStringLabel.TabIndex = 9;
            // 
            // fbConnectionStringTextBox
            // 
            this.fbConnectionStringTextBox.Location = new System.Drawing.Point(20, 220);
            this.fbConnectionStringTextBox.Size = new System.Drawing.Size(540, 20);
            this.fbConnectionStringTextBox.Name = "fbConnectionStringTextBox";
            this.fbConnectionStringTextBox.TabIndex = 10;
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(390, 370);
            this.backButton.Size = new System.Drawing.Size(90, 28);
            this.backButton.Text = "Back";
            this.backButton.Name = "backButton";
            this.backButton.TabIndex = 11;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(490, 370);
            this.nextButton.Size = new System.Drawing.Size(90, 28);
            this.nextButton.Text = "Next";
            this.nextButton.Name = "nextButton";
            this.nextButton.TabIndex = 12;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // SettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mappingFileLabel);
            this.Controls.Add(this.mappingFileTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.ipAddressLabel);
            this.Controls.Add(this.ipAddressTextBox);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.portTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.fbConnectionStringLabel);
            this.Controls.Add(this.fbConnectionStringTextBox);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.nextButton);
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(600, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mappingFileLabel;
        private System.Windows.Forms.TextBox mappingFileTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label ipAddressLabel;
        private System.Windows.Forms.TextBox ipAddressTextBox;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.TextBox portTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label fbConnectionStringLabel;
        private System.Windows.Forms.TextBox fbConnectionStringTextBox;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
    }
}
