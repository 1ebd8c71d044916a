/*
 * Registration dialog for the parent's shared User. Register copies the email and order ID into
 * that User, calls ValidateUser and checks IsValid; on success it reports the name, flushes the
 * engine settings and closes. Trial Mode just closes, and the link opens the purchase page through
 * the parent's services.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ICServeLib;

namespace WHSAddIn
{
    public partial class login : Form
    {
        private WHSTabExtender _Parent;
        /// <summary>
        /// Refers to the parent's ICUser, so the values written in button_Register_Click change
        /// that shared object, even when validation fails.
        /// </summary>
        private User _User;

        public login(WHSTabExtender Parent)
        {
            _Parent = Parent;
            _User = _Parent.ICUser;

            InitializeComponent();

            // Window title and control texts are looked up by key in the parent's resource
            // manager.
            this.Text = _Parent.ICResMan.GetString("str_register");

            this.textBox_registration.Text      = _Parent.ICResMan.GetString("str_registration_info");
            this.linkLabel_Purchase.Text        = _Parent.ICResMan.GetString("str_purchase_now");
            this.button_UseTrial.Text           = _Parent.ICResMan.GetString("str_trial_mode");
            this.button_Register.Text           = _Parent.ICResMan.GetString("str_register");
            this.label_regEmail.Text            = _Parent.ICResMan.GetString("str_email");
            this.label_regOrderID.Text          = _Parent.ICResMan.GetString("str_orderid");
        }

        private void button_Register_Click(object sender, EventArgs e)
        {
            _User.Name = this.textBox_Email.Text;
            _User.SerialNumber = this.textBox_OrderId.Text;

            this.Cursor = Cursors.WaitCursor;
            // The wait cursor is shown only for the duration of ValidateUser.
            _User.ValidateUser();
            this.Cursor = Cursors.Default;

            if (!_User.IsValid)
            {
                MessageBox.Show(_Parent.ICResMan.GetString("str_unable_to_auth"), _Parent.ICResMan.GetString("str_invalid_registration"));
                return;
            }
            else
            {
                MessageBox.Show(_Parent.ICResMan.GetString("str_thanks_registered")+" "+_User.Name,
            _Parent.ICResMan.GetString("str_registration_complete"));

                // Settings are flushed only after a successful validation, before the dialog
                // closes.
                _Parent.ICEngine.FlushSettings();
                this.Close();
            }
        }

        private void button_UseTrial_Click(object sender, EventArgs e)
        {
            // Leaves _User unchanged.
            this.Close();
        }

        private void linkLabel_Purchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the purchase page through the parent's ICServices.
            _Parent.ICServices.OpenUrl("https://www.vendor.example/esellerate/buy_now.asp?t=ic-whs");
        }
    }
}
