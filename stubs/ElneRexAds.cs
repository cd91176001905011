// Stand-in for the ElneRexAds banner service: an ad service, so it shows nothing.
public static class ElneRexAds
{
	public enum BannerPosition
	{
		BottomSmart
	}

	public static void ShowBanner (BannerPosition position)
	{
	}

	public static void Hide_Banner ()
	{
	}
}
