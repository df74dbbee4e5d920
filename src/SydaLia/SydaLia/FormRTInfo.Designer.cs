namespace SydaLia
{
    partial class FormRTInfo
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartRT = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.labelRT = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chartRT)).BeginInit();
            this.SuspendLayout();
            // 
            // chartRT
            // 
            chartArea1.Name = "ChartArea1";
            this.chartRT.ChartAreas.Add(chartArea1);
            this.chartRT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartRT.Location = new System.Drawing.Point(0, 30);
            this.chartRT.Name = "chartRT";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.Name = "Series1";
            this.chartRT.Series.Add(series1);
            this.chartRT.Size = new System.Drawing.Size(584, 331);
            this.chartRT.TabIndex = 0;
            this.chartRT.Text = "chartRT";
            // 
            // labelRT
            // 
            this.labelRT.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelRT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelRT.Location = new System.Drawing.Point(0, 0);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(584, 30);
            this.labelRT.TabIndex = 1;
            this.labelRT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormRTInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.chartRT);
            this.Controls.Add(this.labelRT);
            this.Name = "FormRTInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Runtime Information";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRTInfo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chartRT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataVisualization.Charting.Chart chartRT;
        public System.Windows.Forms.Label labelRT;
    }
}
