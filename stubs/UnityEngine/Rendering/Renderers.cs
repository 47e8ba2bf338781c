// Stand-in for UnityEngine's renderers, lights and particle systems: they keep their settings; nothing is drawn or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] Material[] m_Materials = new Material[0];
        [SerializeField] bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        /// <summary>
        /// This is always false here, while in Unity it is true when any camera renders the object.
        /// </summary>
        public bool isVisible { get { return false; } }
        /// <summary>
        /// These bounds have no size and sit at the transform's position; Unity's bounds enclose
        /// what the renderer draws.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        /// <summary>The renderer's own copies of its materials, made on first use, as Unity makes them.</summary>
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                    if (m_Materials[i] != null && !m_owned.Contains(m_Materials[i])) m_owned.Add(m_Materials[i] = new Material(m_Materials[i]));
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = value ?? new Material[0]; }
        }
        readonly List<Material> m_owned = new List<Material>();
        public Material material
        {
            get { Material[] all = materials; return all.Length > 0 ? all[0] : null; }
            set { sharedMaterial = value; }
        }
        public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = value ?? new Material[0]; } }
        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] Color m_Color = Color.white;
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public Color color { get { return m_Color; } set { m_Color = value; } }
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        // Unity's new line has two points, (0, 0, 0) and (0, 0, 1).
        [SerializeField] Vector3[] m_Positions = { Vector3.zero, new Vector3(0f, 0f, 1f) };
        public int positionCount { get { return m_Positions.Length; } set { Array.Resize(ref m_Positions, Math.Max(0, value)); } }
        public bool useWorldSpace { get; set; } = true;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;

        /// <summary>Sets a point; an index past the end is an error, as in Unity.</summary>
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Positions.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            m_Positions[index] = position;
        }
        public Vector3 GetPosition(int index) { return m_Positions[index]; }
        public void SetPositions(Vector3[] positions) { Array.Copy(positions, m_Positions, Math.Min(positions.Length, m_Positions.Length)); }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public bool emitting { get; set; } = true;
        public void Clear() { }
    }

    public sealed class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    /// <summary>Plays for its duration of game time (Time.time) and then stops unless it loops; no particle is simulated.</summary>
    public sealed class ParticleSystem : Component
    {
        public struct MainModule
        {
            internal ParticleSystem m_System;
            public float duration { get { return m_System.m_duration; } set { m_System.m_duration = value; } }
            public bool loop { get { return m_System.m_loop; } set { m_System.m_loop = value; } }
            public float simulationSpeed { get { return m_System.m_speed; } set { m_System.m_speed = value; } }
        }

        [SerializeField] float m_duration = 5f;
        [SerializeField] bool m_loop = true;
        [SerializeField] float m_speed = 1f;
        float m_startedAt = -1f;
        bool m_paused;

        public MainModule main { get { return new MainModule { m_System = this }; } }
        public bool isPlaying { get { return m_startedAt >= 0f && !m_paused && (m_loop || Time.time - m_startedAt < m_duration / Math.Max(m_speed, 1e-6f)); } }
        public bool isPaused { get { return m_paused; } }
        public bool isStopped { get { return m_startedAt < 0f; } }
        public int particleCount { get { return 0; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            // Play after Pause keeps the first start time, so time spent paused still counts
            // toward the duration; Unity resumes from the point where it paused.
            if (!m_paused || m_startedAt < 0f) m_startedAt = Time.time;
            m_paused = false;
            if (withChildren) foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true)) if (ps != this) ps.Play(false);
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            m_startedAt = -1f;
            m_paused = false;
            if (withChildren) foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true)) if (ps != this) ps.Stop(false);
        }
        public void Pause() { m_paused = true; }
        public void Clear() { }
        /// <summary>
        /// Simulate does nothing here, while Unity advances the system by the given time.
        /// </summary>
        public void Simulate(float t) { }
        public void Simulate(float t, bool withChildren, bool restart) { }
    }
}
