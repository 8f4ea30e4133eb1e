/*
 * Tests attachment URL building, upload and download against the loopback stub server, which is
 * started once on a free port. Each test sets the shared service Url itself before calling
 * ServerFileInfo.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using BLL;
using BLL.LuZhengService;
using LuZhengAdmin.Stubs;
using Xunit;

namespace LuZhengAdmin.Tests
{
    public class ServerFileInfoTests
    {
        static readonly string strServer;

        static ServerFileInfoTests()
        {
            // Port 0 lets the system pick a free port, which is read and then released for the
            // stub server to take.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            strServer = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            LuZhengWebServer.Start(strServer, Path.GetTempPath() + "luzheng");
        }

        [Fact]
        public void GetAttachmentUrl_GroupsIdsByTenThousand()
        {
            SysConfigInfo._BnsSysConfig.Url = "http://h/StdService.asmx";
            // 123456 / 10000 * 10000 gives folder 120000, and png is the default extension.
            Assert.Equal("http://h/Upload/照片/120000/123456.png", ServerFileInfo.GetAttachmentUrl(附件类型.照片, 123456));
            Assert.Equal("http://h/Upload/照片/0/7.jpg", ServerFileInfo.GetAttachmentUrl(附件类型.照片, 7, "jpg"));
            SysConfigInfo._BnsSysConfig.Url = "http://h/Other.asmx";
            // A Url that does not end in StdService.asmx is expected back unchanged.
            Assert.Equal("http://h/Other.asmx", ServerFileInfo.GetAttachmentUrl(附件类型.照片, 7));
        }

        [Fact]
        public void UploadThenDownload_GivesBackTheSameBytes()
        {
            SysConfigInfo._BnsSysConfig.Url = strServer + "StdService.asmx";
            string strFile = Path.GetTempFileName();
            // Bytes that include 0 and 255 check that the upload and download keep each byte as it
            // was.
            File.WriteAllBytes(strFile, new byte[] { 0, 13, 10, 45, 45, 255 });
            Assert.Equal("OK", ServerFileInfo.UploadAttachmentFile(附件类型.照片, 20001, strFile));
            Assert.Equal("OK", ServerFileInfo.DownloadAttachmentFile(附件类型.照片, 20001, strFile + ".png"));
            Assert.Equal(File.ReadAllBytes(strFile), File.ReadAllBytes(strFile + ".png"));
        }

        [Fact]
        public void Failures_ComeBackAsText()
        {
            SysConfigInfo._BnsSysConfig.Url = strServer + "StdService.asmx";
            Assert.Equal("文件【/no.png】不存在！", ServerFileInfo.UploadAttachmentFile(附件类型.照片, 1, "/no.png"));
            // No file exists for ID 404, so the stub answers 404 and the error comes back as text.
            Assert.StartsWith("获取远程图片出错!原因如下:", ServerFileInfo.DownloadAttachmentFile(附件类型.照片, 404, "/tmp/no.png"));
            SysConfigInfo._BnsSysConfig.Url = "http://127.0.0.1:1/StdService.asmx";
            Assert.NotEqual("OK", ServerFileInfo.UploadAttachmentFile(附件类型.照片, 1, Path.GetTempFileName()));
        }
    }
}
