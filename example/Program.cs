/*
 * Hosts a document control in a window whose top buttons call its save, print and export methods,
 * and whose Load runs InitControls then ShowData. With three or more arguments, Main instead
 * uploads a photo for an ID, prints its URL and downloads it back, writing each result to the
 * console.
 */
using System;
using System.Windows.Forms;
using BLL.LuZhengService;

namespace LuZhengAdmin
{
    //文书窗口
    public class DocumentForm : Form
    {
        FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };

        public DocumentForm(BaseUserControl document)
        {
            this.Text = "文书";
            document.Dock = DockStyle.Fill;
            this.Controls.Add(document);
            // The panel is added after the document, so it docks to the top first and the filling
            // document takes only the space below it.
            this.Controls.Add(pnlButtons);
            AddButton("保存", document.SaveData);
            AddButton("套打", document.PrintWithTemplate);
            AddButton("打印", document.PrintOnBlankPaper);
            AddButton("打印第一页", document.PrintPage1);
            AddButton("打印第二页", document.PrintPage2);
            AddButton("导出", document.SaveAs);
            this.Load += delegate { document.InitControls(); document.ShowData(); };
        }

        void AddButton(string strText, Action click)
        {
            // Name equals the caption so that tests can find each button by its text.
            Button btn = new Button { Text = strText, Name = strText, AutoSize = true };
            btn.Click += delegate { click(); };
            pnlButtons.Controls.Add(btn);
        }

        //参数 ID 上传文件 保存文件：上传、地址、下载
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Application.Run(new DocumentForm(new BaseUserControl()));
                return;
            }
            int iID = int.Parse(args[0]);
            Console.WriteLine(ServerFileInfo.UploadAttachmentFile(附件类型.照片, iID, args[1]));
            Console.WriteLine(ServerFileInfo.GetAttachmentUrl(附件类型.照片, iID));
            Console.WriteLine(ServerFileInfo.DownloadAttachmentFile(附件类型.照片, iID, args[2]));
        }
    }
}
