// Stand-in for the Android host: the v7 AppCompatActivity.
namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity()
        {
        }
    }
}
