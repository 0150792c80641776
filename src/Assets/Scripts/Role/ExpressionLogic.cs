/*
 * Switches cells by shifting the material's horizontal texture offset by index times CellWidth.
 */
using UnityEngine;

/// <summary>
/// 角色表情：眨眼、换嘴型、做鬼脸（切换眼睛、嘴巴贴图上的格子）
/// 眼睛格子：0 睁眼，1 闭眼，2 鬼脸；嘴巴格子：0..MouthCount-1 嘴型，MouthCount 鬼脸
/// </summary>
public class ExpressionLogic : MonoBehaviour
{
	public Renderer EyeRenderer;
	public Renderer MouthRenderer;
	public int MouthCount = 3;
	public float CellWidth = 0.25f;

	private static readonly float NICTATION_TIME = 0.15f;

	public void Nictation ()
	{
		setCell (EyeRenderer, 1);
		// The eyes reopen after 0.15 s through Invoke by method name, so renaming openEyes stops
		// it silently.
		Invoke ("openEyes", NICTATION_TIME);
	}

	void openEyes ()
	{
		setCell (EyeRenderer, 0);
	}

	public void RandomChangeMouth ()
	{
		// The integer Random.Range excludes its upper bound, so the face cell MouthCount is never
		// picked here.
		setCell (MouthRenderer, Random.Range (0, MouthCount));
	}

	public void MadeAFace ()
	{
		setCell (EyeRenderer, 2);
		setCell (MouthRenderer, MouthCount);
	}

	public void MadeAFaceReset ()
	{
		setCell (EyeRenderer, 0);
		setCell (MouthRenderer, 0);
	}

	void setCell (Renderer _renderer, int _index)
	{
		// With CellWidth 0.25, cell 2 sets offset x to 0.5; Renderer.material gives this renderer
		// its own material instance.
		_renderer.material.mainTextureOffset = new Vector2 (_index * CellWidth, 0f);
	}
}
