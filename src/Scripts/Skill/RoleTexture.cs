/*
 * Inspector data: hero renderers and the texture swapped onto them temporarily.
 */
using UnityEngine;

public class RoleTexture : MonoBehaviour 
{
	public System.Collections.Generic.List<Renderer> ModelRendererLst;
	public Texture Texture2Change;
}
