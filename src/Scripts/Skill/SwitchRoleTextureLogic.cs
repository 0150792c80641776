/*
 * Briefly replaces the current hero model's textures with its RoleTexture replacement, then puts
 * them back. SwitchTexture stores every material's main texture in renderer-then-material order,
 * applies the replacement and schedules RestoreTexture 0.8 s later. Restore writes the stored
 * textures back in the same order and clears the list. A non-empty TextureBackLst marks a swap in
 * progress.
 */
using UnityEngine;
using System.Collections;

public class SwitchRoleTextureLogic : MonoBehaviour 
{
	#region 记录下可以换的贴图的单例

	public static SwitchRoleTextureLogic m_pIns = null;

	private void Awake()
	{
		m_pIns = this;
	}

	#endregion

	public System.Collections.Generic.List<Texture> TextureBackLst;

	private void Start()
	{
		TextureBackLst = new  System.Collections.Generic.List<Texture>();
	}

	/// <summary>
	/// 转换绘图.
	/// </summary>
	/// <param name="_renderLst">Render lst.</param>
	/// <param name="_texture">Texture.</param>
	public void BackUp(System.Collections.Generic.IList<Renderer> _renderLst, Texture _texture)
	{
		int _index = 0;

		// Null renderers are skipped here and in Restore alike, so the stored order matches when
		// the same list is passed to both.
		for (int _i = 0; _i < _renderLst.Count; _i++) {
			Renderer _render = _renderLst[_i];

			if (null == _render) {
				continue;
			}

			for (int _j = 0; _j < _render.materials.Length; _j++) {
				TextureBackLst.Add(_render.materials[_j].mainTexture);
				_index++;
				_render.materials[_j].mainTexture = _texture;
			}
		}
	}

	/// <summary>
	/// 恢复
	/// </summary>
	public void Restore(System.Collections.Generic.IList<Renderer> _renderLst)
	{
		// 判断是否有需要备份的贴图
		if (TextureBackLst.Count <= 0) {
			// An empty backup list means no swap is active, so nothing is written.
			return;
		}

		int _index = 0;

		for (int _i = 0; _i < _renderLst.Count; _i++) {
			Renderer _render = _renderLst[_i];
			
			if (_render == null) {
				continue;
			}
			
			for (int _j = 0; _j < _render.materials.Length; _j++) {
				_render.materials[_j].mainTexture = TextureBackLst[_index++];
			}
		}

		TextureBackLst.Clear();
	}

	/// <summary>
	/// 转换贴图.
	/// </summary>
	public void SwitchTexture()
	{
		// Skipped while a swap is active, so a second call cannot back up the replacement over the
		// originals.
		if (TextureBackLst.Count > 0 || RoleControl.m_pIns.m_bDash) {
			return;
		}

		RoleTexture _logic = RoleRunLogic.m_pIns.ModelLogicObj.CurrentModel.GetComponent<RoleTexture>();

		BackUp(_logic.ModelRendererLst, _logic.Texture2Change);

		// Invoke calls the method by name, so renaming RestoreTexture stops the restore without a
		// compile error.
		Invoke("RestoreTexture", 0.8f);
	}

	/// <summary>
	/// 恢复贴图.
	/// </summary>
	public void RestoreTexture()
	{
		RoleTexture _logic = RoleRunLogic.m_pIns.ModelLogicObj.CurrentModel.GetComponent<RoleTexture>();
		Restore(_logic.ModelRendererLst);
	}

	/// <summary>
	/// 开始冲刺前检查状态，让状况恢复.
	/// </summary>
	public void BeforeDash()
	{
		// Restores early if a swap is active; the pending RestoreTexture then finds the list empty
		// and does nothing.
		if (TextureBackLst.Count > 0) {
			RestoreTexture();
		}
	}


	/// <summary>
	/// Same as BeforeDash: restores any active swap.
	/// </summary>
	public void Reset()
	{
		BeforeDash();
	}
}
