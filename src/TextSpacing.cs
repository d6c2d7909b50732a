/*
 * A mesh effect that shifts each character's quad to the right by _textSpacing times the
 * character's index. It writes the moved vertices back into the VertexHelper, so the spacing grows
 * along the line.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;


[Hotfix]
[RequireComponent(typeof(Text))]
[AddComponentMenu("UI/Effects/TextSpacing")]

public class TextSpacing : BaseMeshEffect
{
    public float _textSpacing = 1f;


    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || vh.currentVertCount == 0)
        {
            return;
        }

        List<UIVertex> vertexList = new List<UIVertex>();
        vh.GetUIVertexStream(vertexList);

        int count = vh.currentIndexCount;

        int index = 0;
        UIVertex vertex;

        // Each character has 6 stream vertices, so starting at 6 leaves the first character in
        // place. Stream positions 0, 1, 2 and 4 map to that quad's vertices 0 to 3; for example, i
        // = 10 gives index 1 and vertex 7.
        for (int i = 6; i < count; i++)
        {
            index = i / 6;

            vertex = vertexList[i];
            vertex.position += new Vector3(_textSpacing * index, 0, 0);
            vertexList[i] = vertex;

            if (i % 6 <= 2)
            {
                vh.SetUIVertex(vertex, index * 4 + i % 6);
            }

            if (i % 6 == 4)
            {
                vh.SetUIVertex(vertex, index * 4 + i % 6 - 1);
            }
        }
    }
}
