// Stand-in for the Unity engine's rendering (UnityEngine namespace). Nothing is drawn: cameras run
// their render steps (see Player.Render), materials keep the values set on them and know the
// properties that their shader text declares, meshes keep their data, and the rendering calls are
// counted in Player.renderLog.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2 }

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	[Flags]
	public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public int cullingMask = -1;
		public float depth;
		public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;
		public RenderTexture targetTexture;
		public DepthTextureMode depthTextureMode;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

		public static Camera current { get; internal set; }

		public int pixelWidth { get { return targetTexture ? targetTexture.width : Screen.width; } }
		public int pixelHeight { get { return targetTexture ? targetTexture.height : Screen.height; } }
		public float aspect { get { return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f; } }

		public Matrix4x4 projectionMatrix
		{
			get { return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane); }
		}

		// Camera space looks down -z, as in OpenGL.
		public Matrix4x4 worldToCameraMatrix
		{
			get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * transform.worldToLocalMatrix; }
		}

		/// <summary>
		/// Nothing is rendered here, unlike Unity, which renders the chosen faces into the cubemap:
		/// the stub only counts how many of the low six mask bits are set, logs that count and
		/// always returns true.
		/// </summary>
		public bool RenderToCubemap(RenderTexture cubemap, int faceMask)
		{
			int faces = 0;
			for (int i = 0; i < 6; i++)
				if ((faceMask & (1 << i)) != 0) faces++;
			Player.renderLog.Add(string.Format("RenderToCubemap {0}: {1} faces", name, faces));
			return true;
		}

		public void RenderWithShader(Shader shader, string replacementTag)
		{
			Player.renderLog.Add(string.Format("RenderWithShader {0}: {1} into {2}", name, shader ? shader.name : "none",
				targetTexture ? targetTexture.name : "screen"));
		}
	}

	public class Renderer : Component
	{
		bool m_enabled = true;
		Material[] m_sharedMaterials = new Material[0];
		[NonSerialized] bool m_instanced;

		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
		/// <summary>
		/// Always false in this stub, whereas Unity reports true for renderers that have been
		/// combined into a static batch.
		/// </summary>
		public bool isPartOfStaticBatch { get { return false; } }
		public bool useLightProbes { get; set; }

		public Material[] sharedMaterials
		{
			get { return (Material[])m_sharedMaterials.Clone(); }
			set { m_sharedMaterials = (Material[])value.Clone(); m_instanced = false; }
		}

		public Material sharedMaterial
		{
			get { return m_sharedMaterials.Length > 0 ? m_sharedMaterials[0] : null; }
			set { sharedMaterials = new Material[] { value }; }
		}

		// As in the engine, the first access gives this renderer its own copies of the materials.
		public Material[] materials
		{
			get
			{
				if (!m_instanced)
				{
					for (int i = 0; i < m_sharedMaterials.Length; i++)
						if (m_sharedMaterials[i]) m_sharedMaterials[i] = new Material(m_sharedMaterials[i]);
					m_instanced = true;
				}
				return (Material[])m_sharedMaterials.Clone();
			}
			set { m_sharedMaterials = (Material[])value.Clone(); m_instanced = true; }
		}

		public Material material
		{
			get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
			set { materials = new Material[] { value }; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		Vector3[] m_positions = new Vector3[0];

		public bool useWorldSpace { get; set; }
		public float startWidth { get; private set; }
		public float endWidth { get; private set; }
		/// <summary>The points as set (stand-in inspection).</summary>
		public Vector3[] positions { get { return (Vector3[])m_positions.Clone(); } }

		public void SetVertexCount(int count) { Array.Resize(ref m_positions, count); }
		public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
	}

	public sealed class Shader : Object
	{
		internal string m_text;
		internal List<string> m_properties = new List<string>();

		internal Shader(string text)
		{
			m_text = text ?? string.Empty;
			Match m = Regex.Match(m_text, "Shader\\s*\"([^\"]*)\"");
			name = m.Success ? m.Groups[1].Value : string.Empty;
			int start = m_text.IndexOf("Properties", StringComparison.Ordinal);
			int open = start < 0 ? -1 : m_text.IndexOf('{', start);
			if (open < 0) return;
			int depth = 0, end = open;
			for (; end < m_text.Length; end++)
			{
				if (m_text[end] == '{') depth++;
				else if (m_text[end] == '}' && --depth == 0) break;
			}
			foreach (Match p in Regex.Matches(m_text.Substring(open + 1, end - open - 1), "(?m)^\\s*([A-Za-z_][A-Za-z0-9_]*)\\s*\\("))
				m_properties.Add(p.Groups[1].Value);
		}

		internal int passCount { get { return Regex.Matches(m_text, "\\bPass\\s*\\{").Count; } }
	}

	public class Material : Object
	{
		Shader m_shader;
		Dictionary<string, object> m_values = new Dictionary<string, object>();

		public Material(string contents) { m_shader = new Shader(contents); name = m_shader.name; }
		public Material(Shader shader) { m_shader = shader; name = shader ? shader.name : string.Empty; }
		public Material(Material source)
		{
			m_shader = source.m_shader;
			m_values = new Dictionary<string, object>(source.m_values);
			name = source.name;
		}

		public Shader shader { get { return m_shader; } set { m_shader = value; } }

		public bool HasProperty(string propertyName) { return m_shader != null && m_shader.m_properties.Contains(propertyName); }

		public void SetFloat(string propertyName, float value) { m_values[propertyName] = value; }
		public void SetMatrix(string propertyName, Matrix4x4 value) { m_values[propertyName] = value; }
		public void SetVector(string propertyName, Vector4 value) { m_values[propertyName] = value; }
		public void SetTexture(string propertyName, Texture value) { m_values[propertyName] = value; }

		public float GetFloat(string propertyName) { return Get<float>(propertyName); }
		public Matrix4x4 GetMatrix(string propertyName) { return Get<Matrix4x4>(propertyName); }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName); }

		T Get<T>(string propertyName)
		{
			object value;
			return m_values.TryGetValue(propertyName, out value) && value is T ? (T)value : default(T);
		}

		/// <summary>A pass can be set when the shader text has that pass.</summary>
		public bool SetPass(int pass)
		{
			bool ok = m_shader != null && pass < m_shader.passCount;
			if (ok) Player.renderLog.Add(string.Format("SetPass {0} {1}", name, pass));
			return ok;
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class RenderTexture : Texture
	{
		static int s_temporaries;

		public int depth { get; set; }
		public bool isPowerOfTwo { get; set; }
		public bool isCubemap { get; set; }
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
		}

		public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
		{
			RenderTexture rt = new RenderTexture(width, height, depthBuffer);
			rt.name = "Temporary" + (++s_temporaries);
			return rt;
		}
		public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0); }
		/// <summary>
		/// Only sets the destroyed flag; the stub keeps no pool, while Unity hands the texture back
		/// to a pool that GetTemporary can reuse.
		/// </summary>
		public static void ReleaseTemporary(RenderTexture temp) { if (temp) temp.m_destroyed = true; }
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
			Player.renderLog.Add(string.Format("Blit {0} -> {1}", Name(source), Name(dest)));
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			Blit(source, dest, mat, -1);
		}

		/// <summary>
		/// The pass argument is ignored and nothing is drawn, whereas Unity draws with the given
		/// pass, or with every pass when it is -1; here only _MainTex is set and the call is
		/// logged.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
		{
			mat.SetTexture("_MainTex", source);
			Player.renderLog.Add(string.Format("Blit {0} -> {1} with {2}", Name(source), Name(dest), mat.name));
		}

		public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix)
		{
			Player.renderLog.Add(string.Format("DrawMeshNow {0}: {1} vertices", mesh.name, mesh.vertexCount));
		}

		static string Name(Texture t) { return t ? t.name : "screen"; }
	}

	public static class GL
	{
		/// <summary>
		/// All three arguments are ignored in this stub; Unity clears the depth and/or colour of
		/// the active target, using the colour given.
		/// </summary>
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
		{
			Player.renderLog.Add(string.Format("Clear {0}", RenderTexture.active ? RenderTexture.active.name : "screen"));
		}
	}

	public class Mesh : Object
	{
		Vector3[] m_vertices = new Vector3[0];
		Vector2[] m_uv = new Vector2[0];
		List<int[]> m_subMeshes = new List<int[]> { new int[0] };

		public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])m_uv.Clone(); } set { m_uv = (Vector2[])value.Clone(); } }
		public int vertexCount { get { return m_vertices.Length; } }
		public int subMeshCount
		{
			get { return m_subMeshes.Count; }
			set { while (m_subMeshes.Count < value) m_subMeshes.Add(new int[0]); if (value > 0 && m_subMeshes.Count > value) m_subMeshes.RemoveRange(value, m_subMeshes.Count - value); }
		}

		public int[] triangles
		{
			get
			{
				List<int> all = new List<int>();
				foreach (int[] s in m_subMeshes) all.AddRange(s);
				return all.ToArray();
			}
			set { m_subMeshes = new List<int[]> { (int[])value.Clone() }; }
		}

		public int[] GetTriangles(int submesh) { return (int[])m_subMeshes[submesh].Clone(); }
		/// <summary>
		/// Empty in this stub; Unity recomputes the mesh's bounding volume from its vertices.
		/// </summary>
		public void RecalculateBounds() { }
	}

	public class MeshFilter : Component
	{
		Mesh m_sharedMesh;
		[NonSerialized] bool m_instanced;

		public Mesh sharedMesh { get { return m_sharedMesh; } set { m_sharedMesh = value; m_instanced = false; } }

		// As in the engine, the first access gives this filter its own copy of the mesh.
		public Mesh mesh
		{
			get
			{
				if (!m_instanced && m_sharedMesh)
				{
					m_sharedMesh = (Mesh)Object.Instantiate(m_sharedMesh);
					m_instanced = true;
				}
				return m_sharedMesh;
			}
			set { m_sharedMesh = value; m_instanced = true; }
		}
	}

	/// <summary>The cloth's simulated vertices: in the stand-in, the mesh vertices moved with the transform.</summary>
	public class Cloth : Component
	{
		public Vector3[] vertices
		{
			get
			{
				InteractiveCloth cloth = this as InteractiveCloth;
				Vector3[] v = cloth != null && cloth.mesh ? cloth.mesh.vertices : new Vector3[0];
				Matrix4x4 m = transform.localToWorldMatrix;
				for (int i = 0; i < v.Length; i++) v[i] = m.MultiplyPoint3x4(v[i]);
				return v;
			}
		}
	}

	public class InteractiveCloth : Cloth
	{
		public Mesh mesh;
	}

	public static class Gizmos
	{
		public static Matrix4x4 matrix { get; set; }
		public static Color color { get; set; }
		/// <summary>
		/// Draws nothing here, whereas Unity draws the wire shape in the Scene view.
		/// </summary>
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
	}
}
