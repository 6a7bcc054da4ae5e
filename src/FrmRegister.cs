/*
 * Shows a registration dialog with a machine identifier and a key box. It checks a key stored in
 * the registry against the code that LicenseCodeGenerator produces, then either locks the inputs
 * as registered or shows the trial days used. On load, CheckRegister fills the identifier and the
 * status. The register button compares the typed key with the same generated code. On a match it
 * stores the key under the registry path and value name that CheckRegister reads, so the next load
 * sees the app as registered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JRename.Common;
using J.Common;
using HardwareInfo;

namespace JRename
{
    public class FrmRegister : Form
    {
        /// <summary>
        /// Static, so every instance shares this value and it can be set before any form exists; it
        /// starts true, so closing the form does not end the application.
        /// </summary>
        private static bool state = true;
        private LicenseCodeGenerator _codeGenerator;
        private IContainer components;
        private Button btnRegister;
        private TextBox txtComputerId;
        private TextBox txtRegisterKey;
        private Label label1;
        private Label label2;
        private Label lbRegState;
        private PictureBox pictureBox1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;

        public static bool State
        {
            get { return state; }
            set { state = value; }
        }

        public FrmRegister()
        {
            _codeGenerator = new LicenseCodeGenerator();
            InitializeComponent();
            // Clears the placeholder text that InitializeComponent sets; the real identifier is
            // filled in on Load.
            txtComputerId.Text = string.Empty;
            txtRegisterKey.Text = string.Empty;
        }

        private void FrmRegister_Load(object sender, EventArgs e)
        {
            CheckRegister();
        }

        private void CheckRegister()
        {
            txtComputerId.Text = _codeGenerator.BuildCombinedId();
            //检查是否已注册
            var isRegister = RegistryHelper.GetRegistryKeyValue(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_KEY);
            // Registration counts only when a stored value exists and its string form equals a
            // freshly generated code, so a stored key stops matching if GenerateCode later returns
            // something else.
            if (isRegister != null && isRegister.ToString() == _codeGenerator.GenerateCode())
            {
                lbRegState.Text = "系统已注册！";
                txtComputerId.Enabled = false;
                txtRegisterKey.Enabled = false;
                btnRegister.Enabled = false;
            }
            else
            {
                // The direct cast needs the stored trial value to be a boxed int.
                int useTime = (int)RegistryHelper.GetRegistryKeyValue(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_TIME);
                lbRegState.Text = "试用中！已运行" + useTime + "天，免费试用期" + AppHelper.MAX_USE_TIME + "天！";
            }
        }

        //注册
        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtRegisterKey.Text.Trim()))
                {
                    MessageBox.Show("请输入注册码！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The typed key is trimmed for the empty check, the comparison and the stored
                // value, so surrounding spaces in a pasted key still match.
                if (txtRegisterKey.Text.Trim() == _codeGenerator.GenerateCode())
                {
                    MessageBox.Show("注册成功，请重新打开软件！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The key is written only after the user closes the success box; an exception
                    // here falls to the catch and shows a generic error.
                    RegistryHelper.CreateOrSetRegistryKey(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_KEY, txtRegisterKey.Text.Trim());
                    Close();
                }
                else
                {
                    MessageBox.Show("注册码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtRegisterKey.Focus();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("系统错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void FrmRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit raises FormClosing again; under Mono that call would recurse.
            if (!State && e.CloseReason != CloseReason.ApplicationExitCall)
            {
                Application.Exit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRegister));
            btnRegister = new Button();
            txtComputerId = new TextBox();
            txtRegisterKey = new TextBox();
            label1 = new Label();
            label2 = new Label();
            lbRegState = new Label();
            pictureBox1 = new PictureBox();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // btnRegister
            btnRegister.Location = new Point(284, 108);
            btnRegister.Name = "btnRegister";
            btnRegister.Size = new Size(75, 36);
            btnRegister.TabIndex = 6;
            btnRegister.Text = "注册";
            btnRegister.UseVisualStyleBackColor = true;
            btnRegister.Click += new EventHandler(btnRegister_Click);
            // txtComputerId
            txtComputerId.BorderStyle = BorderStyle.FixedSingle;
            txtComputerId.Location = new Point(79, 23);
            txtComputerId.Name = "txtComputerId";
            txtComputerId.Size = new Size(280, 25);
            txtComputerId.TabIndex = 5;
            txtComputerId.Text = "txtComputerId";
            // txtRegisterKey
            txtRegisterKey.BorderStyle = BorderStyle.FixedSingle;
            txtRegisterKey.Location = new Point(79, 65);
            txtRegisterKey.Name = "txtRegisterKey";
            txtRegisterKey.Size = new Size(280, 25);
            txtRegisterKey.TabIndex = 4;
            txtRegisterKey.Text = "txtRegisterKey";
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(21, 26);
            label1.Name = "label1";
            label1.Size = new Size(52, 15);
            label1.TabIndex = 7;
            label1.Text = "机器码：";
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(21, 68);
            label2.Name = "label2";
            label2.Size = new Size(52, 15);
            label2.TabIndex = 8;
            label2.Text = "注册码：";
            // lbRegState
            lbRegState.AutoSize = true;
            lbRegState.BackColor = Color.Transparent;
            lbRegState.ForeColor = Color.Red;
            lbRegState.Location = new Point(21, 119);
            lbRegState.Name = "lbRegState";
            lbRegState.Size = new Size(52, 15);
            lbRegState.TabIndex = 9;
            lbRegState.Text = "注册状态";
            // pictureBox1
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(24, 164);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(335, 335);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 10;
            pictureBox1.TabStop = false;
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(21, 515);
            label3.Name = "label3";
            label3.Size = new Size(172, 15);
            label3.TabIndex = 11;
            label3.Text = "如需注册码，请联系：";
            // label4
            label4.AutoSize = true;
            label4.ForeColor = Color.Red;
            label4.Location = new Point(199, 515);
            label4.Name = "label4";
            label4.Size = new Size(67, 15);
            label4.TabIndex = 12;
            label4.Text = "在线客服";
            // label5
            label5.AutoSize = true;
            label5.Location = new Point(21, 544);
            label5.Name = "label5";
            label5.Size = new Size(37, 15);
            label5.TabIndex = 13;
            label5.Text = "QQ：";
            // label6
            label6.AutoSize = true;
            label6.ForeColor = Color.Red;
            label6.Location = new Point(60, 544);
            label6.Name = "label6";
            label6.Size = new Size(46, 15);
            label6.TabIndex = 14;
            label6.Text = "000000";
            // label7
            label7.AutoSize = true;
            label7.Location = new Point(109, 544);
            label7.Name = "label7";
            label7.Size = new Size(247, 15);
            label7.TabIndex = 15;
            label7.Text = "（联系时请附上机器码）";
            // label8
            label8.AutoSize = true;
            label8.Location = new Point(21, 573);
            label8.Name = "label8";
            label8.Size = new Size(292, 15);
            label8.TabIndex = 16;
            label8.Text = "扫描上方二维码支付后即可获得注册码";
            // FrmRegister
            AutoScaleDimensions = new SizeF(8f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 616);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(pictureBox1);
            Controls.Add(lbRegState);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btnRegister);
            Controls.Add(txtComputerId);
            Controls.Add(txtRegisterKey);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRegister";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "注册";
            FormClosing += new FormClosingEventHandler(FrmRegister_FormClosing);
            Load += new EventHandler(FrmRegister_Load);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
