/*
 * Handles the form-posted files of the current HTTP request: it checks their extension and saves
 * them under a virtual folder with a generated or given name. It also deletes files and extracts
 * zip archives. FileUpLoad builds a name and hands the saving to FileUpLoad2, which returns a
 * Result carrying the message; the other methods work on physical paths.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// 上传文件（表单文件域）、删除文件、解压文件
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 验证上传文件的扩展名，extList如"csv,xls"；没有上传文件时返回真
        /// </summary>
        public static bool ValidateFile(string inputName, string extList)
        {
            var file = HttpContext.Current.Request.Files[inputName];
            if (file == null || string.IsNullOrEmpty(file.FileName)) return true;
            // Extensions are compared in lowercase and without dots, so "a.CSV" matches extList
            // "csv, .xls".
            var ext = Path.GetExtension(file.FileName).TrimStart('.').ToLower();
            return extList.ToLower().Split(',').Select(o => o.Trim().TrimStart('.')).Contains(ext);
        }

        /// <summary>
        /// 上传文件到虚拟目录，文件名自动生成，返回虚拟路径；没有上传文件时返回空字符串
        /// </summary>
        public static string FileUpLoad(string inputName, string virtualFolder)
        {
            var file = HttpContext.Current.Request.Files[inputName];
            if (file == null || string.IsNullOrEmpty(file.FileName) || file.ContentLength == 0) return "";
            // The name is the time down to milliseconds (17 digits), plus 4 random digits, plus
            // the lowercase extension. For example, folder "/upload/" and file a.JPG give /upload/
            // followed by 21 digits and .jpg.
            var virtualFile = string.Format("{0}/{1:yyyyMMddHHmmssfff}{2}{3}", virtualFolder.TrimEnd('/'), DateTime.Now,
                RandomHelper.GetRandomNumberString(4), Path.GetExtension(file.FileName).ToLower());
            var r = FileUpLoad2(inputName, virtualFile);
            // The failure message from FileUpLoad2 is dropped, so callers see only an empty
            // string.
            return r.Successful ? virtualFile : "";
        }

        /// <summary>
        /// 上传文件并保存为指定的虚拟路径文件，已有文件被覆盖
        /// </summary>
        public static Result FileUpLoad2(string inputName, string virtualFile)
        {
            var r = new Result();
            var file = HttpContext.Current.Request.Files[inputName];
            if (file == null || string.IsNullOrEmpty(file.FileName) || file.ContentLength == 0)
                return r.Return("没有上传文件");
            try
            {
                var physicalFile = HttpContext.Current.Server.MapPath(virtualFile);
                // Creating the directory first lets a virtual path name folders that do not exist
                // yet.
                Directory.CreateDirectory(Path.GetDirectoryName(physicalFile));
                file.SaveAs(physicalFile);
                return r.Return("上传成功", true);
            }
            catch (Exception ex)
            {
                return r.Return(ex.Message);
            }
        }

        /// <summary>
        /// 删除文件，文件不存在时返回假
        /// </summary>
        public static bool DeleteFile(string physicalPath)
        {
            if (!File.Exists(physicalPath)) return false;
            File.Delete(physicalPath);
            return true;
        }

        /// <summary>
        /// 解压zip文件到目录，覆盖已有文件
        /// </summary>
        public static Result UnZipFile(string zipFile, string targetDirectory)
        {
            var r = new Result();
            try
            {
                var root = Path.GetFullPath(targetDirectory);
                using (var zip = ZipFile.OpenRead(zipFile))
                {
                    foreach (var entry in zip.Entries)
                    {
                        // Each entry is resolved to a full path that must start with the target
                        // root. An entry such as ../a.txt stops extraction with a message, and
                        // entries extracted before it stay on disk.
                        var target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                        if (!target.StartsWith(root, StringComparison.Ordinal))
                            return r.Return("压缩包中有错误的路径：" + entry.FullName);
                        // Names ending in / are directory entries and only create the folder.
                        if (entry.FullName.EndsWith("/"))
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                }
                return r.Return("解压成功", true);
            }
            catch (Exception ex)
            {
                return r.Return(ex.Message);
            }
        }
    }
}
