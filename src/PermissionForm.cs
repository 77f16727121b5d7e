using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    /// The approval dialog that a station's update and delete open for a user who is not an admin:
    /// an admin types a name and a password, checked as the supervisor login checks them.
    public partial class PermissionForm : Form
    {
        public string ya;
        public string yp;

        public PermissionForm()
        {
            InitializeComponent();
            AnaForm.IsConfirmed = false;
        }

        private void onayla_Click(object sender, EventArgs e)
        {
            ya = yetkilika.Text;
            yp = yetkilipw.Text;
            string sql = "SELECT * FROM UserLogInfo where UserName=@user and UserPassword=@pass and yetki='admin'";
            using (SqlConnection connection = new SqlConnection("Data Source=" + AnaForm.DATABASENAME + ";Initial Catalog=User;" +
                                                                "Integrated Security=false;" +
                                                                "User ID=" + AnaForm.DATABASEID + ";" +
                                                                "Password=" + AnaForm.DATABASEPW))
            {
                SqlCommand cmd = new SqlCommand(sql, connection);
                cmd.Parameters.AddWithValue("@user", ya);
                cmd.Parameters.AddWithValue("@pass", yp);
                connection.Open();
                using (SqlDataReader sqldr = cmd.ExecuteReader())
                {
                    AnaForm.IsConfirmed = sqldr.Read();
                }
            }
            if (!AnaForm.IsConfirmed)
            {
                MessageBox.Show("Yetkili Kullanıcı Adı veya Şifre Yanlış!", "Yetkili Onayı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Close();
        }
    }
}
