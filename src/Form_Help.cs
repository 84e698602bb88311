/*
 * An about window with two fixed text labels and an OK button. The button's click handler closes
 * it, and as the AcceptButton it also answers Enter. It opens centred on the screen.
 */
using System;
using System.Windows.Forms;

namespace ShedulerFormApp
{
    /// <summary>
    /// The about window: the program's name and version, as the main window's title gives them,
    /// and the copyright line that the PDF report prints.
    /// </summary>
    public class Form_Help : Form
    {
        public Form_Help()
        {
            InitializeComponent();
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label_name = new System.Windows.Forms.Label();
            this.label_copyright = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_name.Location = new System.Drawing.Point(12, 15);
            this.label_name.Name = "label_name";
            this.label_name.Text = "БризРВ Редактор расписаний 1.43";
            // 
            // label_copyright
            // 
            this.label_copyright.AutoSize = true;
            this.label_copyright.Location = new System.Drawing.Point(12, 40);
            this.label_copyright.Name = "label_copyright";
            this.label_copyright.Text = "(с) 2016 Pridarex ТМ";
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(95, 70);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 25);
            this.button_close.TabIndex = 0;
            this.button_close.Text = "OK";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // Form_Help
            // 
            this.AcceptButton = this.button_close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 107);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_copyright);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Help";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "О программе";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_copyright;
        private System.Windows.Forms.Button button_close;
    }
}
