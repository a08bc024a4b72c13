/*
 * Lets the user collapse or restore the two columns on either side of this splitter with two
 * three-state toggle buttons taken from its template. A click on either button first sets the
 * cursor and the drag step, then sets the other button's state. It then resizes column 0 and
 * column 2 of the parent Grid from the clicked button's new state. The width of column 0 is kept
 * in a field, so a null state can put it back after a collapse.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace Quavitor.Control.Controls
{        
    /// <summary>
    ///     分割处的控制按钮
    /// </summary>
    public partial class MyGridSplitter:GridSplitter
    {
        /// <summary>
        /// Pixel width given back to column 0 on a null state. Each collapse overwrites it with the
        /// live ActualWidth, and 200 is used only if a restore comes before any collapse.
        /// </summary>
        private double _leftWidth = 200;
        private ToggleButton _rightButton;
        private ToggleButton _leftButton;

        #region 初始化
        /// <summary>
        ///     初始化 <see cref="MyGridSplitter" /> 类的新实例
        /// </summary>
        public MyGridSplitter()
        {            
            InitializeComponent();
        }
        /// <summary>
        ///     控件加载
        /// </summary>
        public override void OnApplyTemplate(){
            base.OnApplyTemplate(); 
            // The template must contain ToggleButtons named "sp" and "sp1". If either is missing,
            // FindName returns null and subscribing to Click throws.
            _leftButton = (ToggleButton)this.Template.FindName("sp", this); 
            _leftButton.Click+=sp_Click;        
            _rightButton = (ToggleButton)this.Template.FindName("sp1", this);
            this._rightButton.Click+=sp1_Click;
          
        }

        #endregion

        #region 按钮事件
        /// <summary>
        ///     点击关闭左边区域
        /// </summary>
        private void sp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // False and true both lock dragging. Null turns dragging back on with a 1-pixel
                // step and the resize cursor.
                bool? isChecked = this._leftButton.IsChecked;
                if(isChecked == false){
                    base.Cursor = System.Windows.Input.Cursors.Arrow;                 
                    // A drag snaps to whole multiples of DragIncrement, so with double.MaxValue no
                    // real drag reaches a step and the splitter stays put.
                    base.DragIncrement = double.MaxValue;
                    // Setting IsChecked from code raises no Click, so the right button's handler
                    // and ApplyRightState do not run here.
                    this._rightButton.IsChecked = true;
                }else if(isChecked == null){
                    base.Cursor = System.Windows.Input.Cursors.SizeWE;   
                    base.DragIncrement = 1;
                    this._rightButton.IsChecked = null;
                }else {
                    base.Cursor = System.Windows.Input.Cursors.Arrow;                 
                    base.DragIncrement = double.MaxValue;
                }
                // Left true collapses column 0, left false collapses column 2, and null restores
                // the saved width.
                this.ApplyLeftState(this._leftButton.IsChecked);
            } catch (System.Exception){}
        }

        /// <summary>
        ///     点击关闭右边区域
        /// </summary>
        private void sp1_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Mirrors the left handler. Whatever the right button's state, the left button
                // ends up locked or unlocked with it.
                bool? isChecked = this._rightButton.IsChecked;
                if(isChecked == false){
                    base.Cursor = System.Windows.Input.Cursors.Arrow;
                    base.DragIncrement = double.MaxValue;
                    this._leftButton.IsChecked = true;
                }else if(isChecked == null){
                    base.Cursor = System.Windows.Input.Cursors.SizeWE;
                    base.DragIncrement = 1.0;
                    this._leftButton.IsChecked = null;
                }else {
                    base.Cursor = System.Windows.Input.Cursors.Arrow;
                    base.DragIncrement = double.MaxValue;
                }
                this.ApplyRightState(this._rightButton.IsChecked);
            }catch (System.Exception){}
        }
        #endregion

        #region 辅助方法
        /// <summary>
        ///     设置列宽
        /// </summary>
        private void ApplyRightState(bool? state)
        {
            // Assumes the parent is a Grid with at least three columns, with the two panes in
            // columns 0 and 2.
            var panel = (Grid)base.Parent;
            var panel2 = panel.ColumnDefinitions[0];
            var panel3 = panel.ColumnDefinitions[2];
            bool? flag = state;
            if(flag == false)
            {
                // Saves the width before zeroing it. For example, at 250 pixels, 250 is kept and a
                // later null state gives column 0 250 pixels again.
                this._leftWidth = panel2.ActualWidth;
                panel2.Width = new GridLength(0.0, GridUnitType.Pixel);
                panel3.Width = new GridLength(1.0, GridUnitType.Star);
                return;
            }
            if (state == null) {
                panel2.Width = new GridLength(this._leftWidth, GridUnitType.Pixel);
                panel3.Width =  new GridLength(1d, GridUnitType.Star);
                return;
            }
            bool? flag2 = state;
            if(flag2 == true)
            {
                // Right true collapses column 2 and lets column 0 take all the star space.
                panel3.Width =  new GridLength(0d, GridUnitType.Pixel);
                panel2.Width = new GridLength(1d, GridUnitType.Star);
            }
        }

        /// <summary>
        ///     设置列宽
        /// </summary>
        private void ApplyLeftState(bool? state)
        {
            var panel = (Grid)base.Parent;
            var panel2 = panel.ColumnDefinitions[0];
            var panel3 = panel.ColumnDefinitions[2];
            bool? flag = state;
            if(flag == true){
                panel2.Width = new GridLength(0.0, GridUnitType.Pixel);
                panel3.Width = new GridLength(1.0, GridUnitType.Star);
                return;
            }
            if(state==null){
                panel2.Width = new GridLength(this._leftWidth, GridUnitType.Pixel);
                panel3.Width = new GridLength(1.0, GridUnitType.Star);
                return;
            }
            bool? flag2 = state;
            if(flag2 == false)
            {
                // Saves column 0's width before it becomes star, so a later restore gets the pixel
                // width it had before.
                this._leftWidth = panel2.ActualWidth;
                panel2.Width = new GridLength(1.0, GridUnitType.Star);
                panel3.Width = new GridLength(0.0, GridUnitType.Pixel);
            }
        }
        #endregion
    }
}
