// Stand-in for the Android host: java.io.File (a path only).
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        readonly string _path;

        public File(string pathname)
        {
            _path = pathname;
        }

        public string Path
        {
            get { return _path; }
        }
    }
}
