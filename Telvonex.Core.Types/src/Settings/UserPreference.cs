/*
 * Plain data holders for remembered window state and sizes and for the column layouts of three
 * lists. The field initializers supply defaults until saved values replace them.
 */
using System;
using System.Collections.Generic;

namespace Telvonex.Core.Types.Settings
{
    public class UserPreference
    {
        public int MainWindowState = 2; // Maximized
        public int MainWindowWidth = 800;
        public int MainWindowHeight = 600;

        public int AddDeviceWindowWidth = 720;
        public int AddDeviceWindowHeight = 440;

        public int MaskConfigWindowWidth = 950;
        public int MaskConfigWindowHeight = 650;

        public int TutorialWindowWidth = 800;
        public int TutorialWindowHeight = 650;
        
        /// <summary>
        /// The lists start empty rather than null, so a fresh object can be added to directly.
        /// </summary>
        public List<ColumnDetail> DeviceListColumnDetails = new List<ColumnDetail>();
        public List<ColumnDetail> AddDeviceColumnDetails = new List<ColumnDetail>();
        public List<ColumnDetail> EventListColumnDetails = new List<ColumnDetail>();
    }

    /// <summary>
    /// One entry per column: its name, sort value and width in a saved list layout.
    /// </summary>
    public class ColumnDetail
    {
        public String Name { get; set; }
        public int Sort { get; set; }
        public int ColumnWidth { get; set; }
    }
}
