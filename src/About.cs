/*
 * Builds a fixed-size About dialog that shows the product title and the application version and
 * closes with its OK button.
 */
using System.Windows.Forms;

namespace Mbox2Pst
{
    public class About : Form
    {
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Button buttonOk;

        public About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(12, 12);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(300, 40);
            this.labelProduct.Text = Msg2PdfWizzardForm.AccessText + "\r\nSürüm " + Application.ProductVersion;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(237, 60);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.Text = "Tamam";
            // 
            // About
            // 
            this.AcceptButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(324, 95);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hakkında";
            this.ResumeLayout(false);
        }
    }
}
