/*
 * Throws a dropped item in a two-phase arc: a quick rise toward a point 1.8 above the start, then
 * a fall toward the destination. It then hands the item to its DropCoin or DropGem component in
 * the attract state.
 */
using UnityEngine;

public class DropItemAnim : MonoBehaviour 
{
	bool coinFlag;
	int itemValue;
	
	
	public Vector3 OriPos{private set; get;}
	public Vector3 DestPos{private set; get;}
	
	bool startMove = false;
	
	public void PlayDeadAnim(Vector3 _oriPos,bool _coinFlag,int _value)
	{
		// The random target's x is an absolute world value in [-3, 3], not an offset. y is 1.5
		// below the start, and z is within 4 of the start.
		DestPos = new Vector3 ( Random.Range(-3.0f, 3.0f), _oriPos.y -1.5f, _oriPos.z + Random.Range(-4.0f, 4.0f));
		OriPos = _oriPos;
		startMove = true;
		coinFlag = _coinFlag;
		itemValue = _value;
	}
	public void PlayDeadAnim(Vector3 _oriPos,Vector3 _deltaPos,bool _coinFlag,int _value)
	{
		DestPos = _oriPos + _deltaPos;
		OriPos = _oriPos;
		startMove = true;
		coinFlag =_coinFlag;
		itemValue = _value;
	}
	void setDropCoin(int _value)
	{
		DropCoin dropCoin = transform.GetComponent<DropCoin>();
		dropCoin.m_Value = _value;
		dropCoin.SetAngle (Random.Range (30, 150));
		// SendMessage calls SetState on every component of this object that has one, so the
		// DropCoin switches to Coin_Sorb.
		transform.SendMessage ("SetState", DropCoinState.Coin_Sorb);
	}
	void setDropGem(int _value)
	{
		DropGem dropGem = transform.GetComponent<DropGem>();
		dropGem.m_Value = _value;
		dropGem.SetAngle (Random.Range (30, 150));
		transform.SendMessage ("SetState", DropGemState.Gem_Sorb);
	}
	void Update () 
	{
		if (!startMove) {
			return;
		}

		float interpolant = 0.4f;
		// The rise lasts while at least 40% of the x span remains. Each frame's step is 20·dt
		// times the vector to the peak point.
		if((DestPos.x - transform.position.x)/(DestPos.x - OriPos.x) >= interpolant)
		{
			Vector3 destForwardPoint = new Vector3 (OriPos.x + (DestPos.x - OriPos.x) * interpolant, OriPos.y + 1.8f, OriPos.z + (DestPos.z - OriPos.z) * interpolant);
			Vector3 forwardVector = (destForwardPoint - OriPos) * Time.deltaTime * 20;
			transform.position += forwardVector;
		}
		else if((DestPos.y - transform.position.y)/(DestPos.y - OriPos.y) >= (1.0f/15.0f))
		{
			Vector3 destForwardPoint = new Vector3 (OriPos.x + (DestPos.x - OriPos.x) * interpolant, OriPos.y + 1.8f, OriPos.z + (DestPos.z - OriPos.z) * interpolant);
			Vector3 downwardVector = (DestPos - destForwardPoint) * Time.deltaTime * 10;
			transform.position += downwardVector;
		}
		else{
			startMove = false;
			if(coinFlag == true)
			{
				setDropCoin(itemValue);
			}
			else
			{
				setDropGem(itemValue);
			}
		}
	}
}
