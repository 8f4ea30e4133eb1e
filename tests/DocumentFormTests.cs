/*
 * Drives DocumentForm through its named buttons. One test records which overridden document
 * methods run and in what order. The other catches the prompt windows that a plain BaseUserControl
 * opens for unsupported actions.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LuZhengAdmin.Tests
{
    public class DocumentFormTests
    {
        class Document : BaseUserControl
        {
            public string strCalls = "";
            public override void InitControls() => strCalls += "InitControls,";
            public override void ShowData() => strCalls += "ShowData,";
            public override void SaveData() => strCalls += "SaveData,";
            public override void PrintPage1() => strCalls += "PrintPage1,";
            public override void PrintPage2() => strCalls += "PrintPage2,";
        }

        static void Click(BaseUserControl document, params string[] buttons)
        {
            DocumentForm form = new DocumentForm(document);
            form.Show();
            foreach (string strButton in buttons)
                ((Button)form.Controls.Find(strButton, true)[0]).PerformClick();
            form.Dispose();
        }

        [Fact]
        public void Host_CallsTheDocumentAndDisposesIt()
        {
            Document document = new Document();
            Click(document, "保存", "打印第一页", "打印第二页");
            // InitControls and ShowData come first because Show raises Load before any click.
            Assert.Equal("InitControls,ShowData,SaveData,PrintPage1,PrintPage2,", document.strCalls);
            // Disposing the form disposes the document it contains.
            Assert.True(document.IsDisposed);
        }

        [Fact]
        public void DefaultPrintAndExport_WarnAndReturn()
        {
            List<string> boxes = new List<string>();
            // A Forms timer ticks on the UI thread, and the prompt's modal loop keeps pumping
            // messages, so each tick can close the box that PerformClick is waiting on.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms)
                    if (box.Text == "提示信息")
                    {
                        boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                        break;
                    }
            };
            timer.Start();
            Click(new BaseUserControl(), "套打", "打印", "导出");
            timer.Stop();
            Assert.Equal(new[] { "当前文书不支持套打，请点击“打印”按钮进行直接打印输出！", "当前文书不支持直接打印，请点击“套打”按钮进行套打输出！", "当前文书不支持导出！" }, boxes);
        }
    }
}
