/*
 * Fetches a date string from a time endpoint at startup and reports it through static events.
 * RequestServerTime polls the download, accepts a body starting with "DATE:", and otherwise
 * retries up to requestTimes times before raising OnGetServerTimeFailed.
 */
using UnityEngine;
using System.Collections;

public class ServerTime : MonoBehaviour {
	public string url = "http://203.0.113.10/plugin/servertime.php";

    private float waitTime = 20;
    private float yieldWait = 0.5f;
	private string dateString = string.Empty;  
    private int requestTimes = 2;
	/// <summary>
	/// Empty until a request succeeds.
	/// </summary>
	public string DateString
	{
		get{
			return dateString;
		}
	}

    public static ServerTime m_pIns;

    public static event EventResult OnGetServerTimeSuccess;
    public static event EventResult OnGetServerTimeFailed;

    void Awake()
    {
        m_pIns = this;
        // The object is kept across scene loads, so DateString stays available after the first
        // scene.
        DontDestroyOnLoad(this);
    }

    void Start()
    {
        StartCoroutine(RequestServerTime());
    }


	public IEnumerator RequestServerTime ()
	{
        WWW wwwPost = new WWW(url);
        float stop = Time.time + waitTime;
        while (!wwwPost.isDone && stop > Time.time)
        {
            yield return new WaitForSeconds(yieldWait);
        }

        if (!wwwPost.isDone)
        {
            dateString = string.Empty;
        }
        else if (wwwPost.error != null)
        {
            dateString = string.Empty;
        }
        else if (wwwPost.text.StartsWith("DATE:"))
        {
            // Removes every "DATE:" occurrence, so "DATE:x" becomes "x".
            dateString = wwwPost.text.Replace("DATE:", string.Empty);
            if (OnGetServerTimeSuccess != null)
            {
                OnGetServerTimeSuccess(new string[] { dateString });
            }
        }
        else
        {
            dateString = string.Empty;
        }

        if (dateString == string.Empty)
        {
            if (requestTimes > 0)
            {
                requestTimes--;
                StartCoroutine(RequestServerTime());
            }
            else
            {
                if (OnGetServerTimeFailed != null)
                {
                    // On failure the event receives a one-element array holding the empty string.
                    OnGetServerTimeFailed(new string[] { dateString });
                }
            }
        }
	}
}
