namespace Plinq
{
    partial class SampleForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleForm));
            this.lblQuery = new System.Windows.Forms.Label();
            this.ddnLinqType = new System.Windows.Forms.ComboBox();
            this.lblLinq = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.lblOutPutProcessingTime = new System.Windows.Forms.Label();
            this.txtQuery = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ddnProcessing = new System.Windows.Forms.ComboBox();
            this.lblOutputProcessor = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQuery
            // 
            this.lblQuery.AutoSize = true;
            this.lblQuery.Location = new System.Drawing.Point(29, 23);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(35, 13);
            this.lblQuery.TabIndex = 0;
            this.lblQuery.Text = "Query";
            // 
            // ddnLinqType
            // 
            this.ddnLinqType.FormattingEnabled = true;
            this.ddnLinqType.Items.AddRange(new object[] {
            "LINQ",
            "PLINQ"});
            this.ddnLinqType.Location = new System.Drawing.Point(79, 19);
            this.ddnLinqType.Name = "ddnLinqType";
            this.ddnLinqType.Size = new System.Drawing.Size(121, 21);
            this.ddnLinqType.TabIndex = 1;
            this.ddnLinqType.SelectedIndexChanged += new System.EventHandler(this.ddnLinqType_SelectedIndexChanged);
            // 
            // lblLinq
            // 
            this.lblLinq.AutoSize = true;
            this.lblLinq.Location = new System.Drawing.Point(32, 69);
            this.lblLinq.Name = "lblLinq";
            this.lblLinq.Size = new System.Drawing.Size(58, 13);
            this.lblLinq.TabIndex = 4;
            this.lblLinq.Text = "Linq Query";
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(438, 269);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 6;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // lblOutPutProcessingTime
            // 
            this.lblOutPutProcessingTime.AutoSize = true;
            this.lblOutPutProcessingTime.Location = new System.Drawing.Point(29, 315);
            this.lblOutPutProcessingTime.Name = "lblOutPutProcessingTime";
            this.lblOutPutProcessingTime.Size = new System.Drawing.Size(120, 13);
            this.lblOutPutProcessingTime.TabIndex = 7;
            this.lblOutPutProcessingTime.Text = "Output Processing Time";
            // 
            // txtQuery
            // 
            this.txtQuery.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtQuery.Location = new System.Drawing.Point(106, 66);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(407, 197);
            this.txtQuery.TabIndex = 8;
            this.txtQuery.Text = resources.GetString("txtQuery.Text");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ddnProcessing);
            this.panel1.Controls.Add(this.lblOutputProcessor);
            this.panel1.Location = new System.Drawing.Point(229, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 30);
            this.panel1.TabIndex = 9;
            // 
            // ddnProcessing
            // 
            this.ddnProcessing.FormattingEnabled = true;
            this.ddnProcessing.Items.AddRange(new object[] {
            "Pipeline",
            "Stop n Get",
            "Inverted "});
            this.ddnProcessing.Location = new System.Drawing.Point(148, 6);
            this.ddnProcessing.Name = "ddnProcessing";
            this.ddnProcessing.Size = new System.Drawing.Size(121, 21);
            this.ddnProcessing.TabIndex = 5;
            // 
            // lblOutputProcessor
            // 
            this.lblOutputProcessor.AutoSize = true;
            this.lblOutputProcessor.Location = new System.Drawing.Point(10, 9);
            this.lblOutputProcessor.Name = "lblOutputProcessor";
            this.lblOutputProcessor.Size = new System.Drawing.Size(94, 13);
            this.lblOutputProcessor.TabIndex = 4;
            this.lblOutputProcessor.Text = "Output Processing";
            // 
            // SampleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 368);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtQuery);
            this.Controls.Add(this.lblOutPutProcessingTime);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.lblLinq);
            this.Controls.Add(this.ddnLinqType);
            this.Controls.Add(this.lblQuery);
            this.Name = "SampleForm";
            this.Text = "SampleForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblQuery;
        private System.Windows.Forms.ComboBox ddnLinqType;
        private System.Windows.Forms.Label lblLinq;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Label lblOutPutProcessingTime;
        private System.Windows.Forms.RichTextBox txtQuery;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox ddnProcessing;
        private System.Windows.Forms.Label lblOutputProcessor;
    }
}
