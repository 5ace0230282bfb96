/*
 * Designer layout of ActivationAddDlg: the certificate code, the online and the phone columns.
 */
namespace CommonInterface
{
    partial class ActivationAddDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The registration boxes show their caption as a hint while empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelOnline = new System.Windows.Forms.Panel();
            this.panelPhone = new System.Windows.Forms.Panel();
            this.lbCertificateCode = new GalraRo.VstLabelV02(this.components);
            this.tbCertificateCode = new GalraRo.VstTextBoxV01();
            this.lbOnline = new GalraRo.VstLabelV02(this.components);
            this.tbFirstName = new GalraRo.VstTextBoxV01();
            this.tbLastName = new GalraRo.VstTextBoxV01();
            this.tbEmail = new GalraRo.VstTextBoxV01();
            this.tbCompany = new GalraRo.VstTextBoxV01();
            this.tbPhoneNumber = new GalraRo.VstTextBoxV01();
            this.tbAddress = new GalraRo.VstTextBoxV01();
            this.tbCity = new GalraRo.VstTextBoxV01();
            this.tbState = new GalraRo.VstTextBoxV01();
            this.tbZipCode = new GalraRo.VstTextBoxV01();
            this.tbCountry = new GalraRo.VstTextBoxV01();
            this.tbPurchasedFrom = new GalraRo.VstTextBoxV01();
            this.checkRegister = new GalraRo.VstCheckBoxV01();
            this.BtnActivateOnline = new GalraRo.VstButtonV04();
            this.BtnRemoveOnline = new GalraRo.VstButtonV04();
            this.lbByPhone = new GalraRo.VstLabelV02(this.components);
            this.lbSiteCode = new GalraRo.VstLabelV02(this.components);
            this.tbSiteCode = new GalraRo.VstTextBoxV01();
            this.lbMachineID = new GalraRo.VstLabelV02(this.components);
            this.tbMachineID = new GalraRo.VstTextBoxV01();
            this.lbStateCode = new GalraRo.VstLabelV02(this.components);
            this.tbStateCode = new GalraRo.VstTextBoxV01();
            this.lbActivationCode1 = new GalraRo.VstLabelV02(this.components);
            this.tbActivationCode1 = new GalraRo.VstTextBoxV01();
            this.lbActivationCode2 = new GalraRo.VstLabelV02(this.components);
            this.tbActivationCode2 = new GalraRo.VstTextBoxV01();
            this.lbCheckCode = new GalraRo.VstLabelV02(this.components);
            this.tbCheckCode = new GalraRo.VstTextBoxV01();
            this.BtnActivateByPhone = new GalraRo.VstButtonV04();
            this.BtnRemoveByPhone = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.panelOnline.SuspendLayout();
            this.panelPhone.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCertificateCode
            // 
            this.lbCertificateCode.ForeColor = System.Drawing.Color.White;
            this.lbCertificateCode.Location = new System.Drawing.Point(10, 13);
            this.lbCertificateCode.Name = "lbCertificateCode";
            this.lbCertificateCode.Size = new System.Drawing.Size(150, 19);
            this.lbCertificateCode.TabIndex = 0;
            this.lbCertificateCode.Tag = "LB_CERTIFICATE_CODE";
            this.lbCertificateCode.Text = "Certificate Code:";
            // 
            // tbCertificateCode
            // 
            this.tbCertificateCode.Location = new System.Drawing.Point(165, 10);
            this.tbCertificateCode.MaxLength = 254;
            this.tbCertificateCode.Name = "tbCertificateCode";
            this.tbCertificateCode.Size = new System.Drawing.Size(250, 24);
            this.tbCertificateCode.TabIndex = 1;
            // 
            // lbOnline
            // 
            this.lbOnline.ForeColor = System.Drawing.Color.White;
            this.lbOnline.Location = new System.Drawing.Point(0, 0);
            this.lbOnline.Name = "lbOnline";
            this.lbOnline.Size = new System.Drawing.Size(330, 19);
            this.lbOnline.TabIndex = 2;
            this.lbOnline.Tag = "LB_ONLINE";
            this.lbOnline.Text = "Online";
            // 
            // tbFirstName
            // 
            this.tbFirstName.Hint = "First Name";
            this.tbFirstName.Location = new System.Drawing.Point(0, 26);
            this.tbFirstName.MaxLength = 254;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.Size = new System.Drawing.Size(162, 24);
            this.tbFirstName.TabIndex = 3;
            this.tbFirstName.Tag = "HINT_FIRST_NAME";
            // 
            // tbLastName
            // 
            this.tbLastName.Hint = "Last Name";
            this.tbLastName.Location = new System.Drawing.Point(168, 26);
            this.tbLastName.MaxLength = 254;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(162, 24);
            this.tbLastName.TabIndex = 4;
            this.tbLastName.Tag = "HINT_LAST_NAME";
            // 
            // tbEmail
            // 
            this.tbEmail.Hint = "E-mail";
            this.tbEmail.Location = new System.Drawing.Point(0, 54);
            this.tbEmail.MaxLength = 254;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(330, 24);
            this.tbEmail.TabIndex = 5;
            this.tbEmail.Tag = "HINT_EMAIL";
            // 
            // tbCompany
            // 
            this.tbCompany.Hint = "Company";
            this.tbCompany.Location = new System.Drawing.Point(0, 82);
            this.tbCompany.MaxLength = 254;
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new System.Drawing.Size(330, 24);
            this.tbCompany.TabIndex = 6;
            this.tbCompany.Tag = "HINT_COMPANY";
            // 
            // tbPhoneNumber
            // 
            this.tbPhoneNumber.Hint = "Phone Number";
            this.tbPhoneNumber.Location = new System.Drawing.Point(0, 110);
            this.tbPhoneNumber.MaxLength = 254;
            this.tbPhoneNumber.Name = "tbPhoneNumber";
            this.tbPhoneNumber.Size = new System.Drawing.Size(330, 24);
            this.tbPhoneNumber.TabIndex = 7;
            this.tbPhoneNumber.Tag = "HINT_PHONE_NUMBER";
            // 
            // tbAddress
            // 
            this.tbAddress.Hint = "Address";
            this.tbAddress.Location = new System.Drawing.Point(0, 138);
            this.tbAddress.MaxLength = 254;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(330, 24);
            this.tbAddress.TabIndex = 8;
            this.tbAddress.Tag = "HINT_ADDRESS";
            // 
            // tbCity
            // 
            this.tbCity.Hint = "City";
            this.tbCity.Location = new System.Drawing.Point(0, 166);
            this.tbCity.MaxLength = 254;
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(162, 24);
            this.tbCity.TabIndex = 9;
            this.tbCity.Tag = "HINT_CITY";
            // 
            // tbState
            // 
            this.tbState.Hint = "State / Province";
            this.tbState.Location = new System.Drawing.Point(168, 166);
            this.tbState.MaxLength = 254;
            this.tbState.Name = "tbState";
            this.tbState.Size = new System.Drawing.Size(162, 24);
            this.tbState.TabIndex = 10;
            this.tbState.Tag = "HINT_STATE";
            // 
            // tbZipCode
            // 
            this.tbZipCode.Hint = "Zip / Postal Code";
            this.tbZipCode.Location = new System.Drawing.Point(0, 194);
            this.tbZipCode.MaxLength = 254;
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.Size = new System.Drawing.Size(162, 24);
            this.tbZipCode.TabIndex = 11;
            this.tbZipCode.Tag = "HINT_ZIP_CODE";
            // 
            // tbCountry
            // 
            this.tbCountry.Hint = "Country";
            this.tbCountry.Location = new System.Drawing.Point(168, 194);
            this.tbCountry.MaxLength = 254;
            this.tbCountry.Name = "tbCountry";
            this.tbCountry.Size = new System.Drawing.Size(162, 24);
            this.tbCountry.TabIndex = 12;
            this.tbCountry.Tag = "HINT_COUNTRY";
            // 
            // tbPurchasedFrom
            // 
            this.tbPurchasedFrom.Hint = "Purchased From";
            this.tbPurchasedFrom.Location = new System.Drawing.Point(0, 222);
            this.tbPurchasedFrom.MaxLength = 254;
            this.tbPurchasedFrom.Name = "tbPurchasedFrom";
            this.tbPurchasedFrom.Size = new System.Drawing.Size(330, 24);
            this.tbPurchasedFrom.TabIndex = 13;
            this.tbPurchasedFrom.Tag = "HINT_PURCHASED_FROM";
            // 
            // checkRegister
            // 
            this.checkRegister.Location = new System.Drawing.Point(0, 252);
            this.checkRegister.Name = "checkRegister";
            this.checkRegister.Size = new System.Drawing.Size(330, 22);
            this.checkRegister.TabIndex = 14;
            this.checkRegister.Tag = "LB_REGISTER";
            this.checkRegister.Text = "Register me for product news";
            // 
            // BtnActivateOnline
            // 
            this.BtnActivateOnline.Location = new System.Drawing.Point(0, 290);
            this.BtnActivateOnline.Name = "BtnActivateOnline";
            this.BtnActivateOnline.Size = new System.Drawing.Size(170, 38);
            this.BtnActivateOnline.TabIndex = 15;
            this.BtnActivateOnline.Tag = "BTN_ACTIVATE_ONLINE";
            this.BtnActivateOnline.Text = "Activate Online";
            this.BtnActivateOnline.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnActivateOnline_ButtonClick);
            // 
            // BtnRemoveOnline
            // 
            this.BtnRemoveOnline.Location = new System.Drawing.Point(0, 290);
            this.BtnRemoveOnline.Name = "BtnRemoveOnline";
            this.BtnRemoveOnline.Size = new System.Drawing.Size(170, 38);
            this.BtnRemoveOnline.TabIndex = 16;
            this.BtnRemoveOnline.Tag = "BTN_REMOVE_ONLINE";
            this.BtnRemoveOnline.Text = "Remove Online";
            this.BtnRemoveOnline.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnRemoveOnline_ButtonClick);
            // 
            // lbByPhone
            // 
            this.lbByPhone.ForeColor = System.Drawing.Color.White;
            this.lbByPhone.Location = new System.Drawing.Point(0, 0);
            this.lbByPhone.Name = "lbByPhone";
            this.lbByPhone.Size = new System.Drawing.Size(330, 19);
            this.lbByPhone.TabIndex = 17;
            this.lbByPhone.Tag = "LB_BY_PHONE";
            this.lbByPhone.Text = "By Phone";
            // 
            // lbSiteCode
            // 
            this.lbSiteCode.ForeColor = System.Drawing.Color.White;
            this.lbSiteCode.Location = new System.Drawing.Point(0, 29);
            this.lbSiteCode.Name = "lbSiteCode";
            this.lbSiteCode.Size = new System.Drawing.Size(120, 19);
            this.lbSiteCode.TabIndex = 18;
            this.lbSiteCode.Tag = "LB_SITE_CODE";
            this.lbSiteCode.Text = "Site Code:";
            // 
            // tbSiteCode
            // 
            this.tbSiteCode.Location = new System.Drawing.Point(125, 26);
            this.tbSiteCode.MaxLength = 254;
            this.tbSiteCode.Name = "tbSiteCode";
            this.tbSiteCode.ReadOnly = true;
            this.tbSiteCode.Size = new System.Drawing.Size(205, 24);
            this.tbSiteCode.TabIndex = 19;
            // 
            // lbMachineID
            // 
            this.lbMachineID.ForeColor = System.Drawing.Color.White;
            this.lbMachineID.Location = new System.Drawing.Point(0, 57);
            this.lbMachineID.Name = "lbMachineID";
            this.lbMachineID.Size = new System.Drawing.Size(120, 19);
            this.lbMachineID.TabIndex = 20;
            this.lbMachineID.Tag = "LB_MACHINE_ID";
            this.lbMachineID.Text = "Machine ID:";
            // 
            // tbMachineID
            // 
            this.tbMachineID.Location = new System.Drawing.Point(125, 54);
            this.tbMachineID.MaxLength = 254;
            this.tbMachineID.Name = "tbMachineID";
            this.tbMachineID.ReadOnly = true;
            this.tbMachineID.Size = new System.Drawing.Size(205, 24);
            this.tbMachineID.TabIndex = 21;
            // 
            // lbStateCode
            // 
            this.lbStateCode.ForeColor = System.Drawing.Color.White;
            this.lbStateCode.Location = new System.Drawing.Point(0, 85);
            this.lbStateCode.Name = "lbStateCode";
            this.lbStateCode.Size = new System.Drawing.Size(120, 19);
            this.lbStateCode.TabIndex = 22;
            this.lbStateCode.Tag = "LB_STATE_CODE";
            this.lbStateCode.Text = "State Code:";
            // 
            // tbStateCode
            // 
            this.tbStateCode.Location = new System.Drawing.Point(125, 82);
            this.tbStateCode.MaxLength = 254;
            this.tbStateCode.Name = "tbStateCode";
            this.tbStateCode.ReadOnly = true;
            this.tbStateCode.Size = new System.Drawing.Size(205, 24);
            this.tbStateCode.TabIndex = 23;
            // 
            // lbActivationCode1
            // 
            this.lbActivationCode1.ForeColor = System.Drawing.Color.White;
            this.lbActivationCode1.Location = new System.Drawing.Point(0, 113);
            this.lbActivationCode1.Name = "lbActivationCode1";
            this.lbActivationCode1.Size = new System.Drawing.Size(120, 19);
            this.lbActivationCode1.TabIndex = 24;
            this.lbActivationCode1.Tag = "LB_ACTIVATION_CODE1";
            this.lbActivationCode1.Text = "Activation Code 1:";
            // 
            // tbActivationCode1
            // 
            this.tbActivationCode1.Location = new System.Drawing.Point(125, 110);
            this.tbActivationCode1.MaxLength = 254;
            this.tbActivationCode1.Name = "tbActivationCode1";
            this.tbActivationCode1.Size = new System.Drawing.Size(205, 24);
            this.tbActivationCode1.TabIndex = 25;
            // 
            // lbActivationCode2
            // 
            this.lbActivationCode2.ForeColor = System.Drawing.Color.White;
            this.lbActivationCode2.Location = new System.Drawing.Point(0, 141);
            this.lbActivationCode2.Name = "lbActivationCode2";
            this.lbActivationCode2.Size = new System.Drawing.Size(120, 19);
            this.lbActivationCode2.TabIndex = 26;
            this.lbActivationCode2.Tag = "LB_ACTIVATION_CODE2";
            this.lbActivationCode2.Text = "Activation Code 2:";
            // 
            // tbActivationCode2
            // 
            this.tbActivationCode2.Location = new System.Drawing.Point(125, 138);
            this.tbActivationCode2.MaxLength = 254;
            this.tbActivationCode2.Name = "tbActivationCode2";
            this.tbActivationCode2.Size = new System.Drawing.Size(205, 24);
            this.tbActivationCode2.TabIndex = 27;
            // 
            // lbCheckCode
            // 
            this.lbCheckCode.ForeColor = System.Drawing.Color.White;
            this.lbCheckCode.Location = new System.Drawing.Point(0, 169);
            this.lbCheckCode.Name = "lbCheckCode";
            this.lbCheckCode.Size = new System.Drawing.Size(120, 19);
            this.lbCheckCode.TabIndex = 28;
            this.lbCheckCode.Tag = "LB_CHECK_CODE";
            this.lbCheckCode.Text = "Check Code:";
            // 
            // tbCheckCode
            // 
            this.tbCheckCode.Location = new System.Drawing.Point(125, 166);
            this.tbCheckCode.MaxLength = 254;
            this.tbCheckCode.Name = "tbCheckCode";
            this.tbCheckCode.Size = new System.Drawing.Size(80, 24);
            this.tbCheckCode.TabIndex = 29;
            // 
            // BtnActivateByPhone
            // 
            this.BtnActivateByPhone.Location = new System.Drawing.Point(0, 290);
            this.BtnActivateByPhone.Name = "BtnActivateByPhone";
            this.BtnActivateByPhone.Size = new System.Drawing.Size(170, 38);
            this.BtnActivateByPhone.TabIndex = 30;
            this.BtnActivateByPhone.Tag = "BTN_ACTIVATE_BY_PHONE";
            this.BtnActivateByPhone.Text = "Activate By Phone";
            this.BtnActivateByPhone.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnActivateByPhone_ButtonClick);
            // 
            // BtnRemoveByPhone
            // 
            this.BtnRemoveByPhone.Location = new System.Drawing.Point(0, 290);
            this.BtnRemoveByPhone.Name = "BtnRemoveByPhone";
            this.BtnRemoveByPhone.Size = new System.Drawing.Size(170, 38);
            this.BtnRemoveByPhone.TabIndex = 31;
            this.BtnRemoveByPhone.Tag = "BTN_REMOVE_BY_PHONE";
            this.BtnRemoveByPhone.Text = "Remove By Phone";
            this.BtnRemoveByPhone.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnRemoveByPhone_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(589, 400);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 32;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // panelOnline
            // 
            this.panelOnline.Controls.Add(this.lbOnline);
            this.panelOnline.Controls.Add(this.tbFirstName);
            this.panelOnline.Controls.Add(this.tbLastName);
            this.panelOnline.Controls.Add(this.tbEmail);
            this.panelOnline.Controls.Add(this.tbCompany);
            this.panelOnline.Controls.Add(this.tbPhoneNumber);
            this.panelOnline.Controls.Add(this.tbAddress);
            this.panelOnline.Controls.Add(this.tbCity);
            this.panelOnline.Controls.Add(this.tbState);
            this.panelOnline.Controls.Add(this.tbZipCode);
            this.panelOnline.Controls.Add(this.tbCountry);
            this.panelOnline.Controls.Add(this.tbPurchasedFrom);
            this.panelOnline.Controls.Add(this.checkRegister);
            this.panelOnline.Controls.Add(this.BtnActivateOnline);
            this.panelOnline.Controls.Add(this.BtnRemoveOnline);
            this.panelOnline.Location = new System.Drawing.Point(10, 46);
            this.panelOnline.Name = "panelOnline";
            this.panelOnline.Size = new System.Drawing.Size(330, 340);
            this.panelOnline.TabIndex = 33;
            // 
            // panelPhone
            // 
            this.panelPhone.Controls.Add(this.lbByPhone);
            this.panelPhone.Controls.Add(this.lbSiteCode);
            this.panelPhone.Controls.Add(this.tbSiteCode);
            this.panelPhone.Controls.Add(this.lbMachineID);
            this.panelPhone.Controls.Add(this.tbMachineID);
            this.panelPhone.Controls.Add(this.lbStateCode);
            this.panelPhone.Controls.Add(this.tbStateCode);
            this.panelPhone.Controls.Add(this.lbActivationCode1);
            this.panelPhone.Controls.Add(this.tbActivationCode1);
            this.panelPhone.Controls.Add(this.lbActivationCode2);
            this.panelPhone.Controls.Add(this.tbActivationCode2);
            this.panelPhone.Controls.Add(this.lbCheckCode);
            this.panelPhone.Controls.Add(this.tbCheckCode);
            this.panelPhone.Controls.Add(this.BtnActivateByPhone);
            this.panelPhone.Controls.Add(this.BtnRemoveByPhone);
            this.panelPhone.Location = new System.Drawing.Point(350, 46);
            this.panelPhone.Name = "panelPhone";
            this.panelPhone.Size = new System.Drawing.Size(330, 340);
            this.panelPhone.TabIndex = 34;
            // 
            // ActivationAddDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.lbCertificateCode);
            this.Controls.Add(this.tbCertificateCode);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.panelOnline);
            this.Controls.Add(this.panelPhone);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ActivationAddDlg";
            this.Size = new System.Drawing.Size(689, 447);
            this.panelOnline.ResumeLayout(false);
            this.panelPhone.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelOnline;
        private System.Windows.Forms.Panel panelPhone;
        private GalraRo.VstLabelV02 lbCertificateCode;
        private GalraRo.VstTextBoxV01 tbCertificateCode;
        private GalraRo.VstLabelV02 lbOnline;
        private GalraRo.VstTextBoxV01 tbFirstName;
        private GalraRo.VstTextBoxV01 tbLastName;
        private GalraRo.VstTextBoxV01 tbEmail;
        private GalraRo.VstTextBoxV01 tbCompany;
        private GalraRo.VstTextBoxV01 tbPhoneNumber;
        private GalraRo.VstTextBoxV01 tbAddress;
        private GalraRo.VstTextBoxV01 tbCity;
        private GalraRo.VstTextBoxV01 tbState;
        private GalraRo.VstTextBoxV01 tbZipCode;
        private GalraRo.VstTextBoxV01 tbCountry;
        private GalraRo.VstTextBoxV01 tbPurchasedFrom;
        private GalraRo.VstCheckBoxV01 checkRegister;
        private GalraRo.VstButtonV04 BtnActivateOnline;
        private GalraRo.VstButtonV04 BtnRemoveOnline;
        private GalraRo.VstLabelV02 lbByPhone;
        private GalraRo.VstLabelV02 lbSiteCode;
        private GalraRo.VstTextBoxV01 tbSiteCode;
        private GalraRo.VstLabelV02 lbMachineID;
        private GalraRo.VstTextBoxV01 tbMachineID;
        private GalraRo.VstLabelV02 lbStateCode;
        private GalraRo.VstTextBoxV01 tbStateCode;
        private GalraRo.VstLabelV02 lbActivationCode1;
        private GalraRo.VstTextBoxV01 tbActivationCode1;
        private GalraRo.VstLabelV02 lbActivationCode2;
        private GalraRo.VstTextBoxV01 tbActivationCode2;
        private GalraRo.VstLabelV02 lbCheckCode;
        private GalraRo.VstTextBoxV01 tbCheckCode;
        private GalraRo.VstButtonV04 BtnActivateByPhone;
        private GalraRo.VstButtonV04 BtnRemoveByPhone;
        private GalraRo.VstButtonV04 BtnCancel;
    }
}
