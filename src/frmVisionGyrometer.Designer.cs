using System.Drawing;
using System.Windows.Forms;

namespace GyrometerTest
{
    partial class frmVisionGyrometer : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblXreading;
        private ProgressBar prgXmin;
        private ProgressBar prgXmax;
        private ProgressBar prgYmax;
        private ProgressBar prgYmin;
        private ProgressBar prgZmax;
        private ProgressBar prgZmin;
        public PictureBox picImagePrompt;
        public Label lblGyroPrompt;
        private Label lblXread;
        private Label lblYread;
        private Label lblZread;
        private Timer timer1;
        private Label lblZthresh;
        private Label lblYthresh;
        private Label lblXthresh;
        private Label label4;
        private Label label5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            lblXreading = new Label();
            prgXmin = new ProgressBar();
            prgXmax = new ProgressBar();
            prgYmax = new ProgressBar();
            prgYmin = new ProgressBar();
            prgZmax = new ProgressBar();
            prgZmin = new ProgressBar();
            picImagePrompt = new PictureBox();
            lblGyroPrompt = new Label();
            lblXread = new Label();
            lblYread = new Label();
            lblZread = new Label();
            timer1 = new Timer(components);
            lblZthresh = new Label();
            lblYthresh = new Label();
            lblXthresh = new Label();
            label4 = new Label();
            label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)picImagePrompt).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(20, 417);
            label1.Name = "label1";
            label1.Size = new Size(88, 20);
            label1.TabIndex = 1;
            label1.Text = "X Reading:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(20, 453);
            label2.Name = "label2";
            label2.Size = new Size(88, 20);
            label2.TabIndex = 2;
            label2.Text = "Y Reading:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(21, 490);
            label3.Name = "label3";
            label3.Size = new Size(87, 20);
            label3.TabIndex = 3;
            label3.Text = "Z Reading:";
            // 
            // lblXreading
            // 
            lblXreading.AutoSize = true;
            lblXreading.Location = new Point(87, 413);
            lblXreading.Name = "lblXreading";
            lblXreading.Size = new Size(0, 13);
            lblXreading.TabIndex = 4;
            // 
            // prgXmin
            // 
            prgXmin.Location = new Point(114, 411);
            prgXmin.Name = "prgXmin";
            prgXmin.RightToLeft = RightToLeft.Yes;
            prgXmin.RightToLeftLayout = true;
            prgXmin.Size = new Size(129, 31);
            prgXmin.Step = 4;
            prgXmin.Style = ProgressBarStyle.Continuous;
            prgXmin.TabIndex = 14;
            prgXmin.Value = 50;
            // 
            // prgXmax
            // 
            prgXmax.Location = new Point(243, 411);
            prgXmax.Name = "prgXmax";
            prgXmax.Size = new Size(129, 31);
            prgXmax.Step = 4;
            prgXmax.Style = ProgressBarStyle.Continuous;
            prgXmax.TabIndex = 15;
            prgXmax.Value = 50;
            // 
            // prgYmax
            // 
            prgYmax.Location = new Point(243, 448);
            prgYmax.Name = "prgYmax";
            prgYmax.Size = new Size(129, 31);
            prgYmax.Step = 4;
            prgYmax.Style = ProgressBarStyle.Continuous;
            prgYmax.TabIndex = 17;
            prgYmax.Value = 50;
            // 
            // prgYmin
            // 
            prgYmin.Location = new Point(114, 448);
            prgYmin.Name = "prgYmin";
            prgYmin.RightToLeft = RightToLeft.Yes;
            prgYmin.RightToLeftLayout = true;
            prgYmin.Size = new Size(129, 31);
            prgYmin.Step = 4;
            prgYmin.Style = ProgressBarStyle.Continuous;
            prgYmin.TabIndex = 16;
            prgYmin.Value = 50;
            // 
            // prgZmax
            // 
            prgZmax.Location = new Point(243, 485);
            prgZmax.Name = "prgZmax";
            prgZmax.Size = new Size(129, 31);
            prgZmax.Step = 4;
            prgZmax.Style = ProgressBarStyle.Continuous;
            prgZmax.TabIndex = 19;
            prgZmax.Value = 50;
            // 
            // prgZmin
            // 
            prgZmin.Location = new Point(114, 485);
            prgZmin.Name = "prgZmin";
            prgZmin.RightToLeft = RightToLeft.Yes;
            prgZmin.RightToLeftLayout = true;
            prgZmin.Size = new Size(129, 31);
            prgZmin.Step = 4;
            prgZmin.Style = ProgressBarStyle.Continuous;
            prgZmin.TabIndex = 18;
            prgZmin.Value = 50;
            // 
            // picImagePrompt
            // 
            picImagePrompt.Location = new Point(59, 117);
            picImagePrompt.Name = "picImagePrompt";
            picImagePrompt.Size = new Size(419, 265);
            picImagePrompt.TabIndex = 20;
            picImagePrompt.TabStop = false;
            // 
            // lblGyroPrompt
            // 
            lblGyroPrompt.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblGyroPrompt.Location = new Point(12, 9);
            lblGyroPrompt.MaximumSize = new Size(520, 110);
            lblGyroPrompt.Name = "lblGyroPrompt";
            lblGyroPrompt.Size = new Size(520, 105);
            lblGyroPrompt.TabIndex = 21;
            lblGyroPrompt.Text = "Tilt the tablet along the X and axis in both directions. Rotate the device like a steering wheel in both directions for the Z Axis";
            // 
            // lblXread
            // 
            lblXread.AutoSize = true;
            lblXread.BackColor = Color.Transparent;
            lblXread.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblXread.Location = new Point(383, 417);
            lblXread.Name = "lblXread";
            lblXread.Size = new Size(54, 21);
            lblXread.TabIndex = 22;
            lblXread.Text = "Xread";
            lblXread.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblYread
            // 
            lblYread.AutoSize = true;
            lblYread.BackColor = Color.Transparent;
            lblYread.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblYread.Location = new Point(384, 454);
            lblYread.Name = "lblYread";
            lblYread.Size = new Size(53, 21);
            lblYread.TabIndex = 23;
            lblYread.Text = "Yread";
            lblYread.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblZread
            // 
            lblZread.AutoSize = true;
            lblZread.BackColor = Color.Transparent;
            lblZread.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblZread.Location = new Point(383, 491);
            lblZread.Name = "lblZread";
            lblZread.Size = new Size(54, 21);
            lblZread.TabIndex = 24;
            lblZread.Text = "Zread";
            lblZread.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // lblZthresh
            // 
            lblZthresh.AutoSize = true;
            lblZthresh.BackColor = Color.Transparent;
            lblZthresh.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblZthresh.Location = new Point(459, 492);
            lblZthresh.Name = "lblZthresh";
            lblZthresh.Size = new Size(71, 21);
            lblZthresh.TabIndex = 27;
            lblZthresh.Text = "ZThresh";
            lblZthresh.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblYthresh
            // 
            lblYthresh.AutoSize = true;
            lblYthresh.BackColor = Color.Transparent;
            lblYthresh.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblYthresh.Location = new Point(460, 455);
            lblYthresh.Name = "lblYthresh";
            lblYthresh.Size = new Size(71, 21);
            lblYthresh.TabIndex = 26;
            lblYthresh.Text = "YThresh";
            lblYthresh.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblXthresh
            // 
            lblXthresh.AutoSize = true;
            lblXthresh.BackColor = Color.Transparent;
            lblXthresh.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblXthresh.Location = new Point(460, 418);
            lblXthresh.Name = "lblXthresh";
            lblXthresh.Size = new Size(71, 21);
            lblXthresh.TabIndex = 25;
            lblXthresh.Text = "XThresh";
            lblXthresh.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new Point(374, 391);
            label4.Name = "label4";
            label4.Size = new Size(73, 21);
            label4.TabIndex = 28;
            label4.Text = "Reading";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new Point(450, 392);
            label5.Name = "label5";
            label5.Size = new Size(86, 21);
            label5.TabIndex = 29;
            label5.Text = "Threshold";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmVisionGyrometer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(549, 534);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(lblZthresh);
            this.Controls.Add(lblYthresh);
            this.Controls.Add(lblXthresh);
            this.Controls.Add(lblZread);
            this.Controls.Add(lblYread);
            this.Controls.Add(lblXread);
            this.Controls.Add(lblGyroPrompt);
            this.Controls.Add(picImagePrompt);
            this.Controls.Add(prgZmax);
            this.Controls.Add(prgZmin);
            this.Controls.Add(prgYmax);
            this.Controls.Add(prgYmin);
            this.Controls.Add(prgXmax);
            this.Controls.Add(prgXmin);
            this.Controls.Add(lblXreading);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Name = "frmVisionGyrometer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gyrometer Test";
            ((System.ComponentModel.ISupportInitialize)picImagePrompt).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
