// Stand-in of Java.IO.File: a path on the stand-in phone's file system (the machine's).
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File dir, string name) { Path = System.IO.Path.Combine(dir.Path, name); }

        public string Path { get; private set; }
        public string AbsolutePath { get { return System.IO.Path.GetFullPath(Path); } }
        public string Name { get { return System.IO.Path.GetFileName(Path); } }
        public bool Exists() { return System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path); }
        public bool Mkdirs() { System.IO.Directory.CreateDirectory(Path); return true; }
        public bool Delete() { if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; } return false; }
        public long Length() { return System.IO.File.Exists(Path) ? new System.IO.FileInfo(Path).Length : 0; }
        public override string ToString() { return Path; }
    }
}
