#:project ../src/Security.csproj
// Does Unity's and the device's part, then the game's:
// dotnet run example/Example.cs -- PACKAGE CERTIFICATE EXPECTED_PACKAGE EXPECTED_HASH
using SignatureVerify;
using UnityEngine;

Application.platform = RuntimePlatform.Android;
com.unity3d.player.UnityPlayer.currentActivity = new android.app.Activity(args[0], File.ReadAllBytes(args[1]));

Console.WriteLine(Signature.GetPackageName());
Console.WriteLine(Signature.GetMyHash());
Console.WriteLine(Signature.IsCorrectWithPageName(args[2]));
Console.WriteLine(Signature.IsCorrect(int.Parse(args[3])));
