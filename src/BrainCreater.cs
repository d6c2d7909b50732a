/*
 * Draws the user's six brain scores as a filled hexagon radar mesh: Refresh gets the MeshFilter,
 * prepares the RawImage from mCamera, builds Vertexes from the scores in UserInfoModel, then gives
 * the filter a new triangle-fan mesh.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 智脑体检
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class BrainCreater: MonoBehaviour {

	#region Public Properties
	//六边形顶点
	public Vector3[] Vertexes;

	public Camera mCamera;

	//参照最大数值
	public float maxValue = 300.0f;
	#endregion

	#region Data
	//网格
	MeshFilter _meshFilter;

	//mesh
	Mesh _mesh;

	#endregion

	void Start() {

	}

	#region Pirvate Methods
	//计算六边形数据
	private void CreateVertexes() {

		float sqrt3 = Mathf.Sqrt(3.0f);

		protocol.BrainValue brainValue = UserInfoModel.Instance.brainValue;

		// Each direction has length 2, so a progress of 1 puts that corner 2 * maxValue from the
		// centre (600 at the default 300); the first corner is repeated at the end to close the
		// fan.
		Vertexes = new Vector3[] {
									new Vector3(0.0f,0.0f,0.0f),
									new Vector3(sqrt3,1f,0.0f)*(float)brainValue.computingProgress*maxValue,
									new Vector3(0.0f,2.0f,0.0f)*(float)brainValue.reasoningProgress*maxValue,
									new Vector3(-sqrt3,1.0f,0.0f)*(float)brainValue.spaceImagineProgress*maxValue,
									new Vector3(-sqrt3,-1.0f,0.0f)*(float)brainValue.memoryProgress*maxValue,
									new Vector3(0.0f,-2.0f,0.0f)*(float)brainValue.attentionProgress*maxValue,
									new Vector3(sqrt3,-1.0f,0.0f)*(float)brainValue.reactionProgress*maxValue,
									new Vector3(sqrt3,1f,0.0f)*(float)brainValue.computingProgress*maxValue,
		};

	}

	//刷新属性值
	public void Refresh(ref RawImage rawImage) {

		_meshFilter = GetComponent<MeshFilter>();

		//初始化数据
		MiscUtils.GetCameraRawImage(ref rawImage,mCamera);
		CreateVertexes();

		//根据顶点创建三角型
		int triCount = Vertexes.Length - 2;
		int[] triangles = new int[triCount * 3];

		_mesh = new Mesh();
		//设置属性
		_mesh.vertices = Vertexes;

		// Every triangle fans out from vertex 0: with 8 vertices triCount is 6, giving (0,1,2),
		// (0,2,3) up to (0,6,7).
		for (int i = 0; i < triCount; i++) {
			for (int j = 0; j < 3; j++) {
				triangles[i * 3 + j] = j == 0 ? 0 : i + j;
			}
		}

		//赋值属性
		_mesh.triangles = triangles;
		_meshFilter.mesh = _mesh;
	}
	#endregion

}
