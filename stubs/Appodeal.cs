// Stand-in for the ad service's client: it shows nothing, says on the console that it was asked, and
// answers that no ad was shown. Not the ad service.
namespace AppodealAds.Unity.Api {

public class Appodeal {
	public static bool show (int adTypes) {
		System.Console.WriteLine("Appodeal.show(" + adTypes + ") asked: no ad shown");
		return false;
	}
}
}
