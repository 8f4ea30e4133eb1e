/*
 * Base Windows Forms user control for document screens: subclasses override virtual hooks to bind
 * controls, show and save a data row, print and export. Binding, display, saving and the two page
 * printers do nothing by default. Template printing, direct printing and export show a warning
 * dialog unless overridden. The public drRow field holds the row that the hooks work on.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace LuZhengAdmin
{
    public class BaseUserControl : UserControl
    {
        /// <summary>
        /// Public and null until a caller assigns it, so overrides that read it must expect null.
        /// </summary>
        public System.Data.DataRow drRow;//数据行

        private System.ComponentModel.IContainer components = null;

        public BaseUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public virtual void InitControls()
        {
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        public virtual void ShowData()
        {

        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public virtual void SaveData()
        {

        }

        /// <summary>
        /// 套打
        /// </summary>
        public virtual void PrintWithTemplate()
        {
            // The message tells the user to use the direct "print" button instead, so an override
            // of only one print mode still leaves the user a way to print.
            MessageBox.Show("当前文书不支持套打，请点击“打印”按钮进行直接打印输出！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        /// <summary>
        /// 直接打印
        /// </summary>
        public virtual void PrintOnBlankPaper()
        {
            // This mirrors the template-print default and sends the user to the template-print
            // button instead.
            MessageBox.Show("当前文书不支持直接打印，请点击“套打”按钮进行套打输出！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 打印第一页,如"附件1 戒毒人员信息采集登记表（一）"
        /// </summary>
        public virtual void PrintPage1()
        {      
        }

        /// <summary>
        /// 打印第二页,如"附件2 戒毒人员信息采集登记表（二）"
        /// </summary>
        public virtual void PrintPage2()
        {
        }

        /// <summary>
        /// 另存为PDF文件
        /// </summary>
        public virtual void SaveAs()
        {
            // The base version only warns and writes no file.
            MessageBox.Show("当前文书不支持导出！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container stays null unless a subclass creates it, so the null check
            // is needed before disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseUserControl";
            this.ResumeLayout(false);
        }
    }
}
