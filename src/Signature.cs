/*
 * Uses Unity's Java bridge on Android to check whether the running app's first signing certificate
 * hash, or its package name, matches an expected value. Both hash methods walk the same chain: the
 * current activity from UnityPlayer, then its PackageManager, then the PackageInfo requested with
 * the GET_SIGNATURES flag. The name check goes through GetPackageName, so its result depends on
 * the platform branch there. GetMyHash reads the value that IsCorrect later compares against.
 */
using UnityEngine;

namespace SignatureVerify
{
    public class Signature
    {
        /// <summary>
        /// 包名签名验证
        /// </summary>
        /// <param name="_hash">需验证的hash值</param>
        public static bool IsCorrect(int _hash)
        {
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject PackageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
            string packageName = currentActivity.Call<string>("getPackageName");
            // The flag is read from the PackageManager object at runtime. Without it, the
            // signatures field of the returned PackageInfo is not filled in.
            int PackageManager_GET_SIGNATURES = PackageManager.GetStatic<int>("GET_SIGNATURES");
            AndroidJavaObject PackageInfo = PackageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, PackageManager_GET_SIGNATURES);
            AndroidJavaObject[] signatures = PackageInfo.Get<AndroidJavaObject[]>("signatures");

            // Only the first certificate is compared, and a null or empty array gives false
            // instead of throwing.
            if (signatures != null && signatures.Length > 0)
            {
                // The hash is computed on the Java side, so the expected value should come from
                // this same call, for example by calling GetMyHash on a signed build.
                int hash = signatures[0].Call<int>("hashCode");
                if (hash == _hash)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 包名验证
        /// </summary>
        /// <param name="packageName">需验证的包名</param>
        public static bool IsCorrectWithPageName(string packageName)
        {
            // On platforms other than Android, GetPackageName returns a fixed literal, so this is
            // true only when packageName equals that literal.
            if (packageName == GetPackageName())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取本地apk的hash值
        /// </summary>
        public static int GetMyHash()
        {
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject PackageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
            string packageName = currentActivity.Call<string>("getPackageName");
            int PackageManager_GET_SIGNATURES = PackageManager.GetStatic<int>("GET_SIGNATURES");
            AndroidJavaObject PackageInfo = PackageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, PackageManager_GET_SIGNATURES);
            AndroidJavaObject[] signatures = PackageInfo.Get<AndroidJavaObject[]>("signatures");
            // Returns the same first-certificate hash that IsCorrect compares.
            return signatures[0].Call<int>("hashCode");
        }

        /// <summary>
        /// 返回接口中的包名信息
        /// </summary>
        public static string GetPackageName()
        {
            // The platform check is made only here; IsCorrect and GetMyHash make their bridge
            // calls on every platform.
            if (Application.platform == RuntimePlatform.Android)
            {
                AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                return currentActivity.Call<string>("getPackageName");
            }
            else
            {
                return "呵呵哒";
            }
        }
    }
}
