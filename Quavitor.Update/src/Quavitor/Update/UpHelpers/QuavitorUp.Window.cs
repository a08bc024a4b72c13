using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Update.UpHelpers
{
    //更新窗口：后台线程执行 StartUp，显示进度，完成后关闭
    partial class QuavitorUp
    {
        private Window _window;
        private TextBlock _progressText;

        internal Window CreateWindow()
        {
            _progressText = new TextBlock { Margin = new Thickness(0, 10, 0, 0), TextWrapping = TextWrapping.Wrap };
            var panel = new StackPanel { Margin = new Thickness(20) };
            panel.Children.Add(new ProgressBar { Height = 16, IsIndeterminate = true });
            panel.Children.Add(_progressText);
            _window = new Window { Title = "Update", Width = 360, Height = 140, Content = panel,
                WindowStartupLocation = WindowStartupLocation.CenterScreen, ResizeMode = ResizeMode.NoResize };
            // These events come from the worker thread, so both handlers marshal to the window's
            // dispatcher. The progress text is the sender cast to string.
            UpdateProgress += (sender, e) => _window.Dispatcher.Invoke(() => _progressText.Text = (string)sender);
            UpdateOK += (sender, e) => _window.Dispatcher.Invoke(() => _window.Close());
            // Work starts only once the window is loaded, so progress has a window to show in. The
            // background thread does not keep the process alive.
            _window.Loaded += (sender, e) => new Thread(StartUp) { IsBackground = true }.Start();
            return _window;
        }
    }
}
