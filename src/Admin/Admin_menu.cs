/*
 * Shows the login passed by the caller in its label. Its one button hides the menu and opens a new
 * table editor.
 */
using System;
using System.Windows.Forms;

namespace recrruit2.Admin
{
    /// <summary>
    /// Admin's menu. It opens the table editor and hides itself, as the sign-in form does;
    /// the sign-in form stays hidden, so closing the menu ends the program.
    /// </summary>
    public class Admin_menu : Form
    {
        private Label label1;
        private Button button1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The login is only displayed; it is not kept in a field.
        /// </summary>
        public Admin_menu(string login)
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            label1.Text = "Пользователь: " + login;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Hide();
            DataEdit edit = new DataEdit();
            edit.Show();
        }

        /// <summary>
        /// Application.Exit closes every open form, the hidden sign-in form and any editor
        /// included.
        /// </summary>
        private void Admin_menu_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Пользователь:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(226, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Работа с базой данных";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Admin_menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Admin_menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Меню администратора";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Admin_menu_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
