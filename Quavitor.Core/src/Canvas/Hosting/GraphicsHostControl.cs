namespace Canvas.Hosting
{
    /// <summary>
    /// 文字度量用的绘图面 (消息图片排版时量取文字宽度)
    /// </summary>
    internal class GraphicsHostControl
    {
        private readonly System.Drawing.Bitmap surface = new System.Drawing.Bitmap(1, 1);

        internal System.Drawing.Graphics Graphics()
        {
            return System.Drawing.Graphics.FromImage(surface);
        }
    }
}
