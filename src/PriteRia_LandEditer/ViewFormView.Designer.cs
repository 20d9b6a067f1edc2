namespace PriteRia_LandEditer
{
    partial class ViewFormView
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
            this.cbProp = new System.Windows.Forms.ComboBox();
            this.cbLandType = new System.Windows.Forms.ComboBox();
            this.btnMod = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlView = new System.Windows.Forms.Panel();
            this.cbXV = new System.Windows.Forms.ComboBox();
            this.cbYV = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbProp
            // 
            this.cbProp.FormattingEnabled = true;
            this.cbProp.Location = new System.Drawing.Point(466, 179);
            this.cbProp.Name = "cbProp";
            this.cbProp.Size = new System.Drawing.Size(155, 21);
            this.cbProp.TabIndex = 15;
            this.cbProp.Text = "Properties";
            // 
            // cbLandType
            // 
            this.cbLandType.FormattingEnabled = true;
            this.cbLandType.Items.AddRange(new object[] {
            "Dirt",
            "Water",
            "Forest"});
            this.cbLandType.Location = new System.Drawing.Point(466, 152);
            this.cbLandType.Name = "cbLandType";
            this.cbLandType.Size = new System.Drawing.Size(155, 21);
            this.cbLandType.TabIndex = 14;
            this.cbLandType.Text = "Land Type";
            this.cbLandType.SelectedIndexChanged += new System.EventHandler(this.cbLandType_SelectedIndexChanged);
            // 
            // btnMod
            // 
            this.btnMod.Location = new System.Drawing.Point(466, 233);
            this.btnMod.Name = "btnMod";
            this.btnMod.Size = new System.Drawing.Size(155, 23);
            this.btnMod.TabIndex = 11;
            this.btnMod.Text = "Modify";
            this.btnMod.UseVisualStyleBackColor = true;
            this.btnMod.Click += new System.EventHandler(this.btnMod_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(466, 262);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(155, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlView
            // 
            this.pnlView.BackColor = System.Drawing.Color.White;
            this.pnlView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlView.Location = new System.Drawing.Point(12, 12);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(450, 450);
            this.pnlView.TabIndex = 20;
            this.pnlView.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlView_Paint);
            this.pnlView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlView_MouseDown);
            // 
            // cbXV
            // 
            this.cbXV.FormattingEnabled = true;
            this.cbXV.Location = new System.Drawing.Point(466, 206);
            this.cbXV.Name = "cbXV";
            this.cbXV.Size = new System.Drawing.Size(76, 21);
            this.cbXV.TabIndex = 21;
            this.cbXV.Text = "X Location";
            // 
            // cbYV
            // 
            this.cbYV.FormattingEnabled = true;
            this.cbYV.Location = new System.Drawing.Point(548, 206);
            this.cbYV.Name = "cbYV";
            this.cbYV.Size = new System.Drawing.Size(73, 21);
            this.cbYV.TabIndex = 22;
            this.cbYV.Text = "Y Location";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 439);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 23);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(548, 439);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(73, 23);
            this.btnLoad.TabIndex = 24;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // ViewFormView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 475);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbYV);
            this.Controls.Add(this.cbXV);
            this.Controls.Add(this.pnlView);
            this.Controls.Add(this.cbProp);
            this.Controls.Add(this.cbLandType);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnMod);
            this.Name = "ViewFormView";
            this.Text = "ViewFormView";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ViewFormView_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox cbProp;
        private System.Windows.Forms.ComboBox cbLandType;
        private System.Windows.Forms.Button btnMod;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel pnlView;
        private System.Windows.Forms.ComboBox cbXV;
        private System.Windows.Forms.ComboBox cbYV;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
    }
}
