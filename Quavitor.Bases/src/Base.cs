/*
 * Implements IBase by forwarding each call: the service client comes from Connect's shared cached
 * instance, XAML and file downloads go through DownHelper's static methods, and uploads and image
 * lookups create a new DownUpFile or AdvFiles on each call, so Base itself holds no state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using Quavitor.Bases.AppUserService;
using Quavitor.Bases.Method;

namespace Quavitor.Bases
{
    //基类 
    public class Base:IBase
    {
        public FreeUserSerClient GetClientSer(string address)
        {
            return Connect.GetClientSer(address);
        }
        /// <summary>
        /// Explicit interface implementation, so HttpDownXaml can be called only through an IBase
        /// reference, not on a Base variable.
        /// </summary>
        XElement IBase.HttpDownXaml(string downUri)
        {
            return DownHelper.HttpDownXaml(downUri);
        }
        public bool HttpDownFile(string downUri, string saveFilePath)
        {
            return DownHelper.HttpDownFile(downUri, saveFilePath);
        }
        public bool UpDateUpFile(string downUri)
        {
            var finishput = new DownUpFile();
            return finishput.UpDateUpFile(@downUri);
        }
        public KeyValuePair<ImageSource, string> GetImg(string filePath, string imgName)
        {  var eddWrapper = new AdvFiles();
            return eddWrapper.GetImg(filePath, imgName);
        }
    }
}
