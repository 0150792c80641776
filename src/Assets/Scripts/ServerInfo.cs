/*
 * Parses the server's JSON control reply with LitJson and keeps each value as a string.
 */
using UnityEngine;
using LitJson;

public class ServerInfo
{
    public string id;
    public string channelID;
    public string channelName;
    public string enableUpdate;
    public string downloadURL;
    public string enableAD = "0";
    public string enableSecondIAPTip;
    public string enableShare = "1";

    public string enable_IAP_TIP = "0";

    public ServerInfo(string jsonData)
    {
        // The initial values ("0" for AD and IAP tip, "1" for share) survive only if parsing
        // yields null; otherwise every field is overwritten from its JSON key.
        JsonData obj = JsonMapper.ToObject(jsonData);
        if (obj != null)
        {
            // Values are stored through ToString, so the flags stay strings rather than bools.
            id            = obj["IDG"].ToString();
            channelID    = obj["CHANNEL_ID"].ToString();
            channelName   = obj["CHANNEL_NAME"].ToString();
            enableUpdate  = obj["ENABLE_UPDATE"].ToString();
            downloadURL   = obj["URL_DOWNLOAD"].ToString();
            enableAD      = obj["ENABLE_AD"].ToString();
            enableSecondIAPTip = obj["ENABLE_SECOND_IAP"].ToString();
            enableShare = obj["ENABLE_SHARE"].ToString();

            enable_IAP_TIP = obj["ENABLE_IAP_TIP"].ToString();
        }
    }
}
