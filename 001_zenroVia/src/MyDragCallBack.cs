/*
 * An AppBarLayout drag callback whose CanDrag always returns false, so touches on the bar cannot
 * drag it.
 */
using Android.OS;
using Android.Runtime;
using System;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using x_commonFENNORIO;


namespace zenroVia
{
   public class MyDragCallBack : AppBarLayout.Behavior.DragCallback
    {
      public override bool CanDrag (Java.Lang.Object @object )
      {
         return false;
      }
    }
}
