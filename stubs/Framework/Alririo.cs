// Stand-in for the maker's launcher framework libraries Alririo.Empowering.Framework(.Interface)
// and Alririo.Empowering.Windows.Forms: what a UI plug-in implements and reports to the launcher.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Framework
{
    /// <summary>
    /// What a plug-in's update to the launcher is about.
    /// </summary>
    public enum Component
    {
        /// <summary>The plug-in's information (its tooltip) changed.</summary>
        Information,
        /// <summary>The plug-in became ready to be used.</summary>
        ControlReady,
    }

    /// <summary>
    /// A feature a plug-in asks the launcher for.
    /// </summary>
    public enum AppFeature
    {
        /// <summary>The plug-in sends updates (OnUpdateApp) that the launcher must handle.</summary>
        NeedUpdate,
    }

    /// <summary>
    /// The features a plug-in asks the launcher for.
    /// </summary>
    public class AppFeatureCollection : Collection<AppFeature>
    {
    }

    /// <summary>
    /// An update a plug-in sends the launcher: which plug-in (ID) and what changed.
    /// </summary>
    public class UpdateEventArgs : EventArgs
    {
        public int ID { get; set; }

        public Collection<Component> UpdateObjects { get; set; }
    }
}

namespace Alririo.Empowering.Framework.Interface
{
    using Alririo.Empowering.Framework;

    /// <summary>
    /// The delegates of the plug-in interface.
    /// </summary>
    public static class IPluginDelegates
    {
        /// <summary>A plug-in tells the launcher that something changed.</summary>
        public delegate void UpdateHandler(object sender, UpdateEventArgs e);
    }

    /// <summary>
    /// A UI plug-in as the launcher loads it: its page, its look in the launcher, its help and the
    /// updates it sends.
    /// </summary>
    public interface IPlugin
    {
        int ID { get; }

        String AppName { get; }

        Image AppIcon { get; }

        Image AppFormImage { get; }

        Image AppFormTextImage { get; }

        AlphaImageList AppHoverImage { get; }

        int AppHoverImageInterval { get; }

        Image AppHoverTextImage { get; }

        /// <summary>The plug-in's function buttons, shown by the launcher.</summary>
        ArrayList AppFuncBtns { get; }

        Cursor AppDNDCursor { get; }

        AppFeatureCollection AppFeatures { get; }

        /// <summary>The plug-in's page, shown in the launcher's window.</summary>
        UserControl AppPage { get; }

        Form Widget { get; }

        string Tooltip { get; }

        StringCollection Version { get; }

        bool Ready { get; }

        event IPluginDelegates.UpdateHandler OnUpdateApp;

        void ShowPage();

        void HidePage();

        void ClosePage();

        void ShowWidget();

        void HideWidget();

        void CloseWidget();

        void BarCloseHandler(object sender, EventArgs args);

        void LaunchHelp();
    }
}

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// A list of images with alpha channel, shown one after another (e.g. the launcher's hover
    /// animation of a plug-in).
    /// </summary>
    public class AlphaImageList
    {
        private readonly List<Image> images = new List<Image>();

        public List<Image> Images
        {
            get { return images; }
        }
    }
}
