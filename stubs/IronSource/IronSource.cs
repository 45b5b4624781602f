// Stands in for the IronSource ad SDK: the host side says whether its banner shows and raises its rewarded-video events.
using System;

public class IronSource
{
	public bool isBannerShowing;

	public event Action<string> OnRewardedVideoWatched;
	public event Action<string> OnRewardedVideoFailed;

	public void RaiseRewardedVideoWatched(string id)
	{
		OnRewardedVideoWatched?.Invoke(id);
	}

	public void RaiseRewardedVideoFailed(string id)
	{
		OnRewardedVideoFailed?.Invoke(id);
	}
}
