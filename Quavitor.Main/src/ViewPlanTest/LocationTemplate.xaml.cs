/*
 * Shows one of two panels according to the plan test mode given at construction, and reports
 * selection changes through SelectionItemChanged. The stored mode also gates both selection
 * handlers and ClearSelections, so in any mode other than DinMa_BuDinWei or DinMa_DinWei no event
 * is raised and nothing is cleared. The event's sender is a list of selected-item arrays, not the
 * control itself.
 */
namespace Quavitor.Main.ViewPlanTest {
	using Quavitor.Safes.EnumTypes;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Markup;
	public partial class LocationTemplate : System.Windows.Controls.UserControl {
		/// <summary>
		/// Set once in the constructor; every branch in this class compares against it to decide
		/// which controls are live.
		/// </summary>
		private Quavitor.Safes.EnumTypes.EChoicePlanTestItem choicePlanTestItem;
		public event System.Windows.RoutedEventHandler SelectionItemChanged;
		public LocationTemplate(Quavitor.Safes.EnumTypes.EChoicePlanTestItem eChoicePlanTestItem) {
			this.InitializeComponent();
			this.choicePlanTestItem = eChoicePlanTestItem;
			if ((this.choicePlanTestItem == EChoicePlanTestItem.DinMa_BuDinWei)) {
				P_NoLocation.Visibility = System.Windows.Visibility.Visible;
				P_Location.Visibility = System.Windows.Visibility.Collapsed;
			}
			else {
				// Any mode other than DinMa_BuDinWei or DinMa_DinWei changes no visibility, so both panels
				// keep the XAML default and stay visible.
				if ((this.choicePlanTestItem == EChoicePlanTestItem.DinMa_DinWei)) {
					P_NoLocation.Visibility = System.Windows.Visibility.Collapsed;
					P_Location.Visibility = System.Windows.Visibility.Visible;
				}
			}
		}
		
		#region 数字选项改变事件
		private void NoLocationSelectionChanged(object sender, RoutedEventArgs e) {
			List<string[]> items = null;
			if ((this.choicePlanTestItem == EChoicePlanTestItem.DinMa_BuDinWei)) {
				// The list is built only when something is subscribed, so changes with no
				// subscribers cost nothing.
				if ((this.SelectionItemChanged != null)) {
					items = new System.Collections.Generic.List<string[]>();
					items.Add(CT_NoLocation.GetSelectedItems());
					// Subscribers must cast sender to List<string[]>; here the list always holds
					// exactly one array.
					this.SelectionItemChanged(items, new System.Windows.RoutedEventArgs());
				}
			}
		}
		#endregion
		
		#region 数字选项改变事件
		private void LocationSelectionChanged(object sender, RoutedEventArgs e) {
			List<string[]> items = null;
			if ((this.choicePlanTestItem == EChoicePlanTestItem.DinMa_DinWei)) {
				if ((this.SelectionItemChanged != null)) {
					items = new List<string[]>();
					// Order matters: index 0 holds CT_Location1's selection through index 4 for
					// CT_Location5, so the list always has five entries.
					items.Add(CT_Location1.GetSelectedItems());
					items.Add(CT_Location2.GetSelectedItems());
					items.Add(CT_Location3.GetSelectedItems());
					items.Add(CT_Location4.GetSelectedItems());
					items.Add(CT_Location5.GetSelectedItems());
					this.SelectionItemChanged(items, new System.Windows.RoutedEventArgs());
				}
			}
		}
		#endregion
		
		#region 清除选择
		internal void ClearSelections() {
			if ((this.choicePlanTestItem == EChoicePlanTestItem.DinMa_BuDinWei)) {
				// Only the controls of the current mode's panel get -1; controls of the other
				// panel are left as they are.
				this.CT_NoLocation.SetSelectedIndex(-1);
			}
			else {
				if ((this.choicePlanTestItem == EChoicePlanTestItem.DinMa_DinWei)) {
					this.CT_Location1.SetSelectedIndex(-1);
					this.CT_Location2.SetSelectedIndex(-1);
					this.CT_Location3.SetSelectedIndex(-1);
					this.CT_Location4.SetSelectedIndex(-1);
					this.CT_Location5.SetSelectedIndex(-1);
				}
			}
		}
		#endregion
	}
}
