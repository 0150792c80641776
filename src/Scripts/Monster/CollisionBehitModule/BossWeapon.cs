/*
 * A boss projectile. PlayThrowAnim starts a two-stage arc toward a destination that tracks the
 * hero's z. On arrival it calls Init and starts fading and growing the warning marker bound
 * through BindDropTipAnimObj. Each unpaused frame, Update ticks its lifetime, runs the arc, slides
 * along z while rotating about CenterPoint, and detonates within ExplodeRadius of the hero.
 * Contact with the Player detonates it too, and ground contact bounces it with shrinking force. It
 * is destroyed after LifeTime, when HP drops below zero, or soon after leaving camera view.
 */
using UnityEngine;

public class BossWeapon : MonoBehaviour
{
	#region PUBLIC VARS

	/// <summary>
	/// 冰柱滑动速率，滑到终点后消失.
	/// </summary>
	public float DeltaSpeed = 8.0f;

	/// <summary>
	/// 旋转角速率.
	/// </summary>
	public float AngleRate = 150.0f;

	/// <summary>
	/// 冰柱伤害值.
	/// </summary>
	public int HurtValue = 8;

	/// <summary>
	/// 冰柱生命值.
	/// </summary>
	public int HPValue = 100;

	/// <summary>
	/// 爆炸范围.
	/// </summary>
	public float ExplodeRadius = 3.0f;

	/// <summary>
	/// 是否下坠.
	/// </summary>
	public bool MoveFlag = false;

	/// <summary>
	/// 爆炸效果类型.
	/// </summary>
	public EFFECT_TYPE BombExplodeEffect = EFFECT_TYPE.EFFECT_BOMB_EXPLODE;

	/// <summary>
	/// 被击爆炸效果类型.
	/// </summary>
	public EFFECT_TYPE BombBeHitEffect = EFFECT_TYPE.EFFECT_BOMB_BEHIT;

	/// <summary>
	/// 中心点，围绕该点进行旋转.
	/// </summary>
	public GameObject CenterPoint;

	/// <summary>
	/// 炸弹爆炸声音.
	/// </summary>
	public AudioClip BombExplodeClip;

	/// <summary>
	/// 冰柱存活时间.
	/// </summary>
	public float LifeTime = 3.5f;

	#endregion

	#region PRIVATE VARS

	/// <summary>
	/// 生命计时器
	/// </summary>
	private float lifeTimer = 0.0f;

	/// <summary>
	/// 记录碰地的次数，用于产生弹地浮空距离的动画.
	/// </summary>
	private int collisionTimes = 0;

	#region 产生滑动动画

	/// <summary>
	/// The start point's z offset from the hero, captured by PlayThrowAnim, so the arc's start
	/// moves along with the hero.
	/// </summary>
	private float oriDeltaZ;

	/// <summary>
	/// True from PlayThrowAnim until the arc reaches DestPos.
	/// </summary>
	private bool startMove = false;

	/// <summary>
	/// Total z moved by the arc so far; it is added to OriPos each frame so the start point keeps
	/// up with the object's progress.
	/// </summary>
	private float sumDeltaZ;

	#endregion

	#region 预警动画

	/// <summary>
	/// 掉落预警动画
	/// </summary>
	private GameObject dropTipAnimObj;

	/// <summary>
	/// Set when the warning fade begins; Update then calls hideTipAnim every frame until the alpha
	/// runs out.
	/// </summary>
	private bool startHide = false;

	/// <summary>
	/// The marker's grandchild, whose material colour is faded.
	/// </summary>
	private Transform trans;

	/// <summary>
	/// Working copy of the marker colour whose alpha is lowered each frame; if the material lacks
	/// _Color it stays at default alpha 0, so the first fade step destroys the marker.
	/// </summary>
	private Color Col;

	#endregion

	#endregion

	#region PUBLIC FUNCTIONS

	#region BEHAVIOUR 

