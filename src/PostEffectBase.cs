/*
 * Supplies a camera component with a material built lazily from its shader; the _Material getter
 * calls GenerateMaterial only while none exists, so a null result is retried on each access.
 */
using UnityEngine;

	[RequireComponent (typeof(Camera))]
	[ExecuteInEditMode]
	public class PostEffectBase : MonoBehaviour
	{
		/// <summary>
		/// 替换使用的 Shader.
		/// </summary>
		[System.NonSerialized]
		public Shader shader;

		private Material _material;

		public Material _Material
		{
			get
			{
				if (_material == null)
				{
					_material = GenerateMaterial(shader);
				}

				return _material;
			}
		}

		protected Material GenerateMaterial(Shader shader)
		{
			if (shader == null)
				return null;

			if (!shader.isSupported)
				return null;

			Material material = new Material(shader);
			material.hideFlags = HideFlags.DontSave;

			if (material)
				return material;

			return null;
		}
	}
