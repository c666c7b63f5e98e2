/*
 * Reports saved achievements to the social platform each time this component starts. Start checks
 * ten PlayerPrefs flags, Achievement1 to Achievement10. For each flag equal to 1 it calls
 * Social.ReportProgress with 100 percent on the matching GPGSIds constant, passing a static
 * callback whose only effect is a log line. Nothing here clears a flag, so achievements already
 * reported are sent again on every start.
 */
using UnityEngine;

using UnityEngine.SocialPlatforms;
using System;
using Com.Google.Android.Gms.Games.Stats;

public class achievements : MonoBehaviour {

    /// <summary>
    /// This is the completion callback for one Social.ReportProgress call; success is the boolean
    /// the platform hands back. The other nine callbacks have the same body.
    /// </summary>
    private static Action<bool> achievement1Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    /// <summary>
    /// Each numbered callback is paired in Start with the flag of the same number.
    /// </summary>
    private static Action<bool> achievement2Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement3Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement4Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement5Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement6Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement7Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement8Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement9Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
    private static Action<bool> achievement10Success = (bool success) =>
    {
        if (success)
        {
            Debug.Log("1st achievement Success");
        }
        else
        {
            Debug.Log("1st achievement Failed");
        }
    };
	
	void Start () {
		// GetInt returns 0 for a key that was never saved, so a missing flag skips the report,
		// like any value other than 1.
		if(PlayerPrefs.GetInt("Achievement1")==1)
        {
            // 100.0 is full progress, so the achievement is completed rather than moved partway.
            Social.ReportProgress(GPGSIds.achievement_cool_biker, 100.0f, achievement1Success);
        }
        if (PlayerPrefs.GetInt("Achievement2") == 1)
        {
            // Flag numbers do not follow GPGSIds order: Achievement1 completes
            // achievement_cool_biker and Achievement2 completes achievement_beginner.
            Social.ReportProgress(GPGSIds.achievement_beginner, 100.0f, achievement2Success);
        }
        if (PlayerPrefs.GetInt("Achievement3") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_night_rider, 100.0f, achievement3Success);
        }
        if (PlayerPrefs.GetInt("Achievement4") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_impossible_biker, 100.0f, achievement4Success);
        }
        if (PlayerPrefs.GetInt("Achievement5") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_expert, 100.0f, achievement5Success);
        }
        if (PlayerPrefs.GetInt("Achievement6") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_fame_biker, 100.0f, achievement6Success);
        }
        if (PlayerPrefs.GetInt("Achievement7") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_legendary_rider, 100.0f, achievement7Success);
        }
        if (PlayerPrefs.GetInt("Achievement8") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_rush_biker, 100.0f, achievement8Success);
        }
        if (PlayerPrefs.GetInt("Achievement9") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_rider, 100.0f, achievement9Success);
        }
        // Each of the ten reports is a separate call, so a failed one only reaches its own
        // callback and the rest are still sent.
        if (PlayerPrefs.GetInt("Achievement10") == 1)
        {

            Social.ReportProgress(GPGSIds.achievement_biker_wings, 100.0f, achievement10Success);
        }

    }
	
	// Update is called once per frame
	void  Update () {
		
	}
}
