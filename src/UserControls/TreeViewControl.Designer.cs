namespace C4Importer.UserControls
{
    partial class TreeViewControl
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
            this.treeView = new System.Windows.Forms.TreeView();
            this.gatewayButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(20, 20);
            this.treeView.Size = new System.Drawing.Size(560, 335);
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.TabIndex = 0;
            // 
            // gatewayButton
            // 
            this.gatewayButton.Location = new System.Drawing.Point(20, 370);
            this.gatewayButton.Size = new System.Drawing.Size(160, 28);
            this.gatewayButton.Text = "Mark panel as gateway";
            this.gatewayButton.Name = "gatewayButton";
            this.gatewayButton.TabIndex = 1;
            this.gatewayButton.Click += new System.EventHandler(this.gatewayButton_Click);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(390, 370);
            this.backButton.Size = new System.Drawing.Size(90, 28);
            this.backButton.Text = "Back";
            this.backButton.Name = "backButton";
            this.backButton.TabIndex = 2;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(490, 370);
            this.nextButton.Size = new System.Drawing.Size(90, 28);
            this.nextButton.Text = "Next";
            this.nextButton.Name = "nextButton";
            this.nextButton.TabIndex = 3;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // TreeViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.gatewayButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.nextButton);
            this.Name = "TreeViewControl";
            this.Size = new System.Drawing.Size(600, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button gatewayButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
    }
}
