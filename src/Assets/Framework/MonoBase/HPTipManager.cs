/*
 * Shows a healing or damage text over a tracked world object on the UI layer and fades it out.
 * Awake publishes the instance through m_pIns, SetWorldTrans picks the object, ShowAdd or
 * ShowReduce place a label and restart its fade, and Update lowers the alpha and clears the text
 * after timeDisappear seconds. Both labels share the one timeCounter.
 */
using UnityEngine;

public class HPTipManager : MonoBehaviour
{
    public static HPTipManager m_pIns;
    public Transform WorldTrans;
    public UILabel HPTipAddTxt;
    public UILabel HPTipReduceTxt;

    private static readonly float timeDisappear = 2f;
    private float timeCounter;
    void Awake()
    {
        m_pIns = this;
    }
    void Start()
    {
        Reset();
    }

    public void Reset()
    {
        ExMethod.SetText(HPTipAddTxt, string.Empty);
    }

    public void SetWorldTrans(Transform _trans)
    {
        WorldTrans = _trans;
    }

    public void ShowAdd(string _txt)
    {
        // The main-camera screen position's z is the depth in front of that camera; it is zeroed
        // next so that depth does not feed into the UI camera's conversion back to world space.
        Vector3 tempPos = Camera.main.WorldToScreenPoint(WorldTrans.position);

        tempPos.z = 0;

        Vector3 tempWolrdPos = UICamera.currentCamera.ScreenToWorldPoint(tempPos);

        HPTipAddTxt.transform.position = tempWolrdPos;
        ExMethod.SetText(HPTipAddTxt, _txt);
        // Restarting the shared counter also extends a tip already showing on the reduce label.
        timeCounter = 0;
        setAddAlpha(1f);
    }

    public void ShowReduce(string _txt)
    {
        Vector3 tempPos = Camera.main.WorldToScreenPoint(WorldTrans.position);

        tempPos.z = 0;

        Vector3 tempWolrdPos = UICamera.currentCamera.ScreenToWorldPoint(tempPos);


        HPTipReduceTxt.transform.position = tempWolrdPos;
        ExMethod.SetText(HPTipReduceTxt, _txt);
        timeCounter = 0;
        setReduceAlpha(1f);
    }

    void Update()
    {
        // Non-empty text is the only visible flag. Alpha falls by deltaTime each frame, so from 1
        // it reaches 0 after about one second, while the text stays until the counter passes 2
        // seconds; alpha is then reset to 1 for the next tip.
        if (!HPTipAddTxt.text.Equals(string.Empty))
        {
            if (timeCounter >= timeDisappear)
            {
                timeCounter = 0;
                ExMethod.SetText(HPTipAddTxt, string.Empty);
                setAddAlpha(1f);
            }
            else
            {
                timeCounter += Time.deltaTime;

                if (HPTipAddTxt.color.a > 0)
                {
                    setAddAlpha(HPTipAddTxt.color.a - Time.deltaTime);
                }
            }

        }

        if (!HPTipReduceTxt.text.Equals(string.Empty))
        {
            if (timeCounter >= timeDisappear)
            {
                timeCounter = 0;
                ExMethod.SetText(HPTipReduceTxt, string.Empty);
                setReduceAlpha(1f);
            }
            else
            {
                // While both labels show text this counter advances twice per frame, and whichever
                // block first sees it reach timeDisappear resets it to 0 for the other.
                timeCounter += Time.deltaTime;

                if (HPTipReduceTxt.color.a > 0)
                {
                    setReduceAlpha(HPTipReduceTxt.color.a - Time.deltaTime);
                }
            }

        }
    }

    void setAddAlpha(float _alpha)
    {
        HPTipAddTxt.color = new Color(HPTipAddTxt.color.r, HPTipAddTxt.color.g, HPTipAddTxt.color.b, _alpha);
    }


    void setReduceAlpha(float _alpha)
    {
        HPTipReduceTxt.color = new Color(HPTipReduceTxt.color.r, HPTipReduceTxt.color.g, HPTipReduceTxt.color.b, _alpha);
    }
}
