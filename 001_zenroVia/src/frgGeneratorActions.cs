/*
 * Shows the name and last update time of the unit in clsSystem.TransferLive.Live, with a grid of
 * images and buttons for working mode, engine on/off and alarm reset. OnCreateView must call
 * addControls first, because fonts, texts, images and click handlers all reach their views through
 * _controlManager. setImages reads the shared live unit to pick selected, unselected or
 * disconnected images, and to enable or disable every control tagged "button". A static live-timer
 * event drives refresh, which re-reads the unit on the UI thread through updateState. Every click
 * ends in sendAction, which asks the user to confirm, posts a command string for the unit's ID and
 * briefly reports the outcome.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using x_Android;

using x_commonFENNORIO;

namespace zenroVia
{
   /// <summary>
   /// Screen that sends mode, engine and alarm-reset commands for the unit held in
   /// clsSystem.TransferLive.Live, each after a yes/no confirmation.
   /// </summary>
   public class frgGeneratorActions : Android.Support.V4.App.Fragment
   {

      #region Variables

      /// <summary>
      /// Built in addControls. Every later view lookup, font call and enable/disable goes through
      /// it, so it must exist before any other setup step.
      /// </summary>
      ControlsManager _controlManager;
      View _view;
      /// <summary>
      /// Snapshot of the unit's working mode and on/off state, rewritten by updateState on each
      /// refresh.
      /// </summary>
      eGeneratorMode  _currentMode;
      eGeneratorControl _currentControl;

      #endregion

      #region Constructor


      #endregion

      #region Members

      public frgGeneratorActions()
      {

      }


      public override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);
      

      }

      public override void OnDestroyView()
      {
         base.OnDestroyView();
         // The event is static on clsSystem, so without this it would keep calling refresh for a
         // fragment whose view is gone.
         clsSystem.LiveTimerElapsed -= refresh;

      }

      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
    
      }

      public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
      {

         // attachToRoot is false because the fragment manager adds the returned view to the
         // container itself.
         _view = inflater.Inflate(Resource.Layout.frgGeneratorActions, container, false);
       

         addControls();
         setFontsAndSizes();

         // The texts are set at once so the screen is filled before the first timer tick;
         // updateState writes the same two values again.
         _controlManager.TextView(Resource.Id.tvTitleUnitName).Text = clsSystem.TransferLive.Live.Name;
         _controlManager.TextView(Resource.Id.tvLabelLastSuccessfulUpdate).Text = clsSystem.TransferLive.Live.UpdateTime;
         setImages();
         registerControlsToEvents();

         // Posted rather than called, so updateState runs from the UI thread's queue after this
         // method has returned the view.
         _view.Post(new System.Action(() =>
         {
            updateState();

         }));

         // Removed again in OnDestroyView.
         clsSystem.LiveTimerElapsed += refresh;

         return _view;
      }

      private void addControls()
      {
         // Positions and sizes are in units of clsSystem.LayoutGrid. The tag strings group
         // controls for later calls: "Title", "header" and "label" for fonts and sizes, and
         // "button" for EnableDisableControls in setImages.
         _controlManager = new ControlsManager(clsSystem.LayoutGrid);
         _controlManager.Add(1, 1, 12, 3, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.rlSingleUnitTitle));
         _controlManager.Add(7.00, 2.00, 1.50, ControlsManager.eLayoutOptions.keepAspectRatio, _view.FindViewById(Resource.Id.imgTitleIcon));
         _controlManager.Add(2, 2.50, 10, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvTitleUnitName), "Title");
         _controlManager.Add(2, 3, 10, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvLabelLastSuccessfulUpdate), "label");
         _controlManager.Add(2, 4.5, 10, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvLabelGeneratorActions), "header");
         _controlManager.Add(2, 6.5, 2.00, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvLabelModeAuto), "label");
         // Each state image is added with the same place and size as the button that sends its
         // command, so setImages can change the picture while the button carries the click.
         _controlManager.Add(3.00, 6.00, 2.05, 129, 124, _view.FindViewById(Resource.Id.imgAuto));
         _controlManager.Add(3.00, 6.00, 2.05, 129, 124, _view.FindViewById(Resource.Id.buttonAuto), "button");
         _controlManager.Add(6, 6.5, 2, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvLabelModeOff), "label");
         _controlManager.Add(7.00, 6.00, 2.05, 129, 124, _view.FindViewById(Resource.Id.imgStop));
         _controlManager.Add(7.00, 6.00, 2.05, 129, 124, _view.FindViewById(Resource.Id.buttonStop), "button");
         _controlManager.Add(10, 6.5, 2, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvModeManual), "label");
         _controlManager.Add(11.00, 6.00, 2.05, 129, 124, _view.FindViewById(Resource.Id.imgModeManual));
         _controlManager.Add(11.00, 6.00, 2.05, 129, 124, _view.FindViewById(Resource.Id.buttonModeManual), "button");
         _controlManager.Add(1.50, 7.50, 11, 0.02, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.listviewDivider));
         _controlManager.Add(1.50, 7.75, 11, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvLabelGeneratorControl), "header");
         _controlManager.Add(2.00, 9.75, 2.00, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvLabelControlOn), "label");
         _controlManager.Add(3.00, 9.25, 2.05, 134, 124, _view.FindViewById(Resource.Id.imgControlOn));
         _controlManager.Add(3.00, 9.25, 2.05, 134, 124, _view.FindViewById(Resource.Id.buttonControlOn), "button");
         _controlManager.Add(6.00, 9.75, 2.00, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvLabelControlOff), "label");
         _controlManager.Add(7.00, 9.25, 2.05, 129, 124, _view.FindViewById(Resource.Id.imgControlOff));
         _controlManager.Add(7.00, 9.25, 2.05, 129, 124, _view.FindViewById(Resource.Id.buttonControlOff), "button");
         _controlManager.Add(9.00, 9.75, 4.00, 0.50, ControlsManager.eLayoutOptions.maximalSize, _view.FindViewById(Resource.Id.tvResetAlerts), "label");
         // Reset is a single ImageButton that both shows the picture and takes the click. Its
         // "button" tag makes it enabled and disabled together with the five buttons.
         _controlManager.Add(11.00, 9.25, 2.05, 129, 124, _view.FindViewById(Resource.Id.imgResetAlerts), "button");
      }
      #region setFontsAndSize
      private void setFontsAndSizes()
      {

         // Fonts and sizes are chosen per tag given in addControls, not per view, so a new text
         // control only needs the right tag there.
         _controlManager.SetFont("Title", sTypeface.FontBold);
         _controlManager.SetFont("header", sTypeface.FontBold);
         _controlManager.SetFont("label", sTypeface.FontRegular);
    
         _controlManager.SetFontSizeByTag("Title", sTypeface.SizeHeight034);
         _controlManager.SetFontSizeByTag("header", sTypeface.SizeHeight030);
         _controlManager.SetFontSizeByTag("label", sTypeface.SizeHeight020);
         _controlManager.SetFontSizeByTag("alert", sTypeface.SizeHeight030);
   
      }
      #endregion
      
      private void setImages()
      {
         // Commands are allowed only when all four conditions hold: user command authorization is
         // on, the unit supports commands, there is an internet connection and the unit is not
         // disconnected. Example: a connected unit without command support gets every disconnected
         // image and disabled buttons.
         bool actionsEnabled = clsSystem.UserCommandsAuthorizationEnabled && clsSystem.TransferLive.Live.HasCommandsSupport && clsSystem.HasActiveInternetConnection && clsSystem.TransferLive.Live.Status != eUnitStatus.disconnected;


         // Activity is null while the fragment is detached. In that case nothing is redrawn,
         // including the enabled state of the buttons.
         if (Activity != null)
         {
            Activity.RunOnUiThread(new System.Action(() =>
            {
            // Generator commands
               if (actionsEnabled == true)
               {
                  // Each group is first reset to unselected, then only the image matching the unit
                  // is marked selected. Example: WorkingMode Manual leaves auto and stop
                  // unselected and selects manual. A mode outside these three cases leaves all
                  // three unselected.
                  _controlManager.ImageView(Resource.Id.imgAuto).SetImageBitmap(sBitmap.img_generator_actions_auto_unselected);
                  _controlManager.ImageView(Resource.Id.imgStop).SetImageBitmap(sBitmap.img_generator_actions_stop_unselected);
                  _controlManager.ImageView(Resource.Id.imgModeManual).SetImageBitmap(sBitmap.img_generator_actions_manual_unselected);

                  switch (clsSystem.TransferLive.Live.WorkingMode)
                  {
                     case eGeneratorMode.Auto:
                        _controlManager.ImageView(Resource.Id.imgAuto).SetImageBitmap(sBitmap.img_generator_actions_auto_selected);
                        break;
                     case eGeneratorMode.Stop:
                        _controlManager.ImageView(Resource.Id.imgStop).SetImageBitmap(sBitmap.img_generator_actions_stop_selected);
                        break;
                     case eGeneratorMode.Manual:
                        _controlManager.ImageView(Resource.Id.imgModeManual).SetImageBitmap(sBitmap.img_generator_actions_manual_selected);
                        break;
                  }

                  _controlManager.ImageView(Resource.Id.imgControlOn).SetImageBitmap(sBitmap.img_generator_actions_on_unselected);
                  _controlManager.ImageView(Resource.Id.imgControlOff).SetImageBitmap(sBitmap.img_generator_actions_off_unselected);

                  // Exactly one of on and off is selected: off when IsOn is false, on otherwise.
                  if (clsSystem.TransferLive.Live.IsOn == false)
                  {
                     _controlManager.ImageView(Resource.Id.imgControlOff).SetImageBitmap(sBitmap.img_generator_actions_off_selected);
                  }
                  else
                  {
                     _controlManager.ImageView(Resource.Id.imgControlOn).SetImageBitmap(sBitmap.img_generator_actions_on_selected);

                  }
                  // The title icon follows the unit status: yellow for off, light green for on,
                  // stop and moving. It is only set in this enabled branch, so while commands are
                  // disabled it keeps whatever image it had.
                  switch (clsSystem.TransferLive.Live.Status)
                  {
                     case eUnitStatus.off:
                        _controlManager.ImageView(Resource.Id.imgTitleIcon).SetImageBitmap(sBitmap.img_unit_icon_yellow);
                        break;

                     case eUnitStatus.on:
                     case eUnitStatus.stop:
                     case eUnitStatus.moving:
                        _controlManager.ImageView(Resource.Id.imgTitleIcon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                        break;

                     case eUnitStatus.disconnected:
                        _controlManager.ImageView(Resource.Id.imgTitleIcon).SetImageBitmap(sBitmap.img_unit_icon_grey);
                        break;
                  }

                  _controlManager.ImageButton(Resource.Id.imgResetAlerts).SetImageBitmap(sBitmap.img_generator_actions_reset_alerts);
               }
               else
               {
                  _controlManager.ImageView(Resource.Id.imgAuto).SetImageBitmap(sBitmap.img_generator_actions_auto_disconnected);
                  _controlManager.ImageView(Resource.Id.imgStop).SetImageBitmap(sBitmap.img_generator_actions_stop_disconnected);
                  _controlManager.ImageView(Resource.Id.imgModeManual).SetImageBitmap(sBitmap.img_generator_actions_manual_disconnected);

                  _controlManager.ImageView(Resource.Id.imgControlOn).SetImageBitmap(sBitmap.img_generator_actions_on_disconnected);
                  _controlManager.ImageView(Resource.Id.imgControlOff).SetImageBitmap(sBitmap.img_generator_actions_off_disconnected);

                  _controlManager.ImageButton(Resource.Id.imgResetAlerts).SetImageBitmap(sBitmap.img_generator_actions_reset_alerts_disconnected);

               }
               // Applies to every control tagged "button" in addControls: the five buttons and the
               // reset image button.
               _controlManager.EnableDisableControls(actionsEnabled, "button");

            }));
         }
      }



      /// <summary>
      /// Handlers are added to the views inflated in this OnCreateView, so each new view gets one
      /// set of handlers.
      /// </summary>
      private void registerControlsToEvents()
      {
         _controlManager.Button(Resource.Id.buttonControlOff).Click += Click_controlOff;
         _controlManager.Button(Resource.Id.buttonControlOn).Click += Click_controlOn;
         _controlManager.Button(Resource.Id.buttonAuto).Click += Click_modeAuto;
         _controlManager.Button(Resource.Id.buttonStop).Click += Click_modeStop;
         _controlManager.Button(Resource.Id.buttonModeManual).Click += Click_modeManual;

         _controlManager.ImageButton(Resource.Id.imgResetAlerts).Click += Click_ResetAlarms;
      }

      /// <summary>
      /// Called on the UI thread both by the post in OnCreateView and by refresh; setImages itself
      /// posts again through RunOnUiThread.
      /// </summary>
      void updateState()
      {

         _currentMode    = clsSystem.TransferLive.Live.WorkingMode;
         _currentControl = (clsSystem.TransferLive.Live.IsOn == true) ? eGeneratorControl.on : eGeneratorControl.off;

         _controlManager.TextView(Resource.Id.tvTitleUnitName).Text = clsSystem.TransferLive.Live.Name;
         _controlManager.TextView(Resource.Id.tvLabelLastSuccessfulUpdate).Text = clsSystem.TransferLive.Live.UpdateTime;
         setImages();
      }


      /// <summary>
      /// Being async void, the click handlers do not wait for it. The command is sent only when the
      /// awaited dialog result is true, and the unit ID is read after the user has answered, not
      /// when the button was tapped.
      /// </summary>
      async void sendAction(string action)
      {
         if (await clsSystem.showDialogWithMessageAsync(Activity, GetString(Resource.String.showGeneretorActionMessage), GetString(Resource.String.no), GetString(Resource.String.yes)))
         {
             // Only an exact true from SendAction counts as success; anything else shows the error
             // message.
             bool sent = await webAPIManager.SendAction(clsSystem.TransferLive.Live.ID, action) == true;
             // The user may have left this screen meanwhile; a detached fragment has no activity
             // or strings for the message.
             if (Activity == null)
               return;
             if (sent)
               clsSystem.showBriefMessage(Activity, GetString(Resource.String.generatorActionSuccefulMessage));
            else
            clsSystem.showBriefMessage(Activity, GetString(Resource.String.generatorActionErrorMessage));
         }
   
      }

     void Click_modeManual(object sender , EventArgs e)
      {

         sendAction("mode_manual");
      }
      /// <summary>
      /// Sends the same command string as the engine-off button below.
      /// </summary>
      void Click_modeStop( object sender , EventArgs e)
      {
         sendAction("engine_stop");
      }
      void Click_modeAuto(object sender, EventArgs e)
      {
         sendAction("mode_auto");
      }
      void Click_controlOn(object sender, EventArgs e)
      {
         sendAction("engine_start");
      }
      void Click_controlOff(object sender, EventArgs e)
      {
         sendAction("engine_stop");
      }
     void Click_ResetAlarms(object sender , EventArgs e)
      {

         sendAction("alarms_reset");
      }

      /// <summary>
      /// Ticks reporting noUpdate and ticks arriving while the fragment is detached are ignored.
      /// Otherwise the unit is re-read on the UI thread, because updateState touches views.
      /// </summary>
      void refresh(object sender, UpdateLiveEventsArgs e)
      {
         if (e.ShouldUpdateUI != clsEnums.eGetLiveResult.noUpdate)
         {
            if (Activity != null)
            {
               Activity.RunOnUiThread(new System.Action(() =>
               {
                  updateState();

               }));
            }
         }

      }

      #endregion
   }

}
