/*
 * View holder for the generator alarm row. The constructor lays out the container, image and text
 * views on the shared clsSystem.LayoutGrid and applies the regular font and size by tag. SetData
 * then chooses what the row shows from three sources in turn: the live connection status, whether
 * the cell has an alarm, and the alarm's type. Icons are shared bitmaps from sBitmap, and texts
 * come from string resources or from the alarm's description.
 */
using System;
using Android.Widget;
using Android.Views;
using x_Android;
using x_AndroidViews;
using Android.Graphics;
using x_commonFENNORIO;

namespace zenroVia
{
    public class cellGeneratorAlarmHolder : AbstractCellHolder
    {
        View _view;
        ControlsManager _controlManager;

        /// <summary>
        /// Unlike the other holders here, it takes no grid or listener from its caller, and it
        /// passes a null listener to the base class.
        /// </summary>
        public cellGeneratorAlarmHolder(View itemView) : base(itemView,null, clsSystem.LayoutGrid)
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);            
            _view = itemView;
            addControls();
            setFonts();                        
        }

        void addControls()
        {
            _controlManager.Add(1, 1, 12, 1, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.cellGeneratorAlerm_contianer));    
            _controlManager.Add(2, 1.5, 0.5, ControlsManager.eLayoutOptions.Square, _view.FindViewById(Resource.Id.cellGeneratorAlerm_image));
            _controlManager.Add(2.45, 1.25, 10, 0.5, ControlsManager.eLayoutOptions.Square, _view.FindViewById(Resource.Id.cellGeneratorAlerm_text),"regular");
            _controlManager.Add(2.45, 1.25, 10, 0.5, ControlsManager.eLayoutOptions.Square, _view.FindViewById(Resource.Id.cellGeneratorAlerm_text), "regular");
        }

        void setFonts()
        {
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            // Font and size are applied through the "regular" tag that addControls gave the text
            // view.
            _controlManager.SetFontSizeByTag("regular", sTypeface.SizeHeight030);                 
        }

        public void SetData(cellGeneratorAlarm cellData)
        {
            // A disconnected live status takes priority over any alarm. It shows the disconnected icon
            // and message even when an alarm is set.
            if (clsSystem.TransferLive.Live.Status == eUnitStatus.disconnected)
            {
                _controlManager.ImageView(Resource.Id.cellGeneratorAlerm_image).SetImageBitmap(sBitmap.img_search_disconnected_icon);
                _controlManager.TextView(Resource.Id.cellGeneratorAlerm_text).Text = clsApplication.AppContext.GetString(Resource.String.cellGeneratorAlerm_2);
            }
            else if (cellData.Alarm == null)
            {
                _controlManager.ImageView(Resource.Id.cellGeneratorAlerm_image).SetImageBitmap(sBitmap.img_cell_live_generator_no_alarms);
                _controlManager.TextView(Resource.Id.cellGeneratorAlerm_text).Text = clsApplication.AppContext.GetString(Resource.String.frgApp_52);
            }
            else
            {
                // A type outside these three cases leaves the image unchanged; only the text below
                // is updated.
                switch (cellData.Alarm.Type)
                {
                    case eGeneratorAlarmType.system:
                        _controlManager.ImageView(Resource.Id.cellGeneratorAlerm_image).SetImageBitmap(sBitmap.img_alert_system);
                        break;
                    case eGeneratorAlarmType.electric:
                        _controlManager.ImageView(Resource.Id.cellGeneratorAlerm_image).SetImageBitmap(sBitmap.img_alert_electric);
                        break;
                    case eGeneratorAlarmType.mechanical:
                        _controlManager.ImageView(Resource.Id.cellGeneratorAlerm_image).SetImageBitmap(sBitmap.img_alert_machanical);
                        break;
                }

                _controlManager.TextView(Resource.Id.cellGeneratorAlerm_text).Text = cellData.Alarm.Description;
            }

            

           

        }

       
    }
}
