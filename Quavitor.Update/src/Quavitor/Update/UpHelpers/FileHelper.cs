/*
 * Downloads a gzip-compressed, binary-serialized ArrayList from a URL and returns it, making up to
 * three attempts. HttpDownFile decompresses the whole response into a memory stream, rewinds it,
 * and deserializes it through UBinders. UBinders resolves only ZipFileInfo from the executing
 * assembly and ArrayList, and throws SerializationException for any other type name. That
 * exception is caught and retried like a network failure, and the third failure is rethrown to the
 * caller.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;
using System.Reflection;

namespace Quavitor.Update.UpHelpers
{
    class FileHelper 
    {
        internal static ArrayList HttpDownFile(object url)
        {
            ArrayList filelistData = new ArrayList();
            // Attempts run with i = 0, 1 and 2; a successful deserialization breaks out, so a
            // failure on attempt 0 or 1 just loops again.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    var httpRequest = WebRequest.Create((string)url) as HttpWebRequest;
                    var httpResponse = httpRequest.GetResponse() as HttpWebResponse;
                    using (Stream responseStream = httpResponse.GetResponseStream())
                    {
                        using (Stream tempStream = new MemoryStream())
                        {
                            // leaveOpen is true, so disposing the gzip stream leaves the response
                            // stream for the outer using to dispose.
                            using (GZipStream zipStream = new GZipStream(responseStream, CompressionMode.Decompress, true))
                            {
                                int size;
                                var bytes = new byte[4096];
                                while ((size = zipStream.Read(bytes, 0, bytes.Length)) != 0)
                                {
                                    tempStream.Write(bytes, 0, size);
                                }
                            }
                            tempStream.Flush();
                            // After the copy loop the position is at the end, so without rewinding
                            // Deserialize would find no data.
                            tempStream.Position = 0;
                            IFormatter formatter = new BinaryFormatter();
                            formatter.Binder = new UBinders();
                            // If the root object is not an ArrayList the cast throws, and that is
                            // retried like any other failure.
                            filelistData = (ArrayList)formatter.Deserialize(tempStream);
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // Only the last attempt rethrows, which keeps its stack trace; exceptions from
                    // earlier attempts are discarded.
                    if (i == 2)
                    {
                        throw;
                    }
                }
            }
            return filelistData;
        }

        private class UBinders : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var currentAssembly = Assembly.GetExecutingAssembly();
                var type = currentAssembly.GetType(typeName);
                // GetType returns null for names not defined in this assembly, so those fail this
                // test and fall through to the ArrayList check.
                if (type == typeof(ZipFileInfo))
                {
                    return type;
                }
                if (typeName == typeof(ArrayList).FullName)
                {
                    return typeof(ArrayList);
                }
                throw new SerializationException(typeName);
            }
        }
    }
}