	/// <summary>
	/// 管理boss武器的生命.不像物理碰撞那样自动管理其生命，因为碰不到.
	/// </summary>
	private void lifeManage()
	{
		// Counts up by frame time; the frame after lifeTimer reaches LifeTime the object is
		// destroyed, which OnBecameInvisible forces by jumping the timer.
		if (lifeTimer < LifeTime) {
			lifeTimer += Time.deltaTime;
		}
		else {
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// 爆炸特效.
	/// </summary>
	private void explode()
	{
		GameObject _effectObj = EffectFactory.m_pInstance.CreateEffect (BombExplodeEffect, transform.position, Quaternion.identity);
		_effectObj.transform.position = transform.position;
		Destroy (_effectObj, 1.0f);

		SoundController.m_pIns.PlaySound(BombExplodeClip);
		Destroy(this.gameObject);
	}

	/// <summary>
	/// 初始化.
	/// </summary>
	public void Init()
	{
		// Enables the forward move in Update; called when the throw arc ends.
		MoveFlag = true;
	}

	#endregion

	#region ATTACK

	public void BeHit(int _hitValue = 0)
	{
		// The check is strictly below zero, so HP of exactly 0 is still a non-fatal hit; for any
		// HPValue from 0 up, BeHit(int.MaxValue) goes negative and always explodes.
		HPValue -= _hitValue;

		if (HPValue < 0) {
			// The fatal blast is parented to the hero at local (0, 0.5, 3), so it follows the hero
			// rather than staying where the weapon was, and is removed after 1 second.
			GameObject _effectObj = EffectFactory.m_pInstance.CreateEffect (BombExplodeEffect, transform.position, Quaternion.identity);
			_effectObj.transform.parent = RoleControl.m_pIns.transform;
			_effectObj.transform.localPosition = new Vector3(0.0f, 0.5f, 3.0f);

			Destroy (_effectObj, 1.0f);

			// 修复爆炸卡贴图的问题.
			SwitchRoleTextureLogic.m_pIns.SwitchTexture();

			SoundController.m_pIns.PlaySound(BombExplodeClip);
			Destroy(this.gameObject);
		}
		else {
			// A non-fatal hit shows a small effect 0.5 toward -z from the weapon, removed after 1
			// second.
			GameObject _effectObj = EffectFactory.m_pInstance.CreateEffect (BombBeHitEffect, transform.position + new Vector3(0.0f, 0.0f, -0.5f), Quaternion.identity);
			Destroy (_effectObj, 1.0f);
		}
	}

	#endregion

	#region MOVE

	private void Update()
	{
		// While paused nothing advances, including the life timer and the marker fade.
		if (GameUIController.m_pIns.m_PauseGame) {
			return;
		}

		// 生命管理.
		lifeManage ();

		// 执行投掷动画.
		throwAnimUpdate ();

		// 特殊功能，让子弹飞!!!Boss观战模式的好用的功能，这样跑的更快:).
		MoveFlag = true;

		if (MoveFlag) {
			// Takes the slower of the death and hero run speeds, times the global speed factor;
			// e.g. hero 10, death 12, factor 1 gives 10, and subtracting DeltaSpeed 8 leaves 2.
			// While the hero dashes, 80% of the hero's speed is used instead.
			float _rate = (DeathControl.m_pIns.m_runSpeed > RoleControl.m_pIns.m_runSpeed ? RoleControl.m_pIns.m_runSpeed : DeathControl.m_pIns.m_runSpeed ) * SpeedManager.m_pIns.speed;
			_rate = RoleControl.m_pIns.m_bDash ? RoleControl.m_pIns.getRoleSpeed() * 0.8f : _rate - DeltaSpeed;
			move(_rate, AngleRate);
		}

		// Runs even during the throw arc, so an arc passing within ExplodeRadius of the hero
		// detonates it there.
		checkRoleDis();

		#region 爆炸前3秒预警动画

		if (startHide) {
			hideTipAnim();
		}

		#endregion
	}

	/// <summary>
	/// 检测自身到主角的距离.
	/// </summary>
	private void checkRoleDis()
	{
		float _disRoleAndBossWeapon = Vector3.Distance (transform.position, RoleControl.m_pIns.transform.position);

		// The weapon explodes either way; the hero is only hurt when neither dashing nor
		// invincible.
		if (_disRoleAndBossWeapon < ExplodeRadius) {
			BeHit(int.MaxValue);

			if (!RoleControl.m_pIns.m_bDash && ! RoleRunLogic.m_pIns.BeInvincible) {
				RoleControl.m_pIns.PlayHurtAnimWithoutSoundAnim(HurtValue);
			}
		}
	}

	/// <summary>
	/// 移动.
	/// </summary>
	/// <param name="_rate">Rate.</param>
	private void move(float _rate, float _angleRate)
	{
		// Moves along world z, then orbits CenterPoint about Vector3.left at AngleRate degrees per
		// second.
		transform.position += new Vector3(0.0f, 0.0f, _rate * Time.deltaTime);
		transform.RotateAround(CenterPoint.transform.position, Vector3.left, _angleRate * Time.deltaTime);
	}

	#endregion

	#region COLLISION

	private void OnCollisionEnter(Collision _collisionInfo)
	{
		// Ignoring the collider first stops repeat contacts with the hero before the weapon
		// explodes.
		if (_collisionInfo.collider.CompareTag("Player")) {
			Physics.IgnoreCollision(_collisionInfo.collider, collider);
			BeHit(int.MaxValue);

			if (!RoleControl.m_pIns.m_bDash && ! RoleRunLogic.m_pIns.BeInvincible) {
				// 播放主角受伤动画.
				RoleControl.m_pIns.PlayHurtAnimWithoutSoundAnim(HurtValue);
			}
		}
		else if (_collisionInfo.collider.CompareTag("Road")) {		// 碰撞到地面，产生弹跳动画，用于视觉增加炸弹的佣有趣味性.
			// 弹跳与地面碰撞次数逐渐减小，弹跳次数由大变小.
			int _force = computeForce(collisionTimes++);
			
			// computeForce gives 1,000,000, 700,000, 400,000 and 100,000 for the first four ground
			// hits, then 0, so there are at most four upward, slightly -z impulses.
			if (_force > 0) {
				rigidbody.AddForce(new Vector3(0.0f, 1.0f, -0.1f) * _force);
			}

			// 当炸弹秒黑没了，警告提示图案同时消失.
			if (dropTipAnimObj != null) {
				// The first ground contact removes the warning marker, since the drop has landed.
				Destroy(dropTipAnimObj);
			}
		}
		else if (_collisionInfo.collider.CompareTag("Death")) {
			// Death and other boss weapons are ignored after first contact so they neither block
			// nor push this one.
			Physics.IgnoreCollision(_collisionInfo.collider, collider);
		}
		else if (_collisionInfo.collider.CompareTag("BossWeapon")) {
			Physics.IgnoreCollision(_collisionInfo.collider, collider);
		}
	}

	private int computeForce(int _collisionTimes)
	{
		int _force = 1000000 - _collisionTimes * 300000;

		return _force > 0 ? _force : 0;
	}

	#endregion

	#region THROW ANIM

	/// <summary>
	/// 播放投掷动画.
	/// </summary>
	/// <param name="_oriPos">Ori position.</param>
	/// <param name="_destPos">Destination position.</param>
	public void PlayThrowAnim(Vector3 _oriPos, Vector3 _destPos)
	{
		// Stores both endpoints and the start's hero-relative z; throwAnimUpdate does the movement
		// from the next unpaused frame.
		DestPos = _destPos;
		OriPos = _oriPos;

		// 开始移动.
		startMove = true;

		// 计算传进参数时时间原点与主角的距离.
		oriDeltaZ = OriPos.z - RoleControl.m_pIns.transform.position.z;

		// 初始化时间原点到终点的距离.
		sumDeltaZ = 0.0f;
	}

	/// <summary>
	/// 起点.
	/// </summary>
	/// <value>The position of the ori.</value>
	public Vector3 OriPos { get; private set; }

	/// <summary>
	/// 终点.
	/// </summary>
	/// <value>The position of the destination.</value>
	public Vector3 DestPos { get; private set; }

	/// <summary>
	/// 投掷 动画更新.
	/// </summary>
	private void throwAnimUpdate()
	{
		if (startMove == false) {
			return;
		}

		// 顶层脚本负责Z的偏移量计算.
		DestPos = ExMethod.SetZ(DestPos, RoleControl.m_pIns.transform.position.z + BossAttackInfoManager.ZDis);
		// Both endpoints are re-pinned each frame to the hero's current z: DestPos sits ZDis from
		// the hero, and OriPos keeps its first offset plus the distance already covered.
		OriPos = ExMethod.SetZ(OriPos, RoleControl.m_pIns.transform.position.z + oriDeltaZ + sumDeltaZ);

		// 计算抛物线,自身至终点
		float _deltaDis = 1.2f;

		#region 在空中的时候,固定高度为4.5f,增大抛物线高度,冰炸弹飞的更快
		// Any destination higher than 1.2 is raised to a fixed 4.5.
		if (DestPos.y > _deltaDis) {
			DestPos = ExMethod.SetY(DestPos, 4.5f);
		}
		#endregion

		// The arc's control point lies 4/9 of the way from OriPos to DestPos in x and z, and 1.2
		// above OriPos.y.
		float _deltaRate = 4.0f / 9.0f;
		Vector3 _curPos = new Vector3(OriPos.x + (DestPos.x - OriPos.x) * _deltaRate, OriPos.y + _deltaDis, OriPos.z + (DestPos.z - OriPos.z) * _deltaRate);

		// The ratio is the share of z distance still left: 1 at OriPos, 0 at DestPos. With OriPos
		// z 0, DestPos z 9 and the hero still, the weapon heads for the control point until z
		// passes 5, heads for DestPos until z 9, then snaps.
		if ((DestPos.z - transform.position.z) / (DestPos.z - OriPos.z) >= _deltaRate) {
			Vector3 _move = (_curPos - OriPos) * Time.deltaTime * 3.0f;

			transform.position += _move;
			sumDeltaZ += _move.z;
		}
		else if ((DestPos.z - transform.position.z) / (DestPos.z - OriPos.z) >= 0.0f) {
			// The second leg moves faster, at 5 times the control-point-to-destination offset per
			// second.
			Vector3 _move = (DestPos - _curPos) * Time.deltaTime * 5.0f;
			transform.position += _move;
			sumDeltaZ += _move.z;
		}
		else {		// 已经达到终点
			// Past DestPos the ratio is negative: the weapon snaps to the end, stops the arc,
			// enables moving and starts fading the marker.
			transform.position = DestPos;

			// 终点开始移动.
			startMove = false;

			#region 初始化移动参数，让冰柱稍后白白移动
			Init();
			#endregion
			destroyAnimObj();
		}
	}

	/// <summary>
	/// 绑定下坠特效，让bossWeapon自动删除掉该特效.
	/// </summary>
	/// <param name="_animObj">Animation object.</param>
	public void BindDropTipAnimObj(GameObject _animObj)
	{
		// The bound marker is destroyed on ground contact, when the weapon leaves view, or when
		// its fade ends.
		dropTipAnimObj = _animObj;
	}

	/// <summary>
	/// 当被实例化后，开始销毁目标点的动画特效，制作下坠特效，武器要掉下来了，主角赶紧围店内的词组
	/// </summary>
	private void destroyAnimObj()
	{
		if (dropTipAnimObj != null) {
			// dropTipAnimObj为BossWeapon的子节点，获取其孙节点，因为孙节点才是我们需要控制的.
			trans = dropTipAnimObj.transform.GetChild(0).GetChild(0);

			// 取得面片图的颜色.
			if (trans.renderer.material.HasProperty("_Color")) {
				// Col only receives the real colour when the material has _Color.
				Col = trans.renderer.material.GetColor("_Color");
			}

			// 开始通知更新，即可图片执行动画.
			startHide = true;

			// The first fade step runs at once; Update continues it while startHide is set.
			hideTipAnim();
		}
	}

	/// <summary>
	/// 提示下坠动画逐渐消失.
	/// </summary>
	private void hideTipAnim()
	{
		// Alpha drops by 5 per second, so an opaque marker fades in about 0.2 s while its scale
		// grows by (7, 9.8, 7) per second; once alpha is below one step, the marker is destroyed.
		float delta = Time.deltaTime * 5f;
		
		if (Col.a >= delta) {
			Col.a -= delta;
			
			if (trans.renderer.material.HasProperty("_Color")) {
				trans.renderer.material.SetColor("_Color", Col);
			}
			
			dropTipAnimObj.transform.localScale += new Vector3(1.0f, 1.4f, 1.0f) * 7.0f * Time.deltaTime;			
		}
		else {
			startHide = false;
			
			Destroy(dropTipAnimObj);
		}
	}

	/// <summary>
	/// 当不可见时.
	/// </summary>
	private void OnBecameInvisible()
	{
		// 直接让生命到达寿命，进行销毁.
		lifeTimer = LifeTime;

		// 销毁预警标识
		if (dropTipAnimObj != null) {
			// The weapon itself goes on the next lifeManage call.
			Destroy(dropTipAnimObj);
		}
	}

	#endregion

	#endregion
}
