using System;
using System.Windows;
using Quavitor.Update.UpHelpers;

namespace Quavitor.Update
{
    //更新程序入口：参数 0 启动参数，1 更新包地址，2 目标路径
    class App
    {
        internal static string[] _LoadValue;

        [STAThread]
        static void Main(string[] args)
        {
            _LoadValue = args;
            new Application().Run(new QuavitorUp().CreateWindow());
        }
    }
}
