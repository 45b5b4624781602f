/*
 * Shared enums and delegates used across the program: message box kinds and responses, scale
 * modes, banner positions, ad SDK kinds, configuration slots, and a static flag. There is no logic
 * here, so the type definitions are the whole contract.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public delegate void AVMsgBoxHandler(AVMsgBoxResponse response);

public enum AVMsgBoxType{
	YES_NO,
	OK
}

public enum AVMsgBoxResponse{
	YES,
	NO,
	OK
}

public enum AVScaleType{
	Width,
	Height,
	Both,
	NoScale
}

public enum IronSourceBannerPosition
{
	/// <summary>
	/// TOP and BOTTOM have the explicit values 1 and 2, so a default-initialised field of this enum
	/// holds 0, which matches no named member.
	/// </summary>
	TOP    = 1,
	BOTTOM = 2
}
public delegate void BtnEventHandle(object sender, EventArgs e);

public enum AdSdkType{
	NONE,
	OPPO,
	VIVO,
	MI,
	HUAWEI,
	PANGOLIN,
	MOMOYU,
	ERSANSAN,
	MGC
}
public static class BoolManager{
	/// <summary>
	/// A process-wide static flag that starts as false until some code sets it.
	/// </summary>
	public static bool TransFnish;
}

public enum ConfigSlot{
	APP_ID,
	MGC_APPID,
	APP_KEY,
	/// <summary>
	/// Differs from APP_KEY only in letter case; the two are separate members with separate values.
	/// </summary>
	app_key,
	APP_SECRET,
	APP_MEDIA,
	SPLASH_ID,
	INTERSTITIAL_ID,
	NEW_INTERSTITIAL_ID,
	FULL_SCREEN_ID,
	REWARD_VIDEO_ID,
	BANNER_ID,
	NATIVE_ID,
	ANALYSIS,
	BLUEPR,
	SERVICE_ID,
	RUAN_ZHU_NO,
	COMPANY_NAME,
	PACKAGE_NAME,
	SPLASH_TITLE,
	SPLASH_ORIENTATION,
	GAME_ORIENTATION,
	IS_APP,
	IS_CN,
	REQUIRE_THREE_MINUTES,
	RIGHT_AGE,
	HUAWEI_ONLY
}
public delegate void EventNearestObject(Transform trans,int index);
public delegate void EventObjectSelected(Transform trans,int index);

public delegate void AVtk2dButtonOnClickDelegate(object sender,System.EventArgs e);
