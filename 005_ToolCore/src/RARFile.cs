/*
 * Extracts or creates RAR archives by running WinRAR.exe from the WinRAR folder under
 * INI.CommonAppData, blocking until it exits; the exit code is not read. Extraction first makes
 * sure the output folder exists and has its files deleted.
 */
using System;
using System.Diagnostics;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;

namespace ToolCore
{
    public class RARFile
    {
        /// <summary>
        /// The output directory is created, or has its files cleared, before extraction. All
        /// exceptions are logged; callers tell success by decoding the extracted file.
        /// </summary>
        public static void ExtractRarFile(string rarFilePath, string outputDirectory)
        {
            try
            {
                if (!System.IO.Directory.Exists(outputDirectory))
                {
                    System.IO.Directory.CreateDirectory(outputDirectory);
                    System.Threading.Thread.Sleep(30);
                }
                else
                {
                    //清除目录的文件内容
                    INI.DeleteDirFiles(outputDirectory);
                    System.Threading.Thread.Sleep(30);

                }

                //解压文件

                ExtractFileWinrar(rarFilePath, outputDirectory);

            }
            catch (Exception ex)
            {
                Logger.Error(ex, "ExtractRarFile");
            }
        }

        public static void CompressFolderToRar(string sourceDir, string outputPath)
        {
           

            CompressFileWinrar(sourceDir, outputPath);
        }

        public static void ExtractFileWinrar(string archivePath, string outputPath)
        {
            ProcessStartInfo proInfo = new ProcessStartInfo();
            proInfo.FileName = INI.CommonAppData + "WinRAR\\WinRAR.exe";
            //命令行：x -ep1 filename.zip, 解压到指定目录。输出ok，返回0；失败则返回1
            // -ep1 为了只解压压缩包中的内容，而不把目录也一起解压出
            proInfo.Arguments = "x -ep1 -ibck " + "\"" + (archivePath ?? "").Replace("\"", "") + "\"" + " " + "\"" + (outputPath ?? "").Replace("\"", "") + "\"";
            proInfo.UseShellExecute = true;

            Process.Start(proInfo).WaitForExit();
        }

        public static void CompressFileWinrar(string sourcePath, string archivePath)
        {
            ProcessStartInfo proInfo = new ProcessStartInfo();
            proInfo.FileName =INI.CommonAppData+"WinRAR\\WinRAR.exe";
            //命令行：a -afrar filename -r files，'-afrar'参数采用rar格式。
            // '-r'表示递归压缩所有子文件
            // -ep1 为了只压缩包中的内容，而不把目录也一起压出
            proInfo.Arguments = "a -afrar -r -ep1 -ibck " + "\"" + (archivePath ?? "").Replace("\"", "") + "\"" + " " + "\"" + (sourcePath ?? "").Replace("\"", "") + "\\*" + "\"";

            proInfo.UseShellExecute = true;

            Process.Start(proInfo).WaitForExit();
        }
    }
}
