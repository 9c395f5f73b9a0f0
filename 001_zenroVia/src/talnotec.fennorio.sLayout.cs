/*
 * Builds and caches the RelativeLayout.LayoutParams used to place views in the fleet and group
 * tree cells, the unit search cell, a welcome analytics screen, an immobilize screen and two
 * sandwatch images. Each region pairs private static fields with public static properties. When a
 * getter finds its field null, it runs that region's Init method, which fills the region's fields
 * from clsSystem.LayoutGrid, and then returns the field. Because the state is static and
 * process-wide, every caller reading a non-null property gets the same cached object. A setter
 * replaces one cached value, but any later Init run, whether triggered by a null field or called
 * directly, reassigns the whole region and drops such replacements.
 */
using x_Android;
using Android.Widget;

namespace zenroVia
{
    /// <summary>
    /// Every member is static, so the cached values are not tied to any activity, fragment or
    /// instance of this class; creating an instance gives no separate copy. The regions are
    /// independent: a null field in one region runs only that region's Init and leaves the others
    /// as they are.
    /// </summary>
    public class sLayout
    {
        #region"Cell fleet"
        /// <summary>
        /// Backing fields for the fleet cell. Each starts null and is filled by InitCellFleet the
        /// first time any fleet property is read. A null field is the only thing that triggers a
        /// rebuild, so assigning null through a setter makes the next read of that property rerun
        /// InitCellFleet for all twenty-five fleet values.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_Layout;
        private static RelativeLayout.LayoutParams _cellFleet_liveBackground;
        private static RelativeLayout.LayoutParams _cellFleet_btnShowAnalytics;
        private static RelativeLayout.LayoutParams _cellFleet_Icon;
        private static RelativeLayout.LayoutParams _cellFleet_Header;
        private static RelativeLayout.LayoutParams _cellFleet_SubHeader;
        private static RelativeLayout.LayoutParams _cellFleet_onUnitsIcon;
        private static RelativeLayout.LayoutParams _cellFleet_txtOnUnitsCounts;
        private static RelativeLayout.LayoutParams _cellFleet_ON_Text;
        private static RelativeLayout.LayoutParams _cellFleet_Idle_Text;
        private static RelativeLayout.LayoutParams _cellFleet_idleUnitsIcon;
        private static RelativeLayout.LayoutParams _cellFleet_txtIdleUnitsCount;
        private static RelativeLayout.LayoutParams _cellFleet_OFF_Text;
        private static RelativeLayout.LayoutParams _cellFleet_offUnitsIcon;
        private static RelativeLayout.LayoutParams _cellFleet_txtOffUnitsCount;
        private static RelativeLayout.LayoutParams _cellFleet_Disconnected_Text;
        private static RelativeLayout.LayoutParams _cellFleet_disconnectedUnitsIcon;
        private static RelativeLayout.LayoutParams _cellFleet_txtDisconnectedUnitsCount;
        private static RelativeLayout.LayoutParams _cellFleet_alertsIcon;
        private static RelativeLayout.LayoutParams _cellFleet_Seperator;
        private static RelativeLayout.LayoutParams _cellFleet_verticalTreeLine;
        private static RelativeLayout.LayoutParams _cellFleet_collapseCell;
        private static RelativeLayout.LayoutParams _cellFleet_paddingBackground;
        private static RelativeLayout.LayoutParams _cellFleet_paddingRounded;
        private static RelativeLayout.LayoutParams _cellFleet_btnCollapse;
           
