// Stand-in for OmniVirt's VRAd, an ad service that is not rebuilt here. No ad can be had:
// LoadAd stays pending and raises nothing; Show reports a failed ad through AdStatusChanged.
namespace OmniVirt
{
	public class VRAd
	{
		public delegate void AdStatusChangeAction();
		public event AdStatusChangeAction AdStatusChanged;
		bool failed;

		public VRAd(int adSpaceId) { }
		public void LoadAd() { }
		public void Unload() { }
		public void Show(bool cardboardMode)
		{
			failed = true;
			if (AdStatusChanged != null) AdStatusChanged();
		}
		public bool IsFailed() { return failed; }
		public bool IsCompleted() { return false; }
	}
}
