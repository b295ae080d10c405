using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RenderingTests
{
	const string Prev = "_EFLOW_PREV_MATRIX_MVP";
	const string Curr = "_EFLOW_CURR_MATRIX_MVP";

	static void AssertNear(Matrix4x4 expected, Matrix4x4 actual)
	{
		for (int i = 0; i < 16; i++)
			Assert.Equal(expected[i], actual[i], 3);
	}

	static Vector2 Ndc(Matrix4x4 viewProj, Vector3 point)
	{
		Vector4 clip = viewProj * new Vector4(point.x, point.y, point.z, 1f);
		return new Vector2(clip.x / clip.w, clip.y / clip.w);
	}

	// The cloned mesh that carries the cloth's motion is private and the render log names only its
	// vertex count, so its uv is read by reflection.
	static Mesh ClothMotion(EasyflowClothObject cloth)
	{
		return (Mesh)typeof(EasyflowClothObject).GetField("m_clonedMesh", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cloth);
	}

	// Job 27. The level loads at the end of frame 3, the car spawns in frame 4 and starts in frame 5.
	[Fact]
	public void MovingCarGetsLastAndCurrentMatricesAndItsIdFromTheOwner()
	{
		DemoRun.Start();
		DemoRun.Run("frames 2", "press Return", "frames 3");
		Easyflow easyflow = DemoRun.Find<Easyflow>("Main Camera");
		EasyflowObject car = DemoRun.Find<EasyflowObject>("Hatchback(Clone)");
		Material paint = car.renderer.materials[0];
		Assert.Same(easyflow.BaseCamera, car.Owner);
		Assert.Equal(paint.GetMatrix(Prev), paint.GetMatrix(Curr));
		Assert.Equal(easyflow.GenerateObjectId(car.gameObject) / 255f, paint.GetFloat("_EFLOW_OBJID"));
		Assert.NotEqual(easyflow.GenerateObjectId(Program.Find("Flag")), easyflow.GenerateObjectId(car.gameObject));

		DemoRun.Run("axis Accel 1", "frames 20");
		Matrix4x4 last = paint.GetMatrix(Curr);
		DemoRun.Run("frames 1");
		Assert.Equal(last, paint.GetMatrix(Prev));
		Assert.NotEqual(last, paint.GetMatrix(Curr));
		AssertNear(car.Owner.ViewProjMatrix * car.transform.localToWorldMatrix, paint.GetMatrix(Curr));
	}

	// Job 28. The flag starts in frame 4, the first frame of the level; it then moves two frames running.
	[Fact]
	public void MovingClothGetsPerVertexMotionAndDrawsItAfterTheMotionPass()
	{
		DemoRun.Start();
		DemoRun.Run("frames 2", "press Return", "frames 2");
		EasyflowClothObject flag = DemoRun.Find<EasyflowClothObject>("Flag");
		Mesh motion = ClothMotion(flag);
		Assert.All(motion.uv, uv => Assert.Equal(Vector2.zero, uv));

		Vector3 step = new Vector3(0.5f, 0.2f, 0f);
		for (int i = 0; i < 2; i++)
		{
			flag.transform.position += step;
			DemoRun.Run("frames 1");
		}
		Vector3[] vertices = flag.GetComponent<InteractiveCloth>().vertices;
		Vector2[] uv = ClothMotion(flag).uv;
		for (int i = 0; i < vertices.Length; i++)
			Assert.Equal(Ndc(flag.Owner.ViewProjMatrix, vertices[i]) - Ndc(flag.Owner.PrevViewProjMatrix, vertices[i] - step), uv[i]);
		int pass = Player.renderLog.FindIndex(line => line.StartsWith("RenderWithShader"));
		Assert.Equal(new[] { "SetPass Hidden/EasyflowClothVectors 0", "DrawMeshNow : 9 vertices" }, Player.renderLog.Skip(pass + 1).Take(2));
	}

	// Job 29.
	[Fact]
	public void CameraRendersMotionThenCombinesAndBlursTheImage()
	{
		DemoRun.StartRace();
		DemoRun.Run("axis Accel 1", "frames 20");
		Easyflow easyflow = DemoRun.Find<Easyflow>("Main Camera");
		EasyflowCamera owner = easyflow.BaseCamera;
		Assert.Same(DemoRun.Find<EasyflowCamera>("Main Camera"), owner);
		Matrix4x4 last = owner.ViewProjMatrix;
		DemoRun.Run("frames 1");
		Assert.Equal(last, owner.PrevViewProjMatrix);
		Assert.NotEqual(last, owner.ViewProjMatrix);
		AssertNear(easyflow.camera.projectionMatrix * easyflow.camera.worldToCameraMatrix, owner.ViewProjMatrix);

		string log = string.Join("\n", Player.renderLog.Where(line => !line.StartsWith("RenderToCubemap")));
		Match frame = Regex.Match(log, "^Blit screen -> (Temporary\\d+) with Hidden/EasyflowBackgroundVectors\n"
			+ "RenderWithShader Main Camera: Hidden/EasyflowVectors into \\1\n"
			+ "SetPass Hidden/EasyflowClothVectors 0\nDrawMeshNow : 9 vertices\ncamera Main Camera: \\d+ renderers\n"
			+ "Blit Temporary\\d+ -> (Temporary\\d+) with Hidden/EasyflowCombine\n"
			+ "Blit \\2 -> screen with Hidden/EasyflowBlur$");
		Assert.True(frame.Success, log);
		// The blur and combine materials are private; only they show which motion texture they read.
		foreach (string field in new[] { "m_combineMaterial", "m_blurMaterial" })
		{
			Material material = (Material)typeof(Easyflow).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(easyflow);
			Assert.Equal(frame.Groups[1].Value, material.GetTexture("_MotionTex").name);
		}
	}

	// Job 15.
	[Fact]
	public void CarRendersOneCubemapFacePerFrameIntoItsReflectingMaterials()
	{
		DemoRun.StartRace();
		DemoRun.Run("frames 1");
		Assert.Single(Player.renderLog, line => Regex.IsMatch(line, "^RenderToCubemap .*: 1 faces$"));
		RenderTexture cube = (RenderTexture)DemoRun.Find<Renderer>("Hatchback(Clone)").materials[0].GetTexture("_Cube");
		Assert.True(cube.isCubemap);
		Assert.Equal(128, cube.width);
	}

	// Objects on a layer the effect leaves out report no motion while moving; the cloth's mesh still
	// follows the cloth. Layer 9 alone is left out, so a wrong layer bit shows.
	[Fact]
	public void ObjectsOnLayersOutsideTheCullingMaskReportNoMotion()
	{
		DemoRun.StartRace();
		DemoRun.Find<Easyflow>("Main Camera").CullingMask = ~(1 << 9);
		EasyflowObject car = DemoRun.Find<EasyflowObject>("Hatchback(Clone)");
		EasyflowClothObject flag = DemoRun.Find<EasyflowClothObject>("Flag");
		car.gameObject.layer = 9;
		flag.gameObject.layer = 9;
		DemoRun.Run("axis Accel 1", "frames 10");
		flag.transform.position += Vector3.right;
		DemoRun.Run("frames 1");

		Material paint = car.renderer.materials[0];
		Assert.Equal(Matrix4x4.identity, paint.GetMatrix(Prev));
		Assert.Equal(Matrix4x4.identity, paint.GetMatrix(Curr));
		Mesh motion = ClothMotion(flag);
		Assert.All(motion.uv, uv => Assert.Equal(Vector2.zero, uv));
		Assert.Equal(flag.GetComponent<InteractiveCloth>().vertices, motion.vertices);
	}

	// Id 0 is the background's and the shader reads id/255, so ids stay in 1..255 and keep to their object.
	[Fact]
	public void ObjectIdsStayWithinOneTo255AndKeepToTheirObject()
	{
		DemoRun.StartRace();
		Easyflow easyflow = DemoRun.Find<Easyflow>("Main Camera");
		GameObject car = Program.Find("Hatchback(Clone)");
		int carId = easyflow.GenerateObjectId(car);
		int[] ids = Enumerable.Range(0, 300).Select(i => easyflow.GenerateObjectId(new GameObject("Object" + i))).ToArray();
		Assert.InRange(ids.Min(), 1, 255);
		Assert.InRange(ids.Max(), 1, 255);
		Assert.Equal(255, ids.Distinct().Count());
		Assert.Equal(carId, easyflow.GenerateObjectId(car));
	}

	// The first frame of a level reports no camera motion, though the follow camera moved the camera
	// after the owner was enabled; the objects of the new level register with the new owner.
	[Fact]
	public void NewLevelAndNewCarRegisterWithTheLiveOwnerAndStartWithoutCameraMotion()
	{
		DemoRun.StartRace();
		DemoRun.Run("frames 100", "press N", "frames 5");
		EasyflowObject pickup = DemoRun.Find<EasyflowObject>("Pickup(Clone)");
		Assert.Same(DemoRun.Find<Easyflow>("Main Camera").BaseCamera, pickup.Owner);
		AssertNear(pickup.Owner.ViewProjMatrix * pickup.transform.localToWorldMatrix, pickup.renderer.materials[0].GetMatrix(Curr));

		DemoRun.Run("press Escape", "frames 2", "click Restart", "frames 3", "press Return", "frames 2");
		EasyflowCamera owner = DemoRun.Find<Easyflow>("Main Camera").BaseCamera;
		Assert.NotSame(pickup.Owner, owner);
		Assert.Same(owner, Easyflow.CurrentOwner);
		Assert.Same(owner, DemoRun.Find<EasyflowClothObject>("Flag").Owner);
		Assert.Equal(owner.PrevViewProjMatrix, owner.ViewProjMatrix);
		DemoRun.Run("frames 2");
		Assert.Same(owner, DemoRun.Find<EasyflowObject>("Hatchback(Clone)").Owner);
	}

	// Generate-once renders all six faces once, disables itself and keeps the texture the materials
	// sample; below the minimum quality level (Good) nothing is rendered, at it one face is.
	[Fact]
	public void CubemapRendersAllFacesOnceWhenAskedAndOnlyFromTheMinimumQuality()
	{
		DemoRun.Start();
		DemoRun.Run("frames 2", "press Return", "frames 2");
		GenerateCubemapReflection reflection = DemoRun.Find<GenerateCubemapReflection>("Hatchback(Clone)");
		reflection.GenerateOnce = true;
		DemoRun.Run("frames 2");
		Assert.Single(Player.renderLog, line => Regex.IsMatch(line, "^RenderToCubemap .*: 6 faces$"));
		Assert.False(reflection.enabled);
		DemoRun.Run("frames 1");
		Assert.DoesNotContain(Player.renderLog, line => line.StartsWith("RenderToCubemap"));
		Assert.True(reflection.renderer.materials[0].GetTexture("_Cube"));

		DemoRun.StartRace();
		QualityLevel level = QualitySettings.currentLevel;
		try
		{
			QualitySettings.currentLevel = QualityLevel.Simple;
			DemoRun.Run("frames 1");
			Assert.DoesNotContain(Player.renderLog, line => line.StartsWith("RenderToCubemap"));
			QualitySettings.currentLevel = QualityLevel.Good;
			DemoRun.Run("frames 1");
			Assert.Single(Player.renderLog, line => line.StartsWith("RenderToCubemap"));
		}
		finally
		{
			QualitySettings.currentLevel = level;
		}
	}
}
