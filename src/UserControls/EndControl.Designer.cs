namespace C4Importer.UserControls
{
    partial class EndControl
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
            this.exportLabel = new System.Windows.Forms.Label();
            this.exportButton = new System.Windows.Forms.Button();
            this.resultLabel = new System.Windows.Forms.Label();
            this.backButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // exportLabel
            // 
            this.exportLabel.AutoSize = true;
            this.exportLabel.Location = new System.Drawing.Point(20, 20);
            this.exportLabel.Size = new System.Drawing.Size(300, 13);
            this.exportLabel.Text = "Write the imported tree as an XML device import file.";
            this.exportLabel.Name = "exportLabel";
            this.exportLabel.TabIndex = 0;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(20, 50);
            this.exportButton.Size = new System.Drawing.Size(90, 28);
            this.exportButton.Text = "Export...";
            this.exportButton.Name = "exportButton";
            this.exportButton.TabIndex = 1;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // resultLabel
            // 
            this.resultLabel.AutoSize = true;
            this.resultLabel.Location = new System.Drawing.Point(20, 100);
            this.resultLabel.Size = new System.Drawing.Size(560, 13);
            this.resultLabel.Text = "";
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.TabIndex = 2;
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(390, 370);
            this.backButton.Size = new System.Drawing.Size(90, 28);
            this.backButton.Text = "Back";
            this.backButton.Name = "backButton";
            this.backButton.TabIndex = 3;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(490, 370);
            this.closeButton.Size = new System.Drawing.Size(90, 28);
            this.closeButton.Text = "Close";
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 4;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // EndControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.exportLabel);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.closeButton);
            this.Name = "EndControl";
            this.Size = new System.Drawing.Size(600, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label exportLabel;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button closeButton;
    }
}
