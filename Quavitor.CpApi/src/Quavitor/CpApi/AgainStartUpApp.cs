using System;
using System.Windows;

namespace Quavitor.CpApi
{
    /// <summary>
    /// 重启应用程序异常
    /// </summary>
    public class AgainStartUpApp : ApplicationException
    {

    }
}
