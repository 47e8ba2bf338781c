/*
 * Mesh effect that copies each quad's UV extents into the tangent of all six vertices of that
 * quad, so a shader can read the quad's UV bounds per vertex. Vertices are read as a triangle
 * list, six per quad.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/OutLineMaterial")]
    public class ShaderOutLine : BaseMeshEffect
    {
        /// <summary>
        /// A static buffer shared by every instance and refilled by each ModifyMesh call.
        /// </summary>
        static List<UIVertex> output = new List<UIVertex>();

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;

            vh.GetUIVertexStream(output);
            int count = output.Count;
            for (int i = 0; i < count; i += 6)
            {
                if (i + 3 >= count) break;
                UIVertex tempVert0 = output[i];
                UIVertex tempVert1 = output[i + 1];
                UIVertex tempVert2 = output[i + 2];
                UIVertex tempVert3 = output[i + 3];
                UIVertex tempVert4 = output[i + 4];
                UIVertex tempVert5 = output[i + 5];

                Vector2 vert0Uv = tempVert0.uv0;
                // Vertices 0 and 3 give the quad's two UV corners, ordered by x; e.g. (0.6,0.2)
                // and (0.4,0.8) swap to give tangent (0.4,0.8,0.6,0.2).
                Vector2 vert2Uv = tempVert3.uv0;

                if (vert0Uv.x > vert2Uv.x)
                {
                    vert0Uv = tempVert3.uv0;
                    vert2Uv = tempVert0.uv0;
                }

                Vector4 tangents = new Vector4(vert0Uv.x, vert0Uv.y, vert2Uv.x, vert2Uv.y);

                tempVert0.tangent = tangents;
                tempVert1.tangent = tangents;
                tempVert2.tangent = tangents;
                tempVert3.tangent = tangents;
                tempVert4.tangent = tangents;
                tempVert5.tangent = tangents;

                output[i] = tempVert0;
                output[i + 1] = tempVert1;
                output[i + 2] = tempVert2;
                output[i + 3] = tempVert3;
                output[i + 4] = tempVert4;
                output[i + 5] = tempVert5;
            }

            // Clearing first ensures the rewritten stream replaces the mesh instead of adding to
            // it.
            vh.Clear();
            vh.AddUIVertexTriangleStream(output);
        }
    }
}
