// Stand-in for the UiEffect package's GradientColor: a mesh effect that tints a graphic with a
// gradient. Without drawing it only keeps the colour the game sets.
using UnityEngine;
using UnityEngine.UI;

namespace UiEffect
{
    public class GradientColor : BaseMeshEffect
    {
        public Color colorBottom = Color.white;

        public override void ModifyMesh(VertexHelper vh) { }
    }
}
