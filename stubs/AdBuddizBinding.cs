// Stand-in for the ad network's binding: there is no ad network here, so showing an ad prints that one was shown.
public static class AdBuddizBinding
{
	public static void ShowAd()
	{
		System.Console.WriteLine("ad shown");
	}
}
