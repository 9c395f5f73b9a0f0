// Stand-in for the Android host: android.app.Dialog / AlertDialog / AlertDialog.Builder.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// A window shown above the current activity until one of its buttons is pressed or it is
    /// dismissed.
    /// </summary>
    public class Dialog : Java.Lang.Object
    {
        internal Activity _owner;

        /// <summary>
        /// Internal in this stub, though Android's Dialog(Context) constructor is public, so app
        /// code cannot build a plain Dialog here.
        /// </summary>
        internal Dialog(Context context)
        {
            _owner = context as Activity;
        }

        /// <summary>
        /// Raised when the dialog is closed without a button (the back button).
        /// </summary>
        public event EventHandler CancelEvent;

        public void Show()
        {
            AndroidHost.ShowDialog(this);
        }

        public void Dismiss()
        {
            AndroidHost.DismissDialog(this);
        }

        /// <summary>
        /// Internal here, unlike Android's public Dialog.Cancel; raises CancelEvent, then
        /// dismisses.
        /// </summary>
        internal void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        internal const int ButtonPositive = -1;
        internal const int ButtonNegative = -2;
        internal const int ButtonNeutral = -3;

        internal string _title;
        internal string _message;
        internal readonly SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> _buttons = new SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        internal AlertDialog(Context context) : base(context)
        {
        }

        /// <summary>
        /// Presses a button: the dialog closes and the button's handler runs.
        /// </summary>
        internal bool Press(int which)
        {
            if (!_buttons.TryGetValue(which, out KeyValuePair<string, EventHandler<DialogClickEventArgs>> button))
            {
                return false;
            }

            Dismiss();
            button.Value?.Invoke(this, new DialogClickEventArgs(which));
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context _context;
            string _title;
            string _message;
            readonly SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> _buttons = new SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder(Context context, int themeResId)
            {
                // The theme id is ignored in this stub, while Android's builder styles the dialog
                // with that theme.
                _context = context;
            }

            public Builder SetTitle(string title)
            {
                _title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _buttons[ButtonPositive] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _buttons[ButtonNegative] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
                return this;
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _buttons[ButtonNeutral] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
                return this;
            }

            public AlertDialog Create()
            {
                AlertDialog dialog = new AlertDialog(_context);
                dialog._title = _title;
                dialog._message = _message;
                foreach (KeyValuePair<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> button in _buttons)
                {
                    dialog._buttons[button.Key] = button.Value;
                }

                return dialog;
            }

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
