/*
 * Draws a ring arc that grows around the origin at 90 degrees per second and starts over after a
 * full turn, rebuilding the mesh every frame. Update turns the current angle into 5-degree slices,
 * builds two vertices per slice at radii 6 and 5 in the XY plane, joins neighbouring slices with
 * two triangles, and hands the mesh to the MeshFilter added in Start. OnGUI's button toggles
 * Time.timeScale between 1 and 0, which freezes the growth because deltaTime then becomes 0.
 */
using UnityEngine;

public class CircleMesh : MonoBehaviour
{

    private static int SLICE_ANGLE = 5;

    public Material mat;

    private MeshFilter _circleMeshFilter;
    private MeshRenderer _circleMeshRenderer;

    private Mesh _circleMesh;
    private Vector3[] _circleVertices;
    private Vector2[] _circleUV;
    private Color[] _circleColor;
    private int[] _circleIndex;

    private float _angle;

	void Start ()
    {
        _circleMeshFilter = (MeshFilter)gameObject.AddComponent(typeof(MeshFilter));
        _circleMeshRenderer = (MeshRenderer)gameObject.AddComponent(typeof(MeshRenderer));

        gameObject.renderer.material = mat;
        _circleMesh = new Mesh();
    }
	
	void Update () 
    {
        _angle += Time.deltaTime * 90;
        _angle = _angle % 360;


        // Slice count is floor(angle / 5) + 1; e.g. 47 degrees gives 10 slices, 20 vertices and 9
        // quads, or 54 indices.
        int _sliceQ = (int)_angle;
        _sliceQ /= SLICE_ANGLE;
        _sliceQ++;

        _circleVertices = new Vector3[_sliceQ * 2];
        _circleUV = new Vector2[_sliceQ * 2];
        _circleColor = new Color[_sliceQ * 2];
        _circleIndex = new int[(_sliceQ - 1) * 2 * 3];

        for (int i = 0; i < _sliceQ; i++)
        {
            float _radius = i * SLICE_ANGLE * (Mathf.PI / 180f);
            float _outerVertexX = 5 * Mathf.Cos(_radius);
            float _innerVertexX = 6 * Mathf.Cos(_radius);

            float _outerVertexY = 5 * Mathf.Sin(_radius);
            float _innerVertexY = 6 * Mathf.Sin(_radius);

            // Even indices sit at radius 6 and odd ones at radius 5, whatever the variable names
            // say.
            _circleVertices[i * 2] = new Vector3(_innerVertexX, _innerVertexY, 0);
            _circleVertices[(i * 2) + 1] = new Vector3(_outerVertexX, _outerVertexY, 0);

            _circleColor[i * 2] = Color.white;
            _circleColor[(i * 2) + 1] = Color.white;

            // u runs from 1 at the first slice down to 0 at the last, while v is 1 on the radius-6
            // edge and 0 on the radius-5 edge.
            float _iU = 1f / (_sliceQ - 1);
            _circleUV[i * 2] = new Vector2(1 - (i * _iU), 1);
            _circleUV[(i * 2) + 1] = new Vector2(1 - (i * _iU), 0);
        }

        for (int i = 0; i < _sliceQ - 1; i++)
        {
            // Slice i's vertex pair and slice i+1's pair form a quad split into triangles (2i,
            // 2i+1, 2i+2) and (2i+2, 2i+1, 2i+3).
            _circleIndex[(6 * i)] = i * 2;
            _circleIndex[(6 * i) + 1] = (i * 2) + 1;
            _circleIndex[(6 * i) + 2] = (i * 2) + 2;
            _circleIndex[(6 * i) + 3] = (i * 2) + 2;
            _circleIndex[(6 * i) + 4] = (i * 2) + 1;
            _circleIndex[(6 * i) + 5] = (i * 2) + 3;
        }

        // Clearing first matters because the vertex count drops when the angle wraps, and
        // assigning fewer vertices while the old triangles still refer to higher indices raises an
        // error.
        _circleMesh.Clear();

        _circleMesh.vertices = _circleVertices;
        _circleMesh.colors = _circleColor;
        _circleMesh.uv = _circleUV;
        _circleMesh.triangles = _circleIndex;

        _circleMeshFilter.mesh = _circleMesh;
	
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(100,100,100,100), "Test"))
        {
            pauseTime();
        }
    }

    void pauseTime()
    {
        // The tolerances absorb float error; any time scale other than about 1 or about 0 is left
        // unchanged.
        if (Time.timeScale <= 1.001f && Time.timeScale > 0.999f)
        {
            Time.timeScale = 0;
            return;
        }

        if (Time.timeScale < 0.001f && Time.timeScale > -0.001f)
        {
            Time.timeScale = 1;
            return;
        }
    }

	void OnApplicationFocus(bool focus)
	{
		Debug.LogWarning ("&YYYYYY   "  + focus);
	}
}
