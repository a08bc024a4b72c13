/*
 * Shows one analysis plan item. It binds the plan as DataContext, sets the code-count range from
 * the analysis defaults, runs a search and fills the formula grid, result count and pager from the
 * plan's results. A search runs in one of two ways: on a background thread when a custom formula
 * has just been appended, with the main window blocked until SearchFinished is marshalled back
 * through the Dispatcher, or synchronously through IndexFormulaSearch. A DataChangle event from
 * the plan copies values between the plan and its selected formula and then searches again.
 * Context-menu handlers copy or save the results, and the pager shows 1000 results per page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Quavitor.Core;
using System.Windows.Controls.Primitives;
using Quavitor.Safes.ClassTypes;
using Quavitor.Control.Controls;
using System.Threading;
using System.Collections.Generic;
using Quavitor.Safes;
using System.Linq;
using Quavitor.Safes.EnumTypes;
using System.Windows.Media.Animation;
using Quavitor.CpApi;

namespace Quavitor.Main.ViewPlan
{
	/// <summary>
	/// 分析方案项模板
	/// </summary>
	public partial class ItemTemplate : UserControl
	{
		
		/// <summary>
		/// 当前显示的方案项
		/// </summary>
		PlanItem currentplan;
		/// <summary>
		/// Scroll viewer taken from the grid template the first time results are shown and reused
		/// afterwards. It stays null if the template has no element named DG_ScrollViewer.
		/// </summary>
		ScrollViewer bd;
		/// <summary>
		/// 正在同步公式数据
		/// </summary>
		bool updating;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ItemTemplate()
		{	
			
			InitializeComponent();
			// PlanMenu_Click identifies these menu items by comparing their Tag with the same
			// resource strings 1298 and 350, so the two places must match.
			MI_CopyPlan.Tag = global::ResourceStrings.Strings.Get(1298);
			MI_CopyGroup.Tag = global::ResourceStrings.Strings.Get(350);
		}
		
		
		
		/// <summary>
		/// 加载分析方案并新建自定义公式
		/// </summary>
		/// <param name="plan">方案</param>
		internal void ShowPlanItem(PlanItem plan)
		{
			currentplan = plan;
			// Passing true appends a custom formula and runs the search on a background thread.
			LoadPlanItem(true);
		}
		/// <summary>
		/// 加载分析方案
		/// </summary>
		/// <param name="plan">方案</param>
		internal void SetPlanItem(PlanItem plan)
		{
			currentplan = plan;
			// Passing false keeps the plan's existing FormulaIndex and searches synchronously.
			LoadPlanItem(false);
		}
		/// <summary>
		/// 加载一方案
		/// </summary>
		void LoadPlanItem(bool loadsearch)
		{
			ICore core;
			
			SAnalyTypeDefaultSetUp settibgd;
			
			CFormulaItem newformula,item;

			// Template bindings read the plan itself, while the group-number panel binds to the
			// application-wide plan project.
			DataContext = currentplan;
			P_PlanGroupNumb.DataContext = Quavitor.Safes.App.PlanProject;
			//注册事件
			DG_DisFormula.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGrid_LoadingRow);
			CB_FormulaList.DeleteItem += new RoutedEventHandler(FormulaList_DeleteItem);
			
			core = new CoreMeth();
			core.RegisteredContextMenu(GD_MenuPanel);

			settibgd = core.GetAnalyDefaultSetUp(currentplan.ChoiceItemName);
			TD_CodeCount.MinValue = 1;
			// The range runs from 1 to MaxCount - 1, so MaxCount 10 gives 1..9. With MaxCount 2
			// the range collapses to 1..1 and the control is disabled.
			TD_CodeCount.MaxValue = settibgd.MaxCount -1;
			if (TD_CodeCount.MinValue == TD_CodeCount.MaxValue)
				TD_CodeCount.IsEnabled = false;

			if (loadsearch)
			{
				newformula = new CFormulaItem();
				newformula.FormulaName = "自定义";
				newformula.AnalyIssueCount = 20;
				newformula.CodeCount = settibgd.CodeCount;
				newformula.PlanCycle = settibgd.PlanCycle;
				currentplan.FormulaItems.Add(newformula);
				// FormulaIndex is set to 0, so the values copied below come from the first formula
				// in the list.
				currentplan.FormulaIndex = 0;
			}
			// Copies the selected formula's issue count, code count and cycle onto the plan before
			// the search. The indexer throws if FormulaIndex lies outside FormulaItems.
			item = currentplan.FormulaItems[currentplan.FormulaIndex];
			currentplan.AnalyIssueCount = item.AnalyIssueCount;
			currentplan.CodeCount = item.CodeCount;
			currentplan.PlanCycle = item.PlanCycle;

			StartSearch(loadsearch);
			currentplan.DataChangle += new EventHandler(PlanDataChanged);
		}

		
		
		/// <summary>
		/// 将计划内容显示在界面控件上
		/// </summary>
		void FillItemToControl()
		{
			object template;
			int count = 0;
			TB_SearchTip.Visibility = Visibility.Collapsed;
			// Restores input to the main window, which StartSearch disables during a background
			// search.
			Application.Current.MainWindow.IsHitTestVisible = true;
			// Clearing ItemsSource first makes the grid rebind even when NowFormulaDispaly returns
			// the same collection.
			DG_DisFormula.ItemsSource = null;
			DG_DisFormula.ItemsSource = currentplan.NowFormulaDispaly;
			if (bd == null)
			{
				template = DG_DisFormula.Template.FindName("DG_ScrollViewer", DG_DisFormula);
				bd = template as ScrollViewer;
			}
			if (bd != null)
			{
				bd.ScrollToEnd();
			}
			TB_ForecastCount.Text = currentplan.AutoGroupResultList.Count().ToString();
			DP_DataPager.MinDataPage = currentplan.AutoGroupResultList.Count() < 1 ? 0 : 1;
			// The page count is the ceiling of results / 1000. For example, 2500 results give 2 +
			// 1 = 3 pages. With 0 results the max, min and selected pages are all 0.
			count = currentplan.AutoGroupResultList.Count / 1000;
			if (currentplan.AutoGroupResultList.Count % 1000 > 0)
			{
				count++;
			}
			DP_DataPager.MaxDataPage = count;
			DP_DataPager.SelectPage = currentplan.AutoGroupResultList.Count() < 1 ? 0 : 1;
			GC.Collect();
		}

		
		/// <summary>
		/// 数据页改变
		/// </summary>
		void DataPageChanged(object sender, RoutedEventArgs e)
		{
			
			// The pager passes the page number as sender, not the control.
			int pagenumb = (int)sender;
			/*获取页码*/
			int iSearch;
			List<string> seq = new List<string>();
			string allseq;
			if (currentplan.AutoGroupResultList.Count >= 1)
			{
				// Page n starts at index (n - 1) * 1000. Page 3 covers indices 2000 to 2999, or
				// fewer on the last page.
				for (iSearch = pagenumb * 1000 - 1000; iSearch < currentplan.AutoGroupResultList.Count; iSearch++)
				{
					if (seq.Count >= 1000)
					{
						break;
					}

					// Each result's codes are joined with commas, one result per line.
					seq.Add(String.Join(",", currentplan.AutoGroupResultList[iSearch]));
				}
			}
			allseq = String.Join(System.Environment.NewLine, seq);

			TB_ForecastSum.Text = allseq;

			seq.Clear();
		}

		/// <summary>
		/// 复制或保存方案数据
		/// </summary>
		void PlanMenu_Click(object sender, RoutedEventArgs e)
		{
			string copytext;
			string separator;
			List<string> gethis;
			try
			{
				// Dispatches on the menu item's Tag. Resource 1298 copies the formatted plan,
				// resource 350 copies all result groups, and "2" saves the groups to a text file.
				string tag = (((MenuItem)sender).Tag).ToString();
				if (tag == global::ResourceStrings.Strings.Get(1298))
				{
					ICore core = new CoreMeth();
					copytext = core.FormatPlanBetItemsText(new List<PlanItem>() { currentplan });
					/*数据框录入*/
					Clipboard.SetDataObject(copytext, true);
					global::Diagnostics.TipPopup.DisplayTip("已复制到剪贴板。", DG_DisFormula);
				}
				else if (tag == global::ResourceStrings.Strings.Get(350))
				{
					gethis = (from x in currentplan.AutoGroupResultList
							  select String.Join(",", x)).ToList();
					// Groups are separated by resource string 4896 when the semicolon setting is
					// on, and by new lines otherwise.
					separator = Quavitor.Safes.App.AppCoreProject.IsSemicolonSpiltResource
						? global::ResourceStrings.Strings.Get(4896)
						: Environment.NewLine;
					/*数据框录入*/
					Clipboard.SetDataObject(String.Join(separator, gethis), true);
					global::Diagnostics.TipPopup.DisplayTip("已复制到剪贴板。", DG_DisFormula);
				}
				else if (tag == "2")
				{
					gethis = (from x in currentplan.AutoGroupResultList
							  select String.Join(",", x)).ToList();
					ICpApi api = new CpApi.CpApi();
					// Passes resource 8144 as the first argument, with one line per group.
					api.SaveTextFile(global::ResourceStrings.Strings.Get(8144), gethis);
				}
			}
			
			catch (System.Exception)
			{
				// An exception from the cast, the clipboard or the save is shown as a tip and not
				// rethrown.
				global::Diagnostics.TipPopup.DisplayTip("未能成功复制数据！检查中发生了不可描述的异常。", Application.Current.MainWindow);
			}
		}

		

		/// <summary>
		/// 复制值
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">参数</param>
		void CopyValue_Click(object sender, RoutedEventArgs e)
		{
			TextBlock textblock;
			try
			{
				string tag = (((MenuItem)sender).Tag).ToString();
				// Tag "2" selects every cell first, so the same path copies the whole grid.
				if (tag=="2")
				{
					
					/*选取全部单元格*/
					DG_DisFormula.SelectAllCells();
				}
				if ((DG_DisFormula.SelectedCells.Count) >= 1)
				{
					ICpApi api = new CpApi.CpApi();

					List<string>  finaldata = new List<string>();
					List<string> analylist  = new List<string>();
					object copygrid = null;
					DataGridRow row = null;
					foreach (DataGridCellInfo info in DG_DisFormula.SelectedCells)
					{
						/*获取选中单元格*/
						row = DG_DisFormula.ItemContainerGenerator.ContainerFromItem(info.Item) as DataGridRow;
						if (row == null)
						{
							continue;
						}

						// When the row changes, the cells collected so far are flushed as one
						// tab-separated line. Cells of one row that are not adjacent in
						// SelectedCells end up on separate lines.
						if (copygrid != row)
						{
							if (analylist.Count >= 1)
							{
								finaldata.Add(String.Join("\t", analylist));
								analylist.Clear();
							}
						}
						FrameworkElement cellcontent = info.Column.GetCellContent(row);
						if (cellcontent is TextBlock)
						{
							textblock = cellcontent as TextBlock;
						}
						else if (cellcontent is ContentPresenter)
						{
							ContentPresenter c1 = cellcontent as ContentPresenter;
							// Template columns wrap their content in a ContentPresenter, so
							// GetVisualChild searches inside it for a TextBlock. A cell with no
							// TextBlock adds nothing, which shifts the later values of that line
							// left.
							textblock = api.GetVisualChild<TextBlock>(c1);
						}
						else
						{
							textblock = null;
						}

						if (textblock != null)
						{
							analylist.Add(textblock.Text);
						}

						copygrid = row;
					}
					/*筛选最后一行的数据*/
					if (analylist.Count >= 1)
					{
						// Flushes the last row, which the loop itself never closes.
						finaldata.Add(String.Join("\t", analylist));
						analylist.Clear();
					}
					/*数据框录入*/
					Clipboard.SetDataObject(String.Join(Environment.NewLine, finaldata), true);
				}
			}
			catch(System.Exception)
			{
				global::Diagnostics.TipPopup.DisplayTip("未能成功复制数据！检查中发生了不可描述的异常。", DG_DisFormula);
			}
			

		}

		/// <summary>
		/// 删除公式项
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void FormulaList_DeleteItem(object sender, RoutedEventArgs e)
		{
			// Refuses to delete when only one formula remains, so the plan always keeps at least
			// one.
			if ((CB_FormulaList.Items.Count) > 1)
			{	
				try
				{
					int olditem = CB_FormulaList.SelectedIndex;
					// The sender is the combo item whose DataContext is the formula to remove.
					currentplan.FormulaItems.Remove((CFormulaItem)((ComboBoxItem)sender).DataContext);
					// If the removal cleared the selection, the same index is selected again, or
					// the last item when the old index is now past the end. For example, removing
					// index 4 of 5 selects index 3.
					if (CB_FormulaList.SelectedIndex < 0)
					{
						if (currentplan.FormulaItems.Count()-1 >= olditem)
						{
							CB_FormulaList.SelectedIndex = olditem;
						}
						else
						{
							CB_FormulaList.SelectedIndex = currentplan.FormulaItems.Count()-1;
						}
					}
				}
				catch (Exception)
				{
					global::Diagnostics.TipPopup.DisplayTip("未能成功复制数据！检查中发生了不可描述的异常。", DG_DisFormula);
				}
			}
			else
			{
				global::Diagnostics.TipPopup.DisplayTip("至少须有一个分析方案！", DG_DisFormula);
			}
		}

		
		/// <summary>
		/// 开始搜索
		/// </summary>
		internal void StartSearch(bool a)
		{
			if (a)
			{
				// Background path: input to the whole main window is disabled and the search tip
				// stays visible until SearchFinished restores both.
				Application.Current.MainWindow.IsHitTestVisible = false;
				TB_SearchTip.Visibility = Visibility.Visible;
				Thread creater = new Thread(new ThreadStart(SearchGroup));
				// A background thread does not keep the process alive if the application exits
				// during a search.
				creater.IsBackground = true;
				creater.Start();
			}
			else
			{
				ICore core = new CoreMeth();
				core.IndexFormulaSearch(currentplan);
				FillItemToControl();
			}
		}
		/// <summary>
		/// 寻找组合
		/// </summary>
		void SearchGroup()
		{
			ICore core = new CoreMeth();
			core.DefaultSearch(currentplan);
			// Invoke blocks this worker until SearchFinished has run on the UI thread, which is
			// the only thread allowed to touch the controls.
			Application.Current.Dispatcher.Invoke(new Action(SearchFinished), new object[0]);
		}
		/// <summary>
		/// 搜索完成
		/// </summary>
		void SearchFinished()
		{
			FillItemToControl();
			TB_SearchTip.Visibility = Visibility.Collapsed;
			Application.Current.MainWindow.IsHitTestVisible = true;
		}

		/// <summary>
		/// 方案数据改变，同步当前公式
		/// </summary>
		void PlanDataChanged(object sender, EventArgs e)
		{
			CFormulaItem item;
			string propertyname;
			// If the assignments below raise DataChangle again, the updating flag makes those
			// nested calls return at once.
			if (currentplan.FormulaIndex < 0 || updating)
				return;
			item = currentplan.FormulaItems[currentplan.FormulaIndex];
			if (item == null)
				return;
			updating = true;
			// The event passes a property name as sender. When it equals resource 8192, the
			// formula's values are copied to the plan; any other name copies the plan's values
			// into the selected formula.
			propertyname = (string)sender;
			if (propertyname.Equals(global::ResourceStrings.Strings.Get(8192)))
			{
				currentplan.AnalyIssueCount = item.AnalyIssueCount;
				currentplan.CodeCount = item.CodeCount;
				currentplan.PlanCycle = item.PlanCycle;
			}
			else
			{
				item.AnalyIssueCount = currentplan.AnalyIssueCount;
				item.CodeCount = currentplan.CodeCount;
				item.PlanCycle = currentplan.PlanCycle;
			}
			updating = false;
			// Runs after the flag is cleared, so each accepted change triggers one synchronous
			// search.
			StartSearch(false);
		}

		/// <summary>
		/// 查找公式
		/// </summary>
		void BT_Search_Click(object a, RoutedEventArgs e)
		{
			// The count taken before the dialog shows whether it added formulas. If it did, the
			// first added one, at the old count, is selected.
			int searchFrmlNumb = (currentplan.FormulaItems.Count());
			SearchFormula win = new SearchFormula(currentplan, TD_CodeCount.MaxValue);
			win.Owner = (Application.Current.MainWindow);
			win.ShowDialog();
			if (currentplan.FormulaItems.Count() > searchFrmlNumb)
				CB_FormulaList.SelectedIndex = searchFrmlNumb;
		}

		/// <summary>
		/// 设置行号
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">加载的行参数</param>
		static void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			// Row headers show 1-based positions.
			e.Row.Header = e.Row.GetIndex() + 1;
		}

		/// <summary>
		/// 上下文菜单正要打开的事件
		/// </summary>
		/// <param name="sender">源</param>
		/// <param name="e">参数</param>
		void DataGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			// The copy-selected item is enabled only while at least one cell is selected.
			MI_CopySelectValue.IsEnabled = (DG_DisFormula.SelectedCells.Count >= 1);
		}
	}
}
