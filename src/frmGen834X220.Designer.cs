namespace cSharp_Gen834X220A1
{
    partial class frmGen834X220
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnGenerate = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnAddDelRec = new System.Windows.Forms.Button();
            btnViewTables = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btnGenerate
            // 
            btnGenerate.Location = new System.Drawing.Point(62, 193);
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new System.Drawing.Size(119, 48);
            btnGenerate.TabIndex = 7;
            btnGenerate.Text = "Generate";
            btnGenerate.UseVisualStyleBackColor = true;
            btnGenerate.Click += btnGenerate_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(199, 139);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(134, 13);
            label3.TabIndex = 10;
            label3.Text = "View records in SQL tables";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(199, 68);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(222, 13);
            label2.TabIndex = 9;
            label2.Text = "Adds a record to SQL tables with sample data";
            // 
            // btnAddDelRec
            // 
            btnAddDelRec.Location = new System.Drawing.Point(62, 50);
            btnAddDelRec.Name = "btnAddDelRec";
            btnAddDelRec.Size = new System.Drawing.Size(119, 48);
            btnAddDelRec.TabIndex = 0;
            btnAddDelRec.Text = "Add/Delete Record";
            btnAddDelRec.UseVisualStyleBackColor = true;
            btnAddDelRec.Click += btnAddDelRec_Click;
            // 
            // btnViewTables
            // 
            btnViewTables.Location = new System.Drawing.Point(62, 121);
            btnViewTables.Name = "btnViewTables";
            btnViewTables.Size = new System.Drawing.Size(119, 48);
            btnViewTables.TabIndex = 8;
            btnViewTables.Text = "View Tables";
            btnViewTables.UseVisualStyleBackColor = true;
            btnViewTables.Click += btnViewTables_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(199, 211);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(232, 13);
            label1.TabIndex = 11;
            label1.Text = "Generates an EDI file with data from SQL tables";
            // 
            // frmGen834X220
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(547, 348);
            Controls.Add(label1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(btnAddDelRec);
            Controls.Add(btnViewTables);
            Controls.Add(btnGenerate);
            Name = "frmGen834X220";
            Text = "Generate 834 5010X220 file with data from a SQL database";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAddDelRec;
        private System.Windows.Forms.Button btnViewTables;
        private System.Windows.Forms.Label label1;
    }
}