        /// <summary>
        /// Every getter below follows this pattern. On a null field it calls InitCellFleet, which
        /// assigns all twenty-five fleet fields, so the first read of any one fleet property also
        /// prepares the rest. For example, a first read of cellFleet_Header finds null, runs
        /// InitCellFleet and returns the new value; a second read finds it set and returns the same
        /// object without calling LayoutGrid. A caller that mutates the returned object, for
        /// instance by adding rules, changes it for every later reader.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_Layout
        {
            get
            {
                // Init runs only when this field is null. A value placed earlier through the
                // setter is kept and returned unchanged.
                if (_cellFleet_Layout == null) { InitCellFleet(); }
                return sLayout._cellFleet_Layout;
            }

            // Replaces only this cached object and leaves the other fleet fields untouched.
            // InitCellFleet itself writes through this setter and its siblings.
            set { _cellFleet_Layout = value; }
        }
        /// <summary>
        /// InitCellFleet gives this the same second and fourth arguments (1.5 and 1.75) as both
        /// fleet padding values. Changing one of the three without the others breaks that match.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_liveBackground
        {
            get
            {
                if (_cellFleet_liveBackground == null) { InitCellFleet(); }
                return sLayout._cellFleet_liveBackground;
            }

            set { _cellFleet_liveBackground = value; }
        }
        /// <summary>
        /// Built with getLayoutParamsSquare from zero arguments and the GoldenRatio option, the
        /// same call InitCellFleet makes for cellFleet_alertsIcon.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_btnShowAnalytics
        {
            get
            {
                if (_cellFleet_btnShowAnalytics == null) { InitCellFleet(); }
                return sLayout._cellFleet_btnShowAnalytics;
            }

            set { _cellFleet_btnShowAnalytics = value; }
        }
        /// <summary>
        /// Comes from getLayoutParamsImage with all four arguments zero. It is the only image-type
        /// value in the fleet region.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_Icon
        {
            get
            {
                if (_cellFleet_Icon == null) { InitCellFleet(); }
                return sLayout._cellFleet_Icon;
            }

            set { _cellFleet_Icon = value; }
        }
        /// <summary>
        /// The header's second argument, 1.8, is 0.5 larger than the group header's 1.3. That is
        /// the same 0.5 offset most fleet rows carry against their group counterparts.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_Header
        {
            get
            {
                if (_cellFleet_Header == null) { InitCellFleet(); }
                return sLayout._cellFleet_Header;
            }

            set { _cellFleet_Header = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_SubHeader
        {
            get
            {
                if (_cellFleet_SubHeader == null) { InitCellFleet(); }
                return sLayout._cellFleet_SubHeader;
            }

            set { _cellFleet_SubHeader = value; }
        }
        /// <summary>
        /// One of four status icons built with getLayoutParamsSquare and GoldenRatio; their first
        /// arguments are 3, 5.5, 8 and 10.5, with a shared second argument of 2.75.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_onUnitsIcon
        {
            get
            {
                if (_cellFleet_onUnitsIcon == null) { InitCellFleet(); }
                return sLayout._cellFleet_onUnitsIcon;
            }

            set { _cellFleet_onUnitsIcon = value; }
        }
        /// <summary>
        /// Each count text's first argument is 0.3 more than its icon's: 3.3 against 3, 5.8 against
        /// 5.5, 8.3 against 8 and 10.8 against 10.5. Moving an icon without its text breaks that
        /// step.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_txtOnUnitsCounts
        {
            get
            {
                if (_cellFleet_txtOnUnitsCounts == null) { InitCellFleet(); }
                return sLayout._cellFleet_txtOnUnitsCounts;
            }

            set { _cellFleet_txtOnUnitsCounts = value; }
        }
        /// <summary>
        /// The ON, OFF and Idle texts use first arguments 8.6, 9.4 and 10.2, a step of 0.8, each
        /// with third argument 0.6, fourth 0.2 and second 2.3.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_ON_Text
        {
            get
            {
                if (_cellFleet_ON_Text == null) { InitCellFleet(); }
                return sLayout._cellFleet_ON_Text;
            }

            set { _cellFleet_ON_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_Idle_Text
        {
            get
            {
                if (_cellFleet_Idle_Text == null) { InitCellFleet(); }
                return sLayout._cellFleet_Idle_Text;
            }

            set { _cellFleet_Idle_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_idleUnitsIcon
        {
            get
            {
                if (_cellFleet_idleUnitsIcon == null) { InitCellFleet(); }
                return sLayout._cellFleet_idleUnitsIcon;
            }

            set { _cellFleet_idleUnitsIcon = value; }
        }
        /// <summary>
        /// Idle is the last of the four count texts, at first argument 10.8. Its third argument, 1,
        /// matches the on and disconnected counts; the off count uses 1.1.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_txtIdleUnitsCount
        {
            get
            {
                if (_cellFleet_txtIdleUnitsCount == null) { InitCellFleet(); }
                return sLayout._cellFleet_txtIdleUnitsCount;
            }

            set { _cellFleet_txtIdleUnitsCount = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_OFF_Text
        {
            get
            {
                if (_cellFleet_OFF_Text == null) { InitCellFleet(); }
                return sLayout._cellFleet_OFF_Text;
            }

            set { _cellFleet_OFF_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_offUnitsIcon
        {
            get
            {
                if (_cellFleet_offUnitsIcon == null) { InitCellFleet(); }
                return sLayout._cellFleet_offUnitsIcon;
            }

            set { _cellFleet_offUnitsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_txtOffUnitsCount
        {
            get
            {
                if (_cellFleet_txtOffUnitsCount == null) { InitCellFleet(); }
                return sLayout._cellFleet_txtOffUnitsCount;
            }

            set { _cellFleet_txtOffUnitsCount = value; }
        }
        /// <summary>
        /// Receives exactly the same arguments as cellFleet_txtDisconnectedUnitsCount (8.3, 2.6, 1,
        /// 0.4), but from its own LayoutGrid call. Replacing one through its setter therefore
        /// leaves the other as built.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_Disconnected_Text
        {
            get
            {
                if (_cellFleet_Disconnected_Text == null) { InitCellFleet(); }
                return sLayout._cellFleet_Disconnected_Text;
            }

            set { _cellFleet_Disconnected_Text = value; }
        }
        /// <summary>
        /// Its third argument is 0.44, against 0.4 for the on, off and idle icons, while its second
        /// argument, 2.75, is shared with them.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_disconnectedUnitsIcon
        {
            get
            {
                if (_cellFleet_disconnectedUnitsIcon == null) { InitCellFleet(); }
                return sLayout._cellFleet_disconnectedUnitsIcon;
            }

            set { _cellFleet_disconnectedUnitsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_txtDisconnectedUnitsCount
        {
            get
            {
                if (_cellFleet_txtDisconnectedUnitsCount == null) { InitCellFleet(); }
                return sLayout._cellFleet_txtDisconnectedUnitsCount;
            }

            set { _cellFleet_txtDisconnectedUnitsCount = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_alertsIcon
        {
            get
            {
                if (_cellFleet_alertsIcon == null) { InitCellFleet(); }
                return sLayout._cellFleet_alertsIcon;
            }

            set { _cellFleet_alertsIcon = value; }
        }
        /// <summary>
        /// All-zero arguments, the same as SubHeader and btnCollapse in this region. Each one still
        /// receives its own LayoutGrid call.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_Seperator
        {
            get
            {
                if (_cellFleet_Seperator == null) { InitCellFleet(); }
                return sLayout._cellFleet_Seperator;
            }

            set { _cellFleet_Seperator = value; }
        }
        /// <summary>
        /// The fourth argument, 2.5, equals the fleet cell's own fourth argument in InitCellFleet.
        /// The third argument, 0.02, is the smallest in the region.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_verticalTreeLine
        {
            get
            {
                if (_cellFleet_verticalTreeLine == null) { InitCellFleet(); }
                return sLayout._cellFleet_verticalTreeLine;
            }

            set { _cellFleet_verticalTreeLine = value; }
        }
        /// <summary>
        /// Built as a square with third argument 0.8, at first argument 1.5, the same first
        /// argument as the fleet vertical tree line.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_collapseCell
        {
            get
            {
                if (_cellFleet_collapseCell == null) { InitCellFleet(); }
                return sLayout._cellFleet_collapseCell;
            }

            set { _cellFleet_collapseCell = value; }
        }
        /// <summary>
        /// Its first plus third arguments, 2.45 + 0.45, and paddingRounded's 2 + 0.9 both come to
        /// 2.9. Editing one pair without the other breaks that equality.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_paddingBackground
        {
            get
            {
                if (_cellFleet_paddingBackground == null) { InitCellFleet(); }
                return sLayout._cellFleet_paddingBackground;
            }

            set { _cellFleet_paddingBackground = value; }
        }

        /// <summary>
        /// Shares first argument 2 with cellFleet_liveBackground, and both paddings share its
        /// second and fourth arguments, 1.5 and 1.75.
        /// </summary>
        public static RelativeLayout.LayoutParams cellFleet_paddingRounded
        {
            get
            {
                if (_cellFleet_paddingRounded == null) { InitCellFleet(); }
                return sLayout._cellFleet_paddingRounded;
            }

            set { _cellFleet_paddingRounded = value; }
        }
        public static RelativeLayout.LayoutParams cellFleet_btnCollapse
        {
            get
            {
                if (_cellFleet_btnCollapse == null) { InitCellFleet(); }
                return sLayout._cellFleet_btnCollapse;
            }

            set { _cellFleet_btnCollapse = value; }
        }
        /// <summary>
        /// Assigns every fleet value in one pass through the public setters, storing whatever
        /// clsSystem.LayoutGrid returns. Because it is public and unconditional, a direct call also
        /// discards values set earlier through the fleet setters, and views holding the previous
        /// objects keep them. The statement order carries no dependency, since each assignment uses
        /// only literal arguments and reads no other fleet value.
        /// </summary>
        public static void InitCellFleet()
        {
            // Whole cell: its fourth argument, 2.5, is repeated by cellFleet_verticalTreeLine
            // further down.
            cellFleet_Layout = clsSystem.LayoutGrid.getLayoutParams(1, 1, 12, 2.5);

            // The live background starts at first argument 2, where paddingRounded also starts,
            // and has third argument 10.5.
            cellFleet_liveBackground = clsSystem.LayoutGrid.getLayoutParams(2, 1.5, 10.5, 1.75);

            // Paddings: 2 + 0.9 and 2.45 + 0.45 both equal 2.9, with the same second and fourth
            // arguments as the live background.
            cellFleet_paddingRounded = clsSystem.LayoutGrid.getLayoutParams(2, 1.5, 0.9, 1.75);
            cellFleet_paddingBackground = clsSystem.LayoutGrid.getLayoutParams(2.45, 1.5, 0.45, 1.75);

            // The analytics button, icon and subheader receive zero arguments here; their layout
            // then rests entirely on what LayoutGrid returns for zeros.
            cellFleet_btnShowAnalytics = clsSystem.LayoutGrid.getLayoutParamsSquare(0, 0, 0, ControlsManager.eLayoutOptions.GoldenRatio);

            cellFleet_Icon = clsSystem.LayoutGrid.getLayoutParamsImage(0, 0, 0, 0);

            // Header with third argument 8.5, starting at 2.8, which is 0.8 past the background's
            // first argument.
            cellFleet_Header = clsSystem.LayoutGrid.getLayoutParams(2.8, 1.8, 8.5, 1);

            cellFleet_SubHeader = clsSystem.LayoutGrid.getLayoutParams( 0,0,0,0);

            // Each status block sets a count text, an icon and a label. The second arguments are
            // 2.6 for counts, 2.75 for icons and 2.3 for labels.
            cellFleet_txtOnUnitsCounts = clsSystem.LayoutGrid.getLayoutParams(3.3, 2.6, 1, 0.4);
            cellFleet_onUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(3, 2.75, 0.4, ControlsManager.eLayoutOptions.GoldenRatio);
            cellFleet_ON_Text = clsSystem.LayoutGrid.getLayoutParams(8.6, 2.3, 0.6, 0.2);

            // Off block. The count's third argument is 1.1 rather than 1, and its icon sits 0.3
            // before the count at 5.5.
            cellFleet_txtOffUnitsCount = clsSystem.LayoutGrid.getLayoutParams(5.8, 2.6, 1.1, 0.4);
            cellFleet_OFF_Text = clsSystem.LayoutGrid.getLayoutParams(9.4, 2.3, 0.6, 0.2);
            cellFleet_offUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(5.5, 2.75, 0.4, ControlsManager.eLayoutOptions.GoldenRatio);

            // Disconnected block. The count and the label receive identical arguments, and the
            // icon's third argument is 0.44.
            cellFleet_txtDisconnectedUnitsCount = clsSystem.LayoutGrid.getLayoutParams(8.3, 2.6, 1, 0.4);
            cellFleet_Disconnected_Text = clsSystem.LayoutGrid.getLayoutParams(8.3, 2.6, 1, 0.4);
            cellFleet_disconnectedUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(8, 2.75, 0.44, ControlsManager.eLayoutOptions.GoldenRatio);

            // Idle block. Its label at 10.2 follows OFF at 9.4 and ON at 8.6 in steps of 0.8.
            cellFleet_txtIdleUnitsCount = clsSystem.LayoutGrid.getLayoutParams(10.8, 2.6, 1, 0.4);
            cellFleet_Idle_Text = clsSystem.LayoutGrid.getLayoutParams(10.2, 2.3, 0.6, 0.2);
            cellFleet_idleUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(10.5, 2.75, 0.4, ControlsManager.eLayoutOptions.GoldenRatio);

            // alertsIcon takes the same zero square arguments as btnShowAnalytics.
            cellFleet_alertsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(0, 0, 0, ControlsManager.eLayoutOptions.GoldenRatio);

            // Vertical line: first argument 1.5, the same as collapseCell, with fourth argument
            // 2.5 matching the cell.
            cellFleet_verticalTreeLine = clsSystem.LayoutGrid.getLayoutParams(1.5, 1, 0.02, 2.5);
            cellFleet_Seperator = clsSystem.LayoutGrid.getLayoutParams(0, 0, 0, 0);

            // collapseCell is a GoldenRatio square of 0.8 at second argument 2, while btnCollapse
            // gets all-zero arguments.
            cellFleet_collapseCell = clsSystem.LayoutGrid.getLayoutParamsSquare(1.5, 2, 0.8, ControlsManager.eLayoutOptions.GoldenRatio);
            cellFleet_btnCollapse = clsSystem.LayoutGrid.getLayoutParams(0, 0, 0, 0);
        }

        #endregion

        #region"Cell group"
        /// <summary>
        /// Backing fields for the group cell, filled by InitCellGroup on the first read of a group
        /// property. They mirror the fleet fields and add horizontal, vertical and fleet tree line
        /// entries.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_Layout;
        private static RelativeLayout.LayoutParams _cellGroup_liveBackground;
        private static RelativeLayout.LayoutParams _cellGroup_btnShowAnalytics;
        private static RelativeLayout.LayoutParams _cellGroup_Icon;
        private static RelativeLayout.LayoutParams _cellGroup_Header;
        private static RelativeLayout.LayoutParams _cellGroup_SubHeader;
        private static RelativeLayout.LayoutParams _cellGroup_onUnitsIcon;
        private static RelativeLayout.LayoutParams _cellGroup_txtOnUnitsCounts;
        private static RelativeLayout.LayoutParams _cellGroup_ON_Text;
        private static RelativeLayout.LayoutParams _cellGroup_Idle_Text;
        private static RelativeLayout.LayoutParams _cellGroup_idleUnitsIcon;
        private static RelativeLayout.LayoutParams _cellGroup_txtIdleUnitsCount;
        private static RelativeLayout.LayoutParams _cellGroup_OFF_Text;
        private static RelativeLayout.LayoutParams _cellGroup_offUnitsIcon;
        private static RelativeLayout.LayoutParams _cellGroup_txtOffUnitsCount;
        private static RelativeLayout.LayoutParams _cellGroup_Disconnected_Text;
        private static RelativeLayout.LayoutParams _cellGroup_disconnectedUnitsIcon;
        private static RelativeLayout.LayoutParams _cellGroup_txtDisconnectedUnitsCount;
        private static RelativeLayout.LayoutParams _cellGroup_alertsIcon;
        private static RelativeLayout.LayoutParams _cellGroup_horizontalTreeLine;
        private static RelativeLayout.LayoutParams _cellGroup_verticalTreeLine;
        private static RelativeLayout.LayoutParams _cellGroup_collapseCell;
        private static RelativeLayout.LayoutParams _cellGroup_verticalFleetTreeLine;
        private static RelativeLayout.LayoutParams _cellGroup_paddingBackground;
        private static RelativeLayout.LayoutParams _cellGroup_paddingRounded;
        private static RelativeLayout.LayoutParams _cellGroup_btnCollapse;


        /// <summary>
        /// Same lazy getter as the fleet region, but tied to InitCellGroup. A null in any group
        /// field reruns that method, which reassigns every group value it builds and replaces
        /// earlier setter assignments.
        /// </summary>
        public static RelativeLayout.LayoutParams cellGroup_Layout
        {
            get
            {
                // Init runs only on null. A value stored through the setter stays until this field
                // is set to null again.
                if (_cellGroup_Layout == null) { InitCellGroup(); }
                return sLayout._cellGroup_Layout;
            }

            set { _cellGroup_Layout = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_liveBackground
        {
            get
            {
                if (_cellGroup_liveBackground == null) { InitCellGroup(); }
                return sLayout._cellGroup_liveBackground;
            }

            set { _cellGroup_liveBackground = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_btnShowAnalytics
        {
            get
            {
                if (_cellGroup_btnShowAnalytics == null) { InitCellGroup(); }
                return sLayout._cellGroup_btnShowAnalytics;
            }

            set { _cellGroup_btnShowAnalytics = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_Icon
        {
            get
            {
                if (_cellGroup_Icon == null) { InitCellGroup(); }
                return sLayout._cellGroup_Icon;
            }

            set { _cellGroup_Icon = value; }
        }
        /// <summary>
        /// The group header's second argument, 1.3, is the fleet header's 1.8 minus 0.5.
        /// </summary>
        public static RelativeLayout.LayoutParams cellGroup_Header
        {
            get
            {
                if (_cellGroup_Header == null) { InitCellGroup(); }
                return sLayout._cellGroup_Header;
            }

            set { _cellGroup_Header = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_SubHeader
        {
            get
            {
                if (_cellGroup_SubHeader == null) { InitCellGroup(); }
                return sLayout._cellGroup_SubHeader;
            }

            set { _cellGroup_SubHeader = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_onUnitsIcon
        {
            get
            {
                if (_cellGroup_onUnitsIcon == null) { InitCellGroup(); }
                return sLayout._cellGroup_onUnitsIcon;
            }

            set { _cellGroup_onUnitsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_txtOnUnitsCounts
        {
            get
            {
                if (_cellGroup_txtOnUnitsCounts == null) { InitCellGroup(); }
                return sLayout._cellGroup_txtOnUnitsCounts;
            }

            set { _cellGroup_txtOnUnitsCounts = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_ON_Text
        {
            get
            {
                if (_cellGroup_ON_Text == null) { InitCellGroup(); }
                return sLayout._cellGroup_ON_Text;
            }

            set { _cellGroup_ON_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_Idle_Text
        {
            get
            {
                if (_cellGroup_Idle_Text == null) { InitCellGroup(); }
                return sLayout._cellGroup_Idle_Text;
            }

            set { _cellGroup_Idle_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_idleUnitsIcon
        {
            get
            {
                if (_cellGroup_idleUnitsIcon == null) { InitCellGroup(); }
                return sLayout._cellGroup_idleUnitsIcon;
            }

            set { _cellGroup_idleUnitsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_txtIdleUnitsCount
        {
            get
            {
                if (_cellGroup_txtIdleUnitsCount == null) { InitCellGroup(); }
                return sLayout._cellGroup_txtIdleUnitsCount;
            }

            set { _cellGroup_txtIdleUnitsCount = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_OFF_Text
        {
            get
            {
                if (_cellGroup_OFF_Text == null) { InitCellGroup(); }
                return sLayout._cellGroup_OFF_Text;
            }

            set { _cellGroup_OFF_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_offUnitsIcon
        {
            get
            {
                if (_cellGroup_offUnitsIcon == null) { InitCellGroup(); }
                return sLayout._cellGroup_offUnitsIcon;
            }

            set { _cellGroup_offUnitsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_txtOffUnitsCount
        {
            get
            {
                if (_cellGroup_txtOffUnitsCount == null) { InitCellGroup(); }
                return sLayout._cellGroup_txtOffUnitsCount;
            }

            set { _cellGroup_txtOffUnitsCount = value; }
        }
        /// <summary>
        /// Like the fleet pair, this takes the same arguments (8.3, 2.1, 1, 0.4) as
        /// cellGroup_txtDisconnectedUnitsCount.
        /// </summary>
        public static RelativeLayout.LayoutParams cellGroup_Disconnected_Text
        {
            get
            {
                if (_cellGroup_Disconnected_Text == null) { InitCellGroup(); }
                return sLayout._cellGroup_Disconnected_Text;
            }

            set { _cellGroup_Disconnected_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_disconnectedUnitsIcon
        {
            get
            {
                if (_cellGroup_disconnectedUnitsIcon == null) { InitCellGroup(); }
                return sLayout._cellGroup_disconnectedUnitsIcon;
            }

            set { _cellGroup_disconnectedUnitsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_txtDisconnectedUnitsCount
        {
            get
            {
                if (_cellGroup_txtDisconnectedUnitsCount == null) { InitCellGroup(); }
                return sLayout._cellGroup_txtDisconnectedUnitsCount;
            }

            set { _cellGroup_txtDisconnectedUnitsCount = value; }
        }

        public static RelativeLayout.LayoutParams cellGroup_alertsIcon
        {
            get
            {
                if (_cellGroup_alertsIcon == null) { InitCellGroup(); }
                return sLayout._cellGroup_alertsIcon;
            }

            set { _cellGroup_alertsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_horizontalTreeLine
        {
            get
            {
                if (_cellGroup_horizontalTreeLine == null) { InitCellGroup(); }
                return sLayout._cellGroup_horizontalTreeLine;
            }

            set { _cellGroup_horizontalTreeLine = value; }
        }

        public static RelativeLayout.LayoutParams cellGroup_verticalTreeLine
        {
            get
            {
                if (_cellGroup_verticalTreeLine == null) { InitCellGroup(); }
                return sLayout._cellGroup_verticalTreeLine;
            }

            set { _cellGroup_verticalTreeLine = value; }
        }

        public static RelativeLayout.LayoutParams cellGroup_collapseCell
        {
            get
            {
                if (_cellGroup_collapseCell == null) { InitCellGroup(); }
                return sLayout._cellGroup_collapseCell;
            }

            set { _cellGroup_collapseCell = value; }
        }

        /// <summary>
        /// Its fourth argument, 2, matches the group cell's own fourth argument, just as the fleet
        /// line's 2.5 matches the fleet cell.
        /// </summary>
        public static RelativeLayout.LayoutParams cellGroup_verticalFleetTreeLine
        {
            get
            {
                if (_cellGroup_verticalFleetTreeLine == null) { InitCellGroup(); }
                return sLayout._cellGroup_verticalFleetTreeLine;
            }

            set { _cellGroup_verticalFleetTreeLine = value; }
        }
        /// <summary>
        /// 2.45 + 0.45 and 2 + 0.9 both give 2.9, as in the fleet region. The second argument here
        /// is 1 instead of 1.5.
        /// </summary>
        public static RelativeLayout.LayoutParams cellGroup_paddingBackground
        {
            get
            {
                if (_cellGroup_paddingBackground == null) { InitCellGroup(); }
                return sLayout._cellGroup_paddingBackground;
            }

            set { _cellGroup_paddingBackground = value; }
        }

        public static RelativeLayout.LayoutParams cellGroup_paddingRounded
        {
            get
            {
                if (_cellGroup_paddingRounded == null) { InitCellGroup(); }
                return sLayout._cellGroup_paddingRounded;
            }

            set { _cellGroup_paddingRounded = value; }
        }
        public static RelativeLayout.LayoutParams cellGroup_btnCollapse
        {
            get
            {
                if (_cellGroup_btnCollapse == null) { InitCellGroup(); }
                return sLayout._cellGroup_btnCollapse;
            }

            set { _cellGroup_btnCollapse = value; }
        }
        /// <summary>
        /// Mirrors InitCellFleet item for item in first and third arguments. Most second arguments
        /// are 0.5 lower: 1.5 to 1, 1.8 to 1.3, 2.6 to 2.1, 2.75 to 2.25, 2.3 to 1.8 and 2 to 1.5.
        /// The cell's fourth argument is 2 instead of 2.5. Because the two cells share this
        /// structure, a change to one usually needs the matching change in the other. Like
        /// InitCellFleet, it is public and overwrites the whole region each time it runs.
        /// </summary>
        public static void InitCellGroup()
        {
            // Whole group cell, first three arguments equal to the fleet cell's (1, 1, 12) with
            // fourth argument 2.
            cellGroup_Layout = clsSystem.LayoutGrid.getLayoutParams( 1, 1, 12, 2);

            // Background and paddings keep the fleet values except for second argument 1, which is
            // 0.5 lower.
            cellGroup_liveBackground = clsSystem.LayoutGrid.getLayoutParams(2, 1, 10.5, 1.75);

            cellGroup_paddingRounded = clsSystem.LayoutGrid.getLayoutParams(2, 1, 0.9, 1.75);
            cellGroup_paddingBackground = clsSystem.LayoutGrid.getLayoutParams(2.45, 1, 0.45, 1.75);

            // The analytics button, icon and subheader receive zero arguments, the same as in the
            // fleet region.
            cellGroup_btnShowAnalytics = clsSystem.LayoutGrid.getLayoutParamsSquare(0, 0, 0, ControlsManager.eLayoutOptions.GoldenRatio);
            
            cellGroup_Icon = clsSystem.LayoutGrid.getLayoutParamsImage(0, 0, 0, 0);

            // Header at 2.8 with third argument 8.5, as in the fleet region, and second argument
            // 1.3.
            cellGroup_Header = clsSystem.LayoutGrid.getLayoutParams(2.8, 1.3, 8.5, 1);

            cellGroup_SubHeader = clsSystem.LayoutGrid.getLayoutParams(0, 0, 0, 0);

            // Count texts, icons and labels keep the fleet first arguments (3.3/3, 5.8/5.5, 8.3/8,
            // 10.8/10.5 and 8.6, 9.4, 10.2) with second arguments lowered by 0.5.
            cellGroup_txtOnUnitsCounts = clsSystem.LayoutGrid.getLayoutParams(3.3, 2.1, 1, 0.4);
            cellGroup_onUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(3, 2.25, 0.4, ControlsManager.eLayoutOptions.GoldenRatio);
            cellGroup_ON_Text = clsSystem.LayoutGrid.getLayoutParams(8.6, 1.8, 0.6, 0.2);

            cellGroup_txtOffUnitsCount = clsSystem.LayoutGrid.getLayoutParams(5.8, 2.1, 1.1, 0.4);
            cellGroup_OFF_Text = clsSystem.LayoutGrid.getLayoutParams(9.4, 1.8, 0.6, 0.2);
            cellGroup_offUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(5.5, 2.25, 0.4, ControlsManager.eLayoutOptions.GoldenRatio);

            // Disconnected count and label again share one set of arguments, and the icon's third
            // argument is 0.44.
            cellGroup_txtDisconnectedUnitsCount = clsSystem.LayoutGrid.getLayoutParams(8.3, 2.1, 1, 0.4);
            cellGroup_Disconnected_Text = clsSystem.LayoutGrid.getLayoutParams(8.3, 2.1, 1, 0.4);
            cellGroup_disconnectedUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(8, 2.25, 0.44, ControlsManager.eLayoutOptions.GoldenRatio);

            cellGroup_txtIdleUnitsCount = clsSystem.LayoutGrid.getLayoutParams(10.8, 2.1, 1, 0.4);
            cellGroup_Idle_Text = clsSystem.LayoutGrid.getLayoutParams(10.2, 1.8, 0.6, 0.2);
            cellGroup_idleUnitsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(10.5, 2.25, 0.4, ControlsManager.eLayoutOptions.GoldenRatio);

            cellGroup_alertsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(0, 0, 0, ControlsManager.eLayoutOptions.GoldenRatio);

            // The group's line to the fleet uses first argument 1.5 and fourth 2, the group cell's
            // own height value.
            cellGroup_verticalFleetTreeLine = clsSystem.LayoutGrid.getLayoutParams(1.5, 1, 0.02, 2);

            // collapseCell is a 0.8 GoldenRatio square at (1.5, 1.5), 0.5 lower in its second
            // argument than the fleet's (1.5, 2).
            cellGroup_collapseCell = clsSystem.LayoutGrid.getLayoutParamsSquare(1.5, 1.5, 0.8, ControlsManager.eLayoutOptions.GoldenRatio);
            cellGroup_btnCollapse = clsSystem.LayoutGrid.getLayoutParams(0, 0, 0, 0);
        }
        #endregion

        #region"Cell Unit search"
        /// <summary>
        /// Backing fields for the unit search cell, filled by InitCellUnitSearch. Besides text,
        /// icons and tree lines, this region holds three gauge squares, each with an icon and a
        /// value text laid over the same first two arguments.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_Layout;
        private static RelativeLayout.LayoutParams _cellUnitSearch_colorPadding;
        private static RelativeLayout.LayoutParams _cellUnitSearch_LayoutButton;
        private static RelativeLayout.LayoutParams _cellUnitSearch_Icon;
        private static RelativeLayout.LayoutParams _cellUnitSearch_Header;
        private static RelativeLayout.LayoutParams _cellUnitSearch_SubHeader;
        private static RelativeLayout.LayoutParams _cellUnitSearch_speedIcon;
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitSpeed;
        private static RelativeLayout.LayoutParams _cellUnitSearch_speedUnits;
        private static RelativeLayout.LayoutParams _cellUnitSearch_fuelLevelUnits;
        private static RelativeLayout.LayoutParams _cellUnitSearch_fuelIcon;
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitFuelLevel;
        private static RelativeLayout.LayoutParams _cellUnitSearch_batteryLevelUnits;
        private static RelativeLayout.LayoutParams _cellUnitSearch_batteryIcon;
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitBatteryLevel;
        private static RelativeLayout.LayoutParams _cellUnitSearch_Disconnected_Text;
        private static RelativeLayout.LayoutParams _cellUnitSearch_unitStatusIcon;
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitStatus;
        private static RelativeLayout.LayoutParams _cellUnitSearch_Alert_Text;
        private static RelativeLayout.LayoutParams _cellUnitSearch_alertsIcon;
        private static RelativeLayout.LayoutParams _cellUnitSearch_horizontalTreeLine;
        private static RelativeLayout.LayoutParams _cellUnitSearch_paddingHalf;
        private static RelativeLayout.LayoutParams _cellUnitSearch_divider;
        private static RelativeLayout.LayoutParams _cellUnitSearch_background;
        private static RelativeLayout.LayoutParams _cellUnitSearch_verticalTreeLine;
        private static RelativeLayout.LayoutParams _cellUnitSearch_speedGauge;
        private static RelativeLayout.LayoutParams _cellUnitSearch_batteryGauge;
        private static RelativeLayout.LayoutParams _cellUnitSearch_fuelGauge;

        /// <summary>
        /// Same lazy getter pattern, tied to InitCellUnitSearch. A null in any unit search field
        /// reruns that method, which reassigns the values it builds and replaces any set through
        /// these properties.
        /// </summary>
        public static RelativeLayout.LayoutParams cellUnitSearch_Layout
        {
            get
            {
                // Init runs only on null, so a value placed earlier through the setter survives
                // later reads.
                if (_cellUnitSearch_Layout == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_Layout;
            }

            set { _cellUnitSearch_Layout = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_colorPadding
        {
            get
            {
                if (_cellUnitSearch_colorPadding == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_colorPadding;
            }

            set { _cellUnitSearch_colorPadding = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_LayoutButton
        {
            get
            {
                if (_cellUnitSearch_LayoutButton == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_LayoutButton;
            }

            set { _cellUnitSearch_LayoutButton = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_Icon
        {
            get
            {
                if (_cellUnitSearch_Icon == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_Icon;
            }

            set { _cellUnitSearch_Icon = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_Header
        {
            get
            {
                if (_cellUnitSearch_Header == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_Header;
            }

            set { _cellUnitSearch_Header = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_SubHeader
        {
            get
            {
                if (_cellUnitSearch_SubHeader == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_SubHeader;
            }

            set { _cellUnitSearch_SubHeader = value; }
        }
        /// <summary>
        /// Of the three gauge icons, only the speed icon comes from getLayoutParamsImage (third
        /// argument 0.35, fourth 1). The fuel and battery icons use getLayoutParamsSquare with the
        /// Horizontal option and 0.3.
        /// </summary>
        public static RelativeLayout.LayoutParams cellUnitSearch_speedIcon
        {
            get
            {
                if (_cellUnitSearch_speedIcon == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_speedIcon;
            }

            set { _cellUnitSearch_speedIcon = value; }
        }
        /// <summary>
        /// The speed value text starts at 2.9, which is the gauge's 3.9 minus half of the text's
        /// third argument of 2.
        /// </summary>
        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitSpeed
        {
            get
            {
                if (_cellUnitSearch_txtUnitSpeed == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_txtUnitSpeed;
            }

            set { _cellUnitSearch_txtUnitSpeed = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_speedUnits
        {
            get
            {
                if (_cellUnitSearch_speedUnits == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_speedUnits;
            }

            set { _cellUnitSearch_speedUnits = value; }
        }
        
        public static RelativeLayout.LayoutParams cellUnitSearch_fuelLevelUnits
        {
            get
            {
                if (_cellUnitSearch_fuelLevelUnits == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_fuelLevelUnits;
            }

            set { _cellUnitSearch_fuelLevelUnits = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_fuelIcon
        {
            get
            {
                if (_cellUnitSearch_fuelIcon == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_fuelIcon;
            }

            set { _cellUnitSearch_fuelIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitFuelLevel
        {
            get
            {
                if (_cellUnitSearch_txtUnitFuelLevel == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_txtUnitFuelLevel;
            }

            set { _cellUnitSearch_txtUnitFuelLevel = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_batteryLevelUnits
        {
            get
            {
                if (_cellUnitSearch_batteryLevelUnits == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_batteryLevelUnits;
            }

            set { _cellUnitSearch_batteryLevelUnits = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_batteryIcon
        {
            get
            {
                if (_cellUnitSearch_batteryIcon == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_batteryIcon;
            }

            set { _cellUnitSearch_batteryIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitBatteryLevel
        {
            get
            {
                if (_cellUnitSearch_txtUnitBatteryLevel == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_txtUnitBatteryLevel;
            }

            set { _cellUnitSearch_txtUnitBatteryLevel = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_Disconnected_Text
        {
            get
            {
                if (_cellUnitSearch_Disconnected_Text == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_Disconnected_Text;
            }

            set { _cellUnitSearch_Disconnected_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_unitStatusIcon
        {
            get
            {
                if (_cellUnitSearch_unitStatusIcon == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_unitStatusIcon;
            }

            set { _cellUnitSearch_unitStatusIcon = value; }
        }

        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitStatus
        {
            get
            {
                if (_cellUnitSearch_txtUnitStatus == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_txtUnitStatus;
            }

            set { _cellUnitSearch_txtUnitStatus = value; }
        }
        

        public static RelativeLayout.LayoutParams cellUnitSearch_Alert_Text
        {
            get
            {
                if (_cellUnitSearch_Alert_Text == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_Alert_Text;
            }

            set { _cellUnitSearch_Alert_Text = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_alertsIcon
        {
            get
            {
                if (_cellUnitSearch_alertsIcon == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_alertsIcon;
            }

            set { _cellUnitSearch_alertsIcon = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_horizontalTreeLine
        {
            get
            {
                if (_cellUnitSearch_horizontalTreeLine == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_horizontalTreeLine;
            }

            set { _cellUnitSearch_horizontalTreeLine = value; }
        }

        public static RelativeLayout.LayoutParams cellUnitSearch_paddingHalf
        {
            get
            {
                if (_cellUnitSearch_paddingHalf == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_paddingHalf;
            }

            set { _cellUnitSearch_paddingHalf = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_divider
        {
            get
            {
                if (_cellUnitSearch_divider == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_divider;
            }

            set { _cellUnitSearch_divider = value; }
        }

        public static RelativeLayout.LayoutParams cellUnitSearch_background
        {
            get
            {
                if (_cellUnitSearch_background == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_background;
            }

            set { _cellUnitSearch_background = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_verticalTreeLine
        {
            get
            {
                if (_cellUnitSearch_verticalTreeLine == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_verticalTreeLine;
            }

            set { _cellUnitSearch_verticalTreeLine = value; }
        }
        /// <summary>
        /// The speed gauge is a GoldenRatio square of 2 at (3.9, 3.8), sharing those first two
        /// arguments with cellUnitSearch_speedIcon.
        /// </summary>
        public static RelativeLayout.LayoutParams cellUnitSearch_speedGauge
        {
            get
            {
                if (_cellUnitSearch_speedGauge == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_speedGauge;
            }

            set { _cellUnitSearch_speedGauge = value; }
        }

        public static RelativeLayout.LayoutParams cellUnitSearch_batteryGauge
        {
            get
            {
                if (_cellUnitSearch_batteryGauge == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_batteryGauge;
            }

            set { _cellUnitSearch_batteryGauge = value; }
        }
        public static RelativeLayout.LayoutParams cellUnitSearch_fuelGauge
        {
            get
            {
                if (_cellUnitSearch_fuelGauge == null) { InitCellUnitSearch(); }
                return sLayout._cellUnitSearch_fuelGauge;
            }

            set { _cellUnitSearch_fuelGauge = value; }
        }
        /// <summary>
        /// Builds the unit search values in one pass through the public setters, storing whatever
        /// clsSystem.LayoutGrid returns. It is public and unconditional, so calling it directly
        /// replaces values set earlier through these properties. No statement reads another unit
        /// search value, so none of the assignments depend on each other's order.
        /// </summary>
        public static void InitCellUnitSearch()
        {

            cellUnitSearch_Layout = clsSystem.LayoutGrid.getLayoutParams(1, 1, 12, 4.25);

            // The cell button gets all-zero arguments.
            cellUnitSearch_LayoutButton = clsSystem.LayoutGrid.getLayoutParams(0, 0, 0, 0);

            // The background uses first argument 2 and third 10.5, the same as the fleet and group
            // live backgrounds.
            cellUnitSearch_background = clsSystem.LayoutGrid.getLayoutParams(2, 1, 10.5, 4);

            // 2 + 0.9 and 2.45 + 0.45 both give 2.9, the same padding arithmetic as the fleet and
            // group cells.
            cellUnitSearch_colorPadding = clsSystem.LayoutGrid.getLayoutParams(2, 1, 0.9, 4);
            cellUnitSearch_paddingHalf = clsSystem.LayoutGrid.getLayoutParams(2.45, 1, 0.45, 4);

            
            // Icon at (3.5, 1.85) from getLayoutParamsImage with third argument 1.5 and fourth 1.
            // Its second argument, 1.85, is shared by the horizontal tree line. The header and
            // subheader both start at 4.5.
            cellUnitSearch_Icon = clsSystem.LayoutGrid.getLayoutParamsImage(3.5, 1.85, 1.5, 1);
            cellUnitSearch_Header = clsSystem.LayoutGrid.getLayoutParams(4.5, 1.5, 6, 0.34);
            cellUnitSearch_SubHeader = clsSystem.LayoutGrid.getLayoutParams(4.5, 1.97, 7, 0.7);

            // The horizontal tree line has a fourth argument of 0.015, and its second argument,
            // 1.85, matches the icon's.
            cellUnitSearch_horizontalTreeLine = clsSystem.LayoutGrid.getLayoutParams(1.5, 1.85, 0.5, 0.015);

            // speedUnits at 9.3, fuelLevelUnits at 10.1 and Disconnected_Text at 10.9 step by 0.8
            // with third argument 0.6, the same spacing as the cell labels in the fleet and group
            // regions.
            cellUnitSearch_speedUnits = clsSystem.LayoutGrid.getLayoutParams(9.3, 1.2, 0.6, 0.2);
            cellUnitSearch_fuelLevelUnits = clsSystem.LayoutGrid.getLayoutParams(10.1, 1.2, 0.6, 0.2);
            // batteryLevelUnits takes the count-text size of the fleet and group regions (1, 0.4)
            // instead of the 0.6, 0.2 used by the other unit labels.
            cellUnitSearch_batteryLevelUnits = clsSystem.LayoutGrid.getLayoutParams(9, 2.4, 1, 0.4);
            cellUnitSearch_batteryIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(8.6, 3.5, 0.4, ControlsManager.eLayoutOptions.Horizontal);

            // The only value in this document built with getLayoutParamsByCenter. How its
            // arguments (3.5, 2.7, 2.5, 0.3) are read is decided by that method, so check it
            // before comparing them with neighbouring getLayoutParams calls.
            cellUnitSearch_txtUnitStatus = clsSystem.LayoutGrid.getLayoutParamsByCenter(3.5, 2.7, 2.5, 0.3);

            cellUnitSearch_Disconnected_Text = clsSystem.LayoutGrid.getLayoutParams(10.9, 1.2, 0.6, 0.2);
            // unitStatusIcon gets zero GoldenRatio square arguments, as the fleet and group
            // analytics buttons do.
            cellUnitSearch_unitStatusIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(0, 0, 0, ControlsManager.eLayoutOptions.GoldenRatio);
            // alertsIcon is the only alerts entry in this document with non-zero arguments: a
            // GoldenRatio square of 0.5 at (11.15, 1.72).
            cellUnitSearch_alertsIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(11.15, 1.72, 0.5, ControlsManager.eLayoutOptions.GoldenRatio);
            // The vertical tree line keeps the fleet and group first and third arguments (1.5,
            // 0.02) with fourth argument 4.5.
            cellUnitSearch_verticalTreeLine = clsSystem.LayoutGrid.getLayoutParams(1.5, 1, 0.02, 4.5);

            // Speed gauge triple. The gauge and icon share (3.9, 3.8), and the text sits at 2.9
            // with second argument 4.2. The fuel and battery triples below repeat this pattern at
            // 7.4 and 10.6.
            cellUnitSearch_speedGauge = clsSystem.LayoutGrid.getLayoutParamsSquare(3.9, 3.8, 2, ControlsManager.eLayoutOptions.GoldenRatio);
            cellUnitSearch_speedIcon = clsSystem.LayoutGrid.getLayoutParamsImage(3.9, 3.8, 0.35, 1);
            cellUnitSearch_txtUnitSpeed = clsSystem.LayoutGrid.getLayoutParams(2.9, 4.2, 2, 0.4);

            // Fuel gauge triple: 7.4 - 1 = 6.4 gives the text's first argument, and the icon is a
            // 0.3 Horizontal square at the gauge's first two arguments.
            cellUnitSearch_fuelGauge = clsSystem.LayoutGrid.getLayoutParamsSquare(7.4, 3.8, 2, ControlsManager.eLayoutOptions.GoldenRatio);
            cellUnitSearch_fuelIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(7.4, 3.8, 0.3, ControlsManager.eLayoutOptions.Horizontal);
            cellUnitSearch_txtUnitFuelLevel = clsSystem.LayoutGrid.getLayoutParams(6.4, 4.2, 2, 0.4);

            // Battery gauge triple: 10.6 - 1 = 9.6 for the text, with the icon at the gauge's
            // (10.6, 3.8).
            cellUnitSearch_batteryGauge = clsSystem.LayoutGrid.getLayoutParamsSquare(10.6, 3.8, 2, ControlsManager.eLayoutOptions.GoldenRatio);
            cellUnitSearch_batteryIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(10.6, 3.8, 0.3, ControlsManager.eLayoutOptions.Horizontal);
            cellUnitSearch_txtUnitBatteryLevel = clsSystem.LayoutGrid.getLayoutParams(9.6, 4.2, 2, 0.4);

        }
        #endregion

        #region"Frg WElcome Analytics"
        /// <summary>
        /// Backing fields for the welcome analytics screen, filled by InitFrgWelcomeAnalytics on
        /// the first read of any of its properties. Most entries are images placed around a shared
        /// circle frame, plus a navigation arrow and a set of text rows.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_welcomeLabel;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_unitName;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_scoreAdjective;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_scoreResult;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_divider;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_circleFrame;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_leftHand;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_rightNavigationArrow;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_rightNavigationArrowBackground;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_rightHand;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_clapLines;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_phone;
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_pointingHand;


        /// <summary>
        /// Same lazy getter pattern, tied to InitFrgWelcomeAnalytics. A null in any of the thirteen
        /// welcome fields reruns that method, which reassigns all thirteen and drops values stored
        /// through the setters.
        /// </summary>
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_welcomeLabel
        {
            get
            {
                if (_frgWelcomeAnalytics_welcomeLabel == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_welcomeLabel;
            }

            set { _frgWelcomeAnalytics_welcomeLabel = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_unitName
        {
            get
            {
                if (_frgWelcomeAnalytics_unitName == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_unitName;
            }

            set { _frgWelcomeAnalytics_unitName = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_scoreAdjective
        {
            get
            {
                if (_frgWelcomeAnalytics_scoreAdjective == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_scoreAdjective;
            }

            set { _frgWelcomeAnalytics_scoreAdjective = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_scoreResult
        {
            get
            {
                if (_frgWelcomeAnalytics_scoreResult == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_scoreResult;
            }

            set { _frgWelcomeAnalytics_scoreResult = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_divider
        {
            get
            {
                if (_frgWelcomeAnalytics_divider == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_divider;
            }

            set { _frgWelcomeAnalytics_divider = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_circleFrame
        {
            get
            {
                if (_frgWelcomeAnalytics_circleFrame == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_circleFrame;
            }

            set { _frgWelcomeAnalytics_circleFrame = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_leftHand
        {
            get
            {
                if (_frgWelcomeAnalytics_leftHand == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_leftHand;
            }

            set { _frgWelcomeAnalytics_leftHand = value; }
        }

        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_rightNavigationArrow
        {
            get
            {
                if (_frgWelcomeAnalytics_rightNavigationArrow == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_rightNavigationArrow;
            }

            set { _frgWelcomeAnalytics_rightNavigationArrow = value; }
        }

        /// <summary>
        /// The arrow background takes the arrow's second, third and fourth arguments (5, 4, 1) and
        /// differs only in its first argument.
        /// </summary>
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_rightNavigationArrowBackground
        {
            get
            {
                if (_frgWelcomeAnalytics_rightNavigationArrowBackground == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_rightNavigationArrowBackground;
            }

            set { _frgWelcomeAnalytics_rightNavigationArrowBackground = value; }
        }

        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_rightHand
        {
            get
            {
                if (_frgWelcomeAnalytics_rightHand == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_rightHand;
            }

            set { _frgWelcomeAnalytics_rightHand = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_clapLines
        {
            get
            {
                if (_frgWelcomeAnalytics_clapLines == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_clapLines;
            }

            set { _frgWelcomeAnalytics_clapLines = value; }
        }
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_phone
        {
            get
            {
                if (_frgWelcomeAnalytics_phone == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_phone;
            }

            set { _frgWelcomeAnalytics_phone = value; }
        }
        
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_pointingHand
        {
            get
            {
                if (_frgWelcomeAnalytics_pointingHand == null) { InitFrgWelcomeAnalytics(); }
                return sLayout._frgWelcomeAnalytics_pointingHand;
            }

            set { _frgWelcomeAnalytics_pointingHand = value; }
        }

        /// <summary>
        /// Assigns all thirteen welcome values through the public setters from literal arguments,
        /// so their order is free. The image calls pass their last argument as a quotient written
        /// with a d suffix. That forces double division: 600d / 700 gives about 0.857, whereas 600
        /// / 700 in integers would give 0 before conversion.
        /// </summary>
        public static void InitFrgWelcomeAnalytics()
        {
            frgWelcomeAnalytics_welcomeLabel = clsSystem.LayoutGrid.getLayoutParams(2, 2, 10, 0.5); //headline
            frgWelcomeAnalytics_unitName= clsSystem.LayoutGrid.getLayoutParams(2, 2.5,10, 0.5); //headline
            // The text rows all start at 2 with third argument 10, so each first plus third comes
            // to 12. scoreAdjective spans second argument 8 with fourth 1.
            frgWelcomeAnalytics_scoreAdjective = clsSystem.LayoutGrid.getLayoutParams(2, 8, 10, 1);

            // The divider's second argument, 8.975, plus half its fourth, 0.025, gives 9, the same
            // as scoreAdjective's 8 + 1. Moving either one without the other breaks that equality.
            frgWelcomeAnalytics_divider = clsSystem.LayoutGrid.getLayoutParams(2, 8.975, 10, 0.05);
            // scoreResult is at 9.4 with fourth argument 0.4, after the divider.
            frgWelcomeAnalytics_scoreResult = clsSystem.LayoutGrid.getLayoutParams(2, 9.4, 10, 0.4);


            // The circle frame is a GoldenRatio square with first and third arguments both 7. It
            // shares second argument 5.5 with both hands and the phone.
            frgWelcomeAnalytics_circleFrame = clsSystem.LayoutGrid.getLayoutParamsSquare(7, 5.50, 7, ControlsManager.eLayoutOptions.GoldenRatio);
            // The left hand's first argument, 6.5, is 0.5 below the frame's 7. The right hand uses
            // 7.6 with the same third argument 2 and ratio 600d / 700.
            frgWelcomeAnalytics_leftHand = clsSystem.LayoutGrid.getLayoutParamsImage(6.5, 5.50, 2, 600d / 700);

            // The arrow at 13.9 and its background at 12.8 are 1.1 apart in first argument and
            // share everything else.
            frgWelcomeAnalytics_rightNavigationArrow = clsSystem.LayoutGrid.getLayoutParams(13.9, 5, 4, 1);
            frgWelcomeAnalytics_rightNavigationArrowBackground = clsSystem.LayoutGrid.getLayoutParams(12.8, 5, 4, 1);

            frgWelcomeAnalytics_rightHand = clsSystem.LayoutGrid.getLayoutParamsImage(7.6, 5.50, 2, 600d / 700);
            // 125d / 42 is about 2.976, the largest ratio here. The clap lines' second argument,
            // 4.25, is 1.25 less than the hands' 5.5.
            frgWelcomeAnalytics_clapLines = clsSystem.LayoutGrid.getLayoutParamsImage(7, 4.25, 2, 125d / 42);

            // 266d / 422 is about 0.630 and 144d / 158 about 0.911. The pointing hand's third
            // argument, 1.5, is the only image value in this method below 2.
            frgWelcomeAnalytics_phone = clsSystem.LayoutGrid.getLayoutParamsImage(7.0, 5.5, 2, 266d / 422);
            frgWelcomeAnalytics_pointingHand = clsSystem.LayoutGrid.getLayoutParamsImage(6, 5.9, 1.5, 144d / 158);



        }
        #endregion

        #region"Frg Immobilize"

        /// <summary>
        /// Backing fields for the immobilize screen, filled by InitFrgImmobilize on the first read
        /// of any of its five properties.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgImmobilize_unitIcon;
        private static RelativeLayout.LayoutParams _frgImmobilize_unitName;

        private static RelativeLayout.LayoutParams _frgImmobilize_mobilizedStatusIcon;
        private static RelativeLayout.LayoutParams _frgImmobilize_btnImmobilized;
        private static RelativeLayout.LayoutParams _frgImmobilize_btnMobilized;

        /// <summary>
        /// Same lazy getter pattern. A null in any immobilize field reruns InitFrgImmobilize, which
        /// reassigns all five values and drops earlier setter assignments.
        /// </summary>
        public static RelativeLayout.LayoutParams frgImmobilize_unitIcon
        {
            get
            {
                if (_frgImmobilize_unitIcon == null) { InitFrgImmobilize(); }
                return sLayout._frgImmobilize_unitIcon;
            }

            set { _frgImmobilize_unitIcon = value; }
        }
        public static RelativeLayout.LayoutParams frgImmobilize_unitName
        {
            get
            {
                if (_frgImmobilize_unitName == null) { InitFrgImmobilize(); }
                return sLayout._frgImmobilize_unitName;
            }

            set { _frgImmobilize_unitName = value; }
        }
        public static RelativeLayout.LayoutParams frgImmobilize_mobilizedStatusIcon
        {
            get
            {
                if (_frgImmobilize_mobilizedStatusIcon == null) { InitFrgImmobilize(); }
                return sLayout._frgImmobilize_mobilizedStatusIcon;
            }

            set { _frgImmobilize_mobilizedStatusIcon = value; }
        }
        public static RelativeLayout.LayoutParams frgImmobilize_btnImmobilized
        {
            get
            {
                if (_frgImmobilize_btnImmobilized == null) { InitFrgImmobilize(); }
                return sLayout._frgImmobilize_btnImmobilized;
            }

            set { _frgImmobilize_btnImmobilized = value; }
        }
        public static RelativeLayout.LayoutParams frgImmobilize_btnMobilized
        {
            get
            {
                if (_frgImmobilize_btnMobilized == null) { InitFrgImmobilize(); }
                return sLayout._frgImmobilize_btnMobilized;
            }

            set { _frgImmobilize_btnMobilized = value; }
        }

        /// <summary>
        /// Assigns all five immobilize values through the public setters from literal arguments, so
        /// statement order has no effect on the result.
        /// </summary>
        public static void InitFrgImmobilize()
        {
            // The unit icon is a GoldenRatio square of 1.5 at first argument 7. The unit name
            // spans 2 + 10 = 12, like the welcome text rows.
            frgImmobilize_unitIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(7, 2.4, 1.5, ControlsManager.eLayoutOptions.GoldenRatio);
            frgImmobilize_unitName = clsSystem.LayoutGrid.getLayoutParams(2, 3, 10, 1);

            // The status icon reuses the welcome circle frame's first argument, third argument and
            // option (7, 7, GoldenRatio) at second argument 6.5 instead of 5.5.
            frgImmobilize_mobilizedStatusIcon = clsSystem.LayoutGrid.getLayoutParamsSquare(7, 6.5, 7, ControlsManager.eLayoutOptions.GoldenRatio);
            
            // Both buttons have third argument 4.8 and second argument 9.25. 2 + 4.8 = 6.8 leaves
            // 0.4 before the second button's 7.2, and 7.2 + 4.8 = 12 matches the unit name's end
            // value.
            frgImmobilize_btnImmobilized = clsSystem.LayoutGrid.getLayoutParams(2, 9.25, 4.8, 1);
            frgImmobilize_btnMobilized = clsSystem.LayoutGrid.getLayoutParams(7.2, 9.25, 4.8, 1);

        }
        #endregion
        #region"General"
        /// <summary>
        /// Backing fields for the two sandwatch images, filled together by InitGeneral.
        /// </summary>
        private static RelativeLayout.LayoutParams _sandwatchRegular;
        private static RelativeLayout.LayoutParams _sandwatchNoConnection;

        /// <summary>
        /// Same lazy pattern. Reading either property while its field is null reruns InitGeneral,
        /// which reassigns both sandwatch values.
        /// </summary>
        public static RelativeLayout.LayoutParams sandwatchRegular
        {
            get
            {
                if (_sandwatchRegular == null) { InitGeneral(); }
                return sLayout._sandwatchRegular;
            }

            set { _sandwatchRegular = value; }
        }
        public static RelativeLayout.LayoutParams sandwatchNoConnection
        {
            get
            {
                if (_sandwatchNoConnection == null) { InitGeneral(); }
                return sLayout._sandwatchNoConnection;
            }

            set { _sandwatchNoConnection = value; }
        }

        /// <summary>
        /// Unlike the other Init methods, writes the backing fields directly instead of through the
        /// properties. The setters only store their value, so the result is the same.
        /// </summary>
        public static void InitGeneral()
        {
            // Both sandwatch values share their first three arguments (11.6, 1.5, 0.3) and differ
            // only in ratio: 50d / 90 is about 0.556 and 82d / 84 about 0.976.
            _sandwatchRegular = clsSystem.LayoutGrid.getLayoutParamsImage(11.6, 1.5, 0.3, 50d / 90);
            _sandwatchNoConnection = clsSystem.LayoutGrid.getLayoutParamsImage(11.6, 1.5, 0.3, 82d / 84);

        }
        #endregion
    }
}
