/*
 * Asks for an employee name, then opens Form1 with it and hides itself; closing this form ends the
 * application.
 */
using System;
using System.Windows.Forms;

namespace canmi
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }
        private void btnDangNhap_Click(object sender, EventArgs e)
        {
            // Only an empty name is refused; a name of spaces passes.
            if (txtTenNV.Text == "")
            {
                MessageBox.Show("Vui Lòng Nhập Tên Nhân Viên!");
            }
            else
            {
                Form1 f = new Form1(txtTenNV.Text);
                f.Show();
                // Hiding, not closing, keeps the FormClosed handler from exiting the application.
                this.Hide();
            }
        }
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
