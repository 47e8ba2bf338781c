/*
 * A maskable UI graphic whose mesh is always empty, so it draws nothing.
 */
namespace SLGGame
{
    using UnityEngine;
    using UnityEngine.UI;

    public class BlankGraphic : MaskableGraphic
    {
        protected BlankGraphic()
        {
            base.useLegacyMeshGeneration = false;
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            // Clearing the helper leaves zero vertices to render.
            vh.Clear();
        }
    }
}
