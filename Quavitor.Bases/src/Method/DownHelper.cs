/*
 * Fetches content over HTTP with up to three attempts per call: an XML document, a raw file
 * written to disk, or a gzip-compressed BinaryFormatter payload deserialized into an ArrayList,
 * while GetZipFileList reads a local gzip file in that same format. Both gzip readers decompress
 * the whole stream into a MemoryStream, rewind it, and deserialize through UBinders, which admits
 * only ZipFileInfo, ZipImgInfo and ArrayList by type name. The network methods catch every
 * exception and report failure only through null, false or an empty list.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Collections;

namespace Quavitor.Bases.Method
{
    internal class DownHelper
    {
        #region v3继承
        /// <summary>
        /// 下载并解析XAML
        /// </summary>
        /// <param name="downUri">物理Uri绝对Url地址</param>
        /// <returns>XML元素，失败返回null</returns>
        internal static XElement HttpDownXaml(object downUri)
        {
            // A timeout, HTTP error or malformed XML in one attempt is swallowed and the loop
            // tries again; after the third failure the method returns null.
            for (int i = 0; i < 3; i++) //重试
            {
                try
                {
                    //引用流
                    var request = WebRequest.Create(downUri as string) as HttpWebRequest;
                    // Timeout is in milliseconds, so each attempt waits about two seconds for a
                    // response before throwing into the catch.
                    request.Timeout = 2000;
                    var response = request.GetResponse() as HttpWebResponse;
                    using (Stream reader = response.GetResponseStream())
                    {
                        return XElement.Load(reader); //返回
                    }
                }
                catch (Exception) { } //不处理异常
            }
            return null;
        }
        #endregion

        #region 简单文件下载
        /// <summary>
        /// 原始下载，提供下载路径和保存路径
        /// </summary>
        internal static bool HttpDownFile(object downUri, object saveFilePath)
        {
            for (int i = 0; i < 3; i++) //重试
            {
                // A null, empty or non-string downUri returns false at once from inside the try,
                // so that case is not retried.
                try
                {
                    //检查测试
                    if (string.IsNullOrEmpty(downUri as string)) return false;

                    //创建路径
                    if (!Directory.Exists(Path.GetDirectoryName(saveFilePath as string))) Directory.CreateDirectory(Path.GetDirectoryName(saveFilePath as string));

                    //创建web读取流
                    HttpWebRequest request = WebRequest.Create(downUri as string) as HttpWebRequest;
                    request.Timeout = 2000;
                    var response = request.GetResponse() as HttpWebResponse;
                    // The target file is opened with FileMode.Create, so an existing file is
                    // truncated, and a retry after a partial copy starts again from an empty file.
                    using (Stream reader = response.GetResponseStream())
                    {
                        //创建写入流
                        using (var writer = new FileStream(saveFilePath as string, FileMode.Create))
                        {
                            // 缓冲区
                            byte[] buf = new byte[1024];

                            // 写入到文件
                            int len = reader.Read(buf, 0, buf.Length);
                            // Read returning 0 marks the end of the response body; a short read
                            // just writes fewer bytes than the 1024-byte buffer holds.
                            while (len > 0)
                            {
                                writer.Write(buf, 0, len);
                                
                                //再次读取
                                len = reader.Read(buf, 0, buf.Length);
                            }
                            writer.Close();
                        }
                        reader.Close();
                    }
                    // Reached only after the whole body is copied; an exception earlier, including
                    // one from directory creation, leads to another attempt and finally to false.
                    return true; //返回
                }
                catch (Exception) { } //不处理异常
            }
            return false;
        }

        /// <summary>
        /// 解压下载压缩包
        /// </summary>
        internal static ArrayList HttpDownFile(object url)
        {
            // If all three attempts fail, the caller gets this empty list rather than null.
            ArrayList list = new ArrayList();
            for (int i = 0; i < 3; i++) //重试
            {
                try
                {
                    //引用流
                    var request = WebRequest.Create(url as string) as HttpWebRequest;
                    // No Timeout is set here, unlike the other downloads, so the request uses the
                    // HttpWebRequest default.
                    var response = request.GetResponse() as HttpWebResponse;
                    using (Stream tempStream = response.GetResponseStream())
                    {
                        //接受、输出流
                        using (Stream receStream = new MemoryStream())
                        {
                            // leaveOpen true keeps tempStream open when the GZipStream is
                            // disposed; the enclosing using closes it afterwards.
                            using (Stream outStream = new GZipStream(tempStream, CompressionMode.Decompress, true))
                            {
                                // 缓冲区
                                byte[] buf = new byte[4096]; int of = 0;

                                // 写入到内存流
                                while ((of = outStream.Read(buf, 0, buf.Length)) > 0)
                                    receStream.Write(buf, 0, of);
                            }

                            // The MemoryStream is rewound after writing, since Deserialize reads
                            // from the current position and would otherwise start at the end.
                            receStream.Flush(); receStream.Position = 0;
                            IFormatter formatter = new BinaryFormatter();
                            formatter.Binder = new UBinders(); 
                            // A payload holding a type that UBinders rejects throws here, and the
                            // catch treats that like a network failure and downloads again.
                            list = (ArrayList)formatter.Deserialize(receStream);
                        }
                    }
                    // Leaves the retry loop after the first successful deserialization.
                    break; //返回
                }
                catch (Exception) { } //不处理异常
            }
            return list;
        }
        #endregion


        #region 压缩包下载
        /// <summary>
        /// 获得压缩列表
        /// </summary>
        internal static ArrayList GetZipFileList(object zipFilePath)
        {
            Stream tempStream; //缓存
            // A missing file yields an empty list; unlike the download methods, decompression and
            // deserialization errors here are not caught and reach the caller.
            if (File.Exists(zipFilePath as string))
                tempStream = File.OpenRead(zipFilePath as string);
            else
                return new ArrayList();
            
            // Disposes the already-opened file stream when the block exits, including when
            // Deserialize throws.
            using (tempStream)
            {
                //接受、输出流
                using (Stream receStream = new MemoryStream())
                {
                    using (Stream outStream = new GZipStream(tempStream, CompressionMode.Decompress, true))
                    {
                        // 缓冲区
                        byte[] buf = new byte[4096]; int of = 0;

                        // 写入到内存流
                        while ((of = outStream.Read(buf, 0, buf.Length)) > 0)
                            receStream.Write(buf, 0, of);
                    }

                    receStream.Flush(); receStream.Position = 0;
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new UBinders(); 
                    return (ArrayList)formatter.Deserialize(receStream);
                }
            }
        }
        #endregion


        #region 序列号处理
        /// <summary>
        /// Matches only on typeName and ignores assemblyName, so a type with the same full name
        /// from any assembly binds to the local class.
        /// </summary>
        internal class UBinders : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(ZipFileInfo).FullName) return typeof(ZipFileInfo);
                if (typeName == typeof(ZipImgInfo).FullName) return typeof(ZipImgInfo);
                if (typeName == typeof(ArrayList).FullName) return typeof(ArrayList);
                // Throwing here aborts Deserialize for the whole payload.
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
        #endregion
    }
}
