///////////////////////////////////////////////////////////////////////////////////
// 文件名:PlanSearch.cs
// 功能描述：条件搜索计划, 用来保存程序的搜索条件
/////////////////////////////////////////////////////////////////////////////////////
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace Quavitor.Safes
{
    /// <summary>
    /// Holds one set of search criteria and its results, filling in defaults in the constructor.
    /// The five integer properties (SearchFormulaCount, AnalyIssueCount, CodeCount, PlanCycle,
    /// SearchResultCount) route their setters through OnPropertyChanged, which raises both
    /// PropertyChanged and DataChangle. All other properties are plain fields that change silently.
    /// Each PlanSearchItem threshold pairs an EPlanSearchOption with a Values number. Because the
    /// constructor runs before anyone can subscribe, its assignments raise no events.
    /// </summary>
    public class PlanSearch : INotifyPropertyChanged
    {
        private int searchFormulaCount;
        private int analyIssueCount;
        private int codeCount;
        private int planCycle;
        private int searchResultCount;
        private EChoiceItemList choiceItemName;
        private EChoiceItemList_Group choiceItemGroupName;
        private bool isSure;
        private PlanSearchItem completeCycle;
        private PlanSearchItem yesRate;
        private PlanSearchItem excessIssue;
        private PlanSearchItem maxRightCycle;
        private PlanSearchItem nowRightCycle;
        private PlanSearchItem maxErrorCycle;
        private PlanSearchItem nowErrorCycle;
        private bool searchState;
        private List<SSearchResultItem> searchResult;
        private string forecastSum;

        public PlanSearch()
        {
            // Every PlanSearchItem property is given a fresh instance here, so none is null after
            // construction. A caller that assigns null through a setter is not stopped.
            ExcessIssue = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 1 };
            YesRate = new PlanSearchItem {  Option = EPlanSearchOption.BigAndEqual, Values = 100 };

            // These assignments go through the notifying setters, but both events are still null
            // during construction, so nothing is raised.
            AnalyIssueCount = 30;
            CodeCount = 1;
            SearchFormulaCount = 30;

            //>=5
            PlanCycle = 3;
            CompleteCycle = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 5 };

            // The error-cycle limits use SmallAndEqual while the right-cycle limits below use
            // BigAndEqual. Each limit carries its own comparison rather than sharing one.
            MaxErrorCycle = new PlanSearchItem(){  Option = EPlanSearchOption.SmallAndEqual , Values =5  } ;
            NowErrorCycle = new PlanSearchItem(){  Option = EPlanSearchOption.SmallAndEqual , Values =0  } ;
  
            MaxRightCycle = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 5 };
            NowRightCycle = new PlanSearchItem() { Option = EPlanSearchOption.BigAndEqual, Values = 0 };

            // SearchResult starts as an empty list so callers can add items without a null check.
            SearchResult = new List<SSearchResultItem>();

        }


        /// <summary>
        /// DataChangle is raised after PropertyChanged for every notifying setter. It carries only
        /// empty EventArgs, so its handlers cannot tell which property changed.
        /// </summary>
        public event EventHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;



        /// <summary>
        /// Both events fire for each call, PropertyChanged first. Only the integer setters call
        /// this method.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            if (DataChangle != null)
                DataChangle(this, new EventArgs());

        }




        /// <summary>
        /// This setter and the other plain setters raise no events, so bound views and DataChangle
        /// subscribers do not see these changes.
        /// </summary>
        public EChoiceItemList ChoiceItemName {
            get { return choiceItemName; }
            set { choiceItemName = value; }
        }
        public EChoiceItemList_Group ChoiceItemGroupName {
            get { return choiceItemGroupName; }
            set { choiceItemGroupName = value; }
        }

        public bool IsSure {
            get { return isSure; }
            set { isSure = value; }
        }
        /// <summary>
        /// The notifying setters raise events even when the new value equals the old one. They do
        /// no range check, so zero or negative counts are stored as given.
        /// </summary>
        public int SearchFormulaCount {
            get { return searchFormulaCount; }
	        set 
	        { 
		        searchFormulaCount = value;
                OnPropertyChanged("SearchFormulaCount");
	        }
        }
        public int AnalyIssueCount {
            get { return analyIssueCount; }
	        set 
	        { 
                analyIssueCount = value;
                OnPropertyChanged("AnalyIssueCount");
	        }
        }
        public int CodeCount {
            get { return codeCount; }
	        set 
	        { 
                codeCount = value;
                OnPropertyChanged("CodeCount");
	        }
        }
        public int PlanCycle {
            get { return planCycle; }
	        set 
	        {
               planCycle =value;
                OnPropertyChanged("PlanCycle");
	        }
        }

        /// <summary>
        /// Replacing a PlanSearchItem, or changing its Option or Values, raises nothing from this
        /// class.
        /// </summary>
        public PlanSearchItem CompleteCycle {
            get { return completeCycle; }
            set { completeCycle = value; }
        }
        public PlanSearchItem YesRate {
            get { return yesRate; }
            set { yesRate = value; }
        }
        public PlanSearchItem ExcessIssue {
            get { return excessIssue; }
            set { excessIssue = value; }
        }
         
 
        public PlanSearchItem MaxRightCycle {
            get { return maxRightCycle; }
            set { maxRightCycle = value; }
        }
        public PlanSearchItem NowRightCycle {
            get { return nowRightCycle; }
            set { nowRightCycle = value; }
        }
        public PlanSearchItem MaxErrorCycle {
            get { return maxErrorCycle; }
            set { maxErrorCycle = value; }
        }
        public PlanSearchItem NowErrorCycle {
            get { return nowErrorCycle; }
            set { nowErrorCycle = value; }
        }


        public bool SearchState {
            get { return searchState; }
            set { searchState = value; }
        }
        /// <summary>
        /// SearchResultCount is a separate counter that this class does not keep in step with
        /// SearchResult.Count. The caller must update it after changing the list.
        /// </summary>
        public int SearchResultCount {
            get { return searchResultCount; }
	        set 
	        { 
		        searchResultCount = value;
                OnPropertyChanged("SearchResultCount");
	        }
        }
        public List<SSearchResultItem> SearchResult {
            get { return searchResult; }
            set { searchResult = value; }
        }
        /// <summary>
        /// ForecastSum is not set in the constructor, so it stays null until a value is assigned.
        /// </summary>
        public string ForecastSum {
            get { return forecastSum; }
            set { forecastSum = value; }
        }

 



    }
}
