/*
 * Runs Signature against the stub device and engine. Each test first sets the static
 * UnityPlayer.currentActivity, and some also set Application.platform, so tests share that state
 * and each rebuilds what it relies on before calling.
 */
using android.app;
using com.unity3d.player;
using SignatureVerify;
using UnityEngine;
using Xunit;

public class SignatureTests
{
    [Fact]
    public void OnAndroidThePackageNameIsTheActivitys()
    {
        Application.platform = RuntimePlatform.Android;
        UnityPlayer.currentActivity = new Activity("com.example.game");
        Assert.Equal("com.example.game", Signature.GetPackageName());
        Assert.True(Signature.IsCorrectWithPageName("com.example.game"));
        Assert.False(Signature.IsCorrectWithPageName("com.example.other"));
    }

    [Fact]
    public void OffAndroidThePackageNameIsThePlaceholder()
    {
        Application.platform = RuntimePlatform.WindowsEditor;
        UnityPlayer.currentActivity = new Activity("com.example.game");
        Assert.Equal("呵呵哒", Signature.GetPackageName());
        Assert.False(Signature.IsCorrectWithPageName("com.example.game"));
    }

    [Fact]
    public void TheHashIsTheFirstCertificatesJavaHash()
    {
        UnityPlayer.currentActivity = new Activity("com.example.game", new byte[] { 1, 2 }, new byte[] { 3 });
        // The first certificate's Java hash is h = 1, then 31·1 + 1 = 32, then 31·32 + 2 = 994;
        // the second certificate alone would give 31 + 3 = 34.
        Assert.Equal(994, Signature.GetMyHash());
        Assert.True(Signature.IsCorrect(994));
        Assert.False(Signature.IsCorrect(34));
    }

    [Fact]
    public void WithNoCertificateIsCorrectRefuses()
    {
        // Built with no certificate bytes, so the stub's signatures array is empty.
        UnityPlayer.currentActivity = new Activity("com.example.game");
        Assert.False(Signature.IsCorrect(1));
    }
}
