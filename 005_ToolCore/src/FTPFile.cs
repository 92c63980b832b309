/*
 * Downloads one file from an FTP URL in passive mode with the given credentials and streams it to
 * localPath in 4 KB chunks, overwriting any existing file. It returns true only after the whole
 * copy finishes. A WebException, or an InvalidCastException when a non-ftp URL does not yield an
 * FtpWebRequest, is logged and gives false; other exceptions, such as local I/O errors, reach the
 * caller.
 */
using System.Net;

namespace ToolCore
{
    public class FTPFile
    {

        /// <summary>
        /// 从ftp服务器上下载文件
        /// </summary>
        /// <param name="ftpUrl">ftp服务器地址（包含下载文件名）</param>
        /// <param name="localPath">保存到本地的路径（包含下载文件名）</param>
        /// <param name="username">ftp服务的用户名</param>
        /// <param name="password">ftp服务的密码</param>
        public static bool DownloadFile(string ftpUrl, string localPath, string username, string password)
        {
            bool downloaded = false;


            try
            {
                // Create FTP request  
                var request = (FtpWebRequest)WebRequest.Create(ftpUrl);
                request.Method = WebRequestMethods.Ftp.DownloadFile; // FTP Method - download the file named in the request URL  

                request.Credentials = new NetworkCredential(username, password); // Enter login and password  


                request.UsePassive = true; // The default value is true  


                using (var response = (FtpWebResponse)request.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        using (var fs = System.IO.File.Create(localPath))
                        {
                            byte[] buffer = new byte[4096]; // 定义缓冲区大小  
                            int bytesRead;
                            while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                fs.Write(buffer, 0, bytesRead); // 写入到本地文件  
                            }
                        }
                    }
                }

                // This line is reached only after a zero-byte read ends the copy loop.
                downloaded = true;
                
            }
            catch (WebException ex)
            {
                Logger.Error(ex, "FTP");
            }
            catch (System.InvalidCastException ex)
            {
                Logger.Error(ex, "FTP");
            }

            return downloaded;

        }

    }
}
