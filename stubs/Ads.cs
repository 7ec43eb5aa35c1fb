// Stand-ins for the nend and AdMob ad plug-ins (ad services, not rebuilt): each call prints what it did.
using System;

public class NendAd
{
	internal string id;

	public void Show () { Console.WriteLine(GetType().Name + " " + id + ": shown"); }
	public void Hide () { Console.WriteLine(GetType().Name + " " + id + ": hidden"); }
}

public class NendAdBanner : NendAd { }

public class NendAdIcon : NendAd { }

public static class NendUtils
{
	public static NendAdBanner GetBannerComponent (string name) { return new NendAdBanner { id = name }; }
	public static NendAdIcon GetIconComponent (string name) { return new NendAdIcon { id = name }; }
}

public class AdMobManager
{
	public static readonly AdMobManager instance = new AdMobManager();

	public void show () { Console.WriteLine("AdMob: banner shown"); }
	public void hide () { Console.WriteLine("AdMob: banner hidden"); }
}
