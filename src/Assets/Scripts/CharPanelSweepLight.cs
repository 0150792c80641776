/*
 * Shows the objects in SweepLight one after another, each for ChangePicTime seconds, then hides
 * them all and pauses WaitTime seconds before the next sweep. Update switches between these two
 * phases with isStart, and picNumber tracks the next object to show.
 */
using UnityEngine;

public class CharPanelSweepLight : MonoBehaviour {
    public GameObject[] SweepLight;
    bool isStart;
    public float ChangePicTime = 0.1f; //改图片间隔时间
    public float WaitTime = 1; //停留不动时间
    float m_Timer;//改图片间隔时间
    float m_HoldOnTimer;//停留时间
    int picNumber;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < SweepLight.Length; i++)
        {
            SweepLight[i].SetActive(false);
        }

	}
	
	// Update is called once per frame
	void Update () {
        // With 3 objects and ChangePicTime 0.1, the ticks show objects 0, 1 and 2 in turn. The
        // fourth tick hides everything and ends the sweep, so each object stays lit for one
        // interval.
        if (isStart)
        {
            m_Timer += Time.deltaTime;
            if (m_Timer >= ChangePicTime)
            {
                m_Timer = 0;
                allSetFalse();
                if (picNumber >= SweepLight.Length)
                {
                    isStart = false;
                    picNumber = 0;
                }
                else
                {
                    SweepLight[picNumber].SetActive(true);
                    picNumber++;
                }

            }
        }
        // This is a separate if rather than an else, so the frame that ends a sweep also starts
        // counting the pause.
        if (!isStart)
        {
            m_HoldOnTimer += Time.deltaTime;
            if (m_HoldOnTimer >= WaitTime)
            {
                m_HoldOnTimer = 0;
                isStart = true;
            }
        }
	}
    void allSetFalse()
    {
        for (int i = 0; i < SweepLight.Length; i++)
        {
            SweepLight[i].SetActive(false);
        }
    }

}
