/*
 * Shows a fixed-size About dialog with the running application's product name and version, closed
 * by its OK button.
 */
using System;
using System.Windows.Forms;

namespace SmartSystemsSendMessageTool
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();

            labelProduct.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
