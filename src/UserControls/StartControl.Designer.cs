namespace C4Importer.UserControls
{
    partial class StartControl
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
            this.titleLabel = new System.Windows.Forms.Label();
            this.plannerRadioButton = new System.Windows.Forms.RadioButton();
            this.maestroRadioButton = new System.Windows.Forms.RadioButton();
            this.aboutButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(300, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Choose the source of the site configuration:";
            // 
            // plannerRadioButton
            // 
            this.plannerRadioButton.AutoSize = true;
            this.plannerRadioButton.Checked = true;
            this.plannerRadioButton.Location = new System.Drawing.Point(40, 60);
            this.plannerRadioButton.Name = "plannerRadioButton";
            this.plannerRadioButton.Size = new System.Drawing.Size(200, 17);
            this.plannerRadioButton.TabIndex = 1;
            this.plannerRadioButton.TabStop = true;
            this.plannerRadioButton.Text = "Planner project";
            // 
            // maestroRadioButton
            // 
            this.maestroRadioButton.AutoSize = true;
            this.maestroRadioButton.Location = new System.Drawing.Point(40, 90);
            this.maestroRadioButton.Name = "maestroRadioButton";
            this.maestroRadioButton.Size = new System.Drawing.Size(200, 17);
            this.maestroRadioButton.TabIndex = 2;
            this.maestroRadioButton.Text = "Maestro database";
            // 
            // aboutButton
            // 
            this.aboutButton.Location = new System.Drawing.Point(20, 370);
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(90, 28);
            this.aboutButton.TabIndex = 3;
            this.aboutButton.Text = "About";
            this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(490, 370);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(90, 28);
            this.nextButton.TabIndex = 4;
            this.nextButton.Text = "Next";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // StartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.plannerRadioButton);
            this.Controls.Add(this.maestroRadioButton);
            this.Controls.Add(this.aboutButton);
            this.Controls.Add(this.nextButton);
            this.Name = "StartControl";
            this.Size = new System.Drawing.Size(600, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.RadioButton plannerRadioButton;
        private System.Windows.Forms.RadioButton maestroRadioButton;
        private System.Windows.Forms.Button aboutButton;
        private System.Windows.Forms.Button nextButton;
    }
}
