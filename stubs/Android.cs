// Stand-in for the Android device under Unity's player: the Java classes that src/Signature.cs
// reaches, by their Java names. Set UnityPlayer.currentActivity to the running activity.
using System.Linq;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static android.app.Activity currentActivity;
    }
}

namespace android.app
{
    public class Activity
    {
        readonly string packageName;
        readonly byte[][] certificates;

        public Activity(string packageName, params byte[][] certificates)
        {
            this.packageName = packageName;
            this.certificates = certificates;
        }

        public string getPackageName()
        {
            return packageName;
        }

        public android.content.pm.PackageManager getPackageManager()
        {
            return new android.content.pm.PackageManager(certificates);
        }
    }
}

namespace android.content.pm
{
    public class PackageManager
    {
        public const int GET_SIGNATURES = 0x40;
        readonly byte[][] certificates;

        public PackageManager(byte[][] certificates)
        {
            this.certificates = certificates;
        }

        /// <summary>
        /// Ignores the package name and the flags. Android throws NameNotFoundException for an
        /// unknown package and fills signatures only when GET_SIGNATURES is asked for.
        /// </summary>
        public PackageInfo getPackageInfo(string packageName, int flags)
        {
            return new PackageInfo { signatures = certificates.Select(c => new Signature(c)).ToArray() };
        }
    }

    public class PackageInfo
    {
        public Signature[] signatures;
    }

    public class Signature
    {
        readonly byte[] bytes;

        public Signature(byte[] bytes)
        {
            this.bytes = bytes;
        }

        // Java's Arrays.hashCode over the certificate's bytes, taken as signed.
        public int hashCode()
        {
            int h = 1;
            foreach (byte b in bytes)
                h = 31 * h + (sbyte)b;
            return h;
        }
    }
}
