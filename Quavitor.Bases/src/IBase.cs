using System.Collections.Generic;
using System.Windows.Media;
using System.Xml.Linq;
using Quavitor.Bases.AppUserService;

namespace Quavitor.Bases
{
    //基类接口
    public interface IBase
    {
        FreeUserSerClient GetClientSer(string address);
        XElement HttpDownXaml(string downUri);
        bool HttpDownFile(string downUri, string saveFilePath);
        bool UpDateUpFile(string downUri);
        KeyValuePair<ImageSource, string> GetImg(string filePath, string imgName);
    }
}
