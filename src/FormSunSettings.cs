/*
 * Lets the user edit five sun-schedule settings held in public fields of a ShedulerForm: latitude,
 * longitude, time zone and the two minute offsets. The constructor copies them into spinners, and
 * the OK handler copies the spinner values back and closes. Cancel closes through its
 * DialogResult, so nothing is written back and the form keeps its old settings.
 */
using System;
using System.Windows.Forms;

namespace ShedulerFormApp
{
    /// <summary>
    /// Edits the position, time zone and offsets of the main form that "Создать по солнцу" uses.
    /// </summary>
    public class FormSunSettings : Form
    {
        private ShedulerForm form;

        public FormSunSettings(ShedulerForm form)
        {
            InitializeComponent();
            this.form = form;
            // Setting Value outside a spinner's Minimum..Maximum throws
            // ArgumentOutOfRangeException, so the form's values must lie within the ranges
            // InitializeComponent sets: latitude −90..90, longitude −180..180, zone −12..14 and
            // offsets 0..240.
            numericUpDown_lat.Value = (decimal)form.lat;
            numericUpDown_lon.Value = (decimal)form.lon;
            numericUpDown_tzone.Value = form.t_zone;
            numericUpDown_prev.Value = form.prev_min;
            numericUpDown_post.Value = form.post_min;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            form.lat = (double)numericUpDown_lat.Value;
            form.lon = (double)numericUpDown_lon.Value;
            // The zone and offset spinners have no decimal places, so these int casts drop
            // nothing.
            form.t_zone = (int)numericUpDown_tzone.Value;
            form.prev_min = (int)numericUpDown_prev.Value;
            form.post_min = (int)numericUpDown_post.Value;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_lat = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lon = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tzone = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_prev = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_post = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tzone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_prev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_post)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Широта, град.:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Text = "Долгота, град.:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Text = "Часовой пояс, ч:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 92);
            this.label4.Name = "label4";
            this.label4.Text = "Выключение до восхода, мин:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 118);
            this.label5.Name = "label5";
            this.label5.Text = "Включение после заката, мин:";
            // 
            // numericUpDown_lat
            // 
            this.numericUpDown_lat.DecimalPlaces = 5;
            this.numericUpDown_lat.Location = new System.Drawing.Point(190, 12);
            this.numericUpDown_lat.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_lat.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDown_lat.Name = "numericUpDown_lat";
            this.numericUpDown_lat.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_lat.TabIndex = 0;
            // 
            // numericUpDown_lon
            // 
            this.numericUpDown_lon.DecimalPlaces = 5;
            this.numericUpDown_lon.Location = new System.Drawing.Point(190, 38);
            this.numericUpDown_lon.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_lon.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDown_lon.Name = "numericUpDown_lon";
            this.numericUpDown_lon.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_lon.TabIndex = 1;
            // 
            // numericUpDown_tzone
            // 
            this.numericUpDown_tzone.Location = new System.Drawing.Point(190, 64);
            this.numericUpDown_tzone.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numericUpDown_tzone.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDown_tzone.Name = "numericUpDown_tzone";
            this.numericUpDown_tzone.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_tzone.TabIndex = 2;
            // 
            // numericUpDown_prev
            // 
            this.numericUpDown_prev.Location = new System.Drawing.Point(190, 90);
            this.numericUpDown_prev.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numericUpDown_prev.Name = "numericUpDown_prev";
            this.numericUpDown_prev.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_prev.TabIndex = 3;
            // 
            // numericUpDown_post
            // 
            this.numericUpDown_post.Location = new System.Drawing.Point(190, 116);
            this.numericUpDown_post.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numericUpDown_post.Name = "numericUpDown_post";
            this.numericUpDown_post.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_post.TabIndex = 4;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(124, 150);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(205, 150);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormSunSettings
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(292, 187);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDown_lat);
            this.Controls.Add(this.numericUpDown_lon);
            this.Controls.Add(this.numericUpDown_tzone);
            this.Controls.Add(this.numericUpDown_prev);
            this.Controls.Add(this.numericUpDown_post);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSunSettings";
            this.ShowInTaskbar = false;
            this.Text = "Параметры расчета по солнцу";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tzone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_prev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_post)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_lat;
        private System.Windows.Forms.NumericUpDown numericUpDown_lon;
        private System.Windows.Forms.NumericUpDown numericUpDown_tzone;
        private System.Windows.Forms.NumericUpDown numericUpDown_prev;
        private System.Windows.Forms.NumericUpDown numericUpDown_post;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
