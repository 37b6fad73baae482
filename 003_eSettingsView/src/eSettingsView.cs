/*
 * Declares the contracts that the system-information and monitoring screens must meet, and the
 * enums naming tabs, pages, user levels, list row kinds and selection and health states. Callers
 * drive a view through its methods and properties and hear back through its events. View exposes
 * the underlying control so it can be hosted.
 */
using System;

using System.Windows.Forms;

using System.Collections.ObjectModel;
using Framework.Library.Enum;
using Framework.UIComponent;
using eSettings.View.MonitoringUserControl;
namespace eSettings.View
{
    /// <summary>
    /// Rows are built one at a time by GetItem, whose ItemType marks each as a category, subtitle
    /// or value, and are then passed together to AddItems.
    /// </summary>
    public interface SysInfoInterface
    {
        System.Windows.Forms.Control View { get; }
        SysInfoPage PageState { get; set; }
        SysInfoPage SelectedPage { get; set; }
        string AssetTag { get; set; }
        bool EditAssetTagVisible { get; set; }
        bool AssetTagEdited { get; set; }
        bool IsNB { get; set; }

        event EventHandler Disposed;
        event SysInfoPageChangeEventHandler OnSysInfoPageChanges;
        event SetAssetTagHandler OnEditAssetTag;
        event ViewNetworkConnectionHandler OnViewNetworkConnections;
        event ResetAssetTagHanlder OnResetAssetTag;

        void SetPageState(SysInfoPage page, SelectedState state);
        Framework.UIComponent.ListViewItem GetItem(string itemText, ItemType type);
        void AddItems(Collection<Framework.UIComponent.ListViewItem> items);
        void ClearItems();
        string CreateAssetTag();
        bool ShowRetryMessage(string message,string title);
        string GetNameStringResource(SysInfoPage selectedPage);
    }
    public interface MonitoringInterface
    {
        System.Windows.Forms.Control View { get; }

        event EventHandler Disposed;
        event MonitoringPageChangeEventHandler OnMonitoringPageChanges;

        void SetPageState(MonitoringPage page, SelectedState state);
        /// <summary>
        /// Takes the control to show for the chosen monitoring page.
        /// </summary>
        void LoadPanelPage(System.Windows.Forms.Control control);
    }

    public enum TabPage
    {
        SYSINFO,
        BOOTOPTIONS,
        BIOSPASSWORDS,
        MONITORING
    }
    public enum SysInfoPage
    {
        SUMMARY,
        PROCESSOR,
        MEMORY,
        MULTIMEDIA,
        NETWORK,
        /// <summary>
        /// COUNT comes last, so its value is 5, the number of pages before it.
        /// </summary>
        COUNT
    }
    public enum MonitoringPage
    {
        SUMMARY,
        THERMAL,
        NETWORK,
        MEMORY,
        HARDDRIVE,
        COUNT
    }
    public enum UserLevel
    { 
        USER,
        SUPERUSER
    }

    public enum ItemType
    {
        Category,
        SubTitle,
        Value
    }
    public enum SelectedState
    { 
        Selected,
        Unselected
    }
    public enum State
    {
        NORMAL,
        ERROR,
        UNKNOWN
    }
    

}
