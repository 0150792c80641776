/*
 * Fetches control information from a server once at startup. Start signs a query with a hash of
 * the app id, channel number and server key, appends it to url, and launches the RequestServer
 * coroutine. The coroutine reports reachability through the connection events and polls the
 * request until it finishes or times out. It then parses an "Info|" reply into ServerInfo,
 * retrying on failure before it raises the failure event. Awake publishes the instance in m_pIns.
 */
using UnityEngine;
using System.Collections;

public class ServerControl : MonoBehaviour
{
    private string IDG = "YOUR_APP_ID";
    private string KEY = "YOUR_SERVER_KEY";
    public string url = "http://203.0.113.10/admanager/manager.php";
    public CONTROL_CHANNEL m_ControlChannel;

    /// <summary>
    /// Seconds a single request may run before it counts as failed; it is polled every yieldWait
    /// seconds.
    /// </summary>
    private float waitTime = 20;
    private float yieldWait = 0.5f;
    /// <summary>
    /// Retries left after the first attempt; with 2, up to three requests are made before
    /// OnGetServerControlInfoFailed fires.
    /// </summary>
    private int requestTimes = 2;
    public ServerInfo m_ServerInfo;

    /// <summary>
    /// Holds the payload of the last reply. It is empty after any failed attempt, and that is what
    /// triggers a retry.
    /// </summary>
    private string dataString = string.Empty;
    
    public static ServerControl m_pIns = null;

    public static event EventResultWithServerInfo OnGetServerControlInfoSuccess;
    public static event EventResultNoParam OnGetServerControlInfoFailed;

    public static event EventResult OnConnectionFailed;
    public static event EventResult OnConnectionSuccess;

    void Awake()
    {
        m_pIns = this;
    }
    // Use this for initialization
    void Start()
    {
        // With no channel selected, no request is made and neither result event fires.
        if (m_ControlChannel == CONTROL_CHANNEL.CONTROL_CHANNEL_NULL)
        {
            Debug.LogError (">>>>>>>>>>>>>>>>>>>NO Server Control >>>>>>>>>>>>>>>>>>>");
            return;
        }

        string hashString = ServerCommon.Md5Sum(IDG+(int)m_ControlChannel+KEY);
        // The channel enum is sent as its integer, the same value hashed above; url is rewritten
        // in place, so it must be built before RequestServer reads it.
        url = url + "?idg=" + IDG + "&idc=" + ((int)m_ControlChannel) + "&hash=" + hashString;
        Debug.Log (">>>>>>>>>>>>>>>>>>>ServerControl :" + url);
        StartCoroutine(RequestServer());
    }

    public bool checkNetwork()
    {
        // Returns false only when no network is reachable; carrier and LAN reachability both
        // report success with code 0 and a text saying which one is used.
        bool returnResult = true;
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            if(OnConnectionFailed != null)
            {
                OnConnectionFailed(new string[]{"100", "Network is not reachable"});
            }
            returnResult = false;
        }
        else
        {
            if(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                if(OnConnectionSuccess != null)
                {
                    OnConnectionSuccess(new string[]{"0", "Carrier used"});
                }
            }
            
            if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                if(OnConnectionSuccess != null)
                {
                    OnConnectionSuccess(new string[]{"0", "Wifi used"});
                }
            }
        }
        
        return returnResult;
    }

    public IEnumerator RequestServer()
    {
        // The request is sent whatever reachability this reports.
        checkNetwork();
        WWW wwwPost = new WWW(url);
        float stop = Time.time + waitTime;
        // Polls every half second for at most waitTime seconds; a request still unfinished after
        // that counts as a failure.
        while (!wwwPost.isDone && stop > Time.time)
        {
            yield return new WaitForSeconds(yieldWait);
        }

        if (!wwwPost.isDone)
        {
            dataString = string.Empty;
        }
        else if (wwwPost.error != null)
        {
            dataString = string.Empty;
        }
        else if (wwwPost.text.StartsWith("Info|"))
        {
            // A reply such as "Info|1|abcd" splits into Info, 1 and abcd; the third field must be
            // longer than three characters, so abcd passes and abc fails.
            string[] _strs = wwwPost.text.Split(new char[] { '|'});
            if (_strs.Length >= 3 && _strs[2].Length >3)
            {
                dataString = _strs[2];
                ServerInfo _sInfo = null;
                try
                {
                    _sInfo = new ServerInfo(dataString);
                }
                catch (System.Exception)
                {
                    dataString = string.Empty;
                }
                // If the constructor threw, this sets m_ServerInfo to null and no success event
                // fires.
                m_ServerInfo = _sInfo;
                if (_sInfo != null && OnGetServerControlInfoSuccess != null)
                {
                    OnGetServerControlInfoSuccess(_sInfo);
                }
                _sInfo = null;
            }
            else
            {
                dataString = string.Empty;
            }
        }
        else
        {
            dataString = string.Empty;
        }


        if (dataString == string.Empty)
        {
            if (requestTimes > 0)
            {
                requestTimes--;
                // Each retry runs as a fresh coroutine that repeats the whole request and these
                // checks.
                StartCoroutine(RequestServer());
            }
            else
            {
                if (OnGetServerControlInfoFailed != null)
                {
                    OnGetServerControlInfoFailed();
                }
            }
        }
    }

}
