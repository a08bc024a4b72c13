/*
 * Holds the state for a plan-test screen: a collection of tab pages, a list of bonus settings, a
 * list of send entries and one send-settings object. The constructor fills every collection so
 * none of them is null right after creation, and it seeds nine default bonus settings. Only
 * changes to the send settings are reported through PropertyChanged. Setting a separate write-only
 * flag to true raises QQSendPlanTestSetUpChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Safes
{
    public class MenuPlanTest : INotifyPropertyChanged
    {
        public event EventHandler QQSendPlanTestSetUpChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        private void notifyPropertyChanged( string name )
        {
            // The null check means nothing is raised, and no exception is thrown, when no listener
            // is attached.
            if ( PropertyChanged != null ) { this.PropertyChanged( this, new PropertyChangedEventArgs( name ) ); }
        }

        private ObservableCollection<TabItem> _AllPlanTestItems;

        private List<CBonusSetUp> _BonusSetUps;

        private List<CSendsList> _PlanTestQQSendsList;

        private SendPlanTestSetUp _QQSendPlanTestSetUp;

        public ObservableCollection<TabItem> AllPlanTestItems
        {
            get
            {
                return _AllPlanTestItems;
            }
            set
            {
                _AllPlanTestItems = value;
            }
        }

        public List<CBonusSetUp> BonusSetUps
        {
            get
            {
                return _BonusSetUps;
            }
            set
            {
                _BonusSetUps = value;
            }
        }

        public List<CSendsList> PlanTestQQSendsList
        {
            get
            {
                return _PlanTestQQSendsList;
            }
            set
            {
                _PlanTestQQSendsList = value;
            }
        }

        public SendPlanTestSetUp QQSendPlanTestSetUp
        {
            get
            {
                return _QQSendPlanTestSetUp;
            }
            set
            {
                _QQSendPlanTestSetUp = value;

                // The name handed to listeners is whatever SpecialMetods.GetLanguage(2002)
                // returns, not a literal property name. The other setters never notify, so
                // bindings to them won't see a reassigned list.
                notifyPropertyChanged( SpecialMetods.GetLanguage( 2002 ) );
            }
        }

        /// <summary>
        /// This property is write-only. Assigning false does nothing. Assigning true raises the
        /// event every time, even if true was assigned before, and the event passes a null sender.
        /// </summary>
        public bool IsQQSendPlanTestSetUpChanged
        {
            set
            {
                if (value)
                {
                    if (null != this.QQSendPlanTestSetUpChanged)
                    {
                        this.QQSendPlanTestSetUpChanged(null, new EventArgs());
                    }
                }
            }
        }

        //本类构造函数
        public MenuPlanTest()
        {
            this.AllPlanTestItems = new ObservableCollection<TabItem>();

            this.BonusSetUps = new List<CBonusSetUp>();
            // Adds nine entries in a fixed order, one for each EPlanTestBonus value used here,
            // each with a default BonusEdit amount.
            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.ZhiXian2, BonusEdit = 210 } );

            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.ZhiXian3, BonusEdit = 1920 } );
            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.ZhiXian4, BonusEdit = 15750 } );
            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.ZhiXian5, BonusEdit = 110000 } );

            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.DinWeiDan, BonusEdit = 21 } );

            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.BuDinWei2, BonusEdit = 11 } );
            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.BuDinWei3, BonusEdit = 7.2 } );
            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.BuDinWei4, BonusEdit = 5.2 } );
            this.BonusSetUps.Add( new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.BuDinWei5, BonusEdit = 4.1 } );

            // Assigning through the property still calls GetLanguage(2002). No handler can be
            // attached yet during construction, so no PropertyChanged event is raised.
            this.QQSendPlanTestSetUp = new SendPlanTestSetUp();

            this.PlanTestQQSendsList = new List<CSendsList>();
        }
    }
}
