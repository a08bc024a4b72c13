using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using Quavitor.Core;
using Quavitor.Bases;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using Quavitor.Bases.AppUserService;

namespace Scheduling
{
	class LotteryDataLoader
	{
		#region 构造
		public LotteryDataLoader()
		{
			serviceBase = new Base();
			coreMeth = new CoreMeth();
		}
		#endregion

		IBase serviceBase;
		ICore coreMeth;
		string cacheTag = string.Empty;
		// The context of the thread that builds the loader (the UI thread, in LoadMainWin's rendered
		// handler): the merged draws are stored through it.
		SynchronizationContext uiContext = SynchronizationContext.Current;

		#region 事件
		internal delegate void RefreshCallback();
		public event EventHandler Refreshed;
		void OnRefreshed(bool a)
		{
			if (null != Refreshed)
				Refreshed(a, new EventArgs());
		}
		#endregion

		/// <summary>
		/// 获取最新数据
		/// </summary>
		internal void RequestNewestLottery()
		{
			var aSerClient = serviceBase.GetClientSer(App.QuavitorPathProject.SerAddress);
			aSerClient.GetLotteryNewestCompleted += OnLotteryNewestCompleted;

			aSerClient.GetLotteryNewestAsync(App.AppCoreProject.UserInfo, cacheTag);
		}//End Function

		void OnLotteryNewestCompleted(object a, GetLotteryNewestCompletedEventArgs e)
		{
			#region 最新数据。
			((FreeUserSerClient)a).GetLotteryNewestCompleted -= OnLotteryNewestCompleted;
			//获取数据失败
			if (null != e.Error)
			{
				OnRefreshed(false);
				return;
			}
			if (null != e.Result) 
			{
				// The tag is kept and sent with the next newest-draws request, so each request
				// carries the tag from the previous reply.
				cacheTag = e.Result.CacheTag;
				MergeLotteryData(e.Result.CacheData);
			}
			// A null result still counts as success; listeners receive the bool as the event
			// sender.
			OnRefreshed(true);
			#endregion
		}//End Function

		/// <summary>
		/// 获取未知数据
		/// </summary>
		internal void RequestLotteryIndexes()
		{
			var aSerClient = serviceBase.GetClientSer(App.QuavitorPathProject.SerAddress);
			aSerClient.GetLotteryIndexsCompleted += OnLotteryIndexsCompleted;
			// Last() throws on an empty history, so at least one stored draw is needed before the
			// indexes request; the newest issue is taken to be last because merges keep the list
			// sorted.
			var olastdata = App.AppCoreProject.LotteryData.Last();
			aSerClient.GetLotteryIndexsAsync(App.AppCoreProject.UserInfo, olastdata.LottIssue);
		}//End Function

		void OnLotteryIndexsCompleted(object a, GetLotteryIndexsCompletedEventArgs e)
		{
			#region 最新数据。
			((FreeUserSerClient)a).GetLotteryIndexsCompleted -= OnLotteryIndexsCompleted;
			//获取数据失败
			if (null != e.Error)
			{
				OnRefreshed(false);
				return;
			}
			if (null != e.Result)
			{
				MergeLotteryData(e.Result);
			}
			OnRefreshed(true);
			#endregion
		}//End Function

		void MergeLotteryData(List<Quavitor.Bases.AppUserService.LotteryData> lotteryData)
		{
			var dictionary=App.AppCoreProject.LotteryData.ToDictionary(k=>k.LottIssue );

			var refreshitem = (from a in lotteryData
							   where !dictionary.ContainsKey(a.Issue)
							   select new CLottDataItem()
							   {
								   LottIssue = a.Issue,
								   LottNumb = a.Numbers,
								   OpenTime = a.OpenTime
							   }).ToList();
			

			if (refreshitem.Count >= 1)
			{
				//刷新App。
				refreshitem.ForEach(a => dictionary.Add(a.LottIssue, a));

				//刷新UI
				uiContext.Send(delegate {
					//播放提示音。
					coreMeth.PlaySound(EPlaySound.Remind);
					// The stored list is replaced inside the UI thread's context, so the UI thread
					// sees the merged history, sorted by issue, in a single assignment and never a
					// half-built one.
					App.AppCoreProject.LotteryData = dictionary.Select(a=>a.Value).OrderBy(a => a.LottIssue).ToList();
				}, null);
			}
		}//End Function
	}//End Class
}//End Nameapce
