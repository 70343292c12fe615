/*
 * Global-namespace enums with explicit numbers that differ per enum, so Google is 16 in Analytics
 * but 41 in Platform.
 */
#region "Networks"

public enum Analytics
{
	NoAnalytics=0,
	Google=16,
	Flurry=17
}

public enum Platform
{
	Google=41,
	Apple=42,
	Amazon=43
}

public enum AdNetworkTypeBanner
{
	ADMOBBANNER=28,
}
	
public enum NativeAds
{
	ADMOBNATIVEAD=27	
}

#endregion


public enum CAAnalytics
{
	FireBaseAnalytics=1,
	GoogleAnalytics=2,
	FlurryAnalytics=3
}
public enum AdmobBannerSize
{
	Banner = 1,
	MediumRectangle = 2,
	IABBanner = 3,		
	Leaderboard = 4,		
	SmartBanner = 5
}
public enum AdNetworkQueueType
{
	RoundRobin = 1,
	Priority = 2
}
