// Stand-in for the Android host: the v4 support fragments (Fragment, FragmentActivity,
// FragmentManager, FragmentTransaction).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Support.V4.App
{
    /// <summary>
    /// A piece of an activity's screen. Adding it runs OnCreate and OnCreateView and puts the
    /// returned view into the container; removing it runs OnDestroyView and detaches it, after
    /// which Activity is null.
    /// </summary>
    public class Fragment : Java.Lang.Object
    {
        internal FragmentActivity _activity;
        internal FragmentManager _manager;
        internal FragmentManager _childManager;
        internal Android.Views.View _view;
        internal Android.Views.ViewGroup _container;
        internal string _tag;

        public Fragment()
        {
        }

        public FragmentActivity Activity
        {
            get { return _activity; }
        }

        public Android.Content.Res.Resources Resources
        {
            // Unlike Android, where a detached fragment's Resources throws IllegalStateException,
            // this returns the app's resources whether the fragment is attached or not.
            get { return AndroidHost.AppResources; }
        }

        public FragmentManager ChildFragmentManager
        {
            get
            {
                if (_childManager == null)
                {
                    _childManager = new FragmentManager(null, this);
                }

                return _childManager;
            }
        }

        /// <summary>
        /// As on Android, a fragment that is not attached to an activity has no context to read
        /// strings from.
        /// </summary>
        public string GetString(int resId)
        {
            if (_activity == null)
            {
                throw new InvalidOperationException("Fragment " + GetType().Name + " not attached to a context.");
            }

            return Resources.GetString(resId);
        }

        public virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public virtual Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnDestroyView()
        {
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager _supportFragmentManager;

        public FragmentActivity()
        {
        }

        public FragmentManager SupportFragmentManager
        {
            get
            {
                if (_supportFragmentManager == null)
                {
                    _supportFragmentManager = new FragmentManager(this, null);
                }

                return _supportFragmentManager;
            }
        }

        internal void DestroyFragments()
        {
            _supportFragmentManager?.RemoveAll();
        }
    }

    /// <summary>
    /// The fragments of an activity, or the child fragments of a fragment (whose containers are
    /// looked up in that fragment's view).
    /// </summary>
    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        readonly Fragment _parent;
        readonly List<Fragment> _added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            _activity = activity;
            _parent = parent;
        }

        internal FragmentActivity HostActivity
        {
            get { return _activity ?? _parent._activity; }
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        internal void Add(int containerViewId, Fragment fragment, string tag)
        {
            // Adding a fragment that is already added is silently ignored here; Android throws
            // IllegalStateException.
            if (_added.Contains(fragment))
            {
                return;
            }

            FragmentActivity activity = HostActivity;
            if (activity == null || activity._destroyed)
            {
                return;
            }

            Android.Views.View root = _activity != null ? (Android.Views.View)_activity._decor : _parent._view;
            Android.Views.ViewGroup container = root?.FindViewById(containerViewId) as Android.Views.ViewGroup;
            if (container == null)
            {
                throw new InvalidOperationException("No view found for id 0x" + containerViewId.ToString("x") + " (" + AndroidHost.IdName(containerViewId) + ") for fragment " + fragment.GetType().Name);
            }

            fragment._manager = this;
            fragment._activity = activity;
            fragment._container = container;
            fragment._tag = tag;
            _added.Add(fragment);
            // Unlike Android, only OnCreate and OnCreateView run, and both always get a null
            // bundle. OnAttach, OnViewCreated, OnActivityCreated, OnStart and OnResume are not
            // called.
            fragment.OnCreate(null);
            Android.Views.View view = fragment.OnCreateView(Android.Views.LayoutInflater.From(activity), container, null);
            fragment._view = view;
            if (view != null)
            {
                container.AddView(view);
            }
        }

        internal void Replace(int containerViewId, Fragment fragment)
        {
            foreach (Fragment old in _added.ToArray())
            {
                if (old != fragment && old._container != null && old._container.Id == containerViewId)
                {
                    Remove(old);
                }
            }

            Add(containerViewId, fragment, null);
        }

        internal void Remove(Fragment fragment)
        {
            if (!_added.Remove(fragment))
            {
                return;
            }

            fragment._childManager?.RemoveAll();
            // Only OnDestroyView runs here; Android also calls OnPause, OnStop, OnDestroy and
            // OnDetach when a fragment is removed without a back stack.
            fragment.OnDestroyView();
            if (fragment._view != null)
            {
                fragment._container.RemoveView(fragment._view);
            }

            fragment._view = null;
            fragment._container = null;
            fragment._activity = null;
            fragment._manager = null;
        }

        internal void RemoveAll()
        {
            foreach (Fragment fragment in _added.ToArray())
            {
                Remove(fragment);
            }
        }
    }

    /// <summary>
    /// Operations are carried out after the current message of the UI thread, as Commit does on
    /// Android. Committing on the child fragments of a fragment that is not attached throws, as
    /// there.
    /// </summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<Action> _operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            _operations.Add(() => _manager.Add(containerViewId, fragment, tag));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _operations.Add(() => _manager.Replace(containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            if (_manager.HostActivity == null)
            {
                throw new InvalidOperationException("FragmentManager has been destroyed");
            }

            List<Action> operations = new List<Action>(_operations);
            AndroidHost.Looper.Post(() =>
            {
                foreach (Action operation in operations)
                {
                    operation();
                }
            });
            return -1;
        }
    }
}
