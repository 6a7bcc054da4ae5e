/*
 * Shows a fixed-size, centered about dialog with two labels and two 180×180 stretched images taken
 * from the form's embedded resources; InitializeComponent builds every control when the form is
 * constructed.
 */
namespace JRename
{
    public class FrmAbout : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmAbout()
        {
            // Must run before any use of the four control fields, which stay null until it assigns
            // them.
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            this.pictureBox平台 = new System.Windows.Forms.PictureBox();
            this.lab修复文件名 = new System.Windows.Forms.Label();
            this.lab修改文件 = new System.Windows.Forms.Label();
            this.pictureBox版权 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox平台)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox版权)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox平台
            // 
            this.pictureBox平台.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox平台.Image")));
            this.pictureBox平台.Location = new System.Drawing.Point(166, 12);
            this.pictureBox平台.Name = "pictureBox平台";
            this.pictureBox平台.Size = new System.Drawing.Size(180, 180);
            this.pictureBox平台.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox平台.TabIndex = 12;
            this.pictureBox平台.TabStop = false;
            // 
            // lab修复文件名
            // 
            this.lab修复文件名.AutoSize = true;
            this.lab修复文件名.BackColor = System.Drawing.Color.Transparent;
            this.lab修复文件名.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab修复文件名.ForeColor = System.Drawing.Color.Black;
            this.lab修复文件名.Location = new System.Drawing.Point(23, 21);
            this.lab修复文件名.Name = "lab修复文件名";
            this.lab修复文件名.Size = new System.Drawing.Size(137, 25);
            this.lab修复文件名.TabIndex = 11;
            this.lab修复文件名.Text = "欢芯批量改名";
            // 
            // lab修改文件
            // 
            this.lab修改文件.AutoSize = true;
            this.lab修改文件.BackColor = System.Drawing.Color.Transparent;
            this.lab修改文件.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab修改文件.ForeColor = System.Drawing.Color.Black;
            this.lab修改文件.Location = new System.Drawing.Point(23, 245);
            this.lab修改文件.Name = "lab修改文件";
            this.lab修改文件.Size = new System.Drawing.Size(137, 25);
            this.lab修改文件.TabIndex = 13;
            this.lab修改文件.Text = "欢芯批量改名";
            // 
            // pictureBox版权
            // 
            this.pictureBox版权.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox版权.Image")));
            this.pictureBox版权.Location = new System.Drawing.Point(166, 245);
            this.pictureBox版权.Name = "pictureBox版权";
            this.pictureBox版权.Size = new System.Drawing.Size(180, 180);
            this.pictureBox版权.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox版权.TabIndex = 14;
            this.pictureBox版权.TabStop = false;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 461);
            this.Controls.Add(this.pictureBox版权);
            this.Controls.Add(this.lab修改文件);
            this.Controls.Add(this.pictureBox平台);
            this.Controls.Add(this.lab修复文件名);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox平台)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox版权)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.PictureBox pictureBox平台;
        private System.Windows.Forms.Label lab修复文件名;
        private System.Windows.Forms.Label lab修改文件;
        private System.Windows.Forms.PictureBox pictureBox版权;
    }
}
