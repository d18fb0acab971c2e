namespace RaldaTec
{
    partial class LoginForm
    {
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblProductKey;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtProductKey;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblProductKey = new System.Windows.Forms.Label();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtProductKey = new System.Windows.Forms.TextBox();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // labels
            this.lblUsername.Location = new System.Drawing.Point(12, 15);
            this.lblUsername.Text = "User name";
            this.lblCompany.Location = new System.Drawing.Point(12, 45);
            this.lblCompany.Text = "Company";
            this.lblProductKey.Location = new System.Drawing.Point(12, 75);
            this.lblProductKey.Text = "Product key";
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 105);
            this.lblLicenseKey.Text = "Licence key";
            // txtUsername
            this.txtUsername.Location = new System.Drawing.Point(120, 12);
            this.txtUsername.Size = new System.Drawing.Size(360, 20);
            this.txtUsername.TextChanged += new System.EventHandler(this.txtUser_TextChanged);
            // txtCompany
            this.txtCompany.Location = new System.Drawing.Point(120, 42);
            this.txtCompany.Size = new System.Drawing.Size(360, 20);
            this.txtCompany.TextChanged += new System.EventHandler(this.txtUser_TextChanged);
            // txtProductKey
            this.txtProductKey.Location = new System.Drawing.Point(120, 72);
            this.txtProductKey.Size = new System.Drawing.Size(360, 20);
            this.txtProductKey.ReadOnly = true;
            // txtLicenseKey
            this.txtLicenseKey.Location = new System.Drawing.Point(120, 102);
            this.txtLicenseKey.Size = new System.Drawing.Size(360, 20);
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(324, 135);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(405, 135);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // LoginForm
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(492, 170);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblUsername, this.lblCompany, this.lblProductKey, this.lblLicenseKey,
                this.txtUsername, this.txtCompany, this.txtProductKey, this.txtLicenseKey,
                this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
