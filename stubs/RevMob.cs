// Stand-in for the RevMob and AdBinding ad services, which are not rebuilt: they print what they are asked.
using System.Collections.Generic;

public class RevMob
{
	public static RevMob Start(Dictionary<string, string> appIds)
	{
		System.Console.WriteLine("RevMob started");
		return new RevMob();
	}

	public void ShowFullscreen() => System.Console.WriteLine("RevMob: fullscreen ad");
}

public class RevMobIOSBanner { }

public class RevMobIOSFullscreen { }

public static class AdBinding
{
	public static void destroyAdBanner() => System.Console.WriteLine("AdBinding: banner removed");
}
