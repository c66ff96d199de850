// Stand-ins for the ad plugin's types that its client interfaces name (no registry serves the
// plugin; no member of them is called).
namespace GoogleMobileAds.Api {
	public class AdSize {
	}

	public class AdRequest {
	}
}
