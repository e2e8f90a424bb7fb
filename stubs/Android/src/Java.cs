// Stand-in for the Java types that 003 uses: Java.Lang.Object (the base of the Android classes),
// Java.IO.File and FileOutputStream (plain files on this machine) and Java.Util.BitSet.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child))
        {
        }

        public string AbsolutePath { get; }

        public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);

        /// <summary>
        /// Only plain files are deleted. A directory gives false even when it is empty, unlike
        /// Java, which also deletes empty directories.
        /// </summary>
        public bool Delete()
        {
            if (!System.IO.File.Exists(AbsolutePath))
                return false;
            System.IO.File.Delete(AbsolutePath);
            return true;
        }

        /// <summary>
        /// Java's toString gives the path as it was passed, but this gives the absolute path.
        /// </summary>
        public override string ToString() => AbsolutePath;
    }

    public class FileOutputStream : Java.Lang.Object
    {
        readonly System.IO.FileStream stream;

        public FileOutputStream(File file)
        {
            stream = new System.IO.FileStream(file.AbsolutePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
        }

        public void Write(byte[] buffer) => stream.Write(buffer, 0, buffer.Length);

        public void Flush() => stream.Flush();

        public void Close() => stream.Dispose();
    }
}

namespace Java.Util
{
    public class BitSet : Java.Lang.Object
    {
        readonly HashSet<int> bits = new HashSet<int>();

        public void Set(int bitIndex) => bits.Add(bitIndex);

        public bool Get(int bitIndex) => bits.Contains(bitIndex);
    }
}

namespace Java.Nio.FileNio
{
    // Imported by 003 (Logger.cs) without a use: the namespace only has to exist.
    internal static class NamespaceMarker
    {
    }
}
